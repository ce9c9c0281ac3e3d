/// <summary>
/// Main tutorial steps the lesson team screen checks: at ToLesson it points at the start button,
/// and starting the lesson moves on to ToMainLimitStart (TutorialMainDef.ID.LessonMain).
/// </summary>
public enum TutorialMainID
{
	ToLesson = 12,
	ToMainLimitStart = 13,
}
