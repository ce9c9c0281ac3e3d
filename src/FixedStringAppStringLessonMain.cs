/// <summary>
/// Gives sixty-eight named texts fixed integer ids, ascending from 1423 to 11840, with STRING_COUNT
/// holding the member count. Most ids come in short consecutive runs, and the longest is the
/// nineteen log messages. The values are hand-written, so editing one member leaves every other id
/// unchanged.
/// </summary>
public class FixedStringAppStringLessonMain
{
	public enum ID
	{
		Lsm_ActorsHigh = 1423,
		Lsm_Start = 1424,
		Lsm_Finish = 1425,
		Lsm_InfoSet01 = 1426,
		Lsm_InfoSet02 = 1427,
		Lsm_InfoSet03 = 1428,
		Lsm_Title01 = 1430,
		Lsm_Lesson = 1431,
		Lsm_OpenInfo01 = 1434,
		Lsm_MissionProgress = 1435,
		/// <summary>
		/// Lsm_Log_Message001 to 019 take the consecutive ids 1481 to 1499. Within this run,
		/// message n has id 1480 plus n; for example, 005 is 1485.
		/// </summary>
		Lsm_Log_Message001 = 1481,
		Lsm_Log_Message002 = 1482,
		Lsm_Log_Message003 = 1483,
		Lsm_Log_Message004 = 1484,
		Lsm_Log_Message005 = 1485,
		Lsm_Log_Message006 = 1486,
		Lsm_Log_Message007 = 1487,
		Lsm_Log_Message008 = 1488,
		Lsm_Log_Message009 = 1489,
		Lsm_Log_Message010 = 1490,
		Lsm_Log_Message011 = 1491,
		Lsm_Log_Message012 = 1492,
		Lsm_Log_Message013 = 1493,
		Lsm_Log_Message014 = 1494,
		Lsm_Log_Message015 = 1495,
		Lsm_Log_Message016 = 1496,
		Lsm_Log_Message017 = 1497,
		Lsm_Log_Message018 = 1498,
		Lsm_Log_Message019 = 1499,
		Lsm_Dialog_Title01 = 1727,
		Lsm_End = 1728,
		Lsm_Suspend = 1729,
		Lsm_Restart = 1730,
		Lsm_Dialog_Title02 = 1731,
		Lsm_Dialog_Text01_01 = 1732,
		Lsm_Dialog_Text01_02 = 1733,
		Lsm_Dialog_Title03 = 1735,
		Lsm_Dialog_Text02 = 1736,
		Lsm_Dialog_Title04 = 1737,
		/// <summary>
		/// Ls_Dialog_Title05 to 07 use the Ls_ prefix, not Lsm_. Because they are nested in this
		/// class's own enum, they do not clash with the Ls_ names in
		/// FixedStringAppStringLessonUnitSel.
		/// </summary>
		Ls_Dialog_Title05 = 1738,
		Lsm_Dialog_Text03 = 1739,
		Ls_Dialog_Title06 = 1740,
		Ls_Dialog_Title07 = 1741,
		Lsm_InfoSet04 = 1784,
		Lsm_Dialog_Title08 = 1853,
		Lsm_Memo_Start = 1854,
		Lsm_Card_Lv = 2696,
		Lsm_Card_Exp = 2711,
		/// <summary>
		/// Lsm_Message020 onward drop the Log_ part and are scattered from 2714 to 10856, so their
		/// numbers do not continue the 1481 to 1499 run.
		/// </summary>
		Lsm_Message020 = 2714,
		Lsm_Message021 = 2715,
		Lsm_Message022 = 3434,
		Lsm_EvCutin01 = 3690,
		Lsm_Message023 = 3890,
		Lsm_Title02 = 4409,
		Lsm_EtudeCutin01 = 5469,
		Lsm_InfoSet05 = 5470,
		Lsm_Dialog_Title09 = 7079,
		Lsm_Dialog_Text04 = 7080,
		Lsm_Dialog_Text05 = 7081,
		Lsm_Message024 = 7084,
		Lsm_Dialog_Text06 = 9249,
		Lsm_Message025 = 9349,
		Lsm_Message026 = 9772,
		Lsm_Dialog_Text07 = 10660,
		Lsm_OutingCutin01 = 10750,
		Lsm_Message027 = 10856,
		Lsm_Text01 = 11079,
		/// <summary>value is a guess: no caller or data gives its row (ids from 11800 are past every known one).</summary>
		StagePopTitle = 11840,
	}

	/// <summary>
	/// This equals the number of ID members: 68.
	/// </summary>
	public const int STRING_COUNT = 68;
}
