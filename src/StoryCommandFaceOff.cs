/*
 * Resets the face of the character named in mArg1 to index 1. Names missing from charaDatas do
 * nothing.
 */
using UnityEngine;

public class StoryCommandFaceOff : StoryCommandBase {

	public StoryCommandFaceOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		StoryCharaData charaDatas;
		if (!m_engine.dataLoader.charaDatas.TryGetValue(m_dataScenario.mArg1, out charaDatas)) {
			return;
		}
		StoryChrMain chr = m_engine.GetCharactor(m_dataScenario.mArg1);
		chr.SetFace(1);
	}
}
