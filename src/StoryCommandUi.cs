/// <summary>
/// Shows UI parts chosen by mArg1: "Window" brings in the story window, "Menu" the menu bar, and
/// any other value both. For a single part, isSystem is cleared only when the other part is already
/// on; when both come in, it is always cleared. Wait waits for all animations.
/// </summary>
public class StoryCommandUi : StoryCommandBase {
	
	public StoryCommandUi(StoryScenarioData data) : base(data) { }

	public override sbyte Wait() {
		return m_engine.animationManager.WaitAllWaitAnime();
	}

	public override void DoCommand () {
		if (m_dataScenario.mArg1 == "Window") {
			if (m_engine.storyUIManager.isMenuBarOn) {
				m_engine.storyUIManager.isSystem = false;
			}
			m_engine.storyUIManager.isWindowOn = true;
			m_engine.storyUIManager.windowInSystem(string.Empty, null);
		} else if (m_dataScenario.mArg1 == "Menu") {
			if (m_engine.storyUIManager.isWindowOn) {
				m_engine.storyUIManager.isSystem = false;
			}
			m_engine.storyUIManager.isMenuBarOn = true;
			m_engine.storyUIManager.menuBarIn(null);
		} else {
			m_engine.storyUIManager.menuBarIn (null);
			m_engine.storyUIManager.isSystem = false;
			m_engine.storyUIManager.isMenuBarOn = true;
			m_engine.storyUIManager.isWindowOn = true;
			m_engine.storyUIManager.windowInSystem(string.Empty, null);
		}
	}
}
