/*
 * Shows one character line: if the character from arg1 is hidden, it is positioned at layer arg3
 * and faded in, then the text is sent and the voice played. Wait holds the scenario for fades,
 * text and sounds and, in auto mode, for a minimum display time. Outside auto mode it stops this
 * line's voices once nothing else holds.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryCommandCharacter : StoryCommandBase
{
	private StoryChrMain m_chrMain;

	private GameObject m_chrObject;

	private List<StorySoundPlayer> m_soundPlayerList;

	private bool m_soundAuto;

	private float m_x;

	private float m_y;

	/// <summary>
	/// Seconds that a text line stays up in auto mode; DoCommand sets 1.5 with a voice and 2
	/// without.
	/// </summary>
	private float m_autoWaitTime = 1.5f;

	/// <summary>
	/// Time accumulated by Wait in auto mode; DoCommand resets it to 0.
	/// </summary>
	private float m_waitdeltaTime;

	public StoryCommandCharacter(StoryScenarioData data)
		: base(data)
	{
		m_soundPlayerList = new List<StorySoundPlayer>();
	}

	/// <summary>
	/// The voice is suppressed when sound is not downloaded (isStorySoundDL 0).
	/// </summary>
	public override string GetVoice()
	{
		if (AppScene<AppSceneStoryMain>.Instance.isStorySoundDL == 0)
		{
			return string.Empty;
		}
		return m_dataScenario.mVoice;
	}

	/// <summary>
	/// Checks in order and returns the first hold; a 2 from the text manager is passed through
	/// unchanged.
	/// </summary>
	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl == string.Empty && m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl) == 1)
		{
			return 1;
		}
		if (m_engine.textManager.IsWaitTextCommand == 2)
		{
			return 2;
		}
		if (m_engine.textManager.IsWaitTextCommand == 1)
		{
			return 1;
		}
		if (m_engine.soundManager.IsWaitSoundCommand(m_dataScenario.mPageCtrl) == 1)
		{
			return 1;
		}
		// Retags this line's voice players with "Wait" and waits on that tag, then holds a text
		// line until m_autoWaitTime passes; with 1.5 seconds and 0.016 second frames that takes
		// about 94 calls.
		if (m_engine.scenarioPlayer.isAuto)
		{
			m_soundAuto = true;
			int count = m_soundPlayerList.Count;
			for (int i = 0; i < count; i++)
			{
				m_soundPlayerList[i].setWaitType("Wait");
			}
			if (m_engine.soundManager.IsWaitSoundCommand("Wait") == 1)
			{
				return 1;
			}
			if (m_dataScenario.mText != string.Empty)
			{
				m_waitdeltaTime += AppTime.deltaTime;
				if (m_waitdeltaTime < m_autoWaitTime)
				{
					return 1;
				}
				return 0;
			}
			return 0;
		}
		int count2 = m_soundPlayerList.Count;
		for (int j = 0; j < count2; j++)
		{
			m_soundPlayerList[j].soundStop();
		}
		return 0;
	}

	/// <summary>
	/// Only lines with text go into the history.
	/// </summary>
	public override bool IsHistory()
	{
		if (m_dataScenario.mText != string.Empty)
		{
			return true;
		}
		return false;
	}

	public override void DoCommand()
	{
		StoryCharaData value;
		StoryLayerData value2;
		m_waitdeltaTime = 0f;
		string mArg = m_dataScenario.mArg1;
		string mArg2 = m_dataScenario.mArg3;
		bool flag = m_dataLoader.charaDatas.ContainsKey(mArg);
		bool flag2 = m_dataLoader.layerDatas.ContainsKey(mArg2);
		if (flag && flag2)
		{
			value = m_dataLoader.charaDatas[mArg];
			value2 = m_dataLoader.layerDatas[mArg2];
			m_chrMain = m_engine.GetCharactor(mArg);
			m_chrObject = m_chrMain.gameObject;
			// A fade still running on the sprite is skipped to its end before the character is
			// changed.
			StoryFadePlayer storyFadePlayer = StoryFadePlayer.Get(m_chrMain.spriteRenderer.gameObject);
			if (storyFadePlayer != null && storyFadePlayer.isPlaying)
			{
				StoryEngine.Log("フェード中強制停止", "white");
				storyFadePlayer.SkipFade();
			}
			bool activeSelf = m_chrMain.gameObject.activeSelf;
			// An already visible character keeps its sprite and position; only the text and voice
			// are updated.
			if (!activeSelf)
			{
				StoryTweenPlayer storyTweenPlayer = m_engine.tweenManager.Get(m_chrMain.gameObject);
				if ((bool)storyTweenPlayer)
				{
					storyTweenPlayer.ForceEndTween();
				}
				if (m_dataScenario.mArg4 != string.Empty || m_dataScenario.mArg5 != string.Empty)
				{
					m_x = float.Parse((m_dataScenario.mArg4 != string.Empty) ? m_dataScenario.mArg4 : value2.mX, System.Globalization.CultureInfo.InvariantCulture);
					m_y = float.Parse((m_dataScenario.mArg5 != string.Empty) ? m_dataScenario.mArg5 : value2.mY, System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					m_x = float.Parse(value2.mX, System.Globalization.CultureInfo.InvariantCulture);
					m_y = float.Parse(value2.mY, System.Globalization.CultureInfo.InvariantCulture);
				}
				Vector3 position = new Vector3(m_x, m_y, float.Parse(value2.mZ, System.Globalization.CultureInfo.InvariantCulture));
				m_chrMain.Init(value.mFileName, value.mFaceFileName, position);
				m_chrObject.SetActive(true);
				float mDuration = 0.5f;
				if (m_dataScenario.mArg6 != string.Empty)
				{
					mDuration = float.Parse(m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
				}
				m_chrMain.FadeIn(m_dataScenario.mPageCtrl, mDuration);
			}
		}
		// Text and voice still run when the character or layer lookup failed.
		if (m_dataScenario.mText != string.Empty)
		{
			m_engine.textManager.SendText(m_dataScenario);
		}
		if (m_dataScenario.mVoice != string.Empty)
		{
			m_autoWaitTime = 1.5f;
			// Earlier voices are stopped so that only this line's voice plays.
			m_engine.soundManager.voiceAllOff();
			m_soundPlayerList = m_engine.soundManager.SoundPlay(m_dataScenario, "voice");
			m_engine.storyUIManager.windowVoiceOn();
		}
		else
		{
			m_autoWaitTime = 2f;
			m_engine.storyUIManager.windowVoiceOff();
		}
	}
}
