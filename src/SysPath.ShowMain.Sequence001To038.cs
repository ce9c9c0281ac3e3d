/*
 * Maps each prefab asset of the ShowMain area to a string constant. The static classes are nested
 * so that the class chain mirrors the folder chain of the path: Prefab._3D.ShowMain.SdChr holds
 * the paths under Prefab/3D/ShowMain/SdChr/. Each leaf class pairs its individual constants with a
 * Paths list that repeats the same constants in declaration order, so callers can either name one
 * asset or walk a whole folder. Nothing here loads or checks the files. The strings are relative
 * paths with forward slashes and a .prefab extension, and they stay correct only while the asset
 * tree matches them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
public static partial class SysPath
{
    public static partial class Prefab
    {
        public static partial class _3D
        {
            public static partial class ShowMain
            {
                /// <summary>
                /// Lists the five prefabs in the RenderTex folder. These are compile-time
                /// constants, so any code that uses them gets the text copied into its own assembly
                /// at build time. If an asset is renamed, the value here must change and every
                /// dependent assembly must be rebuilt.
                /// </summary>
                public static class RenderTex
                {
                    /// <summary>
                    /// Every value in this class starts with the same folder prefix; only the file
                    /// name after RenderTex/ differs.
                    /// </summary>
                    public const string Path_Ctrl_LightB_04 = "Prefab/3D/ShowMain/RenderTex/Ctrl_LightB_04.prefab";
                    public const string Path_Show_SpotLight = "Prefab/3D/ShowMain/RenderTex/Show_SpotLight.prefab";
                    public const string Path_SpotLight = "Prefab/3D/ShowMain/RenderTex/SpotLight.prefab";
                    public const string Path_SpotPrison = "Prefab/3D/ShowMain/RenderTex/SpotPrison.prefab";
                    public const string Path_UIRoot_RenderTex = "Prefab/3D/ShowMain/RenderTex/UIRoot_RenderTex.prefab";
                    /// <summary>
                    /// Array.AsReadOnly wraps the freshly built array, and no other reference to
                    /// that array is kept, so the list can't be altered. Add, Remove and indexer
                    /// assignment through IList throw NotSupportedException. The order follows
                    /// declaration, so Paths[0] is Ctrl_LightB_04, Paths[4] is UIRoot_RenderTex,
                    /// and Count is 5.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                    ( new string[]
                    { Path_Ctrl_LightB_04
                    , Path_Show_SpotLight
                    , Path_SpotLight
                    , Path_SpotPrison
                    , Path_UIRoot_RenderTex
                    }
                    );
                }

                /// <summary>
                /// Holds the SdChr prefabs: eleven numbered from SdChr00 to SdChr10 with two-digit
                /// suffixes, then two named ones.
                /// </summary>
                public static class SdChr
                {
                    /// <summary>
                    /// The suffix is zero-padded to two digits, so building a name from a number
                    /// needs a format such as i.ToString("00"). For example, 5 becomes "05" while
                    /// 10 stays "10".
                    /// </summary>
                    public const string Path_SdChr00 = "Prefab/3D/ShowMain/SdChr/SdChr00.prefab";
                    public const string Path_SdChr01 = "Prefab/3D/ShowMain/SdChr/SdChr01.prefab";
                    public const string Path_SdChr02 = "Prefab/3D/ShowMain/SdChr/SdChr02.prefab";
                    public const string Path_SdChr03 = "Prefab/3D/ShowMain/SdChr/SdChr03.prefab";
                    public const string Path_SdChr04 = "Prefab/3D/ShowMain/SdChr/SdChr04.prefab";
                    public const string Path_SdChr05 = "Prefab/3D/ShowMain/SdChr/SdChr05.prefab";
                    public const string Path_SdChr06 = "Prefab/3D/ShowMain/SdChr/SdChr06.prefab";
                    public const string Path_SdChr07 = "Prefab/3D/ShowMain/SdChr/SdChr07.prefab";
                    public const string Path_SdChr08 = "Prefab/3D/ShowMain/SdChr/SdChr08.prefab";
                    public const string Path_SdChr09 = "Prefab/3D/ShowMain/SdChr/SdChr09.prefab";
                    public const string Path_SdChr10 = "Prefab/3D/ShowMain/SdChr/SdChr10.prefab";
                    /// <summary>
                    /// The named entries break the numeric pattern, so code that derives paths from
                    /// an index can't reach these two. They can only be reached through their
                    /// constants or the Paths list.
                    /// </summary>
                    public const string Path_SdChr_Kamekichi = "Prefab/3D/ShowMain/SdChr/SdChr_Kamekichi.prefab";
                    public const string Path_SdChr_Sankaku = "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab";
                    /// <summary>
                    /// This list is static readonly rather than const, so it is built once, no
                    /// later than the first read of Paths; reading a const such as Path_SdChr00
                    /// doesn't need it. The numbered entries sit at indices equal to their number,
                    /// so Paths[7] is SdChr07. Kamekichi is at index 11 and Sankaku at index 12,
                    /// giving Count 13.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                    ( new string[]
                    { Path_SdChr00
                    , Path_SdChr01
                    , Path_SdChr02
                    , Path_SdChr03
                    , Path_SdChr04
                    , Path_SdChr05
                    , Path_SdChr06
                    , Path_SdChr07
                    , Path_SdChr08
                    , Path_SdChr09
                    , Path_SdChr10
                    , Path_SdChr_Kamekichi
                    , Path_SdChr_Sankaku
                    }
                    );
                }

                public static partial class Sequence
                {
                    /// <summary>
                    /// This is the only asset directly in the Sequence folder; each numbered
                    /// sub-folder has its own class below.
                    /// </summary>
                    public const string Path_FluxManager = "Prefab/3D/ShowMain/Sequence/FluxManager.prefab";
                    /// <summary>
                    /// Contains just the one FluxManager path, so Count is 1. It does not gather
                    /// the lists of the nested _001 to _038 classes, so reaching every sequence
                    /// prefab means reading each nested Paths in turn.
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                    ( new string[]
                    { Path_FluxManager
                    }
                    );

                    /// <summary>
                    /// Nested class names carry a leading underscore because a C# identifier can't
                    /// begin with a digit; _001 stands for the folder Sequence/001/. The folder
                    /// numbers aren't contiguous: _008 is followed by _018, so any mapping from a
                    /// number to one of these classes has no entry for 9 to 17.
                    /// </summary>
                    public static class _001
                    {
                        /// <summary>
                        /// File names follow Show_&lt;folder&gt;_&lt;step&gt;, with both parts
                        /// zero-padded: folder 001 and step 00 give Show_001_00.prefab.
                        /// </summary>
                        public const string Path_Show_001_00 = "Prefab/3D/ShowMain/Sequence/001/Show_001_00.prefab";
                        public const string Path_Show_001_01 = "Prefab/3D/ShowMain/Sequence/001/Show_001_01.prefab";
                        public const string Path_Show_001_02 = "Prefab/3D/ShowMain/Sequence/001/Show_001_02.prefab";
                        public const string Path_Show_001_03 = "Prefab/3D/ShowMain/Sequence/001/Show_001_03.prefab";
                        public const string Path_Show_001_04 = "Prefab/3D/ShowMain/Sequence/001/Show_001_04.prefab";
                        public const string Path_Show_001_05 = "Prefab/3D/ShowMain/Sequence/001/Show_001_05.prefab";
                        public const string Path_Show_001_06 = "Prefab/3D/ShowMain/Sequence/001/Show_001_06.prefab";
                        /// <summary>
                        /// Holds seven entries, steps 00 through 06, in declaration order, so each
                        /// index equals its step number: Paths[3] is Show_001_03.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_001_00
                        , Path_Show_001_01
                        , Path_Show_001_02
                        , Path_Show_001_03
                        , Path_Show_001_04
                        , Path_Show_001_05
                        , Path_Show_001_06
                        }
                        );
                    }

                    /// <summary>
                    /// Same layout as _001, but with six steps, 00 to 05.
                    /// </summary>
                    public static class _002
                    {
                        public const string Path_Show_002_00 = "Prefab/3D/ShowMain/Sequence/002/Show_002_00.prefab";
                        public const string Path_Show_002_01 = "Prefab/3D/ShowMain/Sequence/002/Show_002_01.prefab";
                        public const string Path_Show_002_02 = "Prefab/3D/ShowMain/Sequence/002/Show_002_02.prefab";
                        public const string Path_Show_002_03 = "Prefab/3D/ShowMain/Sequence/002/Show_002_03.prefab";
                        public const string Path_Show_002_04 = "Prefab/3D/ShowMain/Sequence/002/Show_002_04.prefab";
                        public const string Path_Show_002_05 = "Prefab/3D/ShowMain/Sequence/002/Show_002_05.prefab";
                        /// <summary>
                        /// Count is 6, so the last valid index is 5, and reading Paths[6] fails
                        /// with an exception.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_002_00
                        , Path_Show_002_01
                        , Path_Show_002_02
                        , Path_Show_002_03
                        , Path_Show_002_04
                        , Path_Show_002_05
                        }
                        );
                    }

                    /// <summary>
                    /// Six steps, 00 to 05, laid out like _002; the two classes differ only in the
                    /// folder number inside each string.
                    /// </summary>
                    public static class _003
                    {
                        public const string Path_Show_003_00 = "Prefab/3D/ShowMain/Sequence/003/Show_003_00.prefab";
                        public const string Path_Show_003_01 = "Prefab/3D/ShowMain/Sequence/003/Show_003_01.prefab";
                        public const string Path_Show_003_02 = "Prefab/3D/ShowMain/Sequence/003/Show_003_02.prefab";
                        public const string Path_Show_003_03 = "Prefab/3D/ShowMain/Sequence/003/Show_003_03.prefab";
                        public const string Path_Show_003_04 = "Prefab/3D/ShowMain/Sequence/003/Show_003_04.prefab";
                        public const string Path_Show_003_05 = "Prefab/3D/ShowMain/Sequence/003/Show_003_05.prefab";
                        /// <summary>
                        /// The index equals the step number here too, so Paths[Paths.Count - 1] is
                        /// Show_003_05.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_003_00
                        , Path_Show_003_01
                        , Path_Show_003_02
                        , Path_Show_003_03
                        , Path_Show_003_04
                        , Path_Show_003_05
                        }
                        );
                    }

                    /// <summary>
                    /// Only four steps, 00 to 03, which makes this one of the shorter folders.
                    /// </summary>
                    public static class _004
                    {
                        public const string Path_Show_004_00 = "Prefab/3D/ShowMain/Sequence/004/Show_004_00.prefab";
                        public const string Path_Show_004_01 = "Prefab/3D/ShowMain/Sequence/004/Show_004_01.prefab";
                        public const string Path_Show_004_02 = "Prefab/3D/ShowMain/Sequence/004/Show_004_02.prefab";
                        public const string Path_Show_004_03 = "Prefab/3D/ShowMain/Sequence/004/Show_004_03.prefab";
                        /// <summary>
                        /// Count is 4. The nested sequence lists range from 4 to 11 entries, so
                        /// code that assumes every sequence has the same number of steps would
                        /// overrun this one.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_004_00
                        , Path_Show_004_01
                        , Path_Show_004_02
                        , Path_Show_004_03
                        }
                        );
                    }

                    /// <summary>
                    /// Five steps, 00 to 04.
                    /// </summary>
                    public static class _005
                    {
                        public const string Path_Show_005_00 = "Prefab/3D/ShowMain/Sequence/005/Show_005_00.prefab";
                        public const string Path_Show_005_01 = "Prefab/3D/ShowMain/Sequence/005/Show_005_01.prefab";
                        public const string Path_Show_005_02 = "Prefab/3D/ShowMain/Sequence/005/Show_005_02.prefab";
                        public const string Path_Show_005_03 = "Prefab/3D/ShowMain/Sequence/005/Show_005_03.prefab";
                        public const string Path_Show_005_04 = "Prefab/3D/ShowMain/Sequence/005/Show_005_04.prefab";
                        /// <summary>
                        /// Count is 5, with Paths[4] as Show_005_04 and the list ending there.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_005_00
                        , Path_Show_005_01
                        , Path_Show_005_02
                        , Path_Show_005_03
                        , Path_Show_005_04
                        }
                        );
                    }

                    /// <summary>
                    /// Four steps, 00 to 03, the same count as _004.
                    /// </summary>
                    public static class _006
                    {
                        public const string Path_Show_006_00 = "Prefab/3D/ShowMain/Sequence/006/Show_006_00.prefab";
                        public const string Path_Show_006_01 = "Prefab/3D/ShowMain/Sequence/006/Show_006_01.prefab";
                        public const string Path_Show_006_02 = "Prefab/3D/ShowMain/Sequence/006/Show_006_02.prefab";
                        public const string Path_Show_006_03 = "Prefab/3D/ShowMain/Sequence/006/Show_006_03.prefab";
                        /// <summary>
                        /// Count is 4; the entries mirror those of _004, with 006 in place of 004
                        /// in every string.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_006_00
                        , Path_Show_006_01
                        , Path_Show_006_02
                        , Path_Show_006_03
                        }
                        );
                    }

                    /// <summary>
                    /// Six numbered steps, 00 to 05, plus one Base prefab that has no step number.
                    /// </summary>
                    public static class _007
                    {
                        public const string Path_Show_007_00 = "Prefab/3D/ShowMain/Sequence/007/Show_007_00.prefab";
                        public const string Path_Show_007_01 = "Prefab/3D/ShowMain/Sequence/007/Show_007_01.prefab";
                        public const string Path_Show_007_02 = "Prefab/3D/ShowMain/Sequence/007/Show_007_02.prefab";
                        public const string Path_Show_007_03 = "Prefab/3D/ShowMain/Sequence/007/Show_007_03.prefab";
                        public const string Path_Show_007_04 = "Prefab/3D/ShowMain/Sequence/007/Show_007_04.prefab";
                        public const string Path_Show_007_05 = "Prefab/3D/ShowMain/Sequence/007/Show_007_05.prefab";
                        /// <summary>
                        /// The Base file name ends in _Base instead of a two-digit step, so it
                        /// can't be produced by formatting a step number and is reached only
                        /// through this constant or the list.
                        /// </summary>
                        public const string Path_Show_007_Base = "Prefab/3D/ShowMain/Sequence/007/Show_007_Base.prefab";
                        /// <summary>
                        /// Base is placed last, after the numbered steps: indices 0 to 5 are steps
                        /// 00 to 05 and index 6 is Show_007_Base, giving Count 7. Code that treats
                        /// every entry as a numbered step has to skip the final one.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_007_00
                        , Path_Show_007_01
                        , Path_Show_007_02
                        , Path_Show_007_03
                        , Path_Show_007_04
                        , Path_Show_007_05
                        , Path_Show_007_Base
                        }
                        );
                    }

                    /// <summary>
                    /// Seven numbered steps, 00 to 06, plus a Base prefab; this is the same shape
                    /// as _007 with one more step.
                    /// </summary>
                    public static class _008
                    {
                        public const string Path_Show_008_00 = "Prefab/3D/ShowMain/Sequence/008/Show_008_00.prefab";
                        public const string Path_Show_008_01 = "Prefab/3D/ShowMain/Sequence/008/Show_008_01.prefab";
                        public const string Path_Show_008_02 = "Prefab/3D/ShowMain/Sequence/008/Show_008_02.prefab";
                        public const string Path_Show_008_03 = "Prefab/3D/ShowMain/Sequence/008/Show_008_03.prefab";
                        public const string Path_Show_008_04 = "Prefab/3D/ShowMain/Sequence/008/Show_008_04.prefab";
                        public const string Path_Show_008_05 = "Prefab/3D/ShowMain/Sequence/008/Show_008_05.prefab";
                        public const string Path_Show_008_06 = "Prefab/3D/ShowMain/Sequence/008/Show_008_06.prefab";
                        /// <summary>
                        /// As in _007, this unnumbered Base entry is declared after the steps.
                        /// </summary>
                        public const string Path_Show_008_Base = "Prefab/3D/ShowMain/Sequence/008/Show_008_Base.prefab";
                        /// <summary>
                        /// Count is 8: steps 00 to 06 sit at indices 0 to 6 and Show_008_Base at
                        /// index 7. In both this list and the one in _007, the Base index is Count
                        /// minus one.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_008_00
                        , Path_Show_008_01
                        , Path_Show_008_02
                        , Path_Show_008_03
                        , Path_Show_008_04
                        , Path_Show_008_05
                        , Path_Show_008_06
                        , Path_Show_008_Base
                        }
                        );
                    }

                    /// <summary>
                    /// Holds a prefab with no step suffix, steps 00 to 05, and a variant named
                    /// 04v2.
                    /// </summary>
                    public static class _018
                    {
                        /// <summary>
                        /// The unsuffixed Show_018 comes first. Its name lacks the _NN part, so it
                        /// isn't one of the numbered steps.
                        /// </summary>
                        public const string Path_Show_018 = "Prefab/3D/ShowMain/Sequence/018/Show_018.prefab";
                        public const string Path_Show_018_00 = "Prefab/3D/ShowMain/Sequence/018/Show_018_00.prefab";
                        public const string Path_Show_018_01 = "Prefab/3D/ShowMain/Sequence/018/Show_018_01.prefab";
                        public const string Path_Show_018_02 = "Prefab/3D/ShowMain/Sequence/018/Show_018_02.prefab";
                        public const string Path_Show_018_03 = "Prefab/3D/ShowMain/Sequence/018/Show_018_03.prefab";
                        public const string Path_Show_018_04 = "Prefab/3D/ShowMain/Sequence/018/Show_018_04.prefab";
                        /// <summary>
                        /// The v2 variant of step 04 is a separate file in the same folder, and
                        /// Show_018_04 still exists; both constants sit side by side.
                        /// </summary>
                        public const string Path_Show_018_04v2 = "Prefab/3D/ShowMain/Sequence/018/Show_018_04v2.prefab";
                        public const string Path_Show_018_05 = "Prefab/3D/ShowMain/Sequence/018/Show_018_05.prefab";
                        /// <summary>
                        /// This order breaks the rule, seen in most other folders, that the index
                        /// equals the step. Show_018 is index 0, so step 00 is index 1, Show_018_04
                        /// is index 5, 04v2 is index 6 and Show_018_05 is index 7, giving Count 8.
                        /// Code that indexes by step number must add the offset and account for the
                        /// variant.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_018
                        , Path_Show_018_00
                        , Path_Show_018_01
                        , Path_Show_018_02
                        , Path_Show_018_03
                        , Path_Show_018_04
                        , Path_Show_018_04v2
                        , Path_Show_018_05
                        }
                        );
                    }

                    /// <summary>
                    /// Six steps, 00 to 05, in the plain numbered layout.
                    /// </summary>
                    public static class _019
                    {
                        public const string Path_Show_019_00 = "Prefab/3D/ShowMain/Sequence/019/Show_019_00.prefab";
                        public const string Path_Show_019_01 = "Prefab/3D/ShowMain/Sequence/019/Show_019_01.prefab";
                        public const string Path_Show_019_02 = "Prefab/3D/ShowMain/Sequence/019/Show_019_02.prefab";
                        public const string Path_Show_019_03 = "Prefab/3D/ShowMain/Sequence/019/Show_019_03.prefab";
                        public const string Path_Show_019_04 = "Prefab/3D/ShowMain/Sequence/019/Show_019_04.prefab";
                        public const string Path_Show_019_05 = "Prefab/3D/ShowMain/Sequence/019/Show_019_05.prefab";
                        /// <summary>
                        /// Count is 6, and Paths[n] is step n for n from 0 to 5.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_019_00
                        , Path_Show_019_01
                        , Path_Show_019_02
                        , Path_Show_019_03
                        , Path_Show_019_04
                        , Path_Show_019_05
                        }
                        );
                    }

                    /// <summary>
                    /// Holds a second FluxManager prefab alongside steps 00 to 05.
                    /// </summary>
                    public static class _020
                    {
                        /// <summary>
                        /// The file name contains a space, FluxManager 1.prefab, while the
                        /// constant's name drops it, so a path built from the identifier instead of
                        /// this value would not match the file. It also differs from
                        /// Sequence.Path_FluxManager in both folder and name, so the two refer to
                        /// separate assets.
                        /// </summary>
                        public const string Path_FluxManager1 = "Prefab/3D/ShowMain/Sequence/020/FluxManager 1.prefab";
                        public const string Path_Show_020_00 = "Prefab/3D/ShowMain/Sequence/020/Show_020_00.prefab";
                        public const string Path_Show_020_01 = "Prefab/3D/ShowMain/Sequence/020/Show_020_01.prefab";
                        public const string Path_Show_020_02 = "Prefab/3D/ShowMain/Sequence/020/Show_020_02.prefab";
                        public const string Path_Show_020_03 = "Prefab/3D/ShowMain/Sequence/020/Show_020_03.prefab";
                        public const string Path_Show_020_04 = "Prefab/3D/ShowMain/Sequence/020/Show_020_04.prefab";
                        public const string Path_Show_020_05 = "Prefab/3D/ShowMain/Sequence/020/Show_020_05.prefab";
                        /// <summary>
                        /// The FluxManager entry comes first, which shifts every step up by one:
                        /// Show_020_00 is Paths[1], Show_020_05 is Paths[6], and Count is 7.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_FluxManager1
                        , Path_Show_020_00
                        , Path_Show_020_01
                        , Path_Show_020_02
                        , Path_Show_020_03
                        , Path_Show_020_04
                        , Path_Show_020_05
                        }
                        );
                    }

                    /// <summary>
                    /// Seven steps, 00 to 06.
                    /// </summary>
                    public static class _021
                    {
                        public const string Path_Show_021_00 = "Prefab/3D/ShowMain/Sequence/021/Show_021_00.prefab";
                        public const string Path_Show_021_01 = "Prefab/3D/ShowMain/Sequence/021/Show_021_01.prefab";
                        public const string Path_Show_021_02 = "Prefab/3D/ShowMain/Sequence/021/Show_021_02.prefab";
                        public const string Path_Show_021_03 = "Prefab/3D/ShowMain/Sequence/021/Show_021_03.prefab";
                        public const string Path_Show_021_04 = "Prefab/3D/ShowMain/Sequence/021/Show_021_04.prefab";
                        public const string Path_Show_021_05 = "Prefab/3D/ShowMain/Sequence/021/Show_021_05.prefab";
                        public const string Path_Show_021_06 = "Prefab/3D/ShowMain/Sequence/021/Show_021_06.prefab";
                        /// <summary>
                        /// Count is 7, with Paths[n] as step n; this is the same size as _001.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_021_00
                        , Path_Show_021_01
                        , Path_Show_021_02
                        , Path_Show_021_03
                        , Path_Show_021_04
                        , Path_Show_021_05
                        , Path_Show_021_06
                        }
                        );
                    }

                    /// <summary>
                    /// Eleven steps, 00 to 10, making this one of the two largest folders here.
                    /// </summary>
                    public static class _025
                    {
                        /// <summary>
                        /// Steps past 9 still use two digits, so step 10 is written 10 and every
                        /// step in this folder has a two-character suffix.
                        /// </summary>
                        public const string Path_Show_025_00 = "Prefab/3D/ShowMain/Sequence/025/Show_025_00.prefab";
                        public const string Path_Show_025_01 = "Prefab/3D/ShowMain/Sequence/025/Show_025_01.prefab";
                        public const string Path_Show_025_02 = "Prefab/3D/ShowMain/Sequence/025/Show_025_02.prefab";
                        public const string Path_Show_025_03 = "Prefab/3D/ShowMain/Sequence/025/Show_025_03.prefab";
                        public const string Path_Show_025_04 = "Prefab/3D/ShowMain/Sequence/025/Show_025_04.prefab";
                        public const string Path_Show_025_05 = "Prefab/3D/ShowMain/Sequence/025/Show_025_05.prefab";
                        public const string Path_Show_025_06 = "Prefab/3D/ShowMain/Sequence/025/Show_025_06.prefab";
                        public const string Path_Show_025_07 = "Prefab/3D/ShowMain/Sequence/025/Show_025_07.prefab";
                        public const string Path_Show_025_08 = "Prefab/3D/ShowMain/Sequence/025/Show_025_08.prefab";
                        public const string Path_Show_025_09 = "Prefab/3D/ShowMain/Sequence/025/Show_025_09.prefab";
                        public const string Path_Show_025_10 = "Prefab/3D/ShowMain/Sequence/025/Show_025_10.prefab";
                        /// <summary>
                        /// Count is 11, and since the index equals the step, Paths[10] is
                        /// Show_025_10. A string sort of these values keeps this order only because
                        /// the suffixes are zero-padded: 02 sorts before 10, whereas an unpadded 2
                        /// would sort after it.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_025_00
                        , Path_Show_025_01
                        , Path_Show_025_02
                        , Path_Show_025_03
                        , Path_Show_025_04
                        , Path_Show_025_05
                        , Path_Show_025_06
                        , Path_Show_025_07
                        , Path_Show_025_08
                        , Path_Show_025_09
                        , Path_Show_025_10
                        }
                        );
                    }

                    /// <summary>
                    /// Eight steps, 00 to 07.
                    /// </summary>
                    public static class _026
                    {
                        public const string Path_Show_026_00 = "Prefab/3D/ShowMain/Sequence/026/Show_026_00.prefab";
                        public const string Path_Show_026_01 = "Prefab/3D/ShowMain/Sequence/026/Show_026_01.prefab";
                        public const string Path_Show_026_02 = "Prefab/3D/ShowMain/Sequence/026/Show_026_02.prefab";
                        public const string Path_Show_026_03 = "Prefab/3D/ShowMain/Sequence/026/Show_026_03.prefab";
                        public const string Path_Show_026_04 = "Prefab/3D/ShowMain/Sequence/026/Show_026_04.prefab";
                        public const string Path_Show_026_05 = "Prefab/3D/ShowMain/Sequence/026/Show_026_05.prefab";
                        public const string Path_Show_026_06 = "Prefab/3D/ShowMain/Sequence/026/Show_026_06.prefab";
                        public const string Path_Show_026_07 = "Prefab/3D/ShowMain/Sequence/026/Show_026_07.prefab";
                        /// <summary>
                        /// Count is 8, with Paths[n] as step n for n from 0 to 7.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_026_00
                        , Path_Show_026_01
                        , Path_Show_026_02
                        , Path_Show_026_03
                        , Path_Show_026_04
                        , Path_Show_026_05
                        , Path_Show_026_06
                        , Path_Show_026_07
                        }
                        );
                    }

                    /// <summary>
                    /// Six numbered steps and a Base prefab, the same shape as _007.
                    /// </summary>
                    public static class _027
                    {
                        public const string Path_Show_027_00 = "Prefab/3D/ShowMain/Sequence/027/Show_027_00.prefab";
                        public const string Path_Show_027_01 = "Prefab/3D/ShowMain/Sequence/027/Show_027_01.prefab";
                        public const string Path_Show_027_02 = "Prefab/3D/ShowMain/Sequence/027/Show_027_02.prefab";
                        public const string Path_Show_027_03 = "Prefab/3D/ShowMain/Sequence/027/Show_027_03.prefab";
                        public const string Path_Show_027_04 = "Prefab/3D/ShowMain/Sequence/027/Show_027_04.prefab";
                        public const string Path_Show_027_05 = "Prefab/3D/ShowMain/Sequence/027/Show_027_05.prefab";
                        /// <summary>
                        /// This unnumbered Base entry is declared after the steps, as in _007 and
                        /// _008.
                        /// </summary>
                        public const string Path_Show_027_Base = "Prefab/3D/ShowMain/Sequence/027/Show_027_Base.prefab";
                        /// <summary>
                        /// Count is 7, with Show_027_Base at index 6. Apart from the folder number,
                        /// the entries match those of _007 one for one.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_027_00
                        , Path_Show_027_01
                        , Path_Show_027_02
                        , Path_Show_027_03
                        , Path_Show_027_04
                        , Path_Show_027_05
                        , Path_Show_027_Base
                        }
                        );
                    }

                    /// <summary>
                    /// Eight steps, 00 to 07, laid out like _026.
                    /// </summary>
                    public static class _028
                    {
                        public const string Path_Show_028_00 = "Prefab/3D/ShowMain/Sequence/028/Show_028_00.prefab";
                        public const string Path_Show_028_01 = "Prefab/3D/ShowMain/Sequence/028/Show_028_01.prefab";
                        public const string Path_Show_028_02 = "Prefab/3D/ShowMain/Sequence/028/Show_028_02.prefab";
                        public const string Path_Show_028_03 = "Prefab/3D/ShowMain/Sequence/028/Show_028_03.prefab";
                        public const string Path_Show_028_04 = "Prefab/3D/ShowMain/Sequence/028/Show_028_04.prefab";
                        public const string Path_Show_028_05 = "Prefab/3D/ShowMain/Sequence/028/Show_028_05.prefab";
                        public const string Path_Show_028_06 = "Prefab/3D/ShowMain/Sequence/028/Show_028_06.prefab";
                        public const string Path_Show_028_07 = "Prefab/3D/ShowMain/Sequence/028/Show_028_07.prefab";
                        /// <summary>
                        /// Count is 8; Paths[7] is Show_028_07.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_028_00
                        , Path_Show_028_01
                        , Path_Show_028_02
                        , Path_Show_028_03
                        , Path_Show_028_04
                        , Path_Show_028_05
                        , Path_Show_028_06
                        , Path_Show_028_07
                        }
                        );
                    }

                    /// <summary>
                    /// Eleven steps, 00 to 10. This is the highest folder number among these
                    /// classes, and it has the same size as _025.
                    /// </summary>
                    public static class _038
                    {
                        /// <summary>
                        /// As in _025, step 10 keeps the two-digit form, so every file name here
                        /// ends in a two-character step before .prefab.
                        /// </summary>
                        public const string Path_Show_038_00 = "Prefab/3D/ShowMain/Sequence/038/Show_038_00.prefab";
                        public const string Path_Show_038_01 = "Prefab/3D/ShowMain/Sequence/038/Show_038_01.prefab";
                        public const string Path_Show_038_02 = "Prefab/3D/ShowMain/Sequence/038/Show_038_02.prefab";
                        public const string Path_Show_038_03 = "Prefab/3D/ShowMain/Sequence/038/Show_038_03.prefab";
                        public const string Path_Show_038_04 = "Prefab/3D/ShowMain/Sequence/038/Show_038_04.prefab";
                        public const string Path_Show_038_05 = "Prefab/3D/ShowMain/Sequence/038/Show_038_05.prefab";
                        public const string Path_Show_038_06 = "Prefab/3D/ShowMain/Sequence/038/Show_038_06.prefab";
                        public const string Path_Show_038_07 = "Prefab/3D/ShowMain/Sequence/038/Show_038_07.prefab";
                        public const string Path_Show_038_08 = "Prefab/3D/ShowMain/Sequence/038/Show_038_08.prefab";
                        public const string Path_Show_038_09 = "Prefab/3D/ShowMain/Sequence/038/Show_038_09.prefab";
                        public const string Path_Show_038_10 = "Prefab/3D/ShowMain/Sequence/038/Show_038_10.prefab";
                        /// <summary>
                        /// Count is 11 and Paths[n] is step n, so the last entry, Paths[10], is
                        /// Show_038_10.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly<string>
                        ( new string[]
                        { Path_Show_038_00
                        , Path_Show_038_01
                        , Path_Show_038_02
                        , Path_Show_038_03
                        , Path_Show_038_04
                        , Path_Show_038_05
                        , Path_Show_038_06
                        , Path_Show_038_07
                        , Path_Show_038_08
                        , Path_Show_038_09
                        , Path_Show_038_10
                        }
                        );
                    }

                }

            }

        }

    }

}
