/*
 * Passes the row to insteManager.InsteEnd and returns IsWaitInsteMain as its wait value.
 */
using UnityEngine;

public class StoryCommandInsteEnd : StoryCommandBase {
	public StoryCommandInsteEnd( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		return m_engine.insteManager.IsWaitInsteMain();
	}

	public override void DoCommand()
	{
		m_engine.insteManager.InsteEnd(m_dataScenario);
	}
}
