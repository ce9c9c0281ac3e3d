/*
 * Fades out the background named in arg1 over arg6 seconds, 0.5 by default, then releases and
 * hides it, leaving it in the hidden state that StoryCommandBg reuses. An unknown name does
 * nothing.
 */
using UnityEngine;

public class StoryCommandBgOff : StoryCommandBase
{
	private StoryBgMain m_bgMain;

	public StoryCommandBgOff(StoryScenarioData data)
		: base(data)
	{
	}

	/// <summary>
	/// A non-empty mPageCtrl means no wait.
	/// </summary>
	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl != string.Empty)
		{
			return 0;
		}
		return m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{
		m_bgMain = m_engine.GetBgMain(m_dataScenario.mArg1);
		if (m_bgMain != null)
		{
			float mDuration = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty)
			{
				mDuration = float.Parse(m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeOut, m_bgMain.spriteRenderer, mDuration, delegate
			{
				m_bgMain.Release();
				m_bgMain.gameObject.SetActive(false);
			});
		}
	}
}
