/// <summary>
/// Declares four consecutive string IDs, 10789 through 10792, and a STRING_COUNT of four that
/// matches them.
/// </summary>
public class FixedStringAppStringOutingMain
{
    public const int STRING_COUNT = 4;

    public enum ID
    {

        // ユニット情報(アイコン/種族/ユニット名/レベル/経験値/エール)
        Otm_InfoSet01       = 10789,

        // シャープ本数合計
        Otm_SharpNumTotal   = 10790,

        // 総合計
        Otm_AllTotal        = 10791,

        // おでかけ分岐カットイン
        Otm_OutingCutin01   = 10792,
    }
}
