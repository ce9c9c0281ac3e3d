/// <summary>
/// Starts the background music described by the scenario row through the engine's sound manager.
/// </summary>
public class StoryCommandBgm : StoryCommandBase
{
	public StoryCommandBgm(StoryScenarioData data)
		: base(data)
	{
	}

	public override void DoCommand()
	{
		m_engine.soundManager.SoundPlay(m_dataScenario, "bgm");
	}
}
