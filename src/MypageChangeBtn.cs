/*
 * Moves the Mypage to the next character. A tap advances the stored character number to the next
 * one that has voice lines and writes it to both the global store and the scene. It then sets the
 * disabled state through Enable(false) and runs the callback. Enable(true) turns AppUICollider off
 * and restores colour index 0.
 */
using UnityEngine;
using System;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;

public class MypageChangeBtn : MonoBehaviour 
{
	[SerializeField]
	private Animator m_changeBtnAnimation;
	[SerializeField]
	private BoxCollider m_changeBtn;
	[SerializeField]
	private WidgetColorContainer m_changeBtnBase;

	public void Initialize(Action changeAction_)
	{
		AppClickSoundEventClick.Get(this.m_changeBtn.gameObject).onClick += (go) =>
		{
			this.setGloabalValue();
			this.Enable(false);

			if (changeAction_ != null)
			{
				changeAction_();
			}
		};
	}

	public void In(Action action_ = null)
	{
		AnimatorHelper.Get(m_changeBtnAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_changeBtnAnimation.gameObject).Play(
			"In",
			(GameObject go) =>
			{
				if(action_ != null)
				{
					action_();
				}
			}
		);
	}

	public void Out(Action action_ = null)
	{
		AnimatorHelper.Get(m_changeBtnAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_changeBtnAnimation.gameObject).Play(
			"Out",
			(GameObject go) =>
			{
				if(action_ != null)
				{
					action_();
				}
			}
		);
	}

	private void setGloabalValue()
	{
		// Character numbers run 0 to 5 and wrap; the stored value defaults to 0, so the first tap
		// tries 1.
		int selectCharaNumber = AppGlobalManager.GetInt("MypageMain_SelectCharaNumber" , 0);
		selectCharaNumber = selectCharaNumberOverCheck(selectCharaNumber);
		//タップで呼ばれるのでセリフないキャラ(初期)でぶっこいた時を考え５以下まで回す
		System.Collections.Generic.List<MVoice.MVoiceObject> voiceList = null;

		MonoSingleton<MypageVoiceManager>.Instance.charaVoiceDic.TryGetValue(selectCharaNumber, out voiceList);

		// Keeps advancing until charaVoiceDic has a non-null list for the number. For example,
		// starting from 4 with no voices at 5 or 0, it tries 5, then 0, then 1. At least one
		// number from 0 to 5 must have an entry for the loop to end.
		while(voiceList == null)
		{
			selectCharaNumber = selectCharaNumberOverCheck(selectCharaNumber);
			MonoSingleton<MypageVoiceManager>.Instance.charaVoiceDic.TryGetValue(selectCharaNumber, out voiceList);
		}

		AppGlobalManager.SetInt("MypageMain_SelectCharaNumber", selectCharaNumber);
		AppScene<AppSceneMypage>.Instance.selectCharaNumber = selectCharaNumber;
	}

	private int selectCharaNumberOverCheck(int selectCharaNumber_)
	{
		// Increments and wraps at 6, so 5 becomes 0.
		selectCharaNumber_ ++;
		if(selectCharaNumber_ >= 6)
		{
			selectCharaNumber_ = 0;
		}
		return selectCharaNumber_;
	}

	public void Enable(bool enable_)
	{
		// Disabling pairs AppUICollider.On with colour index 1, and enabling reverses both, so
		// each Enable(false) needs a later Enable(true).
		if (enable_)
		{
			AppUICollider.Off();
			this.m_changeBtnBase.ApplyColorIndex = 0;
		}
		else
		{
			AppUICollider.On();
			this.m_changeBtnBase.ApplyColorIndex = 1;
		}
	}
}
