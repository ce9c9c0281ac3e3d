/// <summary>
/// Maps names to integer keys for a set of display strings, with a constant holding how many keys
/// there are. The values are not consecutive but rise in declaration order, from 32 to 10916, so
/// each member's value comes from its explicit assignment and not from its position.
/// </summary>
public class FixedStringAppStringActing
{
	/// <summary>
	/// Equals the number of members in ID, 79 as listed, and must be edited by hand when a member
	/// is added or removed. Values reach 10916, so this count is not an upper bound on an ID value.
	/// </summary>
	public const int STRING_COUNT = 79;

	/// <summary>
	/// Every member has an explicit value, so reordering lines changes no value, and casting an int
	/// that falls in a gap, such as 37, yields an unnamed ID.
	/// </summary>
	public enum ID
	{
		TabR_Main                   = 32,
		TabR_Weekly                 = 33,
		TabR_Event                  = 34,
		PrepShow                    = 35,
		PrepDigest                  = 36,
		LessonChrName               = 315,
		Ac_Dialog_Title01           = 939,
		Ac_Dialog_Text01            = 940,
		Ac_Dialog_Title02           = 941,
		Ac_Dialog_Text02            = 942,
		Btn_Resum                   = 943,
		Btn_NewStart                = 944,
		Ac_Title01                  = 961,
		Ac_Title02                  = 962,
		Ac_Title03                  = 963,
		Ac_Title01_FlowText01       = 964,
		Ac_Title01_FlowText02       = 965,
		Ac_Title01_FlowText03       = 966,
		Ac_Title02_FlowText01       = 967,
		Ac_Title02_FlowText02       = 968,
		Ac_Title02_FlowText03       = 969,
		Ac_Title03_FlowText01       = 970,
		Ac_Title03_FlowText02       = 971,
		Ac_Title03_FlowText03       = 972,
		Ac_Staged                   = 1717,
		Ac_Suspend                  = 1718,
		Ac_BlankText01              = 2556,
		Ac_Pop01                    = 3683,
		Ac_Pop02                    = 3684,
		Ac_Pop03                    = 3685,
		Ac_Lesson                   = 3686,
		Ac_Title04                  = 3866,
		Ac_Title04_FlowText01       = 3867,
		Ac_Title04_FlowText02       = 3868,
		Ac_Title04_FlowText03       = 3869,
		Ac_Title05                  = 3882,
		Ac_Title05_FlowText01       = 3883,
		Ac_Title05_FlowText02       = 3884,
		Ac_Title05_FlowText03       = 3885,
		Ac_Title06_FlowText01       = 3886,
		Ac_Title06_FlowText02       = 3887,
		Ac_Title06_FlowText03       = 3888,
		Ac_EventTop                 = 3925,
		Ac_Pop04                    = 3939,
		Ac_Pop05                    = 3940,
		Ac_Dialog_Title03           = 3942,
		Ac_Dialog_Text03            = 3943,
		Ac_Dialog_Title04           = 3944,
		Ac_Dialog_Text04            = 3945,
		Ac_Title07                  = 4356,
		Ac_Title07_FlowText01       = 4357,
		Ac_Title07_FlowText02       = 4358,
		Ac_Title07_FlowText03       = 4359,
		Ac_Title08                  = 4360,
		Ac_Title08_FlowText01       = 4361,
		Ac_Title08_FlowText02       = 4362,
		Ac_Title08_FlowText03       = 4363,
		Ac_Dialog_Title05           = 4364,
		Ac_Dialog_Text05            = 4365,
		Ac_Title09_FlowText03       = 4390,
		Ac_Pop06                    = 4391,
		Ac_PrepEtude                = 5464,
		Ac_Text01                   = 5465,
		Ac_EtudeOff                 = 5466,
		Ac_EtudeOn                  = 5467,
		Ac_Title10_FlowText01       = 5688,
		Ac_Title10_FlowText02       = 5689,
		Ac_Title10_FlowText03       = 5690,
		/// <summary>
		/// Flow texts usually follow their title directly, as Ac_Title04 at 3866 with texts 3867 to
		/// 3869, but Ac_Title05_FlowText04 is 7031, far from Ac_Title05_FlowText03 at 3885, so a
		/// text's value cannot be computed from its title's.
		/// </summary>
		Ac_Title05_FlowText04       = 7031,
		Ac_ToEventTop               = 7032,
		Ac_Title05_FlowText05       = 7033,
		Ac_Dialog_Title06           = 7034,
		Ac_LessonSchedule           = 7353,
		Ac_LessonOff                = 7785,
		Ac_Dialog_Text08            = 9142,
		Ac_BlankText02              = 9407,
		Ac_Title05_FlowText06       = 9408,
		Ac_OutingReleaseRate        = 10916,
		Ac_ToOutingMap              = 10917,
	};
}
