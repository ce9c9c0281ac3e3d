/// <summary>
/// Lists twenty string IDs for picking an outing spot, all in the unbroken range 10730–10749, with
/// STRING_COUNT set to the same twenty.
/// </summary>
public class FixedStringAppStringOutingSpotSel
{
    public const int STRING_COUNT = 20;

    public enum ID
    {
        Ot_ActTime          = 10730,
        Ot_OutingActPrep    = 10731,
        Ot_LessonDetail     = 10732,
        Ot_Text01           = 10733,
        Ot_Text02           = 10734,
        Ot_Text03           = 10735,
        Ot_Dialog_Text01    = 10736,
        Ot_Dialog_Text02    = 10737,
        Ot_Dialog_Text03    = 10738,
        Ot_Heading01        = 10739,
        Ot_Heading02        = 10740,
        Ot_Title01          = 10741,
        Ot_Title01_FlowText01 = 10742,
        Ot_Title01_FlowText02 = 10743,
        Ot_Title01_FlowText03 = 10744,

        // ユニット選択(アイコン/種族/ユニット名/年齢/お出かけスポット)
        Ot_InfoSet01          = 10745,

        // ユニット選択(アイコン/種族/ユニット名/年齢/参加済み)
        Ot_InfoSet02          = 10746,

        // 解放カットイン
        Ot_ReleaseCutin       = 10747,

        // いつ行く？タブ
        Ot_Title01_FlowText05   = 10748,

        /// <summary>
        /// Closes the range at 10749. It follows Ot_Title01_FlowText05, so the flow-text suffixes
        /// jump from 03 to 05 while the values stay consecutive.
        /// </summary>
        Ot_Reserved01 = 10749,
    }
}
