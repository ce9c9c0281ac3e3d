/*
 * Shows a message overlay made of a background image, an optional character image and a text
 * label, all animated by one AnimeMain. Awake hides the three objects; Init loads the textures and
 * text and sets a background click to play the out animation; In makes them visible and plays the
 * in animation. AppUICollider is turned on for the In and Out animations and off in their
 * completion callbacks. The background button's collider is enabled when In finishes and disabled
 * when Out or Off finishes.
 */
using UnityEngine;

public class EventVoteChrMainMsg : EventVoteChrMainBase
{
  [SerializeField]
  private EventVoteChrMainMsg.AnimeMain m_animeMain;
  [SerializeField]
  private EventVoteChrMainMsg.Bg m_imgBg;
  [SerializeField]
  private EventVoteChrMainMsg.Chr m_imgChr;
  [SerializeField]
  private EventVoteChrMainMsg.Msg m_ctrlMsg;

  private void Awake()
  {
    this.m_imgBg.SetActive(false);
    this.m_imgChr.SetActive(false);
    this.m_ctrlMsg.SetActive(false);
  }

  public void Init(System.Action finishDel)
  {
    Texture texture1 = AppResourceManager.Load<Texture>(AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathMsgBgTexture, "EventVoteChrMain");
    this.m_imgBg.ImgBg.SetTexture(texture1);
    // The character image is optional: with a null path, no texture is loaded and the image keeps
    // whatever texture it had.
    if (AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathMsgChrTexture != null)
    {
      Texture texture2 = AppResourceManager.Load<Texture>(AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathMsgChrTexture, "EventVoteChrMain");
      this.m_imgChr.imgChr.SetTexture(texture2);
    }
    this.m_ctrlMsg.labelMsg.SetLabel(AppScene<AppSceneEventVoteChrMain>.Instance.StringData.EventVoteMsgChr());
    // A tap on the background calls Out with no callback, so the overlay plays its out animation
    // by itself.
    this.m_imgBg.button.SetDelegate((System.Action) (() => this.Out()), EventVoteChrMainBase.Button.ButtonType.Click);
    // finishDel runs before Init returns, because each Load above returns its texture directly.
    finishDel();
  }

  public override void In(GameObjectDelegate finDel = null)
  {
    this.m_imgBg.SetActive(true);
    this.m_imgChr.SetActive(true);
    this.m_ctrlMsg.SetActive(true);
    AppUICollider.On();
    // The button collider is enabled only in this completion callback, so the background does not
    // take the tap that closes it while the in animation is still playing.
    GameObjectDelegate onF = (GameObjectDelegate) (go =>
    {
      AppUICollider.Off();
      this.m_imgBg.button.SetCollider(true);
      if (finDel == null)
        return;
      finDel(go);
    });
    this.m_animeMain.In(onF, (GameObjectDelegate) null);
  }

  public override void Out(GameObjectDelegate finDel = null)
  {
    AppUICollider.On();
    GameObjectDelegate onF = (GameObjectDelegate) (go =>
    {
      AppUICollider.Off();
      if (finDel != null)
        finDel(go);
      // Here finDel runs before the button collider is disabled, the reverse of the order used in
      // In.
      this.m_imgBg.button.SetCollider(false);
    });
    this.m_animeMain.Play(this.m_animeMain.animeNameOut, onF);
  }

  public override void Off(GameObjectDelegate finDel = null)
  {
    // Unlike Out, Off plays its own animation and leaves AppUICollider untouched.
    GameObjectDelegate onF = (GameObjectDelegate) (go =>
    {
      if (finDel != null)
        finDel(go);
      this.m_imgBg.button.SetCollider(false);
    });
    this.m_animeMain.Play(this.m_animeMain.animeNameOff, onF);
  }

  [System.Serializable]
  public class Chr : EventVoteChrMainMsg.Go
  {
    [SerializeField]
    public EventVoteChrMainBase.Tex imgChr;
  }

  [System.Serializable]
  public class Msg : EventVoteChrMainMsg.Go
  {
    [SerializeField]
    public EventVoteChrMainBase.Label labelMsg;
  }

  [System.Serializable]
  public class Bg : EventVoteChrMainMsg.Go
  {
    [SerializeField]
    public EventVoteChrMainBase.Tex ImgBg;
    [SerializeField]
    public EventVoteChrMainBase.Button button;
  }

  [System.Serializable]
  public class AnimeMain : EventVoteChrMainBase.Anime
  {
  }

  /// <summary>
  /// Wraps one scene object so a whole part can be shown or hidden; m_gameObject.gameObject is the
  /// object itself.
  /// </summary>
  [System.Serializable]
  public class Go
  {
    [SerializeField]
    private GameObject m_gameObject;

    public void SetActive(bool enable)
    {
      this.m_gameObject.gameObject.SetActive(enable);
    }
  }
}
