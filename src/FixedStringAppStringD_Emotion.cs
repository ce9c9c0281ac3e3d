//This is Auto Generated Code. Do not modify.
public class FixedStringAppStringD_Emotion
{
    /// <summary>
    /// Three members, rows 5670 to 5672 in a single run.
    /// </summary>
    public const int STRING_COUNT = 3;

    public enum ID
    {
        Emotion001 = 5670,
        Emotion002 = 5671,
        Emotion003 = 5672
    }
}
