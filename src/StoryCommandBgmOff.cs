/// <summary>
/// Stops sound for the scenario row and holds for as long as the sound manager reports about the
/// sound named in arg1.
/// </summary>
public class StoryCommandBgmOff : StoryCommandBase
{
	public StoryCommandBgmOff(StoryScenarioData data)
		: base(data)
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
