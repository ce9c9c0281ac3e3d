/// <summary>
/// Closes a choice block: slides the menu bar and window out, marks the UI as system, passes arg2
/// to the choice manager, plays the choice animator's "In" state and holds for as long as the
/// choice manager reports.
/// </summary>
public class StorycommandChoiceEnd : StoryCommandBase
{
	public StorycommandChoiceEnd(StoryScenarioData data)
		: base(data)
	{
	}

	public override void DoCommand()
	{
		m_engine.storyUIManager.menuBarOut(string.Empty, null);
		m_engine.storyUIManager.windowOut();
		m_engine.storyUIManager.isWindowOn = false;
		m_engine.storyUIManager.isMenuBarOn = false;
		m_engine.storyUIManager.isSystem = true;
		m_engine.choiceManager.SetSelectionEnd(m_dataScenario.mArg2);
		m_engine.storyMain.choiceAnimator.Play("In");
	}

	public override sbyte Wait()
	{
		return m_engine.choiceManager.IsWaitChoiceCommand();
	}
}
