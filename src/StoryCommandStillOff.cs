/*
 * Fades out the illustration registered under mArg1. The filter and sprite renderers fade over
 * mArg6 seconds, 0.5 by default. The sprite fade's callback deactivates the object and sets the
 * input manager back to status none. An unknown name does nothing.
 */
using UnityEngine;

public class StoryCommandStillOff : StoryCommandBase {
	StoryIllustMain m_illustMain = null;

	public StoryCommandStillOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl != string.Empty) {
			return 0;
		}
		return m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{
		m_illustMain = m_engine.GetIllustMain(m_dataScenario.mArg1);
		if (m_illustMain != null) {
			float time = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty) {
				time = float.Parse (m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeOut, m_illustMain.spriteRendererFilter, time, null);
			// Only this second fade has a callback, so the object is deactivated and input
			// released when the sprite fade completes.
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeOut, m_illustMain.spriteRenderer, time, delegate {
				m_illustMain.gameObject.SetActive(false);
				m_engine.inputManager.setStatusNone();
			});
		}
	}
}
