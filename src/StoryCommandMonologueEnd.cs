/*
 * Ends a monologue. DoCommand turns history restore off, and Wait turns it back on once
 * IsWaitMonologueEnd reports 0.
 */
using UnityEngine;

public class StoryCommandMonologueEnd : StoryCommandBase {
	public StoryCommandMonologueEnd( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		if (m_engine.monologueManager.IsWaitMonologueEnd() == 0) {
			// Unless mArg2 is "Out", the menu bar and message window are brought back and their
			// flags set before Wait returns 0.
			if (m_dataScenario.mArg2 != "Out") {
				m_engine.storyUIManager.isSystem = false;
				m_engine.storyUIManager.menuBarIn(null);
				m_engine.storyUIManager.windowInSystem(string.Empty, null);
				m_engine.storyUIManager.isMenuBarOn = true;
				m_engine.storyUIManager.isWindowOn = true;
			}
			m_engine.historyManager.SetRstore(true);
			return 0;
		}
		return 1;
	}

	public override void DoCommand()
	{
		m_engine.historyManager.SetRstore(false);
		m_engine.monologueManager.EndMonologue();
	}
}
