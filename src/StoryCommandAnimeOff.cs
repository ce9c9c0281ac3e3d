/// <summary>
/// Scenario command whose DoCommand does nothing.
/// </summary>
public class StoryCommandAnimeOff : StoryCommandBase
{
	public StoryCommandAnimeOff(StoryScenarioData data)
		: base(data)
	{
	}

	public override void DoCommand()
	{
	}
}
