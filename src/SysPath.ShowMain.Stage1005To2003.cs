/*
 * Maps asset locations for several show stages to string constants, grouped under nested static
 * classes whose names follow the folder chain Prefab/3D/ShowMain/Stage. Stage1005, Stage2001 and
 * Stage2002 each pair their constants with a Paths collection that lists every one of those
 * constants exactly once. Callers can name a single asset directly or walk a whole stage's set.
 * Stage2003 is declared partial and carries constants only, with no Paths collection beside them.
 * Nothing here loads anything or holds mutable state: the values are fixed at compile time and the
 * collections at type initialization.
 */
using System.Collections.ObjectModel;

public static partial class SysPath {
    public static partial class Prefab {
        public static partial class _3D {
            public static partial class ShowMain {
                public static partial class Stage {
                    /// <summary>
                    /// Holds the 52 asset paths under the Stage1005 folder. Each constant is named
                    /// Path_ followed by its file name without the extension, so Path_Tool_Knife
                    /// maps to Tool_Knife.prefab. Because the class is nested, a constant such as
                    /// Path_ShowLabel is reached through the Stage1005 qualifier. It does not clash
                    /// with the constant of the same name in Stage2002.
                    /// </summary>
                    public static class Stage1005 {
                        /// <summary>
                        /// Collects all 52 Stage1005 constants in declaration order, built once
                        /// when the class's static fields are initialized. The initializer can name
                        /// constants declared further down because const values are fixed at
                        /// compile time. A static readonly field referenced this way would be read
                        /// in textual order and could still be null. The wrapped array is held
                        /// nowhere else, so the list can be read and indexed but not changed.
                        /// Paths[0] is Path_Eff_Axe01_Fire_Battle_L, Paths[21] is Path_ShowLabel
                        /// and Count is 52. Add, Remove or setting an element through IList throws
                        /// NotSupportedException.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths =
                    new ReadOnlyCollection<string>(
                    new[]{
                        Path_Eff_Axe01_Fire_Battle_L,
                        Path_Eff_Axe01_Fire_Battle_R,
                        Path_Eff_Magic_Heal,
                        Path_Eff_Magic_Merlin,
                        Path_Eff_Monster_Battle,
                        Path_Eff_Punch_Battle,
                        Path_eff_shock_cone1,
                        Path_Eff_Sword01_Battle,
                        Path_Eff_Sword01_Water_Battle,
                        Path_Item_Bar_Monster,
                        Path_Item_Bar_Monster_S,
                        Path_Item_Bar_Night,
                        Path_Item_Bar_Night_S,
                        Path_Item_BirdBasket,
                        Path_Item_Fire,
                        Path_Item_Ghost,
                        Path_Item_Temple,
                        Path_Mob_Fairy,
                        Path_Mob_Night,
                        Path_Mob_NightBlue,
                        Path_Mob_NightRed,
                        Path_ShowLabel,
                        Path_Stage1005_01,
                        Path_Stage1005_02,
                        Path_Stage1005_03,
                        Path_Stage1005_Battle_Panel,
                        Path_Stage1005_Battle_Start,
                        Path_Stage1005_Battle_Win,
                        Path_Tool_Axe01_A,
                        Path_Tool_Axe01_B,
                        Path_Tool_Axe02_A,
                        Path_Tool_Axe02_B,
                        Path_Tool_Barrier,
                        Path_Tool_Bird,
                        Path_Tool_Boar,
                        Path_Tool_Book_Close,
                        Path_Tool_Book_Open,
                        Path_Tool_Dragon,
                        Path_Tool_Dragon_Head,
                        Path_Tool_Goldcup,
                        Path_Tool_Goldcup_Hand,
                        Path_Tool_Horse_Arthur,
                        Path_Tool_Horse_Night,
                        Path_Tool_Knife,
                        Path_Tool_Sword_Arthur,
                        Path_Tool_Sword_Excalibur,
                        Path_Tool_Sword_Gareth,
                        Path_Tool_Sword_Lancelot,
                        Path_Tool_Sword_Lancelot_L,
                        Path_Tool_Sword_Mob,
                        Path_Tool_Sword_Modelet,
                        Path_Tool_Sword_Modelet_L,
                    });
                        /// <summary>
                        /// Values are relative, use forward slashes, have no leading slash and keep
                        /// the file extension. Every Stage1005 value shares the prefix
                        /// Prefab/3D/ShowMain/Stage/Stage1005/. Since these are const, their text
                        /// is compiled into any assembly that reads them. Changing a value means
                        /// rebuilding those callers, or they keep the old string.
                        /// </summary>
                        public const string Path_Eff_Axe01_Fire_Battle_L = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Axe01_Fire_Battle_L.prefab";
                        public const string Path_Eff_Axe01_Fire_Battle_R = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Axe01_Fire_Battle_R.prefab";
                        public const string Path_Eff_Magic_Heal = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Magic_Heal.prefab";
                        public const string Path_Eff_Magic_Merlin = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Magic_Merlin.prefab";
                        public const string Path_Eff_Monster_Battle = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Monster_Battle.prefab";
                        public const string Path_Eff_Punch_Battle = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Punch_Battle.prefab";
                        /// <summary>
                        /// The only entry in any of these classes whose extension is .FBX rather
                        /// than .prefab, and its name keeps the lower-case spelling of the file.
                        /// Code that picks entries from Paths by extension, or strips ".prefab" to
                        /// get a name, would treat this one differently from its neighbours.
                        /// </summary>
                        public const string Path_eff_shock_cone1 = "Prefab/3D/ShowMain/Stage/Stage1005/eff_shock_cone1.FBX";
                        public const string Path_Eff_Sword01_Battle = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Sword01_Battle.prefab";
                        public const string Path_Eff_Sword01_Water_Battle = "Prefab/3D/ShowMain/Stage/Stage1005/Eff_Sword01_Water_Battle.prefab";
                        public const string Path_Item_Bar_Monster = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Bar_Monster.prefab";
                        public const string Path_Item_Bar_Monster_S = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Bar_Monster_S.prefab";
                        public const string Path_Item_Bar_Night = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Bar_Night.prefab";
                        public const string Path_Item_Bar_Night_S = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Bar_Night_S.prefab";
                        public const string Path_Item_BirdBasket = "Prefab/3D/ShowMain/Stage/Stage1005/Item_BirdBasket.prefab";
                        public const string Path_Item_Fire = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Fire.prefab";
                        public const string Path_Item_Ghost = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Ghost.prefab";
                        public const string Path_Item_Temple = "Prefab/3D/ShowMain/Stage/Stage1005/Item_Temple.prefab";
                        public const string Path_Mob_Fairy = "Prefab/3D/ShowMain/Stage/Stage1005/Mob_Fairy.prefab";
                        public const string Path_Mob_Night = "Prefab/3D/ShowMain/Stage/Stage1005/Mob_Night.prefab";
                        public const string Path_Mob_NightBlue = "Prefab/3D/ShowMain/Stage/Stage1005/Mob_NightBlue.prefab";
                        public const string Path_Mob_NightRed = "Prefab/3D/ShowMain/Stage/Stage1005/Mob_NightRed.prefab";
                        /// <summary>
                        /// Has the same constant name as Stage2002.Path_ShowLabel but a different
                        /// folder, so the class qualifier decides which asset a reference reaches.
                        /// Importing both classes with using static would make the bare name
                        /// ambiguous.
                        /// </summary>
                        public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage1005/ShowLabel.prefab";
                        /// <summary>
                        /// The three numbered Stage1005_ entries sit beside the Battle_Panel,
                        /// Battle_Start and Battle_Win entries. Their order in Paths follows the
                        /// array written above, not these declarations. The list does not sort
                        /// itself, so reordering constants here changes nothing unless the array is
                        /// edited to match.
                        /// </summary>
                        public const string Path_Stage1005_01 = "Prefab/3D/ShowMain/Stage/Stage1005/Stage1005_01.prefab";
                        public const string Path_Stage1005_02 = "Prefab/3D/ShowMain/Stage/Stage1005/Stage1005_02.prefab";
                        public const string Path_Stage1005_03 = "Prefab/3D/ShowMain/Stage/Stage1005/Stage1005_03.prefab";
                        public const string Path_Stage1005_Battle_Panel = "Prefab/3D/ShowMain/Stage/Stage1005/Stage1005_Battle_Panel.prefab";
                        public const string Path_Stage1005_Battle_Start = "Prefab/3D/ShowMain/Stage/Stage1005/Stage1005_Battle_Start.prefab";
                        public const string Path_Stage1005_Battle_Win = "Prefab/3D/ShowMain/Stage/Stage1005/Stage1005_Battle_Win.prefab";
                        public const string Path_Tool_Axe01_A = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Axe01_A.prefab";
                        public const string Path_Tool_Axe01_B = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Axe01_B.prefab";
                        public const string Path_Tool_Axe02_A = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Axe02_A.prefab";
                        public const string Path_Tool_Axe02_B = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Axe02_B.prefab";
                        public const string Path_Tool_Barrier = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Barrier.prefab";
                        public const string Path_Tool_Bird = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Bird.prefab";
                        public const string Path_Tool_Boar = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Boar.prefab";
                        public const string Path_Tool_Book_Close = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Book_Close.prefab";
                        public const string Path_Tool_Book_Open = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Book_Open.prefab";
                        public const string Path_Tool_Dragon = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Dragon.prefab";
                        public const string Path_Tool_Dragon_Head = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Dragon_Head.prefab";
                        public const string Path_Tool_Goldcup = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Goldcup.prefab";
                        public const string Path_Tool_Goldcup_Hand = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Goldcup_Hand.prefab";
                        public const string Path_Tool_Horse_Arthur = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Horse_Arthur.prefab";
                        public const string Path_Tool_Horse_Night = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Horse_Night.prefab";
                        public const string Path_Tool_Knife = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Knife.prefab";
                        public const string Path_Tool_Sword_Arthur = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Arthur.prefab";
                        public const string Path_Tool_Sword_Excalibur = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Excalibur.prefab";
                        public const string Path_Tool_Sword_Gareth = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Gareth.prefab";
                        public const string Path_Tool_Sword_Lancelot = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Lancelot.prefab";
                        public const string Path_Tool_Sword_Lancelot_L = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Lancelot_L.prefab";
                        public const string Path_Tool_Sword_Mob = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Mob.prefab";
                        public const string Path_Tool_Sword_Modelet = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Modelet.prefab";
                        /// <summary>
                        /// This is the last Stage1005 constant. Any constant added to this class
                        /// must also be added to the Paths array by hand. Otherwise it stays
                        /// reachable by name but is absent from Paths and its Count.
                        /// </summary>
                        public const string Path_Tool_Sword_Modelet_L = "Prefab/3D/ShowMain/Stage/Stage1005/Tool_Sword_Modelet_L.prefab";
                    }
                    /// <summary>
                    /// Holds the 21 asset paths under the Stage2001 folder, built the same way as
                    /// Stage1005. There is one const per file, each named Path_ plus the file name
                    /// without extension, and every value is a .prefab under
                    /// Prefab/3D/ShowMain/Stage/Stage2001/.
                    /// </summary>
                    public static class Stage2001 {
                        /// <summary>
                        /// Lists all 21 Stage2001 constants once each, in declaration order, so
                        /// Count is 21, Paths[0] is Path_Canopy and Paths[20] is
                        /// Path_Tool_Shamshir. It is read-only in the same way as Stage1005.Paths.
                        /// Like it, it relies on the referenced members being const so that the
                        /// forward references see their values.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths =
                    new ReadOnlyCollection<string>(
                    new[]{
                        Path_Canopy,
                        Path_Eff_Delete_Smoke,
                        Path_Eff_Hit,
                        Path_Eff_MagicLump_L,
                        Path_Eff_MagicLump_R,
                        Path_Eff_MagicWand,
                        Path_Eff_Magic_Ef,
                        Path_Eff_Pt_DropPaper_S,
                        Path_Eff_Punch,
                        Path_Eff_Smoke2001,
                        Path_Eff_Vanish,
                        Path_Snake,
                        Path_Snake_Tail,
                        Path_Stage2001_01,
                        Path_Stage2001_02,
                        Path_Stage2001_03,
                        Path_Tool_Cave,
                        Path_Tool_Dagger,
                        Path_Tool_MagicLump,
                        Path_Tool_MagicWand,
                        Path_Tool_Shamshir,
                    });
                        public const string Path_Canopy = "Prefab/3D/ShowMain/Stage/Stage2001/Canopy.prefab";
                        public const string Path_Eff_Delete_Smoke = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Delete_Smoke.prefab";
                        public const string Path_Eff_Hit = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Hit.prefab";
                        public const string Path_Eff_MagicLump_L = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_MagicLump_L.prefab";
                        public const string Path_Eff_MagicLump_R = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_MagicLump_R.prefab";
                        public const string Path_Eff_MagicWand = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_MagicWand.prefab";
                        public const string Path_Eff_Magic_Ef = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Magic_Ef.prefab";
                        public const string Path_Eff_Pt_DropPaper_S = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Pt_DropPaper_S.prefab";
                        public const string Path_Eff_Punch = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Punch.prefab";
                        public const string Path_Eff_Smoke2001 = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Smoke2001.prefab";
                        public const string Path_Eff_Vanish = "Prefab/3D/ShowMain/Stage/Stage2001/Eff_Vanish.prefab";
                        public const string Path_Snake = "Prefab/3D/ShowMain/Stage/Stage2001/Snake.prefab";
                        public const string Path_Snake_Tail = "Prefab/3D/ShowMain/Stage/Stage2001/Snake_Tail.prefab";
                        /// <summary>
                        /// Stage1005, Stage2001 and Stage2002 each have numbered stage entries _01
                        /// to _03.
                        /// </summary>
                        public const string Path_Stage2001_01 = "Prefab/3D/ShowMain/Stage/Stage2001/Stage2001_01.prefab";
                        public const string Path_Stage2001_02 = "Prefab/3D/ShowMain/Stage/Stage2001/Stage2001_02.prefab";
                        public const string Path_Stage2001_03 = "Prefab/3D/ShowMain/Stage/Stage2001/Stage2001_03.prefab";
                        public const string Path_Tool_Cave = "Prefab/3D/ShowMain/Stage/Stage2001/Tool_Cave.prefab";
                        public const string Path_Tool_Dagger = "Prefab/3D/ShowMain/Stage/Stage2001/Tool_Dagger.prefab";
                        public const string Path_Tool_MagicLump = "Prefab/3D/ShowMain/Stage/Stage2001/Tool_MagicLump.prefab";
                        public const string Path_Tool_MagicWand = "Prefab/3D/ShowMain/Stage/Stage2001/Tool_MagicWand.prefab";
                        /// <summary>
                        /// This is the last Stage2001 constant. The same hand-kept pairing with
                        /// Paths applies, so a new entry here needs a matching line in the array
                        /// above.
                        /// </summary>
                        public const string Path_Tool_Shamshir = "Prefab/3D/ShowMain/Stage/Stage2001/Tool_Shamshir.prefab";
                    }
                    /// <summary>
                    /// Holds the 36 asset paths under the Stage2002 folder. Each constant copies
                    /// its file name exactly, so capitalisation varies, as in Path_test_Cane beside
                    /// Path_Tool_Stick. Default string equality in C# is case-sensitive, so a
                    /// lookup against these values must use the same case.
                    /// </summary>
                    public static class Stage2002 {
                        /// <summary>
                        /// Lists all 36 Stage2002 constants once each, in declaration order. Count
                        /// is 36, Paths[14] is this class's Path_ShowLabel and Paths[35] is
                        /// Path_Tree.
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths =
                    new ReadOnlyCollection<string>(
                    new[]{
                        Path_Eff_CutinGlittergold,
                        Path_Eff_Eat,
                        Path_Eff_Eat_All,
                        Path_Eff_Eat_All2,
                        Path_Eff_Eat_All3,
                        Path_Eff_Eat_All4,
                        Path_Eff_Eat_All5,
                        Path_Eff_Gritter,
                        Path_Eff_Guruguru_All,
                        Path_Eff_Smoke,
                        Path_Eff_Spark,
                        Path_Eff_Traces,
                        Path_Eff_Traces_Test,
                        Path_Fog2002,
                        Path_ShowLabel,
                        Path_Stage2002_01,
                        Path_Stage2002_02,
                        Path_Stage2002_03,
                        Path_Stage2002_MessagePanel,
                        Path_Temple,
                        Path_test_Cane,
                        Path_Tool_FishS,
                        Path_Tool_FishS2,
                        Path_Tool_NiboshiB1,
                        Path_Tool_NiboshiB2,
                        Path_Tool_NiboshiB3,
                        Path_Tool_NiboshiB4,
                        Path_Tool_NiboshiB5,
                        Path_Tool_NiboshiC1,
                        Path_Tool_NiboshiC2,
                        Path_Tool_NiboshiC3,
                        Path_Tool_NiboshiC4,
                        Path_Tool_NiboshiC5,
                        Path_Tool_Niboshi_All,
                        Path_Tool_Stick,
                        Path_Tree,
                    });
                        /// <summary>
                        /// This constant is Paths[0] for Stage2002. As with the other classes these
                        /// values are const, so callers compile in the literal text.
                        /// </summary>
                        public const string Path_Eff_CutinGlittergold = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_CutinGlittergold.prefab";
                        public const string Path_Eff_Eat = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Eat.prefab";
                        public const string Path_Eff_Eat_All = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Eat_All.prefab";
                        public const string Path_Eff_Eat_All2 = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Eat_All2.prefab";
                        public const string Path_Eff_Eat_All3 = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Eat_All3.prefab";
                        public const string Path_Eff_Eat_All4 = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Eat_All4.prefab";
                        public const string Path_Eff_Eat_All5 = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Eat_All5.prefab";
                        public const string Path_Eff_Gritter = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Gritter.prefab";
                        public const string Path_Eff_Guruguru_All = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Guruguru_All.prefab";
                        public const string Path_Eff_Smoke = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Smoke.prefab";
                        public const string Path_Eff_Spark = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Spark.prefab";
                        public const string Path_Eff_Traces = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Traces.prefab";
                        public const string Path_Eff_Traces_Test = "Prefab/3D/ShowMain/Stage/Stage2002/Eff_Traces_Test.prefab";
                        public const string Path_Fog2002 = "Prefab/3D/ShowMain/Stage/Stage2002/Fog2002.prefab";
                        /// <summary>
                        /// Has the same name as Stage1005.Path_ShowLabel. The value differs only in
                        /// its Stage2002 folder segment, so the two constants reach different
                        /// assets.
                        /// </summary>
                        public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage2002/ShowLabel.prefab";
                        public const string Path_Stage2002_01 = "Prefab/3D/ShowMain/Stage/Stage2002/Stage2002_01.prefab";
                        public const string Path_Stage2002_02 = "Prefab/3D/ShowMain/Stage/Stage2002/Stage2002_02.prefab";
                        public const string Path_Stage2002_03 = "Prefab/3D/ShowMain/Stage/Stage2002/Stage2002_03.prefab";
                        public const string Path_Stage2002_MessagePanel = "Prefab/3D/ShowMain/Stage/Stage2002/Stage2002_MessagePanel.prefab";
                        public const string Path_Temple = "Prefab/3D/ShowMain/Stage/Stage2002/Temple.prefab";
                        public const string Path_test_Cane = "Prefab/3D/ShowMain/Stage/Stage2002/test_Cane.prefab";
                        public const string Path_Tool_FishS = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_FishS.prefab";
                        public const string Path_Tool_FishS2 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_FishS2.prefab";
                        /// <summary>
                        /// The B1 to B5 and C1 to C5 entries are ten separate constants, followed
                        /// by Path_Tool_Niboshi_All. Paths keeps the same order, with the B series
                        /// at indices 23 to 27, the C series at 28 to 32 and the _All entry at 33.
                        /// </summary>
                        public const string Path_Tool_NiboshiB1 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiB1.prefab";
                        public const string Path_Tool_NiboshiB2 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiB2.prefab";
                        public const string Path_Tool_NiboshiB3 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiB3.prefab";
                        public const string Path_Tool_NiboshiB4 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiB4.prefab";
                        public const string Path_Tool_NiboshiB5 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiB5.prefab";
                        public const string Path_Tool_NiboshiC1 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiC1.prefab";
                        public const string Path_Tool_NiboshiC2 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiC2.prefab";
                        public const string Path_Tool_NiboshiC3 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiC3.prefab";
                        public const string Path_Tool_NiboshiC4 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiC4.prefab";
                        public const string Path_Tool_NiboshiC5 = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_NiboshiC5.prefab";
                        public const string Path_Tool_Niboshi_All = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_Niboshi_All.prefab";
                        public const string Path_Tool_Stick = "Prefab/3D/ShowMain/Stage/Stage2002/Tool_Stick.prefab";
                        /// <summary>
                        /// This is the last Stage2002 constant. As in the other classes, Paths is
                        /// kept in step with these declarations by hand.
                        /// </summary>
                        public const string Path_Tree = "Prefab/3D/ShowMain/Stage/Stage2002/Tree.prefab";
                    }
                    public static partial class Stage2003 {
                        /// <summary>
                        /// Stage2003 constants follow the same pattern as the other classes: 24
                        /// .prefab paths under Prefab/3D/ShowMain/Stage/Stage2003/, each named
                        /// after its file. Unlike the other three classes, no Paths collection is
                        /// built alongside them, so there is no ready-made list of these 24 values.
                        /// </summary>
                        public const string Path_Ctrl_Fire01 = "Prefab/3D/ShowMain/Stage/Stage2003/Ctrl_Fire01.prefab";
                        public const string Path_Ctrl_Fire02 = "Prefab/3D/ShowMain/Stage/Stage2003/Ctrl_Fire02.prefab";
                        public const string Path_Eff_Bazooka = "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Bazooka.prefab";
                        public const string Path_Eff_Burst = "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Burst.prefab";
                        public const string Path_Eff_Pistol = "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Pistol.prefab";
                        public const string Path_Eff_Pistolcrash = "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Pistolcrash.prefab";
                        public const string Path_Mob_Navy = "Prefab/3D/ShowMain/Stage/Stage2003/Mob_Navy.prefab";
                        public const string Path_Mob_PirateA = "Prefab/3D/ShowMain/Stage/Stage2003/Mob_PirateA.prefab";
                        public const string Path_Mob_PirateB = "Prefab/3D/ShowMain/Stage/Stage2003/Mob_PirateB.prefab";
                        /// <summary>
                        /// Stage2003 has four numbered stage entries, _01 to _04, where Stage1005,
                        /// Stage2001 and Stage2002 each have three.
                        /// </summary>
                        public const string Path_Stage2003_01 = "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_01.prefab";
                        public const string Path_Stage2003_02 = "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_02.prefab";
                        public const string Path_Stage2003_03 = "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_03.prefab";
                        public const string Path_Stage2003_04 = "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_04.prefab";
                        public const string Path_Tool_Beard = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Beard.prefab";
                        public const string Path_Tool_Crashship = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Crashship.prefab";
                        public const string Path_Tool_Gun = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Gun.prefab";
                        public const string Path_Tool_Machinegun = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Machinegun.prefab";
                        /// <summary>
                        /// Path_Tool_Roop and Path_Tool_Rope are two distinct constants, one letter
                        /// apart, with distinct values.
                        /// </summary>
                        public const string Path_Tool_Roop = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Roop.prefab";
                        public const string Path_Tool_Rope = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Rope.prefab";
                        public const string Path_Tool_Saber01 = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Saber01.prefab";
                        public const string Path_Tool_Saber03 = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Saber03.prefab";
                        public const string Path_Tool_Torch = "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Torch.prefab";
                        public const string Path_Watertower01 = "Prefab/3D/ShowMain/Stage/Stage2003/Watertower01.prefab";
                        /// <summary>
                        /// This is the last Stage2003 constant. Because this class builds no Paths
                        /// list, adding a constant here needs no second edit.
                        /// </summary>
                        public const string Path_Watertower02 = "Prefab/3D/ShowMain/Stage/Stage2003/Watertower02.prefab";
                    }
                }
            }
        }
    }
}
