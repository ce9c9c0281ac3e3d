/*
 * Passes the row to soundManager.SoundAllOff and waits on IsWaitSoundAllOffCommand, using mArg1.
 */
using UnityEngine;

public class StoryCommandSeAllOff : StoryCommandBase {

	public StoryCommandSeAllOff( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		return m_engine.soundManager.IsWaitSoundAllOffCommand(m_dataScenario.mArg1);
	}

	public override void DoCommand()
	{
		m_engine.soundManager.SoundAllOff(m_dataScenario);
	}
}
