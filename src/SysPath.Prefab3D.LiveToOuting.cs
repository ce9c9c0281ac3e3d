//------------------------------------------------------------------------------
// このコードは外部ツールから自動生成されています。
//
//     ツールバー Tools/SysPath/生成 から生成されました
//
// * コードの変更は、変更が失われる可能性があります。
//------------------------------------------------------------------------------

using System.Collections.ObjectModel;

public static partial class SysPath
{

    public static partial class Prefab
    {
        public static partial class _3D
        {
            public static partial class LiveMain
            {
                public static partial class Monitor
                {
                    /// <summary>
                    /// Holds 26 prefab paths at indexes 0 to 25, in alphabetical order of file
                    /// name. Back01 to Back03 are at 0 to 2, the four Fore01 entries at 3 to 6,
                    /// Fore02 at 7, the four Fore03 entries at 8 to 11, the seven Fore04 letters at
                    /// 12 to 18, Bg01 at 19 and Chr01 to Chr06 at 20 to 25. No named constant is
                    /// declared for these entries, so a caller picks one by index or by matching
                    /// the whole string.
                    /// </summary>
                    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                    {
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Back01.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Back02.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Back03.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_01.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_02.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_03.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore01_04.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore02.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_01.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_02.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_03.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore03_04.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_A.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_G.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_H.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_I.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_M.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_R.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Act_Fore04_U.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Bg01.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Chr01.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Chr02.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Chr03.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Chr04.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Chr05.prefab",
                        "Prefab/3D/LiveMain/Monitor/Monitor_Chr06.prefab",
                    });
                }

                /// <summary>
                /// Groups one nested class per stage folder. Stage declares no prefab path of its
                /// own, only the empty list below.
                /// </summary>
                public static class Stage
                {
                    /// <summary>
                    /// Count is 0. A parent list does not gather its children's entries, so the
                    /// four nested stage classes hold 20 paths between them (5 + 3 + 7 + 5) while
                    /// this list stays empty. The explicit string[] is required because new[] with
                    /// no elements gives the compiler nothing to infer a type from. Enumerating it
                    /// does nothing, and indexing [0] throws ArgumentOutOfRangeException.
                    /// </summary>
                    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                    {
                    });

                    /// <summary>
                    /// Pairs one constant per prefab with a Paths list of the same strings. The two
                    /// are separate literals, so adding, renaming or removing a prefab means
                    /// editing both, or the constant and the list drift apart.
                    /// </summary>
                    public static class Live_Stage1001
                    {
                        /// <summary>
                        /// A const string is a compile-time value copied into every assembly that
                        /// uses it. A changed path reaches callers only after they are rebuilt,
                        /// while Paths is read at run time. Each constant is named Path_ followed
                        /// by the file name without .prefab.
                        /// </summary>
                        public const string Path_Light_Spot1001_01 = "Prefab/3D/LiveMain/Stage/Live_Stage1001/Light_Spot1001_01.prefab";
                        public const string Path_Light_Spot1001_02 = "Prefab/3D/LiveMain/Stage/Live_Stage1001/Light_Spot1001_02.prefab";
                        public const string Path_Light_Spot1001_03 = "Prefab/3D/LiveMain/Stage/Live_Stage1001/Light_Spot1001_03.prefab";
                        public const string Path_Live_Stage1001 = "Prefab/3D/LiveMain/Stage/Live_Stage1001/Live_Stage1001.prefab";
                        public const string Path_Mike_1001 = "Prefab/3D/LiveMain/Stage/Live_Stage1001/Mike_1001.prefab";

                        /// <summary>
                        /// Five entries in the same order as the constants.
                        /// Paths.IndexOf(Path_Mike_1001) returns 4 and
                        /// Paths.Contains(Path_Live_Stage1001) is true, because the lookup compares
                        /// string contents ordinally and with case, so "mike_1001" with a lowercase
                        /// m would not match.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                        {
                            "Prefab/3D/LiveMain/Stage/Live_Stage1001/Light_Spot1001_01.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage1001/Light_Spot1001_02.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage1001/Light_Spot1001_03.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage1001/Live_Stage1001.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage1001/Mike_1001.prefab",
                        });
                    }

                    /// <summary>
                    /// Same shape as Live_Stage1001, but with three prefabs and no spot-light
                    /// entries.
                    /// </summary>
                    public static class Live_Stage2001
                    {
                        /// <summary>
                        /// Eff_WaterCannon sorts ahead of Live_Stage2001 and Mike_2001 because E
                        /// precedes L and M, matching its position in Paths.
                        /// </summary>
                        public const string Path_Eff_WaterCannon = "Prefab/3D/LiveMain/Stage/Live_Stage2001/Eff_WaterCannon.prefab";
                        public const string Path_Live_Stage2001 = "Prefab/3D/LiveMain/Stage/Live_Stage2001/Live_Stage2001.prefab";
                        public const string Path_Mike_2001 = "Prefab/3D/LiveMain/Stage/Live_Stage2001/Mike_2001.prefab";

                        /// <summary>
                        /// Three entries: index 0 is Eff_WaterCannon, 1 is Live_Stage2001 and 2 is
                        /// Mike_2001. Any index above 2 throws ArgumentOutOfRangeException.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                        {
                            "Prefab/3D/LiveMain/Stage/Live_Stage2001/Eff_WaterCannon.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage2001/Live_Stage2001.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage2001/Mike_2001.prefab",
                        });
                    }

                    /// <summary>
                    /// Seven prefabs, the most of any stage class. Two of them, Light_Spot and
                    /// StandMike, carry no stage number in their file names.
                    /// </summary>
                    public static class Live_Stage3001
                    {
                        /// <summary>
                        /// Path_Light_Spot is a distinct file from the numbered Light_Spot3001_nn
                        /// prefabs. It sorts first because a string orders before any longer string
                        /// it is a prefix of.
                        /// </summary>
                        public const string Path_Light_Spot = "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot.prefab";
                        public const string Path_Light_Spot3001_01 = "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot3001_01.prefab";
                        public const string Path_Light_Spot3001_02 = "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot3001_02.prefab";
                        public const string Path_Light_Spot3001_03 = "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot3001_03.prefab";
                        public const string Path_Live_Stage3001 = "Prefab/3D/LiveMain/Stage/Live_Stage3001/Live_Stage3001.prefab";
                        public const string Path_Mike_3001 = "Prefab/3D/LiveMain/Stage/Live_Stage3001/Mike_3001.prefab";
                        /// <summary>
                        /// StandMike is a separate prefab from Mike_3001, and both are listed in
                        /// Paths.
                        /// </summary>
                        public const string Path_StandMike = "Prefab/3D/LiveMain/Stage/Live_Stage3001/StandMike.prefab";

                        /// <summary>
                        /// Seven entries at indexes 0 to 6, with Light_Spot at 0 and StandMike at
                        /// 6. The three numbered spot lights therefore sit at 1 to 3, not 0 to 2 as
                        /// in Live_Stage1001 and Live_Stage4001, so index-based code cannot be
                        /// shared with those stages unchanged.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                        {
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot3001_01.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot3001_02.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/Light_Spot3001_03.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/Live_Stage3001.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/Mike_3001.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage3001/StandMike.prefab",
                        });
                    }

                    /// <summary>
                    /// Same five-prefab layout as Live_Stage1001, with 4001 in every folder and
                    /// file name.
                    /// </summary>
                    public static class Live_Stage4001
                    {
                        public const string Path_Light_Spot4001_01 = "Prefab/3D/LiveMain/Stage/Live_Stage4001/Light_Spot4001_01.prefab";
                        public const string Path_Light_Spot4001_02 = "Prefab/3D/LiveMain/Stage/Live_Stage4001/Light_Spot4001_02.prefab";
                        public const string Path_Light_Spot4001_03 = "Prefab/3D/LiveMain/Stage/Live_Stage4001/Light_Spot4001_03.prefab";
                        public const string Path_Live_Stage4001 = "Prefab/3D/LiveMain/Stage/Live_Stage4001/Live_Stage4001.prefab";
                        public const string Path_Mike_4001 = "Prefab/3D/LiveMain/Stage/Live_Stage4001/Mike_4001.prefab";

                        /// <summary>
                        /// Matches Live_Stage1001.Paths entry for entry: spot lights at 0 to 2, the
                        /// stage at 3 and the microphone prefab at 4. For example, Paths[3] ends in
                        /// Live_Stage4001.prefab, just as Live_Stage1001.Paths[3] ends in
                        /// Live_Stage1001.prefab.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                        {
                            "Prefab/3D/LiveMain/Stage/Live_Stage4001/Light_Spot4001_01.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage4001/Light_Spot4001_02.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage4001/Light_Spot4001_03.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage4001/Live_Stage4001.prefab",
                            "Prefab/3D/LiveMain/Stage/Live_Stage4001/Mike_4001.prefab",
                        });
                    }

                }
            }

            /// <summary>
            /// Holds paths stored directly under Prefab/3D/LoginBonus, with no nested folder
            /// classes.
            /// </summary>
            public static class LoginBonus
            {
                public const string Path_LoginBonus_Bg01 = "Prefab/3D/LoginBonus/LoginBonus_Bg01.prefab";
                public const string Path_LoginBonus_Bg02 = "Prefab/3D/LoginBonus/LoginBonus_Bg02.prefab";

                /// <summary>
                /// Two entries: Bg01 at index 0 and Bg02 at index 1, so Paths[n - 1] is background
                /// n.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/LoginBonus/LoginBonus_Bg01.prefab",
                    "Prefab/3D/LoginBonus/LoginBonus_Bg02.prefab",
                });
            }

            /// <summary>
            /// Single-prefab class. Paths.Count is 1 and Paths[0] equals Path_MemberEvolution.
            /// </summary>
            public static class MemberEvolution
            {
                public const string Path_MemberEvolution = "Prefab/3D/MemberEvolution/MemberEvolution.prefab";

                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/MemberEvolution/MemberEvolution.prefab",
                });
            }

            /// <summary>
            /// Nine prefabs in one folder: the base prefab, a background, four cards and three
            /// result prefabs.
            /// </summary>
            public static class MemberLevelUp
            {
                /// <summary>
                /// The bare file shares the folder's name and sorts first, because MemberLevelUp is
                /// a prefix of every other file name in this class.
                /// </summary>
                public const string Path_MemberLevelUp = "Prefab/3D/MemberLevelUp/MemberLevelUp.prefab";
                public const string Path_MemberLevelUp_Bg = "Prefab/3D/MemberLevelUp/MemberLevelUp_Bg.prefab";
                /// <summary>
                /// The Card constants are numbered 01 to 04 and sit at Paths indexes 2 to 5, so
                /// card n is Paths[n + 1]. For n = 3 that gives Paths[4], the Card03 path.
                /// </summary>
                public const string Path_MemberLevelUp_Card01 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card01.prefab";
                public const string Path_MemberLevelUp_Card02 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card02.prefab";
                public const string Path_MemberLevelUp_Card03 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card03.prefab";
                public const string Path_MemberLevelUp_Card04 = "Prefab/3D/MemberLevelUp/MemberLevelUp_Card04.prefab";
                /// <summary>
                /// Excellent, SkillUp and Success follow at indexes 6, 7 and 8 in Paths.
                /// </summary>
                public const string Path_MemberLevelUp_Excellent = "Prefab/3D/MemberLevelUp/MemberLevelUp_Excellent.prefab";
                public const string Path_MemberLevelUp_SkillUp = "Prefab/3D/MemberLevelUp/MemberLevelUp_SkillUp.prefab";
                public const string Path_MemberLevelUp_Success = "Prefab/3D/MemberLevelUp/MemberLevelUp_Success.prefab";

                /// <summary>
                /// Nine entries in constant order. Inserting a prefab whose name sorts between
                /// existing ones shifts the index of every later entry, which breaks callers that
                /// use fixed indexes.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/MemberLevelUp/MemberLevelUp.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Bg.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Card01.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Card02.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Card03.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Card04.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Excellent.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_SkillUp.prefab",
                    "Prefab/3D/MemberLevelUp/MemberLevelUp_Success.prefab",
                });
            }

            /// <summary>
            /// Single-prefab class with the same pattern as MemberEvolution: Paths[0] equals
            /// Path_MemberParamUp.
            /// </summary>
            public static class MemberParamUp
            {
                public const string Path_MemberParamUp = "Prefab/3D/MemberParamUp/MemberParamUp.prefab";

                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/MemberParamUp/MemberParamUp.prefab",
                });
            }

            /// <summary>
            /// Single prefab whose file name differs from the class name, so the constant is
            /// Path_Movie_Screen rather than Path_Movie.
            /// </summary>
            public static class Movie
            {
                public const string Path_Movie_Screen = "Prefab/3D/Movie/Movie_Screen.prefab";

                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/Movie/Movie_Screen.prefab",
                });
            }

            /// <summary>
            /// Three background prefabs. Prep_Bg lives in the Mypage folder even though its file
            /// name does not begin with Mypage.
            /// </summary>
            public static class Mypage
            {
                public const string Path_Mypage_Bg = "Prefab/3D/Mypage/Mypage_Bg.prefab";
                /// <summary>
                /// Mypage_Bg_Simple is its own file. It sorts after Mypage_Bg because the shorter
                /// name is its prefix.
                /// </summary>
                public const string Path_Mypage_Bg_Simple = "Prefab/3D/Mypage/Mypage_Bg_Simple.prefab";
                public const string Path_Prep_Bg = "Prefab/3D/Mypage/Prep_Bg.prefab";

                /// <summary>
                /// Index 0 is Mypage_Bg, 1 is Mypage_Bg_Simple and 2 is Prep_Bg.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/Mypage/Mypage_Bg.prefab",
                    "Prefab/3D/Mypage/Mypage_Bg_Simple.prefab",
                    "Prefab/3D/Mypage/Prep_Bg.prefab",
                });
            }

            /// <summary>
            /// Single-prefab class holding one tool prefab stored directly under OptionParts.
            /// </summary>
            public static class OptionParts
            {
                public const string Path_Tool_Megaphone = "Prefab/3D/OptionParts/Tool_Megaphone.prefab";

                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                {
                    "Prefab/3D/OptionParts/Tool_Megaphone.prefab",
                });
            }

            public static partial class OutingMain
            {
                /// <summary>
                /// Count is 0, like Stage.Paths: it does not collect anything under Sequence, Spot
                /// or SpotAll. Listing every outing prefab means walking each nested Paths list and
                /// adding the SpotAll constants. That totals 66 strings: 4 + 4 in the sequences, 1
                /// in Spot, 13 + 14 + 10 + 16 in Spot001, 1 + 1 in Spot002, and 2 in SpotAll.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                {
                });

                /// <summary>
                /// Groups one nested class per numbered sequence folder.
                /// </summary>
                public static class Sequence
                {
                    /// <summary>
                    /// Count is 0. The eight sequence prefabs are reachable only through _000.Paths
                    /// and _001.Paths.
                    /// </summary>
                    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                    {
                    });

                    /// <summary>
                    /// Entries lie under the folder Sequence/000 and are suffixed _0 to _3.
                    /// </summary>
                    public static class _000
                    {
                        public const string Path_Outing_000_0 = "Prefab/3D/OutingMain/Sequence/000/Outing_000_0.prefab";
                        public const string Path_Outing_000_1 = "Prefab/3D/OutingMain/Sequence/000/Outing_000_1.prefab";
                        public const string Path_Outing_000_2 = "Prefab/3D/OutingMain/Sequence/000/Outing_000_2.prefab";
                        public const string Path_Outing_000_3 = "Prefab/3D/OutingMain/Sequence/000/Outing_000_3.prefab";

                        /// <summary>
                        /// Each suffix equals the entry's index, so Paths[i] ends in
                        /// Outing_000_i.prefab for i from 0 to 3, and Paths[4] throws.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                        {
                            "Prefab/3D/OutingMain/Sequence/000/Outing_000_0.prefab",
                            "Prefab/3D/OutingMain/Sequence/000/Outing_000_1.prefab",
                            "Prefab/3D/OutingMain/Sequence/000/Outing_000_2.prefab",
                            "Prefab/3D/OutingMain/Sequence/000/Outing_000_3.prefab",
                        });
                    }

                    /// <summary>
                    /// Entries lie under Sequence/001 and are suffixed with letters A to D instead
                    /// of digits.
                    /// </summary>
                    public static class _001
                    {
                        public const string Path_Outing_001A = "Prefab/3D/OutingMain/Sequence/001/Outing_001A.prefab";
                        public const string Path_Outing_001B = "Prefab/3D/OutingMain/Sequence/001/Outing_001B.prefab";
                        public const string Path_Outing_001C = "Prefab/3D/OutingMain/Sequence/001/Outing_001C.prefab";
                        public const string Path_Outing_001D = "Prefab/3D/OutingMain/Sequence/001/Outing_001D.prefab";

                        /// <summary>
                        /// Indexes 0 to 3 map to the letters A to D in order. For example, index 2
                        /// is Outing_001C and Paths.IndexOf(Path_Outing_001D) is 3.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                        {
                            "Prefab/3D/OutingMain/Sequence/001/Outing_001A.prefab",
                            "Prefab/3D/OutingMain/Sequence/001/Outing_001B.prefab",
                            "Prefab/3D/OutingMain/Sequence/001/Outing_001C.prefab",
                            "Prefab/3D/OutingMain/Sequence/001/Outing_001D.prefab",
                        });
                    }
                }

                /// <summary>
                /// Mixes one prefab stored directly in the Spot folder with the nested Spot001 and
                /// Spot002 groups.
                /// </summary>
                public static class Spot
                {
                    /// <summary>
                    /// Spot000A is the only spot prefab stored directly in this folder; every other
                    /// spot prefab has its own subfolder class.
                    /// </summary>
                    public const string Path_Spot000A = "Prefab/3D/OutingMain/Spot/Spot000A.prefab";

                    /// <summary>
                    /// Count is 1. It holds Spot000A only and none of the 55 paths in the Spot001
                    /// and Spot002 subclasses (13 + 14 + 10 + 16 + 1 + 1).
                    /// </summary>
                    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                    {
                        "Prefab/3D/OutingMain/Spot/Spot000A.prefab",
                    });

                    /// <summary>
                    /// Groups four subfolders, lettered A to D, and declares no prefab of its own.
                    /// </summary>
                    public static class Spot001
                    {
                        /// <summary>
                        /// Count is 0, although its four subclasses hold 53 paths between them (13
                        /// + 14 + 10 + 16).
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                        {
                        });

                        /// <summary>
                        /// Thirteen prefabs: four Eff_ effects, the spot prefab itself and eight
                        /// Tool_ props.
                        /// </summary>
                        public static class Spot001A
                        {
                            /// <summary>
                            /// Eff_ names sort before Spot001A and Tool_ names after it, so in
                            /// Paths the effects take indexes 0 to 3 and the spot prefab sits at
                            /// index 4.
                            /// </summary>
                            public const string Path_Eff_PoolSplash01 = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_PoolSplash01.prefab";
                            public const string Path_Eff_PoolSplash02 = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_PoolSplash02.prefab";
                            public const string Path_Eff_PoolWater = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_PoolWater.prefab";
                            public const string Path_Eff_Tane = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_Tane.prefab";
                            public const string Path_Spot001A = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Spot001A.prefab";
                            public const string Path_Tool_Hose01 = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Hose01.prefab";
                            public const string Path_Tool_Hose02 = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Hose02.prefab";
                            public const string Path_Tool_Ice = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Ice.prefab";
                            public const string Path_Tool_Jouro = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Jouro.prefab";
                            /// <summary>
                            /// Tool_Kakigori and Tool_Spoon also exist in Spot001B under the same
                            /// member names, but the strings point at different folders.
                            /// Spot001A.Path_Tool_Spoon and Spot001B.Path_Tool_Spoon are therefore
                            /// not equal, and the class must be chosen for the folder wanted.
                            /// </summary>
                            public const string Path_Tool_Kakigori = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Kakigori.prefab";
                            public const string Path_Tool_Spoon = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Spoon.prefab";
                            public const string Path_Tool_SuicaHand = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_SuicaHand.prefab";
                            public const string Path_Tool_Uchiwa = "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Uchiwa.prefab";

                            /// <summary>
                            /// Thirteen entries: effects at 0 to 3, the spot at 4 and tools at 5 to
                            /// 12. For example, Paths.IndexOf(Path_Tool_Uchiwa) returns 12 and
                            /// Paths.IndexOf(Path_Tool_Hose01) returns 5.
                            /// </summary>
                            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                            {
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_PoolSplash01.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_PoolSplash02.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_PoolWater.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Eff_Tane.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Spot001A.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Hose01.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Hose02.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Ice.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Jouro.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Kakigori.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Spoon.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_SuicaHand.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001A/Tool_Uchiwa.prefab",
                            });
                        }

                        /// <summary>
                        /// Fourteen prefabs: one Eff_ effect, the spot prefab and twelve Tool_
                        /// props.
                        /// </summary>
                        public static class Spot001B
                        {
                            public const string Path_Eff_BottleOnlyFront = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Eff_BottleOnlyFront.prefab";
                            public const string Path_Spot001B = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Spot001B.prefab";
                            /// <summary>
                            /// Tool_BananaChoco has no numeric suffix while its sibling ends in 02.
                            /// The unsuffixed name sorts first, at index 2, and BananaChoco02
                            /// follows at index 3.
                            /// </summary>
                            public const string Path_Tool_BananaChoco = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_BananaChoco.prefab";
                            public const string Path_Tool_BananaChoco02 = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_BananaChoco02.prefab";
                            /// <summary>
                            /// Tool_FaceKame is declared in Spot001B, Spot001C and Spot001D. These
                            /// are three different strings, one per folder, so a FaceKame path from
                            /// one spot is not found in another spot's Paths.
                            /// </summary>
                            public const string Path_Tool_FaceKame = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_FaceKame.prefab";
                            public const string Path_Tool_Kakigori = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Kakigori.prefab";
                            public const string Path_Tool_Nori = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Nori.prefab";
                            public const string Path_Tool_Pick = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Pick.prefab";
                            public const string Path_Tool_Sauce = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Sauce.prefab";
                            public const string Path_Tool_SauceMayo = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_SauceMayo.prefab";
                            public const string Path_Tool_SirupSpoon = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_SirupSpoon.prefab";
                            public const string Path_Tool_Spoon = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Spoon.prefab";
                            public const string Path_Tool_Takoyaki = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Takoyaki.prefab";
                            public const string Path_Tool_Tong = "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Tong.prefab";

                            /// <summary>
                            /// Fourteen entries. Index 0 is the effect, 1 the spot prefab and 2 to
                            /// 13 the twelve tools, ending with Tool_Tong.
                            /// </summary>
                            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                            {
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Eff_BottleOnlyFront.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Spot001B.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_BananaChoco.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_BananaChoco02.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_FaceKame.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Kakigori.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Nori.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Pick.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Sauce.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_SauceMayo.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_SirupSpoon.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Spoon.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Takoyaki.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001B/Tool_Tong.prefab",
                            });
                        }

                        /// <summary>
                        /// Ten prefabs with no Eff_ entry, so the spot prefab comes first, at Paths
                        /// index 0.
                        /// </summary>
                        public static class Spot001C
                        {
                            public const string Path_Spot001C = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Spot001C.prefab";
                            public const string Path_Tool_FaceKame = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_FaceKame.prefab";
                            public const string Path_Tool_FacepPanda = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_FacepPanda.prefab";
                            public const string Path_Tool_GoldfishBag = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_GoldfishBag.prefab";
                            public const string Path_Tool_Handbell = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Handbell.prefab";
                            public const string Path_Tool_Poi = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Poi.prefab";
                            public const string Path_Tool_Rifle = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Rifle.prefab";
                            /// <summary>
                            /// Tool_StuffedAnimal is also declared in Spot001D with a different
                            /// folder in its path, so the two constants are not equal.
                            /// </summary>
                            public const string Path_Tool_StuffedAnimal = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_StuffedAnimal.prefab";
                            public const string Path_Tool_Vinyl = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Vinyl.prefab";
                            public const string Path_Tool_Windmill_Hand = "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Windmill_Hand.prefab";

                            /// <summary>
                            /// Ten entries at indexes 0 to 9. Tools take 1 to 9, ending with
                            /// Tool_Windmill_Hand.
                            /// </summary>
                            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                            {
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Spot001C.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_FaceKame.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_FacepPanda.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_GoldfishBag.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Handbell.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Poi.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Rifle.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_StuffedAnimal.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Vinyl.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001C/Tool_Windmill_Hand.prefab",
                            });
                        }

                        /// <summary>
                        /// Sixteen prefabs, the most of any spot class: one Eff_ effect, the spot
                        /// prefab and fourteen Tool_ props.
                        /// </summary>
                        public static class Spot001D
                        {
                            public const string Path_Eff_ShootingStar = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Eff_ShootingStar.prefab";
                            public const string Path_Spot001D = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Spot001D.prefab";
                            public const string Path_Tool_Coin = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_Coin.prefab";
                            public const string Path_Tool_CottonCandy = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_CottonCandy.prefab";
                            public const string Path_Tool_FaceKame = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_FaceKame.prefab";
                            /// <summary>
                            /// The three OctopusDumplings names share a prefix. The bare name sorts
                            /// first, then Rod, then S, giving Paths indexes 5, 6 and 7.
                            /// </summary>
                            public const string Path_Tool_OctopusDumplings = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_OctopusDumplings.prefab";
                            public const string Path_Tool_OctopusDumplingsRod = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_OctopusDumplingsRod.prefab";
                            public const string Path_Tool_OctopusDumplingsS = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_OctopusDumplingsS.prefab";
                            /// <summary>
                            /// Tool_Pen and Tool_Pen_Hand are distinct prefabs at indexes 8 and 9.
                            /// </summary>
                            public const string Path_Tool_Pen = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_Pen.prefab";
                            public const string Path_Tool_Pen_Hand = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_Pen_Hand.prefab";
                            /// <summary>
                            /// The five Strip entries run from index 10 to 14. Blue and Pink each
                            /// list the plain name before its SW form, and Yellow has only the
                            /// plain form.
                            /// </summary>
                            public const string Path_Tool_StripBlue = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripBlue.prefab";
                            public const string Path_Tool_StripBlueSW = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripBlueSW.prefab";
                            public const string Path_Tool_StripPink = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripPink.prefab";
                            public const string Path_Tool_StripPinkSW = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripPinkSW.prefab";
                            public const string Path_Tool_StripYellow = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripYellow.prefab";
                            public const string Path_Tool_StuffedAnimal = "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StuffedAnimal.prefab";

                            /// <summary>
                            /// Sixteen entries at indexes 0 to 15. Index 15 is Tool_StuffedAnimal,
                            /// which follows the Strip names because "Stri" orders before "Stuf".
                            /// </summary>
                            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                            {
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Eff_ShootingStar.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Spot001D.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_Coin.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_CottonCandy.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_FaceKame.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_OctopusDumplings.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_OctopusDumplingsRod.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_OctopusDumplingsS.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_Pen.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_Pen_Hand.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripBlue.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripBlueSW.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripPink.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripPinkSW.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StripYellow.prefab",
                                "Prefab/3D/OutingMain/Spot/Spot001/Spot001D/Tool_StuffedAnimal.prefab",
                            });
                        }
                    }

                    /// <summary>
                    /// Has subclasses for letters A and D only, unlike Spot001, which has A through
                    /// D. Code that maps a letter to a Spot002 entry has just these two to choose
                    /// from.
                    /// </summary>
                    public static class Spot002
                    {
                        /// <summary>
                        /// Count is 0. The two Spot002 prefabs are reachable only through
                        /// Spot002A.Paths and Spot002D.Paths.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                        {
                        });

                        public static class Spot002A
                        {
                            public const string Path_Spot002A = "Prefab/3D/OutingMain/Spot/Spot002/Spot002A/Spot002A.prefab";

                            /// <summary>
                            /// One entry, so Paths[0] equals Path_Spot002A and any other index
                            /// throws ArgumentOutOfRangeException.
                            /// </summary>
                            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                            {
                                "Prefab/3D/OutingMain/Spot/Spot002/Spot002A/Spot002A.prefab",
                            });
                        }

                        public static class Spot002D
                        {
                            public const string Path_Spot002D = "Prefab/3D/OutingMain/Spot/Spot002/Spot002D/Spot002D.prefab";

                            /// <summary>
                            /// One entry, so Paths[0] equals Path_Spot002D.
                            /// </summary>
                            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new []
                            {
                                "Prefab/3D/OutingMain/Spot/Spot002/Spot002D/Spot002D.prefab",
                            });
                        }

                    }
                }

                public static partial class SpotAll
                {
                    /// <summary>
                    /// Two constants for prefabs stored directly in the SpotAll folder, outside the
                    /// Spot and Sequence subfolders.
                    /// </summary>
                    public const string Path_SpotAll = "Prefab/3D/OutingMain/SpotAll/SpotAll.prefab";
                    /// <summary>
                    /// SpotAll_Result sorts after SpotAll because the shorter name is its prefix.
                    /// </summary>
                    public const string Path_SpotAll_Result = "Prefab/3D/OutingMain/SpotAll/SpotAll_Result.prefab";
                }
            }
        }
    }
}
