/// <summary>
/// The iTween calls a Tween line can ask for; StoryTweenPlayer.Play runs the one named. None stands
/// for a name that is none of them, which plays nothing.
/// </summary>
public enum iTweenType
{
	None,
	ColorFrom,
	ColorTo,
	MoveFrom,
	MoveTo,
	PunchPosition,
	PunchRotation,
	PunchScale,
	RotateFrom,
	RotateTo,
	ScaleFrom,
	ScaleTo,
	ShakePosition,
	ShakeRotation,
	ShakeScale,
}
