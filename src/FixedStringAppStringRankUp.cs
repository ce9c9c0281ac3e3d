/// <summary>
/// Two consecutive string IDs, 1508 and 1509, with a count of two.
/// </summary>
public class FixedStringAppStringRankUp
{
    public const int STRING_COUNT = 2;

    public enum ID
    {
        // プレイヤー称号情報-情報セット1
        Ru_InfoSet01    = 1508,

        // 称号獲得演出流し込み
        Ru_Text01       = 1509,
    }
}
