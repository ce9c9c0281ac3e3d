/*
 * Calls limeManager.LimeEnd. Wait returns 0 when mArg4 is "Off", and IsWaitLimeEnd otherwise.
 */
using UnityEngine;

public class StoryCommandLimeEnd : StoryCommandBase {
	public StoryCommandLimeEnd( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mArg4 == "Off") {
			return 0;
		}
		return m_engine.limeManager.IsWaitLimeEnd();
	}

	public override void DoCommand()
	{
		m_engine.limeManager.LimeEnd(m_dataScenario);
	}
}
