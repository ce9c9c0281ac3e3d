/// <summary>
/// TouchScriptが受け付けるタッチの種類
/// </summary>
public enum TouchScriptTapType
{
	NORMAL,
	Tap,
	FlickRight,
	FlickLeft,
	FlickUp,
	FlickDown,
}
