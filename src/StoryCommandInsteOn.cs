/*
 * Passes the row to insteManager.SetCenter, is always recorded in history, and waits on
 * IsWaitInsteCommand.
 */
using UnityEngine;

public class StoryCommandInsteOn : StoryCommandBase {

	public StoryCommandInsteOn( StoryScenarioData data )
		: base( data )
	{
	}

	public override bool IsHistory() {
		return true;
	}

	public override sbyte Wait()
	{
		return m_engine.insteManager.IsWaitInsteCommand();
	}

	public override void DoCommand()
	{
		m_engine.insteManager.SetCenter(m_dataScenario);
	}
}
