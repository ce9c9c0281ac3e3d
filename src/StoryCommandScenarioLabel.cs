/*
 * Marks a jump target. It does nothing when run, and GetScenarioLabel returns mCommand without its
 * first character.
 */
using UnityEngine;

public class StoryCommandScenarioLabel : StoryCommandBase {
	string m_scenarioLabel;

	public StoryCommandScenarioLabel( StoryScenarioData data )
		: base( data )
	{
		m_scenarioLabel = data.mCommand.Substring(1);
	}

	public override void DoCommand()
	{

	}

	public override string GetScenarioLabel()
	{
		return m_scenarioLabel;
	}
}
