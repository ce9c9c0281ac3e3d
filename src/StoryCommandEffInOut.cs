/*
 * Reuses all of StoryCommandEffIn's setup but plays InOut, and hides the effect's GameObject once
 * that animation completes.
 */
using UnityEngine;

public class StoryCommandEffInOut : StoryCommandEffIn {
	public StoryCommandEffInOut( StoryScenarioData data )
		: base( data )
	{
	}

	public override void AnimePlay( StoryEffectMain effectMain ) {
		effectMain.InOut( delegate
			{
				effectMain.gameObject.SetActive(false);
			});
	}
}
