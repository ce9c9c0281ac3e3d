/*
 * Shows the corner filter effect. The first run loads the CornerFilter prefab under the effect
 * container and stores it on story3DMain; later runs just reactivate it.
 */
using UnityEngine;

public class StoryCommandReflection : StoryCommandBase {

	public StoryCommandReflection( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		// UnityEngine.Object's bool conversion treats a destroyed object as missing, so a
		// destroyed filter is rebuilt here.
		if (!m_engine.story3DMain.storyEffectCornerFilter) {
			m_engine.story3DMain.storyEffectCornerFilter = m_engine.GetPrefab("Prefab/3D/StoryMain/CornerFilter");
			m_engine.story3DMain.storyEffectCornerFilter.transform.parent = m_engine.story3DMain.storyContainerEffect.transform;
			m_engine.story3DMain.storyEffectCornerFilter.transform.localScale = Vector3.one;
			m_engine.story3DMain.storyEffectCornerFilter.name = "CornerFilter";
		} else {
			m_engine.story3DMain.storyEffectCornerFilter.SetActive (true);
		}
	}
}
