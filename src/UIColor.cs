/// <summary>
/// UIの色: the colour indexes of the colour containers (ApplyColorIndex).
/// </summary>
public static class UIColor
{
	public enum Type
	{
		Red,
		White,
	}
}
