/*
 * Fades out the character named in arg1 over arg6 seconds, 0.5 by default. If the character is
 * already hidden, mPageCtrl is overwritten with "NoWait", which makes Wait return 0 at once; the
 * change stays on the scenario data.
 */
using UnityEngine;

public class StoryCommandCharacterOff : StoryCommandBase
{
	private StoryChrMain m_chrMain;

	public StoryCommandCharacterOff(StoryScenarioData data)
		: base(data)
	{
	}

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
		m_chrMain = m_engine.GetCharactor(m_dataScenario.mArg1);
		if (m_chrMain != null)
		{
			float mDuration = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty)
			{
				mDuration = float.Parse(m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			if (!m_chrMain.gameObject.activeSelf)
			{
				m_dataScenario.mPageCtrl = "NoWait";
			}
			else
			{
				m_chrMain.FadeOut(m_dataScenario.mPageCtrl, mDuration);
			}
		}
	}
}
