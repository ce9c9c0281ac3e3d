/*
 * Shows the story-clear screen. It takes the menu bar out, calls soundStop on every cue in
 * currentCueList, creates the StoryMain_Clear panel and plays its In animation. Wait returns the
 * animation wait in auto mode and the tap wait otherwise.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoryCommandStoryClear : StoryCommandBase {

	public StoryCommandStoryClear( StoryScenarioData data )
		: base( data )
	{
	}
	
	
	public override sbyte Wait()
	{

	if (m_engine.scenarioPlayer.isAuto) {
			return m_engine.animationManager.WaitAllWaitAnime();
		}
	return m_engine.animationManager.WaitTap();
	}
	
	public override void DoCommand()
	{
		m_engine.storyUIManager.menuBarOut(null, null, false);
		
		// The keys are copied to a list first, so the loop indexes a fixed snapshot instead of
		// enumerating the dictionary.
		List<string> names = new List<string>(m_engine.currentCueList.Keys);
		for (int i = names.Count, len = 0; len < i; len++) {
			m_engine.currentCueList[names[len]].soundStop();
		}		
		GameObject objClear = AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain_Clear", "StoryMain"); 
		Animator animationClear = objClear.GetComponent<StoryClearMain>().storyClear;
		m_engine.animationManager.Play(string.Empty, animationClear, "In", null);
	}
}
