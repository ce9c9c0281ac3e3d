/*
 * Plays an emotion on the character named in mArg1. mArg2 is parsed as the layer number, "Right"
 * in mArg3 and "Reverse" in mArg4 become flags, and mPageCtrl is passed through unchanged.
 */
using System;
using UnityEngine;

public class StoryCommandEmotion : StoryCommandBase {
	
	public StoryCommandEmotion( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		// A non-empty mPageCtrl returns 0 at once; otherwise the animation manager's wait value
		// decides.
		if (m_dataScenario.mPageCtrl != string.Empty) {
			return 0;
		}
		return m_engine.animationManager.WaitAllWaitAnime();
	}

	public override void DoCommand()
	{
		// An empty mArg2 skips the command entirely; a non-numeric one makes Int32.Parse throw.
		if (m_dataScenario.mArg2 != string.Empty) {
			StoryChrMain chr = m_engine.GetCharactor(m_dataScenario.mArg1);
			
			int layerNum = Int32.Parse(m_dataScenario.mArg2);
			bool isRight = m_dataScenario.mArg3 == "Right";
			bool isReverse = m_dataScenario.mArg4 == "Reverse";

			chr.PlayEmotion(m_dataScenario.mPageCtrl, layerNum, isRight, isReverse);
		}
	}
}
