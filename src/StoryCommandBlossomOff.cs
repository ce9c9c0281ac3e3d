/// <summary>
/// Sets the menu bar and window flags back on and slides both in, undoing StoryCommandBlossom.
/// </summary>
public class StoryCommandBlossomOff : StoryCommandBase
{
	public StoryCommandBlossomOff(StoryScenarioData data)
		: base(data)
	{
	}

	public override void DoCommand()
	{
		m_engine.storyUIManager.isMenuBarOn = true;
		m_engine.storyUIManager.isWindowOn = true;
		m_engine.storyUIManager.menuBarIn();
		m_engine.storyUIManager.windowInSystem();
	}
}
