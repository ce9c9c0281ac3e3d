/*
 * Clears the message window text and hides the name and voice windows. It then fades the
 * full-screen filter widget out over mArg6 seconds, 0.5 by default. The completion callback
 * deactivates the filter and disables its box collider.
 */
using UnityEngine;

public class StoryCommandFadeOut : StoryCommandBase {

	public StoryCommandFadeOut( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// A non-empty mPageCtrl returns 0 at once; otherwise the fade manager's wait value
		// decides.
		if (m_dataScenario.mPageCtrl != string.Empty) {
			return 0;
		}
		return m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{
		if (m_engine.storyFilterMain) {
			m_engine.storyMain.windowUILabel.text = string.Empty;
			if (m_engine.storyMain.windowName.activeSelf) {
				m_engine.storyMain.windowName.SetActive(false);
			}
			if (m_engine.storyMain.windowVoice.activeSelf) {
				m_engine.storyMain.windowVoice.SetActive(false);
			}

			float time = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty) {
				time = float.Parse (m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			UIWidget widget = m_engine.storyFilterMain.filterUIWidget;
			// The collider stays enabled for the whole fade, because it is disabled only inside
			// the completion callback.
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeOut, widget, time, delegate
				{
					m_engine.storyFilterMain.gameObject.SetActive(false);
					m_engine.storyFilterMain.filterBoxCollider.enabled = false;
				});
		}
	}
}
