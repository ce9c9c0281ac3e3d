/*
 * Fades out the object sprite registered under mArg1 over mArg6 seconds, 0.5 by default. Its
 * GameObject is deactivated in the completion callback. An unknown name does nothing.
 */
using UnityEngine;

public class StoryCommandObjOff : StoryCommandBase {
	StoryObjMain m_objMain;

	public StoryCommandObjOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// A non-empty mPageCtrl lets the command finish at once instead of waiting on the fade.
		if (m_dataScenario.mPageCtrl != string.Empty) {
			return 0;
		}
		return m_engine.fadeManager.WaitAllWaitFade(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{
		m_objMain = m_engine.GetObjMain(m_dataScenario.mArg1);
		if (m_objMain != null) {
			float time = 0.5f;
			if (m_dataScenario.mArg6 != string.Empty) {
				time = float.Parse (m_dataScenario.mArg6, System.Globalization.CultureInfo.InvariantCulture);
			}
			m_engine.fadeManager.Fade(m_dataScenario.mPageCtrl, StoryFadePlayer.FadeType.FadeOut, m_objMain.spriteRenderer, time, delegate {
				m_objMain.gameObject.SetActive(false);
			});
		}	
	}
}
