/*
 * Calls insteManager.InsteStart. Wait returns 0 at once when mArg4 is "Off", and IsWaitInsteMain
 * otherwise.
 */
using UnityEngine;

public class StoryCommandInsteStart : StoryCommandBase {

	public StoryCommandInsteStart( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		return m_dataScenario.mArg4 == "Off" ? (sbyte)0 : m_engine.insteManager.IsWaitInsteMain();
	}

	public override void DoCommand()
	{
		m_engine.insteManager.InsteStart(m_dataScenario);
	}
}
