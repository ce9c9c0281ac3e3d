/*
 * Plays the character cut-in on the vote main screen. Init loads the character and SD textures
 * from the AppSceneEventVoteChrMain scene's paths under the "EventVoteChrMain" tag. It also sets
 * the message and voice cue sheet and creates the SD character once, hidden. In, On, ForceOn, Out
 * and Off then drive the SD character and the main animation together, and Out releases both
 * loaded textures after its animation ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public sealed class EventVoteCutin : EventVoteChrMainBase
{
    // アニメ
    [SerializeField]
    AnimeMain m_animeMain;

    // イメージ
    [SerializeField]
    private Tex m_baseImgChr;

    [SerializeField]
    private Tex m_sdwImgChr;

    [SerializeField]
    private MsgLabel m_msgLabel;

	[SerializeField]
	private GameObject m_linkSdChr;

    /// <summary>
    /// ゲームボイス.
    /// </summary>
    [SerializeField]
    private SoundPlayerVoice m_soundPlayerVoice;

	private SdChr m_sdChr = null;

    /// <summary>
    /// 初期化.
    /// </summary>
    public IEnumerator Init( string cueSheetCharaName )
    {
        m_msgLabel.msgLabel.SetLabel( AppScene<AppSceneEventVoteChrMain>.Instance.StringData.EventVoteCutinMsg() );

		Texture baseTex = AppResourceManager.Load<Texture>(
			AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathChrTexture,
			"EventVoteChrMain"
		);

        m_baseImgChr.SetTexture( baseTex );
        // The shadow image reuses the base texture rather than loading its own.
        m_sdwImgChr.SetTexture( baseTex );

		Texture textureSd = AppResourceManager.Load<Texture>(
			AppScene<AppSceneEventVoteChrMain>.Instance.Path.PathSdTexture,
			"EventVoteChrMain"
		);
		
		// The SD character is made on the first Init only; later calls reuse it and just reload
		// its texture.
		if( m_sdChr == null )
		{
			m_sdChr = new SdChr(m_linkSdChr, App.UI.Front);
		}
		
		m_sdChr.SetActive(false);

		// One frame passes between creating and hiding the SD character and giving it its texture.
		yield return false;

		m_sdChr.SetTexture( textureSd );

        m_soundPlayerVoice.CueSheetName = cueSheetCharaName;

        yield return true;
    }

	public override void In(GameObjectDelegate finishDel=null)
	{
		// Shows the SD character that Init hid before playing its entry animations.
		m_sdChr.SetActive(true);
		m_sdChr.In();
		m_animeMain.In(finishDel, null);
	}
	
	//EV表示：中間
	public override void On(GameObjectDelegate finishDel=null)
	{
		// SdChr.On plays nothing, so the interim display only runs the main animation; ForceOn is
		// the variant that also plays the SD "On" clips.
		m_sdChr.On();
		m_animeMain.On(finishDel, null);
	}

	//EV表示：最終
	public void ForceOn(GameObjectDelegate finishDel=null)
	{
		m_sdChr.ForceOn();
		m_animeMain.On(finishDel, null);
	}

	public override void Out(GameObjectDelegate finishDel=null)
	{
		// Textures are released only after the Out animation finishes, so they stay shown while it
		// plays.
		GameObjectDelegate fin = (go) =>
		{
			//アンロード
			AppResourceManager.Release(
				m_sdChr.GetTexture(),
				"EventVoteChrMain"
			);
			AppResourceManager.Release(
				m_baseImgChr.GetTexture(),
				"EventVoteChrMain"
			);
			
			if(finishDel!=null)finishDel(go);
		};
		
		m_sdChr.Out();
		m_animeMain.Out(fin,null);
	}

	public override void Off(GameObjectDelegate finishDel=null)
	{
		m_sdChr.Off();
		m_animeMain.Off(finishDel,null);
	}
	
    /// <summary>
    /// アニメ.
    /// </summary>
    [System.Serializable]
    public class AnimeMain : Anime
    {
    }

    /// <summary>
    /// メッセージラベル.
    /// </summary>
    [System.Serializable]
    public class MsgLabel
    {
        [SerializeField]
        public Label msgLabel = null;
    }

	private class SdChr : SdChrBase
	{
		public SdChr(GameObject parent, App.UI type) : base(parent, type){}
		
		/// <summary>
		/// Every clip name comes from the AppSceneEventVoteChrMain scene's Data, so that scene's
		/// instance must exist before any of these run.
		/// </summary>
		public override void In()
		{
			PlayAngle(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameAngleIn);
			PlayShadow(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameShadowIn);
			PlayAct(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameActIn);
			PlayFace(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameFaceIn);
		}
		public override void On()
		{
		}
		public void ForceOn()
		{
			PlayAngle(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameAngleOn);
			PlayShadow(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameShadowOn);
			PlayAct(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameActOn);
			PlayFace(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameFaceOn);
		}
		/// <summary>
		/// Only the angle and shadow clips play on exit; act and face get no exit clip.
		/// </summary>
		public override void Out()
		{
			PlayAngle(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameAngleOut);
			PlayShadow(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameShadowOut);
		}
		public override void Off()
		{
			PlayAngle(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameAngleOff);
			PlayShadow(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameShadowOff);
			PlayAct(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameActOff);
			PlayFace(AppScene<AppSceneEventVoteChrMain>.Instance.Data.EventCutInAnimeNameFaceOff);
		}
	}
}
