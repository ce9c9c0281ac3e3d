/// <summary>
/// Nine string IDs, at 981–983, 1500–1504 and 9754, with STRING_COUNT set to the same nine.
/// </summary>
public class FixedStringAppStringShowMain
{
    public const int STRING_COUNT = 9;

    public enum ID
    {

        Shm_Dialog_Title01 = 981,
        Shm_Dialog_Text01 = 982,
        Shm_Btn_Skip = 983,
        Shm_Btn_Disp = 1500,
        Shm_Btn_Off = 1501,
        Shm_Btn_Stop = 1502,
        Shm_Btn_Start = 1503,
        Shm_Btn_Fast = 1504,

        // 配信スケジュールオーバー状態のスキップ確認メッセージ
        Shm_Dialog_Text02 = 9754,
    }
}
