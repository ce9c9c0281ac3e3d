/*
 * Drives a speech balloon over the selected character, where each text change writes the
 * character's first name and the line returned by the voice manager, which is also asked to play
 * that voice. In sets the text only on its first call, and Out does nothing until In has run. Auto
 * and TapChangeMessage swap the text between an Out and an In animation so the change happens
 * while hidden, while ChangeCharacter swaps it as In starts. m_selectCharaNumber keeps the last
 * character whose text was set, so Auto can show a new line for that character.
 */
using UnityEngine;
using System;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;

public class MypageBalloon : MonoBehaviour 
{
	[SerializeField]
	private Animator m_ballonAnimation;
	[SerializeField]
	private UILabel m_labelName;
	[SerializeField]
	private UILabel m_labelText;

	/// <summary>
	/// Set by the first In; until then Out is ignored, and later In calls replay the animation
	/// without changing the text.
	/// </summary>
	private bool startFlag = false;

	private int m_selectCharaNumber;

	public void Initialize()
	{
	}

	public void In(int selectCharaNumber_)
	{
		if(!startFlag)
		{
			setBallonLabel(selectCharaNumber_);
		}

		startFlag = true;

		AnimatorHelper.Get(m_ballonAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
			"In"
		);
	}

	public void Out(Action action_ = null)
	{
		if(startFlag)
		{
			AnimatorHelper.Get(m_ballonAnimation.gameObject).Stop();
			AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
				"Out",
				(GameObject go) =>
				{
					if (action_ != null)
					{
						action_();
					}
				}
			);
		}
	}

	public void ChangeCharacter(int selectCharaNumber_)
	{
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
			"In"
		);
		// Unlike the other paths, the text changes as soon as In starts, and changeFlag_ true is
		// passed to the voice manager.
		setBallonLabel(selectCharaNumber_, true);
	}

	public void Auto()
	{
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
			"Out",
			(GameObject go) =>
			{
				// Runs when Out ends and uses the number stored by the last setBallonLabel, which
				// is 0 if no text has been set yet.
				setBallonLabel(m_selectCharaNumber);
				AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
					"In"
				);
			}
		);
	}

	private void setBallonLabel(int selectCharaNumber_, bool changeFlag_ = false)
	{
		m_selectCharaNumber = selectCharaNumber_;
		m_labelName.text = charaFirstName(selectCharaNumber_);
		m_labelText.text = MonoSingleton<MypageVoiceManager>.Instance.VoicePlay(selectCharaNumber_, changeFlag_);
	}

	private string charaFirstName(int selectCharaNumber_)
	{
		MChara.MCharaObject loveCharaObj = AppScene<AppSceneMypage>.Instance.GetDeckFavoriteCharaObj(selectCharaNumber_);
		if(loveCharaObj != null)
		{
			return SysString.GetD_FirstName(loveCharaObj.chara_first_name_id);
		}
		// With no favourite character object for that slot, the name label is left empty.
		return string.Empty;
	}

	public void TapChangeMessage(int selectCharaNumber_)
	{
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Stop();
		AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
			"Out",
			(GameObject go2) =>
			{
				setBallonLabel(selectCharaNumber_, false);
				AnimatorHelper.Get(m_ballonAnimation.gameObject).Play(
					"In"
				);
			}
		);
	}
}
