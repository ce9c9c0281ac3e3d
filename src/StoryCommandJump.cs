/*
 * Jumps scenario playback to the label given in mArg1, with its first character removed.
 */
using UnityEngine;

public class StoryCommandJump : StoryCommandBase {
	string m_scenarioLabel;

	public StoryCommandJump( StoryScenarioData data )
		: base( data )
	{
		m_scenarioLabel = data.mArg1.Substring(1);
	}

	public override void DoCommand()
	{
		m_engine.scenarioPlayer.JumpScenarioLabel(m_scenarioLabel);
	}
}
