/*
 * Runs the normal login bonus panel: two character textures, a cumulative counter and the reward
 * item list. In chains In1, In2, today's circle and, when a tomorrow item exists, its light line,
 * then calls onAll, which starts the voices and shows everything in its final state. Tap during In
 * skips straight to onAll; Tap during On plays the item list's closing step, stops the voices,
 * plays Off and finally calls NextSceneCallBack.
 */
using UnityEngine;
using Comm.Core.Api.Mypage;
using System;

public class LoginBonusNormal : MonoBehaviour
{
	public enum State
	{
		In,
		On,
		Off,
	}
	
	[Header("左のキャラクター")]
	[SerializeField]
	private LoginBonusNormalCharactor m_chrL;

	[Header("右のキャラクター")]
	[SerializeField]
	private LoginBonusNormalCharactor m_chrR;
	
	[Header("通算")]
	[SerializeField]
	private LoginBonusNormalTotal m_total;

	[Header("アイテムリスト")]
	[SerializeField]
	private LoginBonusNormalItemList m_itemList;

	[Header("アニメーション")]
	[SerializeField]
	private Animator m_anime;

	private UIEventListener      m_event;

	private AnimatorHelper       m_animeHel;

	/// <summary>
	/// Starts at Off so taps are ignored until In runs; Tap sets Off again before closing, so a
	/// second tap cannot start next twice.
	/// </summary>
	private State                m_currentState = State.Off;

	/// <summary>
	/// Fired once from onAll and then cleared; LoginBonusTapArea uses it to show the total dialog
	/// or re-enable input.
	/// </summary>
	public Action OnCallBack;

	/// <summary>
	/// 次のシーンへのコールバック
	/// </summary>
	public Action NextSceneCallBack;
	
	private AppCueSheet m_voice01;
	private AppCueSheet m_voice02;

	#region MainFunction
	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
        var response = AppSceneLoginBonus.Response;
		string pathL = SysPath.GetCard10( AppScene<AppSceneLoginBonus>.Instance.normalCardID_L );
		string pathR = SysPath.GetCard10( AppScene<AppSceneLoginBonus>.Instance.normalCardID_R );

		m_chrL.SetTexture(pathL);
		m_chrR.SetTexture(pathR);
		m_total.Init();
		m_itemList.Init();
	}

	/// <summary>
	/// 再初期化
	/// </summary>
	public void Refresh()
	{
		m_total.Refresh();
	}

	/// <summary>
	/// 表示
	/// </summary>
	public void In()
	{
		// The helper is fetched here, so In must run before next or onAll use m_animeHel.
		getAnimatorHelper();
		m_currentState = State.In;
		inMain(() => 
		{
			inCircle(() =>
			{
				if (m_itemList.TomorrowItem != null)
				{
					inLight(()=>
					{ 
						onAll();
					});
				}
				else
				{
					onAll();
				}
			});
		});
	}

	/// <summary>
	/// タップ
	/// </summary>
	public void Tap()
	{
		switch (m_currentState)
		{
		case State.In:
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			onAll();
			break;
		case State.On:
			m_currentState = State.Off;
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			// SeOff gets next as its finish callback, so the panel closes only after the item
			// list's step ends.
			m_itemList.SeOff(next);
			break;
		}
	}
	#endregion

	#region MainPrivate
	private void next()
	{
		GameObjectDelegate onFinish = (GameObject go) =>
		{
			NextSceneCallBack();
		};
		stopVoice();
		m_animeHel.Stop();
		m_animeHel.Play("Off", onFinish, null);
	}
	#endregion

	#region Animation
	/// <summary>
	/// 表示【メイン】
	/// </summary>
	private void inMain(System.Action finishDel = null)
	{
		m_animeHel.Play("In1", (GameObject go1) =>
		                       {
			m_animeHel.Play("In2", (GameObject go2) =>
			                       {
				if (finishDel != null) {finishDel(); }
			}, null);
		}, null);
	}

	/// <summary>
	/// 表示【本日の丸】
	/// </summary>
	private void inCircle(System.Action finishDel = null)
	{
		m_itemList.TodayItem.InCircle(() => 
		{
			if (finishDel != null) {finishDel(); }
		});
	}

	/// <summary>
	/// 表示【明日の光】
	/// </summary>
	private void inLight(System.Action finishDel = null)
	{
		m_itemList.TomorrowItem.InLightline(() => 
		{
			if (finishDel != null) {finishDel(); }
		});
	}

	/// <summary>
	/// 全てを表示
	/// </summary>
	private void onAll(System.Action finishDel = null)
	{
		// The left character's voice plays first; its finish callback starts the right character's
		// voice.
		startVoice01();

		m_currentState = State.On;
		m_animeHel.Stop();
		m_animeHel.Play("On2", null, null);

		m_itemList.TodayItem.OnStamp();
		if (m_itemList.TomorrowItem != null)
		{
			m_itemList.TomorrowItem.OnLightline();
		}
		// Clearing the callback keeps a later onAll call from firing it again.
		if (OnCallBack != null)
		{
			OnCallBack();
			OnCallBack = null;
		}
	}
	#endregion

	#region Voice
	/// <summary>
	/// 音声開始
	/// </summary>
	private void startVoice01()
	{
		SysSound.CueSheetInfo voice = SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_L);
		m_voice01 = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( voice.cueSheetName, false, voice.cueSheetPath );
		m_voice01.playVoice("1", startVoice02);
	}

	/// <summary>
	/// 音声開始２
	/// </summary>
	private void startVoice02()
	{
		SysSound.CueSheetInfo voice = SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_R);
		m_voice02 = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( voice.cueSheetName, false, voice.cueSheetPath );
		m_voice02.playVoice("1", null);
	}

	/// <summary>
	/// 音声終了
	/// </summary>
	private void stopVoice()
	{
		// Null checks cover the case where onAll never ran and no voice was started.
		if (m_voice01 != null)
		{
			m_voice01.stop("1", true);
		}
		if (m_voice02 != null)
		{
			m_voice02.stop("1", true);
		}
	}
	#endregion

	#region Other
	/// <summary>
	/// AnimatorHelperのget
	/// </summary>
	private void getAnimatorHelper()
	{
		if (m_animeHel != null)
		{
			return;
		}
		m_animeHel = AnimatorHelper.Get(m_anime);
	}
	#endregion
}
