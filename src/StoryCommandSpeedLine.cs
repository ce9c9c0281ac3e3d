/*
 * Shows the speed-line effect. It is created from the SpeedLine prefab under the effect container
 * on first use and reactivated on later runs. The Loop state is then played on its StoryEmoMain
 * animator.
 */
using UnityEngine;

public class StoryCommandSpeedLine : StoryCommandBase {

	public StoryCommandSpeedLine( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		if (m_engine.story3DMain.storyEffectSpeedLine == null) {
			m_engine.story3DMain.storyEffectSpeedLine = m_engine.GetPrefab("Prefab/3D/StoryMain/SpeedLine");
			m_engine.story3DMain.storyEffectSpeedLine.transform.parent = m_engine.story3DMain.storyContainerEffect.transform;
			m_engine.story3DMain.storyEffectSpeedLine.transform.localScale = Vector3.one;
			m_engine.story3DMain.storyEffectSpeedLine.name = "SpeedLine";
		} else {
			m_engine.story3DMain.storyEffectSpeedLine.SetActive(true);
		}

		StoryEmoMain emoMain = m_engine.story3DMain.storyEffectSpeedLine.GetComponent<StoryEmoMain>();

		// Loop is played on every run, whether the object was just created or only reactivated.
		emoMain.animator.Play("Loop");
	}
}
