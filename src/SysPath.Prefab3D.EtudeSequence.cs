/*
 * Provides fixed relative paths to sequence prefab files, grouped by nested static classes whose
 * names repeat the folders under "Prefab/3D/EtudeMain/Sequence/". Each group declares one string
 * constant per file, plus a Paths list of those constants for code that needs to walk the whole
 * group instead of naming one file. The constants are compile-time values, so callers get the text
 * copied in at build time. Each Paths list is built once, when its class is first touched, and
 * cannot be changed through the ReadOnlyCollection wrapper. Nothing here checks that the files
 * exist; a wrong string only shows up when something tries to load it.
 */
using System;
using System.Collections.ObjectModel;

public static partial class SysPath
{
	public static partial class Prefab
	{
		public static partial class _3D
		{
			public static partial class EtudeMain
			{
				public static partial class Sequence
				{
					public static partial class Ac
					{
						/// <summary>
						/// Lists nine path constants in a fixed order: three numbered entries for
						/// EnmChr02, each followed by its "_V" form, then three for MyChr01 without
						/// a "_V" form. Array.AsReadOnly wraps the new array, and no other
						/// reference to that array is kept. Callers can therefore read and index
						/// Paths but cannot add, remove or replace entries. The list is filled when
						/// the class's static fields are first initialized, so every constant it
						/// names must already be declared in the same class.
						/// </summary>
						public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[]
						{
							Path_Battle_EnmChr02_Etude_Ac01_1,
							Path_Battle_EnmChr02_Etude_Ac01_1_V,
							Path_Battle_EnmChr02_Etude_Ac01_2,
							Path_Battle_EnmChr02_Etude_Ac01_2_V,
							Path_Battle_EnmChr02_Etude_Ac01_3,
							Path_Battle_EnmChr02_Etude_Ac01_3_V,
							Path_Battle_MyChr01_Etude_Ac01_1,
							Path_Battle_MyChr01_Etude_Ac01_2,
							Path_Battle_MyChr01_Etude_Ac01_3
						});
					}
					/// <summary>
					/// Holds the paths for the Check folder as individual constants and as one
					/// ordered list; the folder segment of every string here is "Check".
					/// </summary>
					public static class Check
					{
						/// <summary>
						/// Every constant name is "Path_" followed by the file name without
						/// ".prefab", and the string is the folder prefix plus that file name. For
						/// example, Battle_EnmChr02_000_Wait becomes Path_Battle_EnmChr02_000_Wait
						/// and maps to ".../Check/Battle_EnmChr02_000_Wait.prefab". EnmChr02 has
						/// only this Wait entry.
						/// </summary>
						public const string Path_Battle_EnmChr02_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr02_000_Wait.prefab";
						/// <summary>
						/// EnmChr12 has seven entries: 000, 010, 032, 040, 050, 051 and 052. It has
						/// no 022 or 060 file, so the set of three-digit steps differs from prefix
						/// to prefix and cannot be assumed complete.
						/// </summary>
						public const string Path_Battle_EnmChr12_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_000_Wait.prefab";
						public const string Path_Battle_EnmChr12_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_010_AllIn.prefab";
						public const string Path_Battle_EnmChr12_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_032_MyOut.prefab";
						public const string Path_Battle_EnmChr12_040_EnmReact = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_040_EnmReact.prefab";
						public const string Path_Battle_EnmChr12_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_050_Win01.prefab";
						public const string Path_Battle_EnmChr12_051_Win02 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_051_Win02.prefab";
						public const string Path_Battle_EnmChr12_052_Win03 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr12_052_Win03.prefab";
						/// <summary>
						/// EnmChr22 has the full run of nine steps, 000 through 060. EnmChr42 and
						/// EnmChr52 below have the same nine.
						/// </summary>
						public const string Path_Battle_EnmChr22_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_000_Wait.prefab";
						public const string Path_Battle_EnmChr22_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_010_AllIn.prefab";
						public const string Path_Battle_EnmChr22_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_022_EnmOut.prefab";
						public const string Path_Battle_EnmChr22_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_032_MyOut.prefab";
						public const string Path_Battle_EnmChr22_040_EnmReact = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_040_EnmReact.prefab";
						public const string Path_Battle_EnmChr22_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_050_Win01.prefab";
						public const string Path_Battle_EnmChr22_051_Win02 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_051_Win02.prefab";
						public const string Path_Battle_EnmChr22_052_Win03 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_052_Win03.prefab";
						public const string Path_Battle_EnmChr22_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr22_060_Lose.prefab";
						/// <summary>
						/// EnmChr32 has eight entries and lacks the 032 step that EnmChr22,
						/// EnmChr42 and EnmChr52 have.
						/// </summary>
						public const string Path_Battle_EnmChr32_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_000_Wait.prefab";
						public const string Path_Battle_EnmChr32_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_010_AllIn.prefab";
						public const string Path_Battle_EnmChr32_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_022_EnmOut.prefab";
						public const string Path_Battle_EnmChr32_040_EnmReact = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_040_EnmReact.prefab";
						public const string Path_Battle_EnmChr32_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_050_Win01.prefab";
						public const string Path_Battle_EnmChr32_051_Win02 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_051_Win02.prefab";
						public const string Path_Battle_EnmChr32_052_Win03 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_052_Win03.prefab";
						public const string Path_Battle_EnmChr32_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr32_060_Lose.prefab";
						public const string Path_Battle_EnmChr42_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_000_Wait.prefab";
						public const string Path_Battle_EnmChr42_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_010_AllIn.prefab";
						public const string Path_Battle_EnmChr42_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_022_EnmOut.prefab";
						public const string Path_Battle_EnmChr42_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_032_MyOut.prefab";
						public const string Path_Battle_EnmChr42_040_EnmReact = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_040_EnmReact.prefab";
						public const string Path_Battle_EnmChr42_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_050_Win01.prefab";
						public const string Path_Battle_EnmChr42_051_Win02 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_051_Win02.prefab";
						public const string Path_Battle_EnmChr42_052_Win03 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_052_Win03.prefab";
						public const string Path_Battle_EnmChr42_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr42_060_Lose.prefab";
						public const string Path_Battle_EnmChr52_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_000_Wait.prefab";
						public const string Path_Battle_EnmChr52_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_010_AllIn.prefab";
						public const string Path_Battle_EnmChr52_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_022_EnmOut.prefab";
						public const string Path_Battle_EnmChr52_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_032_MyOut.prefab";
						public const string Path_Battle_EnmChr52_040_EnmReact = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_040_EnmReact.prefab";
						public const string Path_Battle_EnmChr52_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_050_Win01.prefab";
						public const string Path_Battle_EnmChr52_051_Win02 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_051_Win02.prefab";
						public const string Path_Battle_EnmChr52_052_Win03 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_052_Win03.prefab";
						public const string Path_Battle_EnmChr52_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_EnmChr52_060_Lose.prefab";
						/// <summary>
						/// The MyChr prefixes use a smaller set of steps than the EnmChr prefixes.
						/// None of them has 010, 040, 051 or 052. MyChr03 has five entries: 000,
						/// 022, 032, 050 and 060.
						/// </summary>
						public const string Path_Battle_MyChr03_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr03_000_Wait.prefab";
						public const string Path_Battle_MyChr03_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr03_022_EnmOut.prefab";
						public const string Path_Battle_MyChr03_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr03_032_MyOut.prefab";
						public const string Path_Battle_MyChr03_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr03_050_Win01.prefab";
						public const string Path_Battle_MyChr03_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr03_060_Lose.prefab";
						/// <summary>
						/// MyChr11 has only the 000 Wait entry.
						/// </summary>
						public const string Path_Battle_MyChr11_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr11_000_Wait.prefab";
						/// <summary>
						/// MyChr21 has four entries: 000, 022, 032 and 060. Unlike MyChr03, MyChr31
						/// and MyChr41, it has no 050 entry.
						/// </summary>
						public const string Path_Battle_MyChr21_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr21_000_Wait.prefab";
						public const string Path_Battle_MyChr21_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr21_022_EnmOut.prefab";
						public const string Path_Battle_MyChr21_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr21_032_MyOut.prefab";
						public const string Path_Battle_MyChr21_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr21_060_Lose.prefab";
						/// <summary>
						/// MyChr31 and MyChr41 below each have the same five steps as MyChr03.
						/// </summary>
						public const string Path_Battle_MyChr31_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr31_000_Wait.prefab";
						public const string Path_Battle_MyChr31_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr31_022_EnmOut.prefab";
						public const string Path_Battle_MyChr31_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr31_032_MyOut.prefab";
						public const string Path_Battle_MyChr31_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr31_050_Win01.prefab";
						public const string Path_Battle_MyChr31_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr31_060_Lose.prefab";
						public const string Path_Battle_MyChr41_000_Wait = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr41_000_Wait.prefab";
						public const string Path_Battle_MyChr41_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr41_022_EnmOut.prefab";
						public const string Path_Battle_MyChr41_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr41_032_MyOut.prefab";
						public const string Path_Battle_MyChr41_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr41_050_Win01.prefab";
						public const string Path_Battle_MyChr41_060_Lose = "Prefab/3D/EtudeMain/Sequence/Check/Battle_MyChr41_060_Lose.prefab";
						/// <summary>
						/// Lists each of the 63 Check constants exactly once, in the order they are
						/// declared. That order is also ordinal order of the file names. "EnmChr"
						/// sorts before "MyChr", the two-digit numbers rise, and the three-digit
						/// step rises within each prefix. Declaring a new constant does not add it
						/// here; both places must be edited for the new file to appear when Paths
						/// is enumerated. The wrapper blocks changes through Paths itself.
						/// </summary>
						public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[]
						{
							Path_Battle_EnmChr02_000_Wait,
							Path_Battle_EnmChr12_000_Wait,
							Path_Battle_EnmChr12_010_AllIn,
							Path_Battle_EnmChr12_032_MyOut,
							Path_Battle_EnmChr12_040_EnmReact,
							Path_Battle_EnmChr12_050_Win01,
							Path_Battle_EnmChr12_051_Win02,
							Path_Battle_EnmChr12_052_Win03,
							Path_Battle_EnmChr22_000_Wait,
							Path_Battle_EnmChr22_010_AllIn,
							Path_Battle_EnmChr22_022_EnmOut,
							Path_Battle_EnmChr22_032_MyOut,
							Path_Battle_EnmChr22_040_EnmReact,
							Path_Battle_EnmChr22_050_Win01,
							Path_Battle_EnmChr22_051_Win02,
							Path_Battle_EnmChr22_052_Win03,
							Path_Battle_EnmChr22_060_Lose,
							Path_Battle_EnmChr32_000_Wait,
							Path_Battle_EnmChr32_010_AllIn,
							Path_Battle_EnmChr32_022_EnmOut,
							Path_Battle_EnmChr32_040_EnmReact,
							Path_Battle_EnmChr32_050_Win01,
							Path_Battle_EnmChr32_051_Win02,
							Path_Battle_EnmChr32_052_Win03,
							Path_Battle_EnmChr32_060_Lose,
							Path_Battle_EnmChr42_000_Wait,
							Path_Battle_EnmChr42_010_AllIn,
							Path_Battle_EnmChr42_022_EnmOut,
							Path_Battle_EnmChr42_032_MyOut,
							Path_Battle_EnmChr42_040_EnmReact,
							Path_Battle_EnmChr42_050_Win01,
							Path_Battle_EnmChr42_051_Win02,
							Path_Battle_EnmChr42_052_Win03,
							Path_Battle_EnmChr42_060_Lose,
							Path_Battle_EnmChr52_000_Wait,
							Path_Battle_EnmChr52_010_AllIn,
							Path_Battle_EnmChr52_022_EnmOut,
							Path_Battle_EnmChr52_032_MyOut,
							Path_Battle_EnmChr52_040_EnmReact,
							Path_Battle_EnmChr52_050_Win01,
							Path_Battle_EnmChr52_051_Win02,
							Path_Battle_EnmChr52_052_Win03,
							Path_Battle_EnmChr52_060_Lose,
							Path_Battle_MyChr03_000_Wait,
							Path_Battle_MyChr03_022_EnmOut,
							Path_Battle_MyChr03_032_MyOut,
							Path_Battle_MyChr03_050_Win01,
							Path_Battle_MyChr03_060_Lose,
							Path_Battle_MyChr11_000_Wait,
							Path_Battle_MyChr21_000_Wait,
							Path_Battle_MyChr21_022_EnmOut,
							Path_Battle_MyChr21_032_MyOut,
							Path_Battle_MyChr21_060_Lose,
							Path_Battle_MyChr31_000_Wait,
							Path_Battle_MyChr31_022_EnmOut,
							Path_Battle_MyChr31_032_MyOut,
							Path_Battle_MyChr31_050_Win01,
							Path_Battle_MyChr31_060_Lose,
							Path_Battle_MyChr41_000_Wait,
							Path_Battle_MyChr41_022_EnmOut,
							Path_Battle_MyChr41_032_MyOut,
							Path_Battle_MyChr41_050_Win01,
							Path_Battle_MyChr41_060_Lose
						});
					}
					/// <summary>
					/// Holds the paths for the Co folder with the same layout as the Paths list at
					/// the top: nine constants and one list of them.
					/// </summary>
					public static class Co
					{
						/// <summary>
						/// EnmChr02 has three numbered entries, 1 to 3, and each has a partner with
						/// a "_V" suffix. Each "_V" constant is declared directly after its plain
						/// form. The naming rule matches Check: "Path_" plus the file name without
						/// ".prefab".
						/// </summary>
						public const string Path_Battle_EnmChr02_Etude_Co01_1 = "Prefab/3D/EtudeMain/Sequence/Co/Battle_EnmChr02_Etude_Co01_1.prefab";
						public const string Path_Battle_EnmChr02_Etude_Co01_1_V = "Prefab/3D/EtudeMain/Sequence/Co/Battle_EnmChr02_Etude_Co01_1_V.prefab";
						public const string Path_Battle_EnmChr02_Etude_Co01_2 = "Prefab/3D/EtudeMain/Sequence/Co/Battle_EnmChr02_Etude_Co01_2.prefab";
						public const string Path_Battle_EnmChr02_Etude_Co01_2_V = "Prefab/3D/EtudeMain/Sequence/Co/Battle_EnmChr02_Etude_Co01_2_V.prefab";
						public const string Path_Battle_EnmChr02_Etude_Co01_3 = "Prefab/3D/EtudeMain/Sequence/Co/Battle_EnmChr02_Etude_Co01_3.prefab";
						public const string Path_Battle_EnmChr02_Etude_Co01_3_V = "Prefab/3D/EtudeMain/Sequence/Co/Battle_EnmChr02_Etude_Co01_3_V.prefab";
						/// <summary>
						/// MyChr01 has the same three numbers but no "_V" partners, so six of the
						/// nine Co entries belong to EnmChr02.
						/// </summary>
						public const string Path_Battle_MyChr01_Etude_Co01_1 = "Prefab/3D/EtudeMain/Sequence/Co/Battle_MyChr01_Etude_Co01_1.prefab";
						public const string Path_Battle_MyChr01_Etude_Co01_2 = "Prefab/3D/EtudeMain/Sequence/Co/Battle_MyChr01_Etude_Co01_2.prefab";
						public const string Path_Battle_MyChr01_Etude_Co01_3 = "Prefab/3D/EtudeMain/Sequence/Co/Battle_MyChr01_Etude_Co01_3.prefab";
						/// <summary>
						/// Lists the nine Co constants in declaration order, which is also ordinal
						/// file-name order. For example, "Co01_1" sorts before "Co01_1_V" because
						/// it is a prefix of it, and "Co01_1_V" sorts before "Co01_2" because '1'
						/// comes before '2'. The Paths list near the top follows the same order. As
						/// with Check, a new constant is not enumerated until it is also added
						/// here.
						/// </summary>
						public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[]
						{
							Path_Battle_EnmChr02_Etude_Co01_1,
							Path_Battle_EnmChr02_Etude_Co01_1_V,
							Path_Battle_EnmChr02_Etude_Co01_2,
							Path_Battle_EnmChr02_Etude_Co01_2_V,
							Path_Battle_EnmChr02_Etude_Co01_3,
							Path_Battle_EnmChr02_Etude_Co01_3_V,
							Path_Battle_MyChr01_Etude_Co01_1,
							Path_Battle_MyChr01_Etude_Co01_2,
							Path_Battle_MyChr01_Etude_Co01_3
						});
					}
				}
			}
		}
	}
}
