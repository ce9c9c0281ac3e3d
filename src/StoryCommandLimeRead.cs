/*
 * Passes the row to limeManager.SetRead and waits on IsWaitLimeRead.
 */
using UnityEngine;

public class StoryCommandLimeRead : StoryCommandBase {
	
	public StoryCommandLimeRead( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		return m_engine.limeManager.IsWaitLimeRead();
	}

	public override void DoCommand()
	{
		m_engine.limeManager.SetRead(m_dataScenario);
	}
}
