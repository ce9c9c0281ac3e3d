/*
 * Shows a challenge character image and plays one of two voice cue sheets. OnAwake sets the image,
 * registers the navi sheet and, for any CharaID except 41, a character sheet. PlayVoice remembers
 * the current sheet, so it ignores repeat calls for that sheet. RemoveCueSheet stops both sheets
 * and unregisters the ones that were loaded.
 */
using System;
using UnityEngine;

public class ChallengeChr : CommonAnimatorObject
{
	public const int VoiceCueIsukeId = 1;
	public const int VoiceCueCharaId = 0;

	[SerializeField]
	private UITexture m_texture;

	private Texture m_texture_isuke;

	private Texture m_texture_chara;

	private SysSound.CueSheetInfo m_infoIsuke;

	private SysSound.CueSheetInfo m_infoChara;

	private AppCueSheet m_cueSheet_isuke;

	private AppCueSheet m_cueSheet_chara;

	private AppCueSheet m_cueSheetCurrent;

	private bool m_isIsuke;

	private AppSceneChallenge.ChallengeType m_currentType;

	public void OnAwake(AppSceneChallenge.ChallengeType type)
	{
		SetTexture(type);
		m_infoIsuke = SysSound.GetNaviVoice();
		m_cueSheet_isuke = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(m_infoIsuke.cueSheetName, false, m_infoIsuke.cueSheetPath, null);
		if (AppScene<AppSceneChallenge>.Instance.CharaID.HasValue)
		{
			int value = AppScene<AppSceneChallenge>.Instance.CharaID.Value;
			// When CharaID is 41, no character sheet is loaded and m_isIsuke makes PlayVoice use
			// the navi sheet even for Limited challenges.
			if (value != 41)
			{
				m_infoChara = SysSound.GetChallengeVoice(value);
				m_cueSheet_chara = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(m_infoChara.cueSheetName, false, m_infoChara.cueSheetPath, null);
			}
			else
			{
				m_isIsuke = true;
			}
		}
	}

	public void SetTexture(AppSceneChallenge.ChallengeType type)
	{
		m_currentType = type;
		// Only Limited shows the PathChara image; every other type shows the fixed image.
		bool flag = m_currentType == AppSceneChallenge.ChallengeType.Limited;
		if (!flag)
		{
			setIsuke();
		}
		else
		{
			setChara();
		}
	}

	public void PlayVoice()
	{
		// Example: Limited with CharaID 41 takes this branch, and Limited with another ID plays
		// cue 0. m_cueSheetCurrent is set even when the system voice option is off, so a later
		// call does not retry.
		if (m_currentType != AppSceneChallenge.ChallengeType.Limited || m_isIsuke)
		{
			if (!(m_cueSheetCurrent == m_cueSheet_isuke))
			{
				m_cueSheetCurrent = m_cueSheet_isuke;
				if (SysOption.IsOptionSystemVoice)
				{
					playVoice(m_cueSheet_isuke, m_infoIsuke, 1);
				}
			}
		}
		else if (!(m_cueSheetCurrent == m_cueSheet_chara))
		{
			m_cueSheetCurrent = m_cueSheet_chara;
			playVoice(m_cueSheet_chara, m_infoChara, 0);
		}
	}

	public void RemoveCueSheet()
	{
		stopVoice();
		// This skips sheets that were never registered, such as the character sheet when CharaID
		// is missing or 41.
		if (m_infoIsuke != null)
		{
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_infoIsuke.cueSheetName);
		}
		if (m_infoChara != null)
		{
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_infoChara.cueSheetName);
		}
	}

	private void setIsuke()
	{
		setTexture(m_texture_isuke, "Img/Chr20/Chr20_041_001.png");
	}

	private void setChara()
	{
		setTexture(m_texture_chara, AppScene<AppSceneChallenge>.Instance.PathChara);
	}

	private void setTexture(Texture targetTexture, string path)
	{
		if (targetTexture == null)
		{
			targetTexture = AppResourceManager.Load<Texture>(path, "Challenge");
		}
		m_texture.mainTexture = targetTexture;
	}

	private void playVoice(AppCueSheet cueSheet, SysSound.CueSheetInfo info, int cue_id)
	{
		stopVoice();
		// The cue is named by the id's decimal string, so 1 becomes "1".
		cueSheet.playVoice(cue_id.ToString(), (Action)null);
	}

	private void stopVoice()
	{
		if (m_cueSheet_isuke != null)
		{
			m_cueSheet_isuke.stop();
		}
		if (m_cueSheet_chara != null)
		{
			m_cueSheet_chara.stop();
		}
	}
}
