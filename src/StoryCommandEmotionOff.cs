/*
 * Stops the emotion playing on the character named in mArg1.
 */
using UnityEngine;

public class StoryCommandEmotionOff : StoryCommandBase {
	
	public StoryCommandEmotionOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		StoryChrMain chr = m_engine.GetCharactor(m_dataScenario.mArg1);
		chr.StopEmotion();
	}
}
