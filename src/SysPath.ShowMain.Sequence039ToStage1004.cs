/*
 * Maps prefab asset files under Prefab/3D/ShowMain to named string constants. Nested static
 * classes group the constants the same way the folders are laid out, so callers can refer to an
 * asset by member name instead of typing its path. Each leaf class also exposes Paths, a read-only
 * list of its own constants in declaration order, for code that needs a whole group at once. The
 * outer classes are partial, so other files can add groups beside these. No list includes the
 * entries of another group, even a nested one. Nothing here holds mutable state, and no call order
 * is needed.
 */
using System.Collections.ObjectModel;

public static partial class SysPath
{
  public static partial class Prefab
  {
    public static partial class _3D
    {
      public static partial class ShowMain
      {
        public static partial class Sequence
        {
          /// <summary>
          /// Sequence folder 039 has nine numbered prefabs, 00 through 08, plus a Base prefab, ten
          /// entries in all. As in every group here, each path is the group's folder followed by
          /// the file name. Nothing builds Paths from the constants, so a new constant must also be
          /// added to the list by hand or list-based callers will not see it.
          /// </summary>
          public static class _039
          {
            // 039
            public const string Path_Show_039_00 = "Prefab/3D/ShowMain/Sequence/039/Show_039_00.prefab";
            /// <summary>
            /// A const string is copied into each calling assembly at compile time, so after a
            /// value changes, every assembly that reads it must be rebuilt. Paths is static
            /// readonly and is read at run time instead.
            /// </summary>
            public const string Path_Show_039_01 = "Prefab/3D/ShowMain/Sequence/039/Show_039_01.prefab";
            public const string Path_Show_039_02 = "Prefab/3D/ShowMain/Sequence/039/Show_039_02.prefab";
            public const string Path_Show_039_03 = "Prefab/3D/ShowMain/Sequence/039/Show_039_03.prefab";
            public const string Path_Show_039_04 = "Prefab/3D/ShowMain/Sequence/039/Show_039_04.prefab";
            public const string Path_Show_039_05 = "Prefab/3D/ShowMain/Sequence/039/Show_039_05.prefab";
            public const string Path_Show_039_06 = "Prefab/3D/ShowMain/Sequence/039/Show_039_06.prefab";
            public const string Path_Show_039_07 = "Prefab/3D/ShowMain/Sequence/039/Show_039_07.prefab";
            public const string Path_Show_039_08 = "Prefab/3D/ShowMain/Sequence/039/Show_039_08.prefab";
            /// <summary>
            /// Base follows the numbered entries and is the last element, so Paths[9] is this path
            /// and Paths.Count is 10.
            /// </summary>
            public const string Path_Show_039_Base = "Prefab/3D/ShowMain/Sequence/039/Show_039_Base.prefab";
            /// <summary>
            /// Built once during static initialization of _039, before the field is first read. Its
            /// elements are compile-time constants, so the list never holds an unset value,
            /// whatever order the initializers run in. The wrapper hides the array: callers can
            /// read Count and index into it, but IList mutators such as Add throw
            /// NotSupportedException. No other reference to the array exists through which it could
            /// be changed.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_Show_039_00,
              Path_Show_039_01,
              Path_Show_039_02,
              Path_Show_039_03,
              Path_Show_039_04,
              Path_Show_039_05,
              Path_Show_039_06,
              Path_Show_039_07,
              Path_Show_039_08,
              Path_Show_039_Base
            });
          }

          /// <summary>
          /// Folder 040 has eight numbered prefabs, 00 through 07, and a Base, nine entries in all.
          /// There is no 08, so index 8 here is Base, while in 039 index 8 is the 08 prefab.
          /// </summary>
          public static class _040
          {
            // 040
            public const string Path_Show_040_00 = "Prefab/3D/ShowMain/Sequence/040/Show_040_00.prefab";
            public const string Path_Show_040_01 = "Prefab/3D/ShowMain/Sequence/040/Show_040_01.prefab";
            public const string Path_Show_040_02 = "Prefab/3D/ShowMain/Sequence/040/Show_040_02.prefab";
            public const string Path_Show_040_03 = "Prefab/3D/ShowMain/Sequence/040/Show_040_03.prefab";
            public const string Path_Show_040_04 = "Prefab/3D/ShowMain/Sequence/040/Show_040_04.prefab";
            public const string Path_Show_040_05 = "Prefab/3D/ShowMain/Sequence/040/Show_040_05.prefab";
            public const string Path_Show_040_06 = "Prefab/3D/ShowMain/Sequence/040/Show_040_06.prefab";
            public const string Path_Show_040_07 = "Prefab/3D/ShowMain/Sequence/040/Show_040_07.prefab";
            /// <summary>
            /// Last element, Paths[8], because only eight numbered prefabs precede it.
            /// </summary>
            public const string Path_Show_040_Base = "Prefab/3D/ShowMain/Sequence/040/Show_040_Base.prefab";
            /// <summary>
            /// Count is 9. A loop from 0 to Count - 1 visits 00 through 07 and ends at Base.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_Show_040_00,
              Path_Show_040_01,
              Path_Show_040_02,
              Path_Show_040_03,
              Path_Show_040_04,
              Path_Show_040_05,
              Path_Show_040_06,
              Path_Show_040_07,
              Path_Show_040_Base
            });
          }

          /// <summary>
          /// Folder 041 has numbered prefabs 00 through 08 and no Base constant. Code that expects
          /// a Base entry in each sequence group finds none here.
          /// </summary>
          public static class _041
          {
            // 041
            public const string Path_Show_041_00 = "Prefab/3D/ShowMain/Sequence/041/Show_041_00.prefab";
            public const string Path_Show_041_01 = "Prefab/3D/ShowMain/Sequence/041/Show_041_01.prefab";
            public const string Path_Show_041_02 = "Prefab/3D/ShowMain/Sequence/041/Show_041_02.prefab";
            public const string Path_Show_041_03 = "Prefab/3D/ShowMain/Sequence/041/Show_041_03.prefab";
            public const string Path_Show_041_04 = "Prefab/3D/ShowMain/Sequence/041/Show_041_04.prefab";
            public const string Path_Show_041_05 = "Prefab/3D/ShowMain/Sequence/041/Show_041_05.prefab";
            public const string Path_Show_041_06 = "Prefab/3D/ShowMain/Sequence/041/Show_041_06.prefab";
            public const string Path_Show_041_07 = "Prefab/3D/ShowMain/Sequence/041/Show_041_07.prefab";
            /// <summary>
            /// Last element of this group, Paths[8].
            /// </summary>
            public const string Path_Show_041_08 = "Prefab/3D/ShowMain/Sequence/041/Show_041_08.prefab";
            /// <summary>
            /// Nine entries, all numbered, so Paths[i] for i from 0 to 8 is the prefab whose suffix
            /// is i; for example, Paths[3] is Show_041_03.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_Show_041_00,
              Path_Show_041_01,
              Path_Show_041_02,
              Path_Show_041_03,
              Path_Show_041_04,
              Path_Show_041_05,
              Path_Show_041_06,
              Path_Show_041_07,
              Path_Show_041_08
            });
          }

          /// <summary>
          /// Folder 1001 names its prefabs by step and role rather than by bare index. Two entries
          /// share the 00 prefix, All and Stay, followed by 01 In, 02 Show and 03 Out.
          /// </summary>
          public static class _1001
          {
            // 1001
            public const string Path_Show_1001_00_All = "Prefab/3D/ShowMain/Sequence/1001/Show_1001_00_All.prefab";
            /// <summary>
            /// Shares the 00 prefix with All but is a separate file and a separate list entry, at
            /// index 1.
            /// </summary>
            public const string Path_Show_1001_00_Stay = "Prefab/3D/ShowMain/Sequence/1001/Show_1001_00_Stay.prefab";
            public const string Path_Show_1001_01_In = "Prefab/3D/ShowMain/Sequence/1001/Show_1001_01_In.prefab";
            public const string Path_Show_1001_02_Show = "Prefab/3D/ShowMain/Sequence/1001/Show_1001_02_Show.prefab";
            public const string Path_Show_1001_03_Out = "Prefab/3D/ShowMain/Sequence/1001/Show_1001_03_Out.prefab";
            /// <summary>
            /// Five entries in declared order. From 01 onward, the list index is one more than the
            /// numeric prefix: Paths[2] is 01 In, Paths[3] is 02 Show and Paths[4] is 03 Out.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_Show_1001_00_All,
              Path_Show_1001_00_Stay,
              Path_Show_1001_01_In,
              Path_Show_1001_02_Show,
              Path_Show_1001_03_Out
            });
          }
        }

        public static partial class Stage
        {
          /// <summary>
          /// Declared directly in Stage rather than in a per-stage class, so its path has no stage
          /// subfolder after Stage/.
          /// </summary>
          public const string Path_Stage0000_00 = "Prefab/3D/ShowMain/Stage/Stage0000_00.prefab";
          /// <summary>
          /// Holds only Stage0000_00, so Stage.Paths.Count is 1. It does not gather the nested
          /// Stage1001 through Stage1004 lists; code that needs those must read each nested class's
          /// own Paths.
          /// </summary>
          public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
          {
            Path_Stage0000_00
          });

          /// <summary>
          /// Stage1001 folder: eleven prefabs made up of three scene prefabs Stage1001_01 to _03, a
          /// smoke effect, a cloud and six tool props.
          /// </summary>
          public static class Stage1001
          {
            // Stage1001
            public const string Path_CloudBig = "Prefab/3D/ShowMain/Stage/Stage1001/CloudBig.prefab";
            public const string Path_Eff_Smoke02 = "Prefab/3D/ShowMain/Stage/Stage1001/Eff_Smoke02.prefab";
            /// <summary>
            /// The scene prefabs sit at indexes 2, 3 and 4 of Paths, after CloudBig and
            /// Eff_Smoke02.
            /// </summary>
            public const string Path_Stage1001_01 = "Prefab/3D/ShowMain/Stage/Stage1001/Stage1001_01.prefab";
            public const string Path_Stage1001_02 = "Prefab/3D/ShowMain/Stage/Stage1001/Stage1001_02.prefab";
            public const string Path_Stage1001_03 = "Prefab/3D/ShowMain/Stage/Stage1001/Stage1001_03.prefab";
            public const string Path_Tool_Bottle1 = "Prefab/3D/ShowMain/Stage/Stage1001/Tool_Bottle1.prefab";
            /// <summary>
            /// Stage1002 declares a constant with this same name for a file in its own folder. The
            /// two values differ, so callers must qualify the name by class, as in
            /// Stage.Stage1001.Path_Tool_Rope.
            /// </summary>
            public const string Path_Tool_Rope = "Prefab/3D/ShowMain/Stage/Stage1001/Tool_Rope.prefab";
            /// <summary>
            /// Left and right swords are separate files with one entry each; the two sword pairs
            /// fill indexes 7 to 10.
            /// </summary>
            public const string Path_Tool_Sword1_L = "Prefab/3D/ShowMain/Stage/Stage1001/Tool_Sword1_L.prefab";
            public const string Path_Tool_Sword1_R = "Prefab/3D/ShowMain/Stage/Stage1001/Tool_Sword1_R.prefab";
            public const string Path_Tool_Sword2_L = "Prefab/3D/ShowMain/Stage/Stage1001/Tool_Sword2_L.prefab";
            public const string Path_Tool_Sword2_R = "Prefab/3D/ShowMain/Stage/Stage1001/Tool_Sword2_R.prefab";
            /// <summary>
            /// Eleven entries matching the declarations above, so Paths[10] is Tool_Sword2_R.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_CloudBig,
              Path_Eff_Smoke02,
              Path_Stage1001_01,
              Path_Stage1001_02,
              Path_Stage1001_03,
              Path_Tool_Bottle1,
              Path_Tool_Rope,
              Path_Tool_Sword1_L,
              Path_Tool_Sword1_R,
              Path_Tool_Sword2_L,
              Path_Tool_Sword2_R
            });
          }

          /// <summary>
          /// Stage1002 folder: seventeen prefabs made up of effects, a mob, four scene prefabs and
          /// tool props.
          /// </summary>
          public static class Stage1002
          {
            // Stage1002
            public const string Path_Butterfly02 = "Prefab/3D/ShowMain/Stage/Stage1002/Butterfly02.prefab";
            public const string Path_Eff_Heart = "Prefab/3D/ShowMain/Stage/Stage1002/Eff_Heart.prefab";
            public const string Path_Eff_Leaf = "Prefab/3D/ShowMain/Stage/Stage1002/Eff_Leaf.prefab";
            public const string Path_Eff_Punch = "Prefab/3D/ShowMain/Stage/Stage1002/Eff_Punch.prefab";
            public const string Path_Mob_Trump = "Prefab/3D/ShowMain/Stage/Stage1002/Mob_Trump.prefab";
            /// <summary>
            /// Stage1002 has four scene prefabs, _01 to _04, one more than Stage1001. They sit at
            /// indexes 5 to 8 of Paths.
            /// </summary>
            public const string Path_Stage1002_01 = "Prefab/3D/ShowMain/Stage/Stage1002/Stage1002_01.prefab";
            public const string Path_Stage1002_02 = "Prefab/3D/ShowMain/Stage/Stage1002/Stage1002_02.prefab";
            public const string Path_Stage1002_03 = "Prefab/3D/ShowMain/Stage/Stage1002/Stage1002_03.prefab";
            public const string Path_Stage1002_04 = "Prefab/3D/ShowMain/Stage/Stage1002/Stage1002_04.prefab";
            public const string Path_Tool_Bird_01 = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Bird_01.prefab";
            public const string Path_Tool_Book = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Book.prefab";
            public const string Path_Tool_CupSet = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_CupSet.prefab";
            /// <summary>
            /// The two gate prefabs are distinct files, at indexes 12 and 13.
            /// </summary>
            public const string Path_Tool_Gate_01 = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Gate_01.prefab";
            public const string Path_Tool_Gate_02 = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Gate_02.prefab";
            public const string Path_Tool_Mouse_01 = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Mouse_01.prefab";
            public const string Path_Tool_Rod = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Rod.prefab";
            /// <summary>
            /// Same member name as Stage1001.Path_Tool_Rope but a different folder, so the strings
            /// are not equal.
            /// </summary>
            public const string Path_Tool_Rope = "Prefab/3D/ShowMain/Stage/Stage1002/Tool_Rope.prefab";
            /// <summary>
            /// Seventeen entries in declared order, ending with Tool_Rope at index 16.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_Butterfly02,
              Path_Eff_Heart,
              Path_Eff_Leaf,
              Path_Eff_Punch,
              Path_Mob_Trump,
              Path_Stage1002_01,
              Path_Stage1002_02,
              Path_Stage1002_03,
              Path_Stage1002_04,
              Path_Tool_Bird_01,
              Path_Tool_Book,
              Path_Tool_CupSet,
              Path_Tool_Gate_01,
              Path_Tool_Gate_02,
              Path_Tool_Mouse_01,
              Path_Tool_Rod,
              Path_Tool_Rope
            });
          }

          /// <summary>
          /// Stage1003 folder: thirty-one prefabs, including five effect prefabs whose names start
          /// with Eff_Smoke or Eff_SmokeBomb and a run of numbered Thunder prefabs.
          /// </summary>
          public static class Stage1003
          {
            // Stage1003
            public const string Path_BgFilter1003 = "Prefab/3D/ShowMain/Stage/Stage1003/BgFilter1003.prefab";
            public const string Path_Box2 = "Prefab/3D/ShowMain/Stage/Stage1003/Box2.prefab";
            public const string Path_Eff_BigMachine = "Prefab/3D/ShowMain/Stage/Stage1003/Eff_BigMachine.prefab";
            public const string Path_Eff_Graysmoke = "Prefab/3D/ShowMain/Stage/Stage1003/Eff_Graysmoke.prefab";
            public const string Path_Eff_Smoke1003 = "Prefab/3D/ShowMain/Stage/Stage1003/Eff_Smoke1003.prefab";
            /// <summary>
            /// The V2 smoke prefab is a separate file and entry, at index 5, right after
            /// Eff_Smoke1003 at index 4.
            /// </summary>
            public const string Path_Eff_Smoke1003V2 = "Prefab/3D/ShowMain/Stage/Stage1003/Eff_Smoke1003V2.prefab";
            /// <summary>
            /// Eff_SmokeBomb and Tool_SmokeBomb are two different files in the same folder, at
            /// indexes 6 and 27.
            /// </summary>
            public const string Path_Eff_SmokeBomb = "Prefab/3D/ShowMain/Stage/Stage1003/Eff_SmokeBomb.prefab";
            public const string Path_Eff_Vapor = "Prefab/3D/ShowMain/Stage/Stage1003/Eff_Vapor.prefab";
            public const string Path_Furnace_L = "Prefab/3D/ShowMain/Stage/Stage1003/Furnace_L.prefab";
            public const string Path_Furnace_R = "Prefab/3D/ShowMain/Stage/Stage1003/Furnace_R.prefab";
            public const string Path_Mob_guard = "Prefab/3D/ShowMain/Stage/Stage1003/Mob_guard.prefab";
            /// <summary>
            /// The four scene prefabs sit at indexes 11 to 14 of Paths.
            /// </summary>
            public const string Path_Stage1003_01 = "Prefab/3D/ShowMain/Stage/Stage1003/Stage1003_01.prefab";
            public const string Path_Stage1003_02 = "Prefab/3D/ShowMain/Stage/Stage1003/Stage1003_02.prefab";
            public const string Path_Stage1003_03 = "Prefab/3D/ShowMain/Stage/Stage1003/Stage1003_03.prefab";
            public const string Path_Stage1003_04 = "Prefab/3D/ShowMain/Stage/Stage1003/Stage1003_04.prefab";
            /// <summary>
            /// The Thunder prefabs are numbered 2 to 6, five entries at indexes 15 to 19, so
            /// Thunder n is at index n + 13. No Thunder1 constant is declared in this group.
            /// </summary>
            public const string Path_Thunder2 = "Prefab/3D/ShowMain/Stage/Stage1003/Thunder2.prefab";
            public const string Path_Thunder3 = "Prefab/3D/ShowMain/Stage/Stage1003/Thunder3.prefab";
            public const string Path_Thunder4 = "Prefab/3D/ShowMain/Stage/Stage1003/Thunder4.prefab";
            public const string Path_Thunder5 = "Prefab/3D/ShowMain/Stage/Stage1003/Thunder5.prefab";
            public const string Path_Thunder6 = "Prefab/3D/ShowMain/Stage/Stage1003/Thunder6.prefab";
            public const string Path_Tool_Baton = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_Baton.prefab";
            public const string Path_Tool_Damage = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_Damage.prefab";
            public const string Path_Tool_Necklace = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_Necklace.prefab";
            public const string Path_Tool_RemoveScrew = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_RemoveScrew.prefab";
            public const string Path_Tool_Robot = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_Robot.prefab";
            public const string Path_Tool_RobotB = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_RobotB.prefab";
            public const string Path_Tool_Screw = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_Screw.prefab";
            public const string Path_Tool_SmokeBomb = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_SmokeBomb.prefab";
            public const string Path_Tool_SteamWeapon = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_SteamWeapon.prefab";
            /// <summary>
            /// SteelFrame and SteelFrameS are separate files, the last two entries at indexes 29
            /// and 30.
            /// </summary>
            public const string Path_Tool_SteelFrame = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_SteelFrame.prefab";
            public const string Path_Tool_SteelFrameS = "Prefab/3D/ShowMain/Stage/Stage1003/Tool_SteelFrameS.prefab";
            /// <summary>
            /// Thirty-one entries, so Count is 31 and Paths[30] is Tool_SteelFrameS.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_BgFilter1003,
              Path_Box2,
              Path_Eff_BigMachine,
              Path_Eff_Graysmoke,
              Path_Eff_Smoke1003,
              Path_Eff_Smoke1003V2,
              Path_Eff_SmokeBomb,
              Path_Eff_Vapor,
              Path_Furnace_L,
              Path_Furnace_R,
              Path_Mob_guard,
              Path_Stage1003_01,
              Path_Stage1003_02,
              Path_Stage1003_03,
              Path_Stage1003_04,
              Path_Thunder2,
              Path_Thunder3,
              Path_Thunder4,
              Path_Thunder5,
              Path_Thunder6,
              Path_Tool_Baton,
              Path_Tool_Damage,
              Path_Tool_Necklace,
              Path_Tool_RemoveScrew,
              Path_Tool_Robot,
              Path_Tool_RobotB,
              Path_Tool_Screw,
              Path_Tool_SmokeBomb,
              Path_Tool_SteamWeapon,
              Path_Tool_SteelFrame,
              Path_Tool_SteelFrameS
            });
          }

          /// <summary>
          /// Stage1004 folder: thirty-three prefabs, the largest group here. Most of its props use
          /// an Item_ prefix rather than Tool_.
          /// </summary>
          public static class Stage1004
          {
            // Stage1004
            public const string Path_Eff_Magic01 = "Prefab/3D/ShowMain/Stage/Stage1004/Eff_Magic01.prefab";
            public const string Path_Eff_Magic02 = "Prefab/3D/ShowMain/Stage/Stage1004/Eff_Magic02.prefab";
            public const string Path_Eff_Rain = "Prefab/3D/ShowMain/Stage/Stage1004/Eff_Rain.prefab";
            /// <summary>
            /// The head and its shadow are separate prefabs at indexes 3 and 4; loading one does
            /// not pull in the other through this list.
            /// </summary>
            public const string Path_Greenman_Head = "Prefab/3D/ShowMain/Stage/Stage1004/Greenman_Head.prefab";
            public const string Path_Greenman_Head_Shadow = "Prefab/3D/ShowMain/Stage/Stage1004/Greenman_Head_Shadow.prefab";
            public const string Path_Item_Bag = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Bag.prefab";
            public const string Path_Item_Balloon = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Balloon.prefab";
            public const string Path_Item_Balloon_S = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Balloon_S.prefab";
            public const string Path_Item_Bat = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Bat.prefab";
            /// <summary>
            /// A separate prefab from Item_Bat, listed right after it at index 9.
            /// </summary>
            public const string Path_Item_BShadow = "Prefab/3D/ShowMain/Stage/Stage1004/Item_BShadow.prefab";
            public const string Path_Item_Cloud = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Cloud.prefab";
            public const string Path_Item_Glass = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Glass.prefab";
            /// <summary>
            /// The three Glass prefabs, Glass, GlassMob and Glass_Hand, are distinct files at
            /// indexes 11, 12 and 13.
            /// </summary>
            public const string Path_Item_GlassMob = "Prefab/3D/ShowMain/Stage/Stage1004/Item_GlassMob.prefab";
            public const string Path_Item_Glass_Hand = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Glass_Hand.prefab";
            public const string Path_Item_GreenMask = "Prefab/3D/ShowMain/Stage/Stage1004/Item_GreenMask.prefab";
            public const string Path_Item_Map = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Map.prefab";
            public const string Path_Item_Mirror = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Mirror.prefab";
            public const string Path_Item_MonkeyBat = "Prefab/3D/ShowMain/Stage/Stage1004/Item_MonkeyBat.prefab";
            /// <summary>
            /// Rod01 to Rod04 sit at indexes 18 to 21, so Rod n is at index n + 17.
            /// </summary>
            public const string Path_Item_Rod01 = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Rod01.prefab";
            public const string Path_Item_Rod02 = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Rod02.prefab";
            public const string Path_Item_Rod03 = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Rod03.prefab";
            public const string Path_Item_Rod04 = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Rod04.prefab";
            /// <summary>
            /// The rope here is named Item_Rope, so a lookup by the name Tool_Rope, which matches
            /// in Stage1001 and Stage1002, finds nothing in this group.
            /// </summary>
            public const string Path_Item_Rope = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Rope.prefab";
            public const string Path_Item_Snow = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Snow.prefab";
            public const string Path_Item_Tree = "Prefab/3D/ShowMain/Stage/Stage1004/Item_Tree.prefab";
            /// <summary>
            /// The plain and _H versions of each mob are separate entries: Man and Man_H at 25 and
            /// 26, Woman and Woman_H at 27 and 28.
            /// </summary>
            public const string Path_Mob_Man = "Prefab/3D/ShowMain/Stage/Stage1004/Mob_Man.prefab";
            public const string Path_Mob_Man_H = "Prefab/3D/ShowMain/Stage/Stage1004/Mob_Man_H.prefab";
            public const string Path_Mob_Woman = "Prefab/3D/ShowMain/Stage/Stage1004/Mob_Woman.prefab";
            public const string Path_Mob_Woman_H = "Prefab/3D/ShowMain/Stage/Stage1004/Mob_Woman_H.prefab";
            /// <summary>
            /// Three scene prefabs, _01 to _03, at indexes 29 to 31.
            /// </summary>
            public const string Path_Stage1004_01 = "Prefab/3D/ShowMain/Stage/Stage1004/Stage1004_01.prefab";
            public const string Path_Stage1004_02 = "Prefab/3D/ShowMain/Stage/Stage1004/Stage1004_02.prefab";
            public const string Path_Stage1004_03 = "Prefab/3D/ShowMain/Stage/Stage1004/Stage1004_03.prefab";
            public const string Path_SurprisedMark = "Prefab/3D/ShowMain/Stage/Stage1004/SurprisedMark.prefab";
            /// <summary>
            /// Thirty-three entries in declared order, so Count is 33 and Paths[32] is
            /// SurprisedMark.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = new ReadOnlyCollection<string>(new[]
            {
              Path_Eff_Magic01,
              Path_Eff_Magic02,
              Path_Eff_Rain,
              Path_Greenman_Head,
              Path_Greenman_Head_Shadow,
              Path_Item_Bag,
              Path_Item_Balloon,
              Path_Item_Balloon_S,
              Path_Item_Bat,
              Path_Item_BShadow,
              Path_Item_Cloud,
              Path_Item_Glass,
              Path_Item_GlassMob,
              Path_Item_Glass_Hand,
              Path_Item_GreenMask,
              Path_Item_Map,
              Path_Item_Mirror,
              Path_Item_MonkeyBat,
              Path_Item_Rod01,
              Path_Item_Rod02,
              Path_Item_Rod03,
              Path_Item_Rod04,
              Path_Item_Rope,
              Path_Item_Snow,
              Path_Item_Tree,
              Path_Mob_Man,
              Path_Mob_Man_H,
              Path_Mob_Woman,
              Path_Mob_Woman_H,
              Path_Stage1004_01,
              Path_Stage1004_02,
              Path_Stage1004_03,
              Path_SurprisedMark
            });
          }
        }
      }
    }
  }
}
