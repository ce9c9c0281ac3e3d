/// <summary>
/// Hides UI parts chosen by mArg1: "Window", "Menu", or both for any other value. Each path clears
/// the matching on flags and sets isSystem before moving the parts out. Wait waits for all
/// animations.
/// </summary>
public class StoryCommandUiOff : StoryCommandBase {
	
	public StoryCommandUiOff(StoryScenarioData data) : base(data) { }

	public override sbyte Wait() {
		return m_engine.animationManager.WaitAllWaitAnime();
	}

	public override void DoCommand () {
		if (m_dataScenario.mArg1 == "Window") {
			m_engine.storyUIManager.isWindowOn = false;
			m_engine.storyUIManager.isSystem = true;
			m_engine.storyUIManager.windowOut();
		} else if (m_dataScenario.mArg1 == "Menu") {
			m_engine.storyUIManager.isMenuBarOn = false;
			m_engine.storyUIManager.isSystem = true;
			m_engine.storyUIManager.menuBarOut( string.Empty, null, true );
		} else {
			m_engine.storyUIManager.isWindowOn = false;
			m_engine.storyUIManager.isMenuBarOn = false;
			m_engine.storyUIManager.isSystem = true;
			m_engine.storyUIManager.windowOut();
			m_engine.storyUIManager.menuBarOut(string.Empty, null, true);
		}
	}

}
