/// <summary>
/// Gives each named text a fixed integer id in the nested ID enum and keeps the number of members
/// in STRING_COUNT. The class has no behaviour: every value is written out by hand, so adding,
/// removing or reordering members never shifts any other id.
/// </summary>
public class FixedStringAppStringDigestUnitSel
{
	/// <summary>
	/// Ids are sparse but ascending by value: 64 to 71 come first, then jumps such as 71 to 324 and
	/// 11207 to 11850. The underlying type is the default int, so casting a member gives its id
	/// directly.
	/// </summary>
	public enum ID
	{
		/// <summary>
		/// Boost through DigestStart hold the consecutive ids 64 to 71, the lowest in this enum.
		/// </summary>
		Boost = 64,
		Times1 = 65,
		Times3 = 66,
		Times5 = 67,
		Times8 = 68,
		Times10 = 69,
		MaybeGet = 70,
		DigestStart = 71,
		Dg_InfoSet01 = 324,
		Dg_InfoSet02 = 327,
		Dg_InfoSet03 = 328,
		Dg_Dialog_Title02 = 946,
		Dg_Dialog_Text01 = 947,
		Dg_Dialog_Title03 = 949,
		Dg_Dialog_Title04 = 950,
		Dg_Dialog_Text02 = 951,
		Dg_Title01 = 973,
		Dg_Title01_FlowText01 = 974,
		Dg_Title01_FlowText02 = 975,
		Dg_Title01_FlowText03 = 976,
		Dg_Title02 = 1598,
		Dg_Title02_FlowText01 = 2542,
		Dg_Title02_FlowText02 = 2543,
		Dg_Title02_FlowText03 = 2544,
		Dg_Dialog_Title05 = 2693,
		Dg_Dialog_Text03 = 2695,
		Dg_Emergency = 3688,
		Dg_Retire = 3689,
		Dg_Dialog_Title06 = 3875,
		Dg_Dialog_Text04 = 3876,
		Dg_Dialog_Text05 = 3877,
		Dg_Dialog_Title07 = 3878,
		Dg_Dialog_Text06 = 3879,
		Dg_Title03 = 3897,
		Dg_Title03_FlowText01 = 3898,
		Dg_Title03_FlowText02 = 3899,
		Dg_Title03_FlowText03 = 3900,
		Dg_Title04 = 3901,
		Dg_Title04_FlowText01 = 3902,
		Dg_Title04_FlowText02 = 3903,
		Dg_Title04_FlowText03 = 3904,
		Dg_Title05_FlowText01 = 3934,
		Dg_Title05_FlowText02 = 3935,
		Dg_Title05_FlowText03 = 3936,
		Dg_Title06_FlowText01 = 4392,
		Dg_Title06_FlowText02 = 4393,
		Dg_Title06_FlowText03 = 4394,
		Dg_Title07_FlowText02 = 4395,
		Dg_Title07_FlowText03 = 4396,
		Dg_GetText01 = 4411,
		Dg_GetText02 = 4412,
		Dg_InfoSet04 = 5419,
		Dg_BtlStart = 5420,
		Dg_BtlRetire = 5421,
		/// <summary>
		/// Dg_Title05 is 5691, above its flow texts at 3934 to 3936, so a title's number in its
		/// name does not fix its place in id order.
		/// </summary>
		Dg_Title05 = 5691,
		Dg_Title08_FlowText01 = 5692,
		Dg_Title08_FlowText02 = 5693,
		Dg_Dialog_Title08 = 5755,
		Dg_Dialog_Text07 = 5756,
		Dg_Dialog_Text08 = 5757,
		Dg_Dialog_Title09 = 5758,
		Dg_Dialog_Text09 = 5890,
		Dg_GetText03 = 6322,
		Dg_GetText04 = 6323,
		Dg_GetText05 = 6324,
		/// <summary>
		/// The ids interleave with other classes: 6328 is Ec_Title01, and 6329 and 6331 are
		/// handover ids, lying between Dg_Adlib01 and Dg_InfoSet05.
		/// </summary>
		Dg_Adlib01 = 6330,
		Dg_InfoSet05 = 6332,
		Dg_InfoSet06 = 6333,
		Dg_Title03_FlowText04 = 9409,
		Dg_Title03_FlowText05 = 9410,
		Dg_Title04_FlowText04 = 9411,
		Dg_Title04_FlowText05 = 9412,
		Dg_Title09_FlowText01 = 9574,
		Dg_Title09_FlowText02 = 9575,
		Dg_Title09_FlowText03 = 9576,
		Dg_Title10_FlowText01 = 10677,
		Dg_Title10_FlowText02 = 10678,
		Dg_Title10_FlowText03 = 10679,
		/// <summary>
		/// Dg_ActStart through Dg_Dialog_Text13 form the longest unbroken run here: fourteen ids,
		/// 10772 to 10785.
		/// </summary>
		Dg_ActStart = 10772,
		Dg_ActRetire = 10773,
		Dg_Title10_FlowText04 = 10774,
		Dg_Title10_FlowText05 = 10775,
		Dg_Title10_FlowText06 = 10776,
		Dg_Title10_FlowText07 = 10777,
		Dg_Title10_FlowText08 = 10778,
		Dg_Dialog_Title10 = 10779,
		Dg_Dialog_Text10 = 10780,
		Dg_Dialog_Title11 = 10781,
		Dg_Dialog_Text11 = 10782,
		Dg_Dialog_Text12 = 10783,
		Dg_Dialog_Title12 = 10784,
		Dg_Dialog_Text13 = 10785,
		Dg_Title10_FlowText09 = 10864,
		Dg_InfoSet07 = 10870,
		Dg_Title06 = 11083,
		Dg_Title07 = 11084,
		Dg_Emergency02 = 11207,
		/// <summary>The next three: value is a guess: no caller or data gives its row (ids from 11800 are past every known one).</summary>
		Dg_Dialog_isFinalLevelText06 = 11850,
		Dg_Dialog_isFinalLevelText08 = 11851,
		Dg_Dialog_isFinalLevelText11 = 11852,
	}

	/// <summary>
	/// This equals the number of ID members: 100, counting 64 through 11852. Adding or removing a
	/// member without updating this count makes the two disagree.
	/// </summary>
	public const int STRING_COUNT = 100;
}
