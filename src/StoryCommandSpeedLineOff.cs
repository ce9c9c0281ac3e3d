/*
 * Plays the Off state on the speed-line animator, then deactivates the object. Nothing happens if
 * the speed line was never created.
 */
using UnityEngine;

public class StoryCommandSpeedLineOff : StoryCommandBase {

	public StoryCommandSpeedLineOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		if (m_engine.story3DMain.storyEffectSpeedLine == null) {
			return;
		}

		StoryEmoMain emoMain = m_engine.story3DMain.storyEffectSpeedLine.GetComponent<StoryEmoMain>();

		emoMain.animator.Play("Off");
		m_engine.story3DMain.storyEffectSpeedLine.SetActive(false);
	}
}
