/// <summary>
/// Holds the text IDs for the main scout result screen.
/// </summary>
public class FixedStringAppStringScoutMain
{
    /// <summary>
    /// Equals the four members of ID below.
    /// </summary>
    public const int STRING_COUNT = 4;

    public enum ID
    {
        /// <summary> Scmメモリアルガチャ結果演出スキップするとき流れるセリフ</summary>

        Fenlaria_Text01 = 2411,

        /// <summary>
        /// Skip text on its own, apart from the Fenlaria_Text series.
        /// </summary>
        Fenlaria_Skip = 2629,

        // キャンペーン情報セット
        Fenlaria_InfoSet01 = 8176,

        // キャラ５用流し文
        Fenlaria_Text02 = 8286,
    }
}
