/*
 * Starts a monologue. It takes the message window out, clears isWindowOn, sets isSystem and hands
 * the row to monologueManager. The line is kept in history.
 */
using UnityEngine;

public class StoryCommandMonologue : StoryCommandBase {
	public StoryCommandMonologue( StoryScenarioData data )
		: base( data )
	{
	}

	public override bool IsHistory() {
		return true;
	}

	public override sbyte Wait()
	{
		return m_engine.monologueManager.IsWaitMonologueCommand();
	}

	public override string GetVoice() {
		// When isStorySoundDL is 0, no voice is reported for this line.
		if (AppScene<AppSceneStoryMain>.Instance.isStorySoundDL == 0) {
			return string.Empty;
		}
		return m_dataScenario.mVoice;
	}

	public override void DoCommand()
	{
		m_engine.storyUIManager.windowOut();
		m_engine.storyUIManager.isWindowOn = false;
		m_engine.storyUIManager.isSystem = true;
		m_engine.monologueManager.StartMonologue(m_dataScenario);
	}
}
