/*
 * Hides the corner filter if it has been created; otherwise the command does nothing.
 */
using UnityEngine;

public class StoryCommandReflectionOff : StoryCommandBase {

	public StoryCommandReflectionOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		if (m_engine.story3DMain.storyEffectCornerFilter == null) {
			return;
		}
		m_engine.story3DMain.storyEffectCornerFilter.SetActive(false);
	}
}
