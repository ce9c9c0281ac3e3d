/// <summary>
/// Main tutorial steps of the my page screen; Myroom_3 is the navi MypageMain calls inNavi19.
/// </summary>
public enum TutorialStage
{
	Myroom_2 = 18,
	Myroom_3 = 19,
}
