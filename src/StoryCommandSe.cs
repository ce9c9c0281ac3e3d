/*
 * Calls soundManager.SoundPlay with type "se" and waits on IsWaitSoundCommand, using mPageCtrl.
 */
using UnityEngine;

public class StoryCommandSe : StoryCommandBase {
	
	public StoryCommandSe( StoryScenarioData data )
		: base( data )
	{
	}

	public override sbyte Wait()
	{
		return m_engine.soundManager.IsWaitSoundCommand(m_dataScenario.mPageCtrl);
	}

	public override void DoCommand()
	{		
		m_engine.soundManager.SoundPlay(m_dataScenario, "se", false);
	}
}
