/// <summary>
/// Declares a count constant matching the nine members of ID, whose explicit values range from 30
/// to 3687.
/// </summary>
public class FixedStringAppStringDigestMain
{
    public const int STRING_COUNT = 9;

    public enum ID
    {
        name_001 = 30,
        Dgm_Dialog_Title01 = 957,
        Dgm_Dialog_Text01 = 958,
        Dgm_Dialog_Title02 = 959,
        Dgm_Dialog_Text02 = 960,
        Dgm_Skip = 2551,
        Dgm_InfoSet01 = 2552,
        Dgm_SongTitle = 2553,
        Dgm_EvCutin01 = 3687,
    }
}
