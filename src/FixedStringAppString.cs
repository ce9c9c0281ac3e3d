/// <summary>
/// Rows StoryEngine reads from the D_Error category under this name.
/// </summary>
public class FixedStringAppString
{
	public enum ID
	{
		/// <summary>The value is a guess: no caller or data gives its row (ids from 11900 are past every known one).</summary>
		E_AlreadyFlagged = 11900,
	}
}
