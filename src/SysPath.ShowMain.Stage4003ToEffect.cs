/*
 * Holds fixed relative prefab paths as string constants, grouped in nested static classes whose
 * nesting mirrors the folder segments after "Prefab/" (for example _3D.ShowMain.Stage.Stage4003
 * maps to "Prefab/3D/ShowMain/Stage/Stage4003/"). Most leaf classes also expose a Paths collection
 * listing the constants of that same class, so a caller can either name one asset directly or
 * enumerate a whole group. A parent's Paths never includes the entries of its nested classes.
 * Nothing here touches the file system, and no call order is needed: constants need no setup, and
 * each Paths list is built by its class's static initializer before first use.
 */
using System.Collections.Generic;

public static partial class SysPath {
    /// <summary>
    /// プレハブの固定パス
    /// </summary>
    public static partial class Prefab {
        /// <summary>
        /// 3D
        /// </summary>
        public static partial class _3D {


            /// <summary>
            /// ショー
            /// </summary>
            public static partial class ShowMain
            {
                /// <summary>
                /// ステージ
                /// </summary>
                public static partial class Stage
                {
                    /// <summary>
                    /// Groups the 27 prefab paths of the "Stage4003/" folder. Its member names are
                    /// not unique across the file: Stage4005 also declares Path_Mob_Man with a
                    /// different value. Importing both classes with using static would make the
                    /// simple name ambiguous, so references go through the class name.
                    /// </summary>
                    public static class Stage4003
                    {
                        /// <summary>
                        /// Wraps a fresh List in a ReadOnlyCollection, and that List is referenced
                        /// nowhere else, so entries cannot be added, removed or replaced after
                        /// initialization; readonly only stops the field itself from being
                        /// reassigned. The constants can be named here before their textual
                        /// declaration because const values are fixed at compile time, not assigned
                        /// in initializer order. Entries follow the declaration order below, so
                        /// Paths[0] is Path_Eff_Pistolcrash and Paths[26] is Path_Tool_Sword02,
                        /// with Count 27.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Eff_Pistolcrash, Path_Mob_Man, Path_Mob_Man2, Path_MonitorBlood, Path_Stage4003_01, Path_Stage4003_02, Path_Stage4003_03, Path_Tool_Back, Path_Tool_Back2, Path_Tool_Blood, Path_Tool_Brush, Path_Tool_Cake, Path_Tool_Cap1, Path_Tool_Cap2, Path_Tool_Cushion, Path_Tool_DustBack, Path_Tool_Egg, Path_Tool_Fly, Path_Tool_Folk, Path_Tool_Food, Path_Tool_Food1, Path_Tool_Food_Hand, Path_Tool_Fryingpan, Path_Tool_ShopBack, Path_Tool_Soup, Path_Tool_Sword01, Path_Tool_Sword02, 
                            });

                        /// <summary>
                        /// Each value starts with "Prefab/" and ends with the file name plus
                        /// ".prefab". As a const it is copied into every call site at compile time,
                        /// so a changed value reaches code in other assemblies only after they are
                        /// rebuilt.
                        /// </summary>
                        public const string Path_Eff_Pistolcrash = "Prefab/3D/ShowMain/Stage/Stage4003/Eff_Pistolcrash.prefab";
                        public const string Path_Mob_Man = "Prefab/3D/ShowMain/Stage/Stage4003/Mob_Man.prefab";
                        /// <summary>
                        /// Path_Mob_Man2 is a separate file from Path_Mob_Man, not a variant chosen
                        /// at run time; both are listed in Paths.
                        /// </summary>
                        public const string Path_Mob_Man2 = "Prefab/3D/ShowMain/Stage/Stage4003/Mob_Man2.prefab";
                        public const string Path_MonitorBlood = "Prefab/3D/ShowMain/Stage/Stage4003/MonitorBlood.prefab";
                        public const string Path_Stage4003_01 = "Prefab/3D/ShowMain/Stage/Stage4003/Stage4003_01.prefab";
                        public const string Path_Stage4003_02 = "Prefab/3D/ShowMain/Stage/Stage4003/Stage4003_02.prefab";
                        public const string Path_Stage4003_03 = "Prefab/3D/ShowMain/Stage/Stage4003/Stage4003_03.prefab";
                        public const string Path_Tool_Back = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Back.prefab";
                        public const string Path_Tool_Back2 = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Back2.prefab";
                        public const string Path_Tool_Blood = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Blood.prefab";
                        public const string Path_Tool_Brush = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Brush.prefab";
                        public const string Path_Tool_Cake = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Cake.prefab";
                        public const string Path_Tool_Cap1 = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Cap1.prefab";
                        public const string Path_Tool_Cap2 = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Cap2.prefab";
                        public const string Path_Tool_Cushion = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Cushion.prefab";
                        public const string Path_Tool_DustBack = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_DustBack.prefab";
                        public const string Path_Tool_Egg = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Egg.prefab";
                        public const string Path_Tool_Fly = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Fly.prefab";
                        public const string Path_Tool_Folk = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Folk.prefab";
                        /// <summary>
                        /// Path_Tool_Food, Path_Tool_Food1 and Path_Tool_Food_Hand are three
                        /// distinct files in the same folder, and each has its own entry in Paths.
                        /// </summary>
                        public const string Path_Tool_Food = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Food.prefab";
                        public const string Path_Tool_Food1 = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Food1.prefab";
                        public const string Path_Tool_Food_Hand = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Food_Hand.prefab";
                        public const string Path_Tool_Fryingpan = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Fryingpan.prefab";
                        public const string Path_Tool_ShopBack = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_ShopBack.prefab";
                        public const string Path_Tool_Soup = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Soup.prefab";
                        public const string Path_Tool_Sword01 = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Sword01.prefab";
                        public const string Path_Tool_Sword02 = "Prefab/3D/ShowMain/Stage/Stage4003/Tool_Sword02.prefab";
                    }
                    /// <summary>
                    /// Same layout as Stage4003, with 38 entries from the "Stage4004/" folder. Its
                    /// crowd prefabs are numbered Mob_Man01 to Mob_Man03, Mob_Woman01 to
                    /// Mob_Woman03 and Mob_Boy01 to Mob_Boy02, which differ in both name and folder
                    /// from Stage4003's Mob_Man and Mob_Man2.
                    /// </summary>
                    public static class Stage4004
                    {
                        /// <summary>
                        /// Count is 38 and matches the constants below one for one. A prefab added
                        /// to this folder needs both a constant and an entry here. With only the
                        /// constant, direct references work but enumeration of Paths skips the new
                        /// file.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_CloudBig, Path_Eff_Fire, Path_Eff_FireBig, Path_Eff_Glasscrash, Path_Eff_Smoke, Path_Emo_Music, Path_Item_ActCurtain, Path_Item_Curtain, Path_Item_Flour01, Path_Item_Flour02, Path_Item_Foldingfan, Path_Item_GlassABC, Path_Item_GlassABC01, Path_Item_GlassS, Path_Item_Lamp, Path_Item_Letter, Path_Item_Letter2, Path_Item_Mask, Path_Item_Mask_Hand, Path_Item_Mask_Item, Path_Item_Present, Path_Item_Present_Hand, Path_Item_Present_HandMob, Path_Item_Scratch, Path_Item_WineFloor, Path_Mob_Boy01, Path_Mob_Boy02, Path_Mob_Man01, Path_Mob_Man02, Path_Mob_Man03, Path_Mob_Woman01, Path_Mob_Woman02, Path_Mob_Woman03, Path_SpotPrison, Path_Stage4004_01, Path_Stage4004_02, Path_Stage4004_03, Path_Underground, 
                            });

                        /// <summary>
                        /// CloudBig is the first entry, so Stage4004.Paths[0] returns this string.
                        /// </summary>
                        public const string Path_CloudBig = "Prefab/3D/ShowMain/Stage/Stage4004/CloudBig.prefab";
                        public const string Path_Eff_Fire = "Prefab/3D/ShowMain/Stage/Stage4004/Eff_Fire.prefab";
                        public const string Path_Eff_FireBig = "Prefab/3D/ShowMain/Stage/Stage4004/Eff_FireBig.prefab";
                        public const string Path_Eff_Glasscrash = "Prefab/3D/ShowMain/Stage/Stage4004/Eff_Glasscrash.prefab";
                        public const string Path_Eff_Smoke = "Prefab/3D/ShowMain/Stage/Stage4004/Eff_Smoke.prefab";
                        public const string Path_Emo_Music = "Prefab/3D/ShowMain/Stage/Stage4004/Emo_Music.prefab";
                        public const string Path_Item_ActCurtain = "Prefab/3D/ShowMain/Stage/Stage4004/Item_ActCurtain.prefab";
                        public const string Path_Item_Curtain = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Curtain.prefab";
                        public const string Path_Item_Flour01 = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Flour01.prefab";
                        public const string Path_Item_Flour02 = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Flour02.prefab";
                        public const string Path_Item_Foldingfan = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Foldingfan.prefab";
                        public const string Path_Item_GlassABC = "Prefab/3D/ShowMain/Stage/Stage4004/Item_GlassABC.prefab";
                        public const string Path_Item_GlassABC01 = "Prefab/3D/ShowMain/Stage/Stage4004/Item_GlassABC01.prefab";
                        public const string Path_Item_GlassS = "Prefab/3D/ShowMain/Stage/Stage4004/Item_GlassS.prefab";
                        public const string Path_Item_Lamp = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Lamp.prefab";
                        public const string Path_Item_Letter = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Letter.prefab";
                        public const string Path_Item_Letter2 = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Letter2.prefab";
                        public const string Path_Item_Mask = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Mask.prefab";
                        /// <summary>
                        /// Item_Mask, Item_Mask_Hand and Item_Mask_Item are three separate prefabs.
                        /// The same pattern appears with Item_Present, Item_Present_Hand and
                        /// Item_Present_HandMob further down.
                        /// </summary>
                        public const string Path_Item_Mask_Hand = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Mask_Hand.prefab";
                        public const string Path_Item_Mask_Item = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Mask_Item.prefab";
                        public const string Path_Item_Present = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Present.prefab";
                        public const string Path_Item_Present_Hand = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Present_Hand.prefab";
                        public const string Path_Item_Present_HandMob = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Present_HandMob.prefab";
                        public const string Path_Item_Scratch = "Prefab/3D/ShowMain/Stage/Stage4004/Item_Scratch.prefab";
                        public const string Path_Item_WineFloor = "Prefab/3D/ShowMain/Stage/Stage4004/Item_WineFloor.prefab";
                        public const string Path_Mob_Boy01 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Boy01.prefab";
                        public const string Path_Mob_Boy02 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Boy02.prefab";
                        public const string Path_Mob_Man01 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Man01.prefab";
                        public const string Path_Mob_Man02 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Man02.prefab";
                        public const string Path_Mob_Man03 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Man03.prefab";
                        public const string Path_Mob_Woman01 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Woman01.prefab";
                        public const string Path_Mob_Woman02 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Woman02.prefab";
                        public const string Path_Mob_Woman03 = "Prefab/3D/ShowMain/Stage/Stage4004/Mob_Woman03.prefab";
                        public const string Path_SpotPrison = "Prefab/3D/ShowMain/Stage/Stage4004/SpotPrison.prefab";
                        public const string Path_Stage4004_01 = "Prefab/3D/ShowMain/Stage/Stage4004/Stage4004_01.prefab";
                        public const string Path_Stage4004_02 = "Prefab/3D/ShowMain/Stage/Stage4004/Stage4004_02.prefab";
                        public const string Path_Stage4004_03 = "Prefab/3D/ShowMain/Stage/Stage4004/Stage4004_03.prefab";
                        /// <summary>
                        /// Underground is the last entry, Stage4004.Paths[37].
                        /// </summary>
                        public const string Path_Underground = "Prefab/3D/ShowMain/Stage/Stage4004/Underground.prefab";
                    }
                    /// <summary>
                    /// Holds 30 entries from the "Stage4005/" folder. It has five numbered stage
                    /// prefabs, Stage4005_01 to Stage4005_05, plus Stage4005_MessagePanel, where
                    /// Stage4003 and Stage4004 each have three.
                    /// </summary>
                    public static class Stage4005
                    {
                        /// <summary>
                        /// Count is 30, with entries in the same order as the constants below. A
                        /// list merged from this and Stage4003.Paths contains no duplicate strings
                        /// even though Path_Mob_Man appears in both classes, because the values
                        /// differ in the folder segment.
                        /// </summary>
                        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                            new List<string>()
                            {
                                Path_Eff_Sword01, Path_Eff_Sword02, Path_Eff_Sword_Finish, Path_Eff_Sword_PunchB, Path_Eff_Sword_PunchY, Path_Mob_Man, Path_Mob_Woman, Path_ShowLabel, Path_Stage4005_01, Path_Stage4005_02, Path_Stage4005_03, Path_Stage4005_04, Path_Stage4005_05, Path_Stage4005_MessagePanel, Path_Tool_Back01, Path_Tool_Back02, Path_Tool_Guitar01, Path_Tool_GuitarPick, Path_Tool_Handtowel_L, Path_Tool_Handtowel_R, Path_Tool_Hat, Path_Tool_Panel, Path_Tool_Sword01_A, Path_Tool_Sword01_B, Path_Tool_Sword02_A, Path_Tool_Sword02_B, Path_Tool_Sword03, Path_Tool_Sword03_Dropped, Path_Tool_Sword04, Path_Tool_Sword04_Anm, 
                            });

                        /// <summary>
                        /// Path_Eff_Sword01 is also declared in StoryMain.Effect, where it points
                        /// into "Prefab/3D/StoryMain/Effect/" instead, so the two are different
                        /// files despite the same member name.
                        /// </summary>
                        public const string Path_Eff_Sword01 = "Prefab/3D/ShowMain/Stage/Stage4005/Eff_Sword01.prefab";
                        public const string Path_Eff_Sword02 = "Prefab/3D/ShowMain/Stage/Stage4005/Eff_Sword02.prefab";
                        public const string Path_Eff_Sword_Finish = "Prefab/3D/ShowMain/Stage/Stage4005/Eff_Sword_Finish.prefab";
                        public const string Path_Eff_Sword_PunchB = "Prefab/3D/ShowMain/Stage/Stage4005/Eff_Sword_PunchB.prefab";
                        public const string Path_Eff_Sword_PunchY = "Prefab/3D/ShowMain/Stage/Stage4005/Eff_Sword_PunchY.prefab";
                        /// <summary>
                        /// Same member name as Stage4003.Path_Mob_Man, but this value ends in
                        /// "Stage4005/Mob_Man.prefab".
                        /// </summary>
                        public const string Path_Mob_Man = "Prefab/3D/ShowMain/Stage/Stage4005/Mob_Man.prefab";
                        public const string Path_Mob_Woman = "Prefab/3D/ShowMain/Stage/Stage4005/Mob_Woman.prefab";
                        public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage4005/ShowLabel.prefab";
                        public const string Path_Stage4005_01 = "Prefab/3D/ShowMain/Stage/Stage4005/Stage4005_01.prefab";
                        public const string Path_Stage4005_02 = "Prefab/3D/ShowMain/Stage/Stage4005/Stage4005_02.prefab";
                        public const string Path_Stage4005_03 = "Prefab/3D/ShowMain/Stage/Stage4005/Stage4005_03.prefab";
                        public const string Path_Stage4005_04 = "Prefab/3D/ShowMain/Stage/Stage4005/Stage4005_04.prefab";
                        public const string Path_Stage4005_05 = "Prefab/3D/ShowMain/Stage/Stage4005/Stage4005_05.prefab";
                        public const string Path_Stage4005_MessagePanel = "Prefab/3D/ShowMain/Stage/Stage4005/Stage4005_MessagePanel.prefab";
                        public const string Path_Tool_Back01 = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Back01.prefab";
                        public const string Path_Tool_Back02 = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Back02.prefab";
                        public const string Path_Tool_Guitar01 = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Guitar01.prefab";
                        public const string Path_Tool_GuitarPick = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_GuitarPick.prefab";
                        public const string Path_Tool_Handtowel_L = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Handtowel_L.prefab";
                        public const string Path_Tool_Handtowel_R = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Handtowel_R.prefab";
                        public const string Path_Tool_Hat = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Hat.prefab";
                        public const string Path_Tool_Panel = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Panel.prefab";
                        /// <summary>
                        /// The sword tools come as A/B pairs for 01 and 02, while 03 and 04 each
                        /// pair a base prefab with a suffixed one (_Dropped, _Anm). All eight are
                        /// listed separately in Paths.
                        /// </summary>
                        public const string Path_Tool_Sword01_A = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword01_A.prefab";
                        public const string Path_Tool_Sword01_B = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword01_B.prefab";
                        public const string Path_Tool_Sword02_A = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword02_A.prefab";
                        public const string Path_Tool_Sword02_B = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword02_B.prefab";
                        public const string Path_Tool_Sword03 = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword03.prefab";
                        public const string Path_Tool_Sword03_Dropped = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword03_Dropped.prefab";
                        public const string Path_Tool_Sword04 = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword04.prefab";
                        public const string Path_Tool_Sword04_Anm = "Prefab/3D/ShowMain/Stage/Stage4005/Tool_Sword04_Anm.prefab";
                    }

                }

            }


            /// <summary>
            /// 物語
            /// </summary>
            public static class StoryMain
            {

                /// <summary>
                /// エフェクト
                /// </summary>
                public static class Effect
                {
                    /// <summary>
                    /// Lists the 12 effect constants below, in declaration order. This list is not
                    /// part of StoryMain.Paths; the two collections are independent.
                    /// </summary>
                    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                        new List<string>()
                        {
                            Path_Eff_Axe01_Fire, Path_Eff_Filter, Path_Eff_Flash01, Path_Eff_Hit01, Path_Eff_Hit01_2, Path_Eff_Hit01_3, Path_Eff_Magic01, Path_Eff_Smoke01, Path_Eff_Sword01, Path_Eff_Sword01_2, Path_Eff_Sword01_Water, Path_Eff_Sword01_Water_2, 
                        });

                    /// <summary>
                    /// Effect paths sit one folder deeper than StoryMain's own constants:
                    /// "Prefab/3D/StoryMain/Effect/" plus the file name.
                    /// </summary>
                    public const string Path_Eff_Axe01_Fire = "Prefab/3D/StoryMain/Effect/Eff_Axe01_Fire.prefab";
                    public const string Path_Eff_Filter = "Prefab/3D/StoryMain/Effect/Eff_Filter.prefab";
                    public const string Path_Eff_Flash01 = "Prefab/3D/StoryMain/Effect/Eff_Flash01.prefab";
                    public const string Path_Eff_Hit01 = "Prefab/3D/StoryMain/Effect/Eff_Hit01.prefab";
                    public const string Path_Eff_Hit01_2 = "Prefab/3D/StoryMain/Effect/Eff_Hit01_2.prefab";
                    public const string Path_Eff_Hit01_3 = "Prefab/3D/StoryMain/Effect/Eff_Hit01_3.prefab";
                    public const string Path_Eff_Magic01 = "Prefab/3D/StoryMain/Effect/Eff_Magic01.prefab";
                    public const string Path_Eff_Smoke01 = "Prefab/3D/StoryMain/Effect/Eff_Smoke01.prefab";
                    public const string Path_Eff_Sword01 = "Prefab/3D/StoryMain/Effect/Eff_Sword01.prefab";
                    public const string Path_Eff_Sword01_2 = "Prefab/3D/StoryMain/Effect/Eff_Sword01_2.prefab";
                    public const string Path_Eff_Sword01_Water = "Prefab/3D/StoryMain/Effect/Eff_Sword01_Water.prefab";
                    public const string Path_Eff_Sword01_Water_2 = "Prefab/3D/StoryMain/Effect/Eff_Sword01_Water_2.prefab";
                }

                /// <summary>
                /// Lists only the 21 constants declared directly in StoryMain. A caller wanting
                /// every StoryMain prefab, all 33, must concatenate StoryMain.Paths and
                /// StoryMain.Effect.Paths. The order here runs CornerFilter at Paths[0] through
                /// Story_Obj02 at Paths[20].
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                    new List<string>()
                    {
                        Path_CornerFilter, Path_SpeedLine, Path_Story3DMain, Path_Story_Bg01, Path_Story_Bg02, Path_Story_Chr, Path_Story_Emo01, Path_Story_Emo02, Path_Story_Emo03, Path_Story_Emo04, Path_Story_Emo05, Path_Story_Emo06, Path_Story_Emo07, Path_Story_Emo08, Path_Story_Emo09, Path_Story_Emo10, Path_Story_Emo11, Path_Story_Emo12, Path_Story_Illust, Path_Story_Obj01, Path_Story_Obj02, 
                    });

                /// <summary>
                /// Declared directly under StoryMain, so there is no subfolder between "StoryMain/"
                /// and the file name.
                /// </summary>
                public const string Path_CornerFilter = "Prefab/3D/StoryMain/CornerFilter.prefab";
                public const string Path_SpeedLine = "Prefab/3D/StoryMain/SpeedLine.prefab";
                public const string Path_Story3DMain = "Prefab/3D/StoryMain/Story3DMain.prefab";
                public const string Path_Story_Bg01 = "Prefab/3D/StoryMain/Story_Bg01.prefab";
                public const string Path_Story_Bg02 = "Prefab/3D/StoryMain/Story_Bg02.prefab";
                public const string Path_Story_Chr = "Prefab/3D/StoryMain/Story_Chr.prefab";
                /// <summary>
                /// Path_Story_Emo01 to Path_Story_Emo12 are twelve separate constants. In Paths
                /// they occupy indexes 6 to 17, after CornerFilter, SpeedLine, Story3DMain, the two
                /// backgrounds and Story_Chr.
                /// </summary>
                public const string Path_Story_Emo01 = "Prefab/3D/StoryMain/Story_Emo01.prefab";
                public const string Path_Story_Emo02 = "Prefab/3D/StoryMain/Story_Emo02.prefab";
                public const string Path_Story_Emo03 = "Prefab/3D/StoryMain/Story_Emo03.prefab";
                public const string Path_Story_Emo04 = "Prefab/3D/StoryMain/Story_Emo04.prefab";
                public const string Path_Story_Emo05 = "Prefab/3D/StoryMain/Story_Emo05.prefab";
                public const string Path_Story_Emo06 = "Prefab/3D/StoryMain/Story_Emo06.prefab";
                public const string Path_Story_Emo07 = "Prefab/3D/StoryMain/Story_Emo07.prefab";
                public const string Path_Story_Emo08 = "Prefab/3D/StoryMain/Story_Emo08.prefab";
                public const string Path_Story_Emo09 = "Prefab/3D/StoryMain/Story_Emo09.prefab";
                public const string Path_Story_Emo10 = "Prefab/3D/StoryMain/Story_Emo10.prefab";
                public const string Path_Story_Emo11 = "Prefab/3D/StoryMain/Story_Emo11.prefab";
                public const string Path_Story_Emo12 = "Prefab/3D/StoryMain/Story_Emo12.prefab";
                public const string Path_Story_Illust = "Prefab/3D/StoryMain/Story_Illust.prefab";
                public const string Path_Story_Obj01 = "Prefab/3D/StoryMain/Story_Obj01.prefab";
                public const string Path_Story_Obj02 = "Prefab/3D/StoryMain/Story_Obj02.prefab";

            }

        }
        /// <summary>
        /// エフェクト
        /// </summary>
        public static class Effect
        {
            /// <summary>
            /// This Effect is Prefab.Effect, a different class from Prefab._3D.StoryMain.Effect.
            /// Its list is empty, with Count 0 and nothing to enumerate. It does not gather the
            /// paths of ArbeitMain, Cmn, Mypage or ShowMain nested below, which each keep their own
            /// Paths.
            /// </summary>
            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                new List<string>()
                {
                    
                });


            /// <summary>
            /// アルバイト
            /// </summary>
            public static class ArbeitMain
            {
                /// <summary>
                /// Two entries, Paths[0] for Eff_Coin01 and Paths[1] for Eff_Tbox01.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                    new List<string>()
                    {
                        Path_Eff_Coin01, Path_Eff_Tbox01, 
                    });

                /// <summary>
                /// Paths in the Effect tree start with "Prefab/Effect/" and have no "3D" segment,
                /// unlike those under the _3D class.
                /// </summary>
                public const string Path_Eff_Coin01 = "Prefab/Effect/ArbeitMain/Eff_Coin01.prefab";
                public const string Path_Eff_Tbox01 = "Prefab/Effect/ArbeitMain/Eff_Tbox01.prefab";

            }

            /// <summary>
            /// 共通
            /// </summary>
            public static class Cmn
            {
                /// <summary>
                /// Two entries, Eff_Flick then Eff_Tap, in declaration order.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                    new List<string>()
                    {
                        Path_Eff_Flick, Path_Eff_Tap, 
                    });

                public const string Path_Eff_Flick = "Prefab/Effect/Cmn/Eff_Flick.prefab";
                public const string Path_Eff_Tap = "Prefab/Effect/Cmn/Eff_Tap.prefab";

            }

            /// <summary>
            /// マイページ
            /// </summary>
            public static class Mypage
            {
                /// <summary>
                /// Four entries, the background effects Eff_Mypage_Bg01 to Eff_Mypage_Bg04 at
                /// Paths[0] to Paths[3].
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                    new List<string>()
                    {
                        Path_Eff_Mypage_Bg01, Path_Eff_Mypage_Bg02, Path_Eff_Mypage_Bg03, Path_Eff_Mypage_Bg04, 
                    });

                public const string Path_Eff_Mypage_Bg01 = "Prefab/Effect/Mypage/Eff_Mypage_Bg01.prefab";
                public const string Path_Eff_Mypage_Bg02 = "Prefab/Effect/Mypage/Eff_Mypage_Bg02.prefab";
                public const string Path_Eff_Mypage_Bg03 = "Prefab/Effect/Mypage/Eff_Mypage_Bg03.prefab";
                public const string Path_Eff_Mypage_Bg04 = "Prefab/Effect/Mypage/Eff_Mypage_Bg04.prefab";

            }

            /// <summary>
            /// ショー
            /// </summary>
            public static class ShowMain
            {
                /// <summary>
                /// This is Prefab.Effect.ShowMain, a different class from Prefab._3D.ShowMain. Code
                /// must spell out the full nesting to get the intended one. Its single entry points
                /// into "Prefab/Effect/ShowMain/".
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                    new List<string>()
                    {
                        Path_Eff_Pt_DropPaper, 
                    });

                public const string Path_Eff_Pt_DropPaper = "Prefab/Effect/ShowMain/Eff_Pt_DropPaper.prefab";

            }

        }

        /// <summary>
        /// UI
        /// </summary>
        public static partial class UI
        {
            /// <summary>
            /// UI.Paths is empty, and Acting below declares no Paths of its own. None of the four
            /// Acting constants can be reached by enumerating a Paths collection in this file; they
            /// are usable only by name.
            /// </summary>
            public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                new List<string>()
                {
                });


            /// <summary>
            /// 演技
            /// </summary>
            public static partial class Acting
            {
                /// <summary>
                /// Every Acting value lies under "Prefab/UI/Acting/". Because these are const
                /// strings, they can serve as switch case labels or attribute arguments, which a
                /// static readonly field could not.
                /// </summary>
                public const string Path_Acting = "Prefab/UI/Acting/Acting.prefab";
                public const string Path_Acting_ActSel_Item = "Prefab/UI/Acting/Acting_ActSel_Item.prefab";
                public const string Path_Acting_ActSel_Item2 = "Prefab/UI/Acting/Acting_ActSel_Item2.prefab";
                public const string Path_Acting_ModeSel_Item = "Prefab/UI/Acting/Acting_ModeSel_Item.prefab";

            }

        }

    }


}
