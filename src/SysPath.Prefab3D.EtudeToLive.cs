/*
 * Maps asset files under Prefab/3D to string constants, grouped into nested static classes whose
 * nesting follows the folder structure. The class _3D stands for the 3D folder because a C#
 * identifier cannot begin with a digit. Most leaf classes pair their constants with a static Paths
 * collection that repeats them in declaration order, so callers can name one asset or iterate a
 * whole folder. Nothing here runs beyond type initialization, and the only shared state is those
 * read-only collections. A parent's Paths, as in LiveMain and Hall, does not include the entries
 * of its nested classes.
 */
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
                    /// <summary>
                    /// Holds the 68 sequence prefabs stored directly in the Common folder. Every
                    /// string repeats the full folder prefix, so moving the folder means editing
                    /// each constant and not one shared base.
                    /// </summary>
                    public static class Common
                    {
                        /// <summary>
                        /// These are const fields, so the compiler copies each string into every
                        /// assembly that references it. A changed value only reaches callers that
                        /// are rebuilt. Constants are ordered by asset group (AnnUi, Cam, CutIn,
                        /// EnmChr, MyChr) and then by the three-digit step number. This matches
                        /// file-name order and makes it clear where a new entry goes, both here and
                        /// in Paths.
                        /// </summary>
                        public const string Path_Battle_AnnUi_000_Wait = "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_000_Wait.prefab";
                        public const string Path_Battle_AnnUi_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_010_AllIn.prefab";
                        public const string Path_Battle_AnnUi_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_020_EnmIn.prefab";
                        public const string Path_Battle_AnnUi_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_030_MyIn.prefab";
                        public const string Path_Battle_AnnUi_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_050_Win01.prefab";
                        public const string Path_Battle_AnnUi_060_Lose = "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_060_Lose.prefab";
                        /// <summary>
                        /// Base and Wait share step number 000 but are separate files, and both are
                        /// listed in Paths. A lookup by step number alone would therefore find two
                        /// Cam prefabs for 000.
                        /// </summary>
                        public const string Path_Battle_Cam_000_Base = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_000_Base.prefab";
                        public const string Path_Battle_Cam_000_Wait = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_000_Wait.prefab";
                        public const string Path_Battle_Cam_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_010_AllIn.prefab";
                        public const string Path_Battle_Cam_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_020_EnmIn.prefab";
                        public const string Path_Battle_Cam_021_EnmEtude = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_021_EnmEtude.prefab";
                        public const string Path_Battle_Cam_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_022_EnmOut.prefab";
                        public const string Path_Battle_Cam_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_030_MyIn.prefab";
                        public const string Path_Battle_Cam_031_MyEtude = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_031_MyEtude.prefab";
                        public const string Path_Battle_Cam_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_032_MyOut.prefab";
                        public const string Path_Battle_Cam_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_050_Win01.prefab";
                        public const string Path_Battle_Cam_060_Lose = "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_060_Lose.prefab";
                        /// <summary>
                        /// The CutIn group has one 000 file and three 031 files that differ only by
                        /// suffix. Each is its own constant, and Paths lists them in the order
                        /// Guest, Lead, Set.
                        /// </summary>
                        public const string Path_Battle_CutIn_000_Wait = "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_000_Wait.prefab";
                        public const string Path_Battle_CutIn_031_MyWait_Guest = "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Guest.prefab";
                        public const string Path_Battle_CutIn_031_MyWait_Lead = "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Lead.prefab";
                        public const string Path_Battle_CutIn_031_MyWait_Set = "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Set.prefab";
                        public const string Path_Battle_EnmChr02_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_010_AllIn.prefab";
                        /// <summary>
                        /// Each _V file is a separate constant placed right after the file with the
                        /// same base name. Nothing here links the two, so code that needs both must
                        /// reference each constant explicitly.
                        /// </summary>
                        public const string Path_Battle_EnmChr02_010_AllIn_V = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_010_AllIn_V.prefab";
                        public const string Path_Battle_EnmChr02_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_020_EnmIn.prefab";
                        public const string Path_Battle_EnmChr02_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_022_EnmOut.prefab";
                        public const string Path_Battle_EnmChr02_022_EnmOut_V = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_022_EnmOut_V.prefab";
                        public const string Path_Battle_EnmChr02_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_032_MyOut.prefab";
                        public const string Path_Battle_EnmChr02_040_EnmReact = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_040_EnmReact.prefab";
                        public const string Path_Battle_EnmChr02_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_050_Win01.prefab";
                        public const string Path_Battle_EnmChr02_051_Win02 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_051_Win02.prefab";
                        public const string Path_Battle_EnmChr02_052_Win03 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_052_Win03.prefab";
                        public const string Path_Battle_EnmChr02_060_Lose = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_060_Lose.prefab";
                        /// <summary>
                        /// Each numbered character covers a different set of steps; for example,
                        /// EnmChr12 has only 020, 022 and 060. A caller that builds a name from a
                        /// character number and a step cannot assume every combination exists in
                        /// this class.
                        /// </summary>
                        public const string Path_Battle_EnmChr12_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_020_EnmIn.prefab";
                        public const string Path_Battle_EnmChr12_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_022_EnmOut.prefab";
                        public const string Path_Battle_EnmChr12_060_Lose = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_060_Lose.prefab";
                        public const string Path_Battle_EnmChr22_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr22_020_EnmIn.prefab";
                        public const string Path_Battle_EnmChr32_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr32_020_EnmIn.prefab";
                        public const string Path_Battle_EnmChr32_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr32_032_MyOut.prefab";
                        public const string Path_Battle_EnmChr42_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr42_020_EnmIn.prefab";
                        public const string Path_Battle_EnmChr52_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr52_020_EnmIn.prefab";
                        /// <summary>
                        /// MyChr01 is the only MyChr series with a 000 Wait file. It is also one of
                        /// the few, with MyChr11, that reach both 032 MyOut and 060 Lose.
                        /// </summary>
                        public const string Path_Battle_MyChr01_000_Wait = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_000_Wait.prefab";
                        public const string Path_Battle_MyChr01_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_010_AllIn.prefab";
                        public const string Path_Battle_MyChr01_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_020_EnmIn.prefab";
                        public const string Path_Battle_MyChr01_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_022_EnmOut.prefab";
                        public const string Path_Battle_MyChr01_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_030_MyIn.prefab";
                        public const string Path_Battle_MyChr01_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_032_MyOut.prefab";
                        public const string Path_Battle_MyChr01_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_050_Win01.prefab";
                        public const string Path_Battle_MyChr01_060_Lose = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_060_Lose.prefab";
                        /// <summary>
                        /// MyChr03 has only the 010, 020 and 030 steps, the same three that MyChr31
                        /// and MyChr41 have.
                        /// </summary>
                        public const string Path_Battle_MyChr03_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_010_AllIn.prefab";
                        public const string Path_Battle_MyChr03_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_020_EnmIn.prefab";
                        public const string Path_Battle_MyChr03_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_030_MyIn.prefab";
                        public const string Path_Battle_MyChr11_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_010_AllIn.prefab";
                        public const string Path_Battle_MyChr11_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_020_EnmIn.prefab";
                        public const string Path_Battle_MyChr11_022_EnmOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_022_EnmOut.prefab";
                        public const string Path_Battle_MyChr11_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_030_MyIn.prefab";
                        public const string Path_Battle_MyChr11_032_MyOut = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_032_MyOut.prefab";
                        public const string Path_Battle_MyChr11_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_050_Win01.prefab";
                        public const string Path_Battle_MyChr11_060_Lose = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_060_Lose.prefab";
                        public const string Path_Battle_MyChr21_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_010_AllIn.prefab";
                        public const string Path_Battle_MyChr21_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_020_EnmIn.prefab";
                        public const string Path_Battle_MyChr21_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_030_MyIn.prefab";
                        public const string Path_Battle_MyChr21_050_Win01 = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_050_Win01.prefab";
                        public const string Path_Battle_MyChr31_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_010_AllIn.prefab";
                        public const string Path_Battle_MyChr31_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_020_EnmIn.prefab";
                        public const string Path_Battle_MyChr31_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_030_MyIn.prefab";
                        public const string Path_Battle_MyChr41_010_AllIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_010_AllIn.prefab";
                        public const string Path_Battle_MyChr41_020_EnmIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_020_EnmIn.prefab";
                        public const string Path_Battle_MyChr41_030_MyIn = "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_030_MyIn.prefab";
                        
                        /// <summary>
                        /// Built once during type initialization from the constants above, which
                        /// are compile-time values and so are ready before the list is filled.
                        /// AsReadOnly wraps the list, and no other reference to the inner List is
                        /// kept, so the contents cannot change afterwards. The field is readonly
                        /// and cannot be reassigned. Order equals declaration order: Paths[0] is
                        /// the AnnUi 000 Wait prefab and Paths[67] is the MyChr41 030 MyIn prefab.
                        /// A constant declared above but left out of this list is still reachable
                        /// by name but is skipped by any loop over Paths.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                        {
                            Path_Battle_AnnUi_000_Wait,
                            Path_Battle_AnnUi_010_AllIn,
                            Path_Battle_AnnUi_020_EnmIn,
                            Path_Battle_AnnUi_030_MyIn,
                            Path_Battle_AnnUi_050_Win01,
                            Path_Battle_AnnUi_060_Lose,
                            Path_Battle_Cam_000_Base,
                            Path_Battle_Cam_000_Wait,
                            Path_Battle_Cam_010_AllIn,
                            Path_Battle_Cam_020_EnmIn,
                            Path_Battle_Cam_021_EnmEtude,
                            Path_Battle_Cam_022_EnmOut,
                            Path_Battle_Cam_030_MyIn,
                            Path_Battle_Cam_031_MyEtude,
                            Path_Battle_Cam_032_MyOut,
                            Path_Battle_Cam_050_Win01,
                            Path_Battle_Cam_060_Lose,
                            Path_Battle_CutIn_000_Wait,
                            Path_Battle_CutIn_031_MyWait_Guest,
                            Path_Battle_CutIn_031_MyWait_Lead,
                            Path_Battle_CutIn_031_MyWait_Set,
                            Path_Battle_EnmChr02_010_AllIn,
                            Path_Battle_EnmChr02_010_AllIn_V,
                            Path_Battle_EnmChr02_020_EnmIn,
                            Path_Battle_EnmChr02_022_EnmOut,
                            Path_Battle_EnmChr02_022_EnmOut_V,
                            Path_Battle_EnmChr02_032_MyOut,
                            Path_Battle_EnmChr02_040_EnmReact,
                            Path_Battle_EnmChr02_050_Win01,
                            Path_Battle_EnmChr02_051_Win02,
                            Path_Battle_EnmChr02_052_Win03,
                            Path_Battle_EnmChr02_060_Lose,
                            Path_Battle_EnmChr12_020_EnmIn,
                            Path_Battle_EnmChr12_022_EnmOut,
                            Path_Battle_EnmChr12_060_Lose,
                            Path_Battle_EnmChr22_020_EnmIn,
                            Path_Battle_EnmChr32_020_EnmIn,
                            Path_Battle_EnmChr32_032_MyOut,
                            Path_Battle_EnmChr42_020_EnmIn,
                            Path_Battle_EnmChr52_020_EnmIn,
                            Path_Battle_MyChr01_000_Wait,
                            Path_Battle_MyChr01_010_AllIn,
                            Path_Battle_MyChr01_020_EnmIn,
                            Path_Battle_MyChr01_022_EnmOut,
                            Path_Battle_MyChr01_030_MyIn,
                            Path_Battle_MyChr01_032_MyOut,
                            Path_Battle_MyChr01_050_Win01,
                            Path_Battle_MyChr01_060_Lose,
                            Path_Battle_MyChr03_010_AllIn,
                            Path_Battle_MyChr03_020_EnmIn,
                            Path_Battle_MyChr03_030_MyIn,
                            Path_Battle_MyChr11_010_AllIn,
                            Path_Battle_MyChr11_020_EnmIn,
                            Path_Battle_MyChr11_022_EnmOut,
                            Path_Battle_MyChr11_030_MyIn,
                            Path_Battle_MyChr11_032_MyOut,
                            Path_Battle_MyChr11_050_Win01,
                            Path_Battle_MyChr11_060_Lose,
                            Path_Battle_MyChr21_010_AllIn,
                            Path_Battle_MyChr21_020_EnmIn,
                            Path_Battle_MyChr21_030_MyIn,
                            Path_Battle_MyChr21_050_Win01,
                            Path_Battle_MyChr31_010_AllIn,
                            Path_Battle_MyChr31_020_EnmIn,
                            Path_Battle_MyChr31_030_MyIn,
                            Path_Battle_MyChr41_010_AllIn,
                            Path_Battle_MyChr41_020_EnmIn,
                            Path_Battle_MyChr41_030_MyIn
                        }.AsReadOnly();
                    }
                    /// <summary>
                    /// Uses the same layout as Common, but for the Sr folder. These constants are
                    /// not in Common.Paths, so code that wants every sequence prefab has to read
                    /// both collections.
                    /// </summary>
                    public static class Sr
                    {
                        /// <summary>
                        /// Each character has three numbered parts, and a _V file follows each
                        /// EnmChr02 part. The MyChr01 series has no _V files, so the two series are
                        /// not parallel by index.
                        /// </summary>
                        public const string Path_Battle_EnmChr02_Etude_Sr01_1 = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_EnmChr02_Etude_Sr01_1.prefab";
                        public const string Path_Battle_EnmChr02_Etude_Sr01_1_V = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_EnmChr02_Etude_Sr01_1_V.prefab";
                        public const string Path_Battle_EnmChr02_Etude_Sr01_2 = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_EnmChr02_Etude_Sr01_2.prefab";
                        public const string Path_Battle_EnmChr02_Etude_Sr01_2_V = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_EnmChr02_Etude_Sr01_2_V.prefab";
                        public const string Path_Battle_EnmChr02_Etude_Sr01_3 = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_EnmChr02_Etude_Sr01_3.prefab";
                        public const string Path_Battle_EnmChr02_Etude_Sr01_3_V = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_EnmChr02_Etude_Sr01_3_V.prefab";
                        public const string Path_Battle_MyChr01_Etude_Sr01_1 = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_MyChr01_Etude_Sr01_1.prefab";
                        public const string Path_Battle_MyChr01_Etude_Sr01_2 = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_MyChr01_Etude_Sr01_2.prefab";
                        public const string Path_Battle_MyChr01_Etude_Sr01_3 = "Prefab/3D/EtudeMain/Sequence/Sr/Battle_MyChr01_Etude_Sr01_3.prefab";
                        
                        /// <summary>
                        /// Holds nine entries in declaration order: the six EnmChr02 files, each
                        /// base name before its _V file, then MyChr01 parts 1 to 3. Paths[6] is
                        /// therefore the first MyChr01 part, not the fourth EnmChr02 file.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                        {
                            Path_Battle_EnmChr02_Etude_Sr01_1,
                            Path_Battle_EnmChr02_Etude_Sr01_1_V,
                            Path_Battle_EnmChr02_Etude_Sr01_2,
                            Path_Battle_EnmChr02_Etude_Sr01_2_V,
                            Path_Battle_EnmChr02_Etude_Sr01_3,
                            Path_Battle_EnmChr02_Etude_Sr01_3_V,
                            Path_Battle_MyChr01_Etude_Sr01_1,
                            Path_Battle_MyChr01_Etude_Sr01_2,
                            Path_Battle_MyChr01_Etude_Sr01_3
                        }.AsReadOnly();
                    }
                }
            }
            /// <summary>
            /// Event sits beside EtudeMain directly under _3D, so its strings start at
            /// Prefab/3D/Event without any EtudeMain or Sequence segment.
            /// </summary>
            public static class Event
            {
                /// <summary>
                /// The three Bg prefabs and the SdChr01 prefab live in the same folder. The class
                /// groups them by location, not by kind.
                /// </summary>
                public const string Path_Event_Bg = "Prefab/3D/Event/Event_Bg.prefab";
                public const string Path_Event_Petit_Bg = "Prefab/3D/Event/Event_Petit_Bg.prefab";
                public const string Path_Event_Vote_Bg = "Prefab/3D/Event/Event_Vote_Bg.prefab";
                public const string Path_Event_Vote_SdChr01 = "Prefab/3D/Event/Event_Vote_SdChr01.prefab";
                
                /// <summary>
                /// Holds four entries in declaration order, with Event_Bg at index 0 and
                /// Event_Vote_SdChr01 at index 3.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                {
                    Path_Event_Bg,
                    Path_Event_Petit_Bg,
                    Path_Event_Vote_Bg,
                    Path_Event_Vote_SdChr01
                }.AsReadOnly();
            }
            /// <summary>
            /// Groups the three prefabs in the Gacha folder. Capsule and CapsuleSet are separate
            /// files, and nothing here derives one from the other.
            /// </summary>
            public static class Gacha
            {
                public const string Path_Gacha_Capsule = "Prefab/3D/Gacha/Gacha_Capsule.prefab";
                public const string Path_Gacha_CapsuleSet = "Prefab/3D/Gacha/Gacha_CapsuleSet.prefab";
                public const string Path_Gacha_Filter = "Prefab/3D/Gacha/Gacha_Filter.prefab";
                
                /// <summary>
                /// Holds three entries in declaration order, so Paths[1] is the CapsuleSet prefab.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                {
                    Path_Gacha_Capsule,
                    Path_Gacha_CapsuleSet,
                    Path_Gacha_Filter
                }.AsReadOnly();
            }
            /// <summary>
            /// Holds the two prefabs in the LessonMain folder, following the same
            /// constant-plus-Paths pattern as the other leaf classes.
            /// </summary>
            public static class LessonMain
            {
                public const string Path_Lesson_Bg = "Prefab/3D/LessonMain/Lesson_Bg.prefab";
                public const string Path_Lesson_Chr = "Prefab/3D/LessonMain/Lesson_Chr.prefab";
                
                /// <summary>
                /// Holds two entries, with the background at index 0 and the character at index 1.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                {
                    Path_Lesson_Bg,
                    Path_Lesson_Chr
                }.AsReadOnly();
            }
            public static partial class LiveMain
            {
                /// <summary>
                /// Empty because LiveMain declares no constants of its own alongside this list. Its
                /// prefabs live in the nested classes, and this collection does not gather them.
                /// Iterating it yields nothing, Count is 0, and reading any index throws
                /// ArgumentOutOfRangeException.
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                {
                }.AsReadOnly();
                
                /// <summary>
                /// Mirrors the All subfolder of LiveMain, which holds a single prefab.
                /// </summary>
                public static class All
                {
                    public const string Path_Live_All = "Prefab/3D/LiveMain/All/Live_All.prefab";
                    
                    /// <summary>
                    /// Has a single entry, so Paths.Count is 1 and Paths[0] equals Path_Live_All.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                    {
                        Path_Live_All
                    }.AsReadOnly();
                }
                /// <summary>
                /// Mirrors the Hall subfolder. It holds the hall prefabs directly and the Audience
                /// subfolder as a nested class.
                /// </summary>
                public static class Hall
                {
                    /// <summary>
                    /// The four hall files are numbered 1001 to 4001 in their names. Callers choose
                    /// a hall by picking the matching constant; no index arithmetic over these
                    /// numbers is provided.
                    /// </summary>
                    public const string Path_Live_Hall1001 = "Prefab/3D/LiveMain/Hall/Live_Hall1001.prefab";
                    public const string Path_Live_Hall2001 = "Prefab/3D/LiveMain/Hall/Live_Hall2001.prefab";
                    public const string Path_Live_Hall3001 = "Prefab/3D/LiveMain/Hall/Live_Hall3001.prefab";
                    public const string Path_Live_Hall4001 = "Prefab/3D/LiveMain/Hall/Live_Hall4001.prefab";
                    
                    /// <summary>
                    /// Lists only the four hall files. The prefab in the Audience subfolder is kept
                    /// in Audience.Paths, so iterating this collection never yields it.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                    {
                        Path_Live_Hall1001,
                        Path_Live_Hall2001,
                        Path_Live_Hall3001,
                        Path_Live_Hall4001
                    }.AsReadOnly();
                    /// <summary>
                    /// Nested inside Hall to match the Hall/Audience folder, so its string carries
                    /// both segments after LiveMain.
                    /// </summary>
                    public static class Audience
                    {
                        public const string Path_AudienceBase = "Prefab/3D/LiveMain/Hall/Audience/AudienceBase.prefab";
                        
                        /// <summary>
                        /// Has a single entry, separate from Hall.Paths.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                        {
                            Path_AudienceBase
                        }.AsReadOnly();
                    }
                }
                /// <summary>
                /// Mirrors the Info subfolder of LiveMain. It mixes an effect prefab with LiveMain_
                /// prefixed files, because grouping follows the folder and not the name prefix.
                /// </summary>
                public static class Info
                {
                    public const string Path_Eff_Glitter = "Prefab/3D/LiveMain/Info/Eff_Glitter.prefab";
                    /// <summary>
                    /// Lyrics and the two numbered SongName files are separate constants. A
                    /// song-name prefab is chosen by picking 001 or 002 explicitly.
                    /// </summary>
                    public const string Path_LiveMain_Lyrics = "Prefab/3D/LiveMain/Info/LiveMain_Lyrics.prefab";
                    public const string Path_LiveMain_SongName001 = "Prefab/3D/LiveMain/Info/LiveMain_SongName001.prefab";
                    public const string Path_LiveMain_SongName002 = "Prefab/3D/LiveMain/Info/LiveMain_SongName002.prefab";
                    
                    /// <summary>
                    /// Holds four entries in declaration order, starting with the glitter effect
                    /// and ending with SongName002.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new System.Collections.Generic.List<string>
                    {
                        Path_Eff_Glitter,
                        Path_LiveMain_Lyrics,
                        Path_LiveMain_SongName001,
                        Path_LiveMain_SongName002
                    }.AsReadOnly();
                }
                public static partial class Monitor
                {
                    /// <summary>
                    /// Declares 26 constants for files in the Monitor folder. Unlike the other leaf
                    /// classes, it builds no Paths collection next to them, so each Monitor prefab
                    /// has to be referenced by its constant.
                    /// </summary>
                    public const string Path_Monitor_Act_Back01 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Back01.prefab";
                    public const string Path_Monitor_Act_Back02 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Back02.prefab";
                    public const string Path_Monitor_Act_Back03 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Back03.prefab";
                    /// <summary>
                    /// Fore01 and Fore03 are each split into parts 01 to 04, while Fore02 is a
                    /// single file. A caller cannot assume every Fore number has parts.
                    /// </summary>
                    public const string Path_Monitor_Act_Fore01_01 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_01.prefab";
                    public const string Path_Monitor_Act_Fore01_02 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_02.prefab";
                    public const string Path_Monitor_Act_Fore01_03 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_03.prefab";
                    public const string Path_Monitor_Act_Fore01_04 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_04.prefab";
                    public const string Path_Monitor_Act_Fore02 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore02.prefab";
                    public const string Path_Monitor_Act_Fore03_01 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_01.prefab";
                    public const string Path_Monitor_Act_Fore03_02 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_02.prefab";
                    public const string Path_Monitor_Act_Fore03_03 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_03.prefab";
                    public const string Path_Monitor_Act_Fore03_04 = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_04.prefab";
                    /// <summary>
                    /// The Fore04 files are told apart by a single letter suffix rather than a
                    /// number. Their constants are ordered alphabetically by that letter.
                    /// </summary>
                    public const string Path_Monitor_Act_Fore04_A = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_A.prefab";
                    public const string Path_Monitor_Act_Fore04_G = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_G.prefab";
                    public const string Path_Monitor_Act_Fore04_H = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_H.prefab";
                    public const string Path_Monitor_Act_Fore04_I = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_I.prefab";
                    public const string Path_Monitor_Act_Fore04_M = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_M.prefab";
                    public const string Path_Monitor_Act_Fore04_R = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_R.prefab";
                    public const string Path_Monitor_Act_Fore04_U = "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_U.prefab";
                    /// <summary>
                    /// One background file and six character files, Chr01 to Chr06, follow the Act
                    /// prefabs in name order.
                    /// </summary>
                    public const string Path_Monitor_Bg01 = "Prefab/3D/LiveMain/Monitor/Monitor_Bg01.prefab";
                    public const string Path_Monitor_Chr01 = "Prefab/3D/LiveMain/Monitor/Monitor_Chr01.prefab";
                    public const string Path_Monitor_Chr02 = "Prefab/3D/LiveMain/Monitor/Monitor_Chr02.prefab";
                    public const string Path_Monitor_Chr03 = "Prefab/3D/LiveMain/Monitor/Monitor_Chr03.prefab";
                    public const string Path_Monitor_Chr04 = "Prefab/3D/LiveMain/Monitor/Monitor_Chr04.prefab";
                    public const string Path_Monitor_Chr05 = "Prefab/3D/LiveMain/Monitor/Monitor_Chr05.prefab";
                    public const string Path_Monitor_Chr06 = "Prefab/3D/LiveMain/Monitor/Monitor_Chr06.prefab";
                }
            }
        }
    }
}
