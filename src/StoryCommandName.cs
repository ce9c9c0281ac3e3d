/// <summary>
/// Command names as they stand in a scenario row's mCommand.
/// </summary>
public enum StoryCommandName
{
	Inste,
}
