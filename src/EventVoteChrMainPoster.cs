/*
 * Loads the poster texture into its image during Init and plays the poster animation in and out.
 * Both animation callbacks are always null, so any finishDel passed to In or Out is never called.
 */
using System.Collections;
using UnityEngine;

public sealed class EventVoteChrMainPoster : EventVoteChrMainBase
{
  [SerializeField]
  private EventVoteChrMainPoster.AnimeMain m_animeMain;
  [SerializeField]
  private EventVoteChrMainBase.Tex m_imgPoster;

  public override IEnumerator Init()
  {
    Texture texturePoster = AppResourceManager.Load<Texture>(AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathPosterTexture, "EventVoteChrMain");
    this.m_imgPoster.SetTexture(texturePoster);
    // The load above returns at once, and this single yield lets the owner step this Init like the
    // profile's.
    yield return (object) true;
  }

  public override void In(GameObjectDelegate finishDel = null)
  {
    this.m_animeMain.In((GameObjectDelegate) null, (GameObjectDelegate) null);
  }

  public override void Out(GameObjectDelegate finishDel = null)
  {
    this.m_animeMain.Out((GameObjectDelegate) null, (GameObjectDelegate) null);
  }

  [System.Serializable]
  public class AnimeMain : EventVoteChrMainBase.Anime
  {
  }
}
