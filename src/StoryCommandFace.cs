/*
 * Sets the face index of the character named in mArg1, parsed from mArg2. It returns early if the
 * name has no chara data or mArg2 is empty.
 */
using System;
using UnityEngine;

public class StoryCommandFace : StoryCommandBase {
	
	public StoryCommandFace( StoryScenarioData data )
		: base( data )
	{
	}

	public override void DoCommand()
	{
		StoryCharaData charaDatas;
		if (!m_engine.dataLoader.charaDatas.TryGetValue(m_dataScenario.mArg1, out charaDatas)) {
			return;
		}
		if (m_dataScenario.mArg2 == string.Empty) {
			return;
		}
		StoryChrMain chr = m_engine.GetCharactor(m_dataScenario.mArg1);
		chr.SetFace(Int32.Parse(m_dataScenario.mArg2));
	}
}
