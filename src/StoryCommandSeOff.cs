/*
 * Passes the row to soundManager.SoundOff and waits on IsWaitSoundOffCommand, using mArg1.
 */
using UnityEngine;

public class StoryCommandSeOff : StoryCommandBase {

	public StoryCommandSeOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		return m_engine.soundManager.IsWaitSoundOffCommand(m_dataScenario.mArg1);
	}

	public override void DoCommand()
	{
		m_engine.soundManager.SoundOff(m_dataScenario);
	}
}
