/// <summary>
/// Clears the menu bar and window on flags and slides both out; StoryCommandBlossomOff reverses
/// this.
/// </summary>
public class StoryCommandBlossom : StoryCommandBase
{
	public StoryCommandBlossom(StoryScenarioData data)
		: base(data)
	{
	}

	public override void DoCommand()
	{
		m_engine.storyUIManager.isMenuBarOn = false;
		m_engine.storyUIManager.isWindowOn = false;
		m_engine.storyUIManager.menuBarOut(string.Empty, null);
		m_engine.storyUIManager.windowOut();
	}
}
