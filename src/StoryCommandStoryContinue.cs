/*
 * Handles a continue point. DoCommand hides the menu bar, stops every cue in the engine's current
 * cue list, then loads the continue panel prefab and plays its In animation. Wait waits for all
 * animations in auto mode and for a tap otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryCommandStoryContinue : StoryCommandBase {
	public StoryCommandStoryContinue(StoryScenarioData data) : base(data) { }

	public override sbyte Wait() {
		if (m_engine.scenarioPlayer.isAuto) {
			return m_engine.animationManager.WaitAllWaitAnime ();
		} else {
			return m_engine.animationManager.WaitTap ();
		}
	}

	public override void DoCommand() {

		m_engine.storyUIManager.menuBarOut(null, null, false);

		// サウンド再生中の場合は強制的にストップする
		var keyList = new List<string> (m_engine.currentCueList.Keys);
		int count = keyList.Count;
		for ( int i = 0; i < count; ++i ) {
			m_engine.currentCueList [keyList [i]].soundStop ();
		}
		
		// Storyメイン画面の読み込み
		GameObject loadFlowContinue = AppUIManager.CreateInstancePanel( "Prefab/UI/StoryMain/StoryMain_Continue", "StoryMain");
		Animator flowContinueAnimator = loadFlowContinue.GetComponent<StoryContinueMain> ().storyContinue;
		
		// アニメつけてUI表示
		m_engine.animationManager.Play(string.Empty, flowContinueAnimator, "In");

	}
}
