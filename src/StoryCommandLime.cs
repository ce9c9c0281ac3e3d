/*
 * Holds two commands that drive limeManager: StoryCommandLimeStart calls LimeStart and
 * StoryCommandLime calls SetLimeItem. In both, an mArg4 of "Off" makes Wait return 0 at once. For
 * StoryCommandLime it also keeps the line out of history.
 */
using UnityEngine;

public class StoryCommandLimeStart : StoryCommandBase {

	public StoryCommandLimeStart( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mArg4 == "Off") {
			return 0;
		}
		return m_engine.limeManager.IsWaitLimeStart();
	}

	public override void DoCommand()
	{
		m_engine.limeManager.LimeStart(m_dataScenario);
	}
}

public class StoryCommandLime : StoryCommandBase {

	public StoryCommandLime( StoryScenarioData data )
		: base( data )
	{
	}

	public override bool IsHistory() {
		if (m_dataScenario.mArg4 == "Off") {
			return false;
		}
		return true;
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mArg4 == "Off") {
			return 0;
		}
		return m_engine.limeManager.IsWaitLime();
	}

	public override void DoCommand()
	{
		// isLimeOn is cleared before SetLimeItem, whereas StoryCommandLimeOn sets it to true
		// before LimeOn.
		m_engine.storyLimeMain.isLimeOn = false;
		m_engine.limeManager.SetLimeItem(m_dataScenario);
	}
}
