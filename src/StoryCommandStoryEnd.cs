/*
 * Ends a story: DoCommand hides the menu bar and stops every cue in the current cue list, and Wait
 * returns 0 at once.
 */
using System.Collections.Generic;

public class StoryCommandStoryEnd : StoryCommandBase {
	public StoryCommandStoryEnd(StoryScenarioData data) : base(data) { }

 	public override sbyte Wait() {
		return 0;
	}

	public override void DoCommand() {

		m_engine.storyUIManager.menuBarOut(null, null, false);

		// サウンド再生中の場合は強制的にストップする
		var keyList = new List<string> (m_engine.currentCueList.Keys);
		int count = keyList.Count;
		for ( int i = 0; i < count; ++i ) {
			m_engine.currentCueList [keyList [i]].soundStop ();
		}
	}
}
