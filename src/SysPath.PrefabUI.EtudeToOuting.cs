/*
 * Gathers the asset paths of UI prefabs into nested static classes, one per folder under
 * Prefab/UI, so callers name a prefab by a compile-time constant instead of typing its path. Each
 * value follows one pattern: Prefab/UI/, then the folder named by the enclosing class, then the
 * constant's name without its Path_ prefix, then .prefab. For example, Path_Friend_List_Item in
 * Friend becomes Prefab/UI/Friend/Friend_List_Item.prefab. Every group except OutingMain also has
 * a Paths list that repeats its constants in declaration order, for callers that walk a whole
 * folder. Nothing here loads an asset; the strings only name them.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// パス管理系クラス
/// </summary>
public static partial class SysPath
{
   /// <summary>
   /// プレハブ
   /// </summary>
   public static partial class Prefab
   {
      /// <summary>
      /// UI
      /// </summary>
      public static partial class UI
      {
         /// <summary>
         /// Holds the 24 paths in Prefab/UI/EtudeMain, sorted by name in ordinal order. Under that
         /// order EtudeMain_ChanceCutin comes before EtudeMain_Chance_Result because 'C' sorts
         /// before '_', and EtudeMain_Bonus07 comes before EtudeMain_BonusMax because digits sort
         /// before letters. These members are const, so the compiler copies their text into every
         /// caller. If a prefab moves on disk, change the string here and rebuild every assembly
         /// that uses it. Keep the Paths list below in step by hand, since it does not follow the
         /// constants on its own.
         /// </summary>
         public static class EtudeMain
         {
            /// <summary>
            /// EtudeMain
            /// </summary>
            public const string Path_EtudeMain = "Prefab/UI/EtudeMain/EtudeMain.prefab";
            
            /// <summary>
            /// EtudeMain_AdlibSkill_Guest
            /// </summary>
            public const string Path_EtudeMain_AdlibSkill_Guest = "Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Guest.prefab";
            
            /// <summary>
            /// EtudeMain_AdlibSkill_Lead
            /// </summary>
            public const string Path_EtudeMain_AdlibSkill_Lead = "Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Lead.prefab";
            
            /// <summary>
            /// EtudeMain_AdlibSkill_Set
            /// </summary>
            public const string Path_EtudeMain_AdlibSkill_Set = "Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Set.prefab";
            
            /// <summary>
            /// EtudeMain_Balloon
            /// </summary>
            public const string Path_EtudeMain_Balloon = "Prefab/UI/EtudeMain/EtudeMain_Balloon.prefab";
            
            /// <summary>
            /// EtudeMain_Bonus02
            /// </summary>
            public const string Path_EtudeMain_Bonus02 = "Prefab/UI/EtudeMain/EtudeMain_Bonus02.prefab";
            
            /// <summary>
            /// EtudeMain_Bonus03
            /// </summary>
            public const string Path_EtudeMain_Bonus03 = "Prefab/UI/EtudeMain/EtudeMain_Bonus03.prefab";
            
            /// <summary>
            /// EtudeMain_Bonus05
            /// </summary>
            public const string Path_EtudeMain_Bonus05 = "Prefab/UI/EtudeMain/EtudeMain_Bonus05.prefab";
            
            /// <summary>
            /// EtudeMain_Bonus06
            /// </summary>
            public const string Path_EtudeMain_Bonus06 = "Prefab/UI/EtudeMain/EtudeMain_Bonus06.prefab";
            
            /// <summary>
            /// EtudeMain_Bonus07
            /// </summary>
            public const string Path_EtudeMain_Bonus07 = "Prefab/UI/EtudeMain/EtudeMain_Bonus07.prefab";
            
            /// <summary>
            /// EtudeMain_BonusMax
            /// </summary>
            public const string Path_EtudeMain_BonusMax = "Prefab/UI/EtudeMain/EtudeMain_BonusMax.prefab";
            
            /// <summary>
            /// EtudeMain_Chance
            /// </summary>
            public const string Path_EtudeMain_Chance = "Prefab/UI/EtudeMain/EtudeMain_Chance.prefab";
            
            /// <summary>
            /// EtudeMain_ChanceCutin
            /// </summary>
            public const string Path_EtudeMain_ChanceCutin = "Prefab/UI/EtudeMain/EtudeMain_ChanceCutin.prefab";
            
            /// <summary>
            /// EtudeMain_Chance_Result
            /// </summary>
            public const string Path_EtudeMain_Chance_Result = "Prefab/UI/EtudeMain/EtudeMain_Chance_Result.prefab";
            
            /// <summary>
            /// EtudeMain_Chance_Reward
            /// </summary>
            public const string Path_EtudeMain_Chance_Reward = "Prefab/UI/EtudeMain/EtudeMain_Chance_Reward.prefab";
            
            /// <summary>
            /// EtudeMain_LinkSkill
            /// </summary>
            public const string Path_EtudeMain_LinkSkill = "Prefab/UI/EtudeMain/EtudeMain_LinkSkill.prefab";
            
            /// <summary>
            /// EtudeMain_LinkSkill_Title
            /// </summary>
            public const string Path_EtudeMain_LinkSkill_Title = "Prefab/UI/EtudeMain/EtudeMain_LinkSkill_Title.prefab";
            
            /// <summary>
            /// EtudeMain_Lose
            /// </summary>
            public const string Path_EtudeMain_Lose = "Prefab/UI/EtudeMain/EtudeMain_Lose.prefab";
            
            /// <summary>
            /// EtudeMain_Mob
            /// </summary>
            public const string Path_EtudeMain_Mob = "Prefab/UI/EtudeMain/EtudeMain_Mob.prefab";
            
            /// <summary>
            /// EtudeMain_Result
            /// </summary>
            public const string Path_EtudeMain_Result = "Prefab/UI/EtudeMain/EtudeMain_Result.prefab";
            
            /// <summary>
            /// EtudeMain_Start
            /// </summary>
            public const string Path_EtudeMain_Start = "Prefab/UI/EtudeMain/EtudeMain_Start.prefab";
            
            /// <summary>
            /// EtudeMain_TapArea
            /// </summary>
            public const string Path_EtudeMain_TapArea = "Prefab/UI/EtudeMain/EtudeMain_TapArea.prefab";
            
            /// <summary>
            /// EtudeMain_Turn
            /// </summary>
            public const string Path_EtudeMain_Turn = "Prefab/UI/EtudeMain/EtudeMain_Turn.prefab";
            
            /// <summary>
            /// EtudeMain_Win
            /// </summary>
            public const string Path_EtudeMain_Win = "Prefab/UI/EtudeMain/EtudeMain_Win.prefab";

            /// <summary>
            /// Wraps a new array of all 24 EtudeMain constants, in the same order, with
            /// Array.AsReadOnly. The array is referenced nowhere else, so no caller can replace or
            /// reorder an entry, and static readonly stops the field itself from being reassigned.
            /// Unlike the constants, the list is built when the class's static fields are
            /// initialized, so it cannot serve as a switch label or attribute argument. A constant
            /// added above but left out here still works on its own, but any code that iterates
            /// Paths never sees it.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_EtudeMain,
               Path_EtudeMain_AdlibSkill_Guest,
               Path_EtudeMain_AdlibSkill_Lead,
               Path_EtudeMain_AdlibSkill_Set,
               Path_EtudeMain_Balloon,
               Path_EtudeMain_Bonus02,
               Path_EtudeMain_Bonus03,
               Path_EtudeMain_Bonus05,
               Path_EtudeMain_Bonus06,
               Path_EtudeMain_Bonus07,
               Path_EtudeMain_BonusMax,
               Path_EtudeMain_Chance,
               Path_EtudeMain_ChanceCutin,
               Path_EtudeMain_Chance_Result,
               Path_EtudeMain_Chance_Reward,
               Path_EtudeMain_LinkSkill,
               Path_EtudeMain_LinkSkill_Title,
               Path_EtudeMain_Lose,
               Path_EtudeMain_Mob,
               Path_EtudeMain_Result,
               Path_EtudeMain_Start,
               Path_EtudeMain_TapArea,
               Path_EtudeMain_Turn,
               Path_EtudeMain_Win,
               });
         }

         /// <summary>
         /// Holds the 23 paths in Prefab/UI/Event. The DialogCont prefabs sort ahead of the Event
         /// prefabs because 'D' precedes 'E'. The plain Event entry comes before Event_Camp because
         /// a name that is a prefix of another sorts first. The Event_Vote_ChrMain, ChrSelect and
         /// Info entries show the same rule one level deeper, with ChrMain_Msg placed between
         /// ChrMain and ChrSelect. Names starting with DialogContL also occur in other groups, but
         /// the folder segment keeps every full path distinct, as in
         /// Prefab/UI/Event/DialogContL_InputPt.prefab.
         /// </summary>
         public static class Event
         {
            /// <summary>
            /// DialogContL_InputPt
            /// </summary>
            public const string Path_DialogContL_InputPt = "Prefab/UI/Event/DialogContL_InputPt.prefab";
            
            /// <summary>
            /// DialogContL_Reward_Item01
            /// </summary>
            public const string Path_DialogContL_Reward_Item01 = "Prefab/UI/Event/DialogContL_Reward_Item01.prefab";
            
            /// <summary>
            /// DialogContL_Reward_Item02
            /// </summary>
            public const string Path_DialogContL_Reward_Item02 = "Prefab/UI/Event/DialogContL_Reward_Item02.prefab";
            
            /// <summary>
            /// DialogContL_Reward_Scroll
            /// </summary>
            public const string Path_DialogContL_Reward_Scroll = "Prefab/UI/Event/DialogContL_Reward_Scroll.prefab";
            
            /// <summary>
            /// DialogContM_YellPtResult
            /// </summary>
            public const string Path_DialogContM_YellPtResult = "Prefab/UI/Event/DialogContM_YellPtResult.prefab";
            
            /// <summary>
            /// DialogContS_NextReward
            /// </summary>
            public const string Path_DialogContS_NextReward = "Prefab/UI/Event/DialogContS_NextReward.prefab";
            
            /// <summary>
            /// DialogContW_GachaResult
            /// </summary>
            public const string Path_DialogContW_GachaResult = "Prefab/UI/Event/DialogContW_GachaResult.prefab";
            
            /// <summary>
            /// Event
            /// </summary>
            public const string Path_Event = "Prefab/UI/Event/Event.prefab";

            /// <summary>
            /// Event_Camp
            /// </summary>
            public const string Path_Event_Camp = "Prefab/UI/Event/Event_Camp.prefab";

            /// <summary>
            /// Event_Gacha
            /// </summary>
            public const string Path_Event_Gacha = "Prefab/UI/Event/Event_Gacha.prefab";
            
            /// <summary>
            /// Event_Gacha_Item
            /// </summary>
            public const string Path_Event_Gacha_Item = "Prefab/UI/Event/Event_Gacha_Item.prefab";
            
            /// <summary>
            /// Event_Outing
            /// </summary>
            public const string Path_Event_Outing = "Prefab/UI/Event/Event_Outing.prefab";
            
            /// <summary>
            /// Event_Petit
            /// </summary>
            public const string Path_Event_Petit = "Prefab/UI/Event/Event_Petit.prefab";
           
            /// <summary>
            /// Event_Ranking
            /// </summary>
            public const string Path_Event_Ranking = "Prefab/UI/Event/Event_Ranking.prefab";
            
            /// <summary>
            /// Event_Ranking_Item
            /// </summary>
            public const string Path_Event_Ranking_Item = "Prefab/UI/Event/Event_Ranking_Item.prefab";
            
            /// <summary>
            /// Event_Vote
            /// </summary>
            public const string Path_Event_Vote = "Prefab/UI/Event/Event_Vote.prefab";
            
            /// <summary>
            /// Event_Vote_ChrMain
            /// </summary>
            public const string Path_Event_Vote_ChrMain = "Prefab/UI/Event/Event_Vote_ChrMain.prefab";
            
            /// <summary>
            /// Event_Vote_ChrMain_Msg
            /// </summary>
            public const string Path_Event_Vote_ChrMain_Msg = "Prefab/UI/Event/Event_Vote_ChrMain_Msg.prefab";
            
            /// <summary>
            /// Event_Vote_ChrSelect
            /// </summary>
            public const string Path_Event_Vote_ChrSelect = "Prefab/UI/Event/Event_Vote_ChrSelect.prefab";
            
            /// <summary>
            /// Event_Vote_ChrSelect_Item
            /// </summary>
            public const string Path_Event_Vote_ChrSelect_Item = "Prefab/UI/Event/Event_Vote_ChrSelect_Item.prefab";
           
            /// <summary>
            /// Event_Vote_Cutin
            /// </summary>
            public const string Path_Event_Vote_Cutin = "Prefab/UI/Event/Event_Vote_Cutin.prefab";
           
            /// <summary>
            /// Event_Vote_InfoDate
            /// </summary>
            public const string Path_Event_Vote_InfoDate = "Prefab/UI/Event/Event_Vote_InfoDate.prefab";
           
            /// <summary>
            /// Event_Vote_InfoPt
            /// </summary>
            public const string Path_Event_Vote_InfoPt = "Prefab/UI/Event/Event_Vote_InfoPt.prefab";

            /// <summary>
            /// Carries all 23 Event constants in declaration order, so Count is 23 and Path_Event
            /// sits at index 7, just after the seven dialog entries. Contains and IndexOf on a
            /// ReadOnlyCollection scan from the start, so a query here makes at most 23 string
            /// comparisons. Casting the list to IList&lt;string&gt; and calling Add or Remove
            /// throws NotSupportedException rather than changing it. The comma after the last entry
            /// is legal C# and lets a new line be appended without editing the one before.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContL_InputPt,
               Path_DialogContL_Reward_Item01,
               Path_DialogContL_Reward_Item02,
               Path_DialogContL_Reward_Scroll,
               Path_DialogContM_YellPtResult,
               Path_DialogContS_NextReward,
               Path_DialogContW_GachaResult,
               Path_Event,
               Path_Event_Camp,
               Path_Event_Gacha,
               Path_Event_Gacha_Item,
               Path_Event_Outing,
               Path_Event_Petit,
               Path_Event_Ranking,
               Path_Event_Ranking_Item,
               Path_Event_Vote,
               Path_Event_Vote_ChrMain,
               Path_Event_Vote_ChrMain_Msg,
               Path_Event_Vote_ChrSelect,
               Path_Event_Vote_ChrSelect_Item,
               Path_Event_Vote_Cutin,
               Path_Event_Vote_InfoDate,
               Path_Event_Vote_InfoPt,
               });
         }

         /// <summary>
         /// Groups the four shared frame prefabs stored in Prefab/UI/Footer. That folder holds the
         /// headers and title bar as well as the footer, and each path names the Footer folder. For
         /// example, Path_CommonHeaderMypage resolves to
         /// Prefab/UI/Footer/CommonHeaderMypage.prefab. CommonHeader sorts ahead of
         /// CommonHeaderMypage because a name that is a prefix of another comes first.
         /// </summary>
         public static class Footer
         {
            /// <summary>
            /// CommonFooter
            /// </summary>
            public const string Path_CommonFooter = "Prefab/UI/Footer/CommonFooter.prefab";
            
            /// <summary>
            /// CommonHeader
            /// </summary>
            public const string Path_CommonHeader = "Prefab/UI/Footer/CommonHeader.prefab";
            
            /// <summary>
            /// CommonHeaderMypage
            /// </summary>
            public const string Path_CommonHeaderMypage = "Prefab/UI/Footer/CommonHeaderMypage.prefab";
            
            /// <summary>
            /// CommonTitleBar
            /// </summary>
            public const string Path_CommonTitleBar = "Prefab/UI/Footer/CommonTitleBar.prefab";

            /// <summary>
            /// Exposes the four Footer paths as a read-only list whose order matches the constants,
            /// so index 0 is CommonFooter and index 3 is CommonTitleBar. Any caller that picks an
            /// entry by index depends on this order, and inserting a constant in the middle shifts
            /// every later index by one.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_CommonFooter,
               Path_CommonHeader,
               Path_CommonHeaderMypage,
               Path_CommonTitleBar,
               });
         }

         /// <summary>
         /// Holds the two paths in Prefab/UI/Freemium. FatalError comes before Freemium because 'a'
         /// sorts before 'r' in the second letter. Like every value in this class, both are
         /// constants, so callers can compare them with == or use them directly as case labels in a
         /// switch on a path string.
         /// </summary>
         public static class Freemium
         {
            /// <summary>
            /// FatalError
            /// </summary>
            public const string Path_FatalError = "Prefab/UI/Freemium/FatalError.prefab";
            
            /// <summary>
            /// Freemium
            /// </summary>
            public const string Path_Freemium = "Prefab/UI/Freemium/Freemium.prefab";

            /// <summary>
            /// Lists both Freemium paths, so Count is 2 and enumeration returns FatalError first.
            /// This is a separate list, not a view of the constants: editing one of them without
            /// this entry leaves the list unchanged.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_FatalError,
               Path_Freemium,
               });
         }

         /// <summary>
         /// Holds the nine paths in Prefab/UI/Friend: four DialogCont prefabs, the Friend screen
         /// and four Friend_..._Item prefabs. The item entries run Ask, List, Search, Wait by
         /// ordinal comparison of their middle word. DialogContW_FriendInfo_Item follows
         /// DialogContW_FriendInfo under the prefix-first rule used in every group.
         /// </summary>
         public static class Friend
         {
            /// <summary>
            /// DialogContM_ConfirmFriend
            /// </summary>
            public const string Path_DialogContM_ConfirmFriend = "Prefab/UI/Friend/DialogContM_ConfirmFriend.prefab";
            
            /// <summary>
            /// DialogContS_InputId
            /// </summary>
            public const string Path_DialogContS_InputId = "Prefab/UI/Friend/DialogContS_InputId.prefab";
            
            /// <summary>
            /// DialogContW_FriendInfo
            /// </summary>
            public const string Path_DialogContW_FriendInfo = "Prefab/UI/Friend/DialogContW_FriendInfo.prefab";
            
            /// <summary>
            /// DialogContW_FriendInfo_Item
            /// </summary>
            public const string Path_DialogContW_FriendInfo_Item = "Prefab/UI/Friend/DialogContW_FriendInfo_Item.prefab";
            
            /// <summary>
            /// Friend
            /// </summary>
            public const string Path_Friend = "Prefab/UI/Friend/Friend.prefab";
            
            /// <summary>
            /// Friend_Ask_Item
            /// </summary>
            public const string Path_Friend_Ask_Item = "Prefab/UI/Friend/Friend_Ask_Item.prefab";
            
            /// <summary>
            /// Friend_List_Item
            /// </summary>
            public const string Path_Friend_List_Item = "Prefab/UI/Friend/Friend_List_Item.prefab";
            
            /// <summary>
            /// Friend_Search_Item
            /// </summary>
            public const string Path_Friend_Search_Item = "Prefab/UI/Friend/Friend_Search_Item.prefab";
            
            /// <summary>
            /// Friend_Wait_Item
            /// </summary>
            public const string Path_Friend_Wait_Item = "Prefab/UI/Friend/Friend_Wait_Item.prefab";

            /// <summary>
            /// Collects the nine Friend constants in declaration order. Path_Friend sits at index
            /// 4, between the last dialog and the first item prefab. When a Friend prefab is added,
            /// both the constant and this array need a new line; nothing in the code checks that
            /// the two stay in agreement.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContM_ConfirmFriend,
               Path_DialogContS_InputId,
               Path_DialogContW_FriendInfo,
               Path_DialogContW_FriendInfo_Item,
               Path_Friend,
               Path_Friend_Ask_Item,
               Path_Friend_List_Item,
               Path_Friend_Search_Item,
               Path_Friend_Wait_Item,
               });
         }

         /// <summary>
         /// Holds the ten paths in Prefab/UI/LessonMain. The two dialog prefabs,
         /// DialogContL_Log_Item and DialogContM_Menu, come first, then LessonMain, then its
         /// suffixed variants. LessonMain_EtudeCutin comes before LessonMain_EvCutin because 't'
         /// sorts before 'v'. LessonMain_Result comes before LessonMain_Rival because 'e' sorts
         /// before 'i'.
         /// </summary>
         public static class LessonMain
         {
            /// <summary>
            /// DialogContL_Log_Item
            /// </summary>
            public const string Path_DialogContL_Log_Item = "Prefab/UI/LessonMain/DialogContL_Log_Item.prefab";
            
            /// <summary>
            /// DialogContM_Menu
            /// </summary>
            public const string Path_DialogContM_Menu = "Prefab/UI/LessonMain/DialogContM_Menu.prefab";
            
            /// <summary>
            /// LessonMain
            /// </summary>
            public const string Path_LessonMain = "Prefab/UI/LessonMain/LessonMain.prefab";
            
            /// <summary>
            /// LessonMain_CampResult
            /// </summary>
            public const string Path_LessonMain_CampResult = "Prefab/UI/LessonMain/LessonMain_CampResult.prefab";
            
            /// <summary>
            /// LessonMain_EtudeCutin
            /// </summary>
            public const string Path_LessonMain_EtudeCutin = "Prefab/UI/LessonMain/LessonMain_EtudeCutin.prefab";
            
            /// <summary>
            /// LessonMain_EvCutin
            /// </summary>
            public const string Path_LessonMain_EvCutin = "Prefab/UI/LessonMain/LessonMain_EvCutin.prefab";
           
            /// <summary>
            /// LessonMain_OutingCutin
            /// </summary>
            public const string Path_LessonMain_OutingCutin = "Prefab/UI/LessonMain/LessonMain_OutingCutin.prefab";
            
            /// <summary>
            /// LessonMain_Result
            /// </summary>
            public const string Path_LessonMain_Result = "Prefab/UI/LessonMain/LessonMain_Result.prefab";
            
            /// <summary>
            /// LessonMain_Rival
            /// </summary>
            public const string Path_LessonMain_Rival = "Prefab/UI/LessonMain/LessonMain_Rival.prefab";
            
            /// <summary>
            /// LessonMain_TapArea
            /// </summary>
            public const string Path_LessonMain_TapArea = "Prefab/UI/LessonMain/LessonMain_TapArea.prefab";

            /// <summary>
            /// Lists the ten LessonMain paths in the order above, so Count is 10. Path_LessonMain
            /// is index 2 and Path_LessonMain_TapArea is the last entry, at index 9. The list holds
            /// the same string values as the constants, so == between an entry and its constant is
            /// true.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContL_Log_Item,
               Path_DialogContM_Menu,
               Path_LessonMain,
               Path_LessonMain_CampResult,
               Path_LessonMain_EtudeCutin,
               Path_LessonMain_EvCutin,
               Path_LessonMain_OutingCutin,
               Path_LessonMain_Result,
               Path_LessonMain_Rival,
               Path_LessonMain_TapArea,
               });
         }

         /// <summary>
         /// Holds the three paths in Prefab/UI/LessonUnitSel. Here the class name, folder name and
         /// screen prefab name all match, as the path pattern requires. For example,
         /// Path_LessonUnitSel_Unit_Item becomes
         /// Prefab/UI/LessonUnitSel/LessonUnitSel_Unit_Item.prefab.
         /// </summary>
         public static class LessonUnitSel
         {
            /// <summary>
            /// DialogContL_MissionInfo
            /// </summary>
            public const string Path_DialogContL_MissionInfo = "Prefab/UI/LessonUnitSel/DialogContL_MissionInfo.prefab";
            
            /// <summary>
            /// LessonUnitSel
            /// </summary>
            public const string Path_LessonUnitSel = "Prefab/UI/LessonUnitSel/LessonUnitSel.prefab";
            
            /// <summary>
            /// LessonUnitSel_Unit_Item
            /// </summary>
            public const string Path_LessonUnitSel_Unit_Item = "Prefab/UI/LessonUnitSel/LessonUnitSel_Unit_Item.prefab";

            /// <summary>
            /// Wraps the three LessonUnitSel paths, so enumeration returns the
            /// DialogContL_MissionInfo prefab, then the LessonUnitSel screen, then the unit item
            /// prefab. Count is 3.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContL_MissionInfo,
               Path_LessonUnitSel,
               Path_LessonUnitSel_Unit_Item,
               });
         }

         /// <summary>
         /// Holds the six paths in Prefab/UI/LoginBonus, sorted Dialog, Item, Normal, Rookie,
         /// Special, TapArea. Several groups have a TapArea prefab, but each one includes its own
         /// folder and name stem. So Path_LoginBonus_TapArea and Path_EtudeMain_TapArea are
         /// different strings, and choosing the wrong group's constant still compiles but names
         /// another asset.
         /// </summary>
         public static class LoginBonus
         {
            /// <summary>
            /// LoginBonus_Dialog
            /// </summary>
            public const string Path_LoginBonus_Dialog = "Prefab/UI/LoginBonus/LoginBonus_Dialog.prefab";
            
            /// <summary>
            /// LoginBonus_Item
            /// </summary>
            public const string Path_LoginBonus_Item = "Prefab/UI/LoginBonus/LoginBonus_Item.prefab";
            
            /// <summary>
            /// LoginBonus_Normal
            /// </summary>
            public const string Path_LoginBonus_Normal = "Prefab/UI/LoginBonus/LoginBonus_Normal.prefab";
            
            /// <summary>
            /// LoginBonus_Rookie
            /// </summary>
            public const string Path_LoginBonus_Rookie = "Prefab/UI/LoginBonus/LoginBonus_Rookie.prefab";
            
            /// <summary>
            /// LoginBonus_Special
            /// </summary>
            public const string Path_LoginBonus_Special = "Prefab/UI/LoginBonus/LoginBonus_Special.prefab";
            
            /// <summary>
            /// LoginBonus_TapArea
            /// </summary>
            public const string Path_LoginBonus_TapArea = "Prefab/UI/LoginBonus/LoginBonus_TapArea.prefab";

            /// <summary>
            /// Lists the six LoginBonus constants in the same order, so Count is 6. A caller
            /// scanning for Path_LoginBonus_TapArea finds it last, at index 5, after five
            /// comparisons that fail.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_LoginBonus_Dialog,
               Path_LoginBonus_Item,
               Path_LoginBonus_Normal,
               Path_LoginBonus_Rookie,
               Path_LoginBonus_Special,
               Path_LoginBonus_TapArea,
               });
         }

         /// <summary>
         /// Holds the 23 paths in Prefab/UI/Member. Numbered variants such as Member_List2 and
         /// Member_Unit_Item2 sort just after their unnumbered names. Member_Zoom_Item comes before
         /// Member_Zoom_UI because 'I' sorts before 'U'. Two dialog constants share the
         /// RecommendLesson stem and differ only in the letter after DialogCont, L or M. Swapping
         /// them compiles cleanly but names the other prefab.
         /// </summary>
         public static class Member
         {
            /// <summary>
            /// DialogContL_RecommendDigest
            /// </summary>
            public const string Path_DialogContL_RecommendDigest = "Prefab/UI/Member/DialogContL_RecommendDigest.prefab";
            
            /// <summary>
            /// DialogContL_RecommendLesson
            /// </summary>
            public const string Path_DialogContL_RecommendLesson = "Prefab/UI/Member/DialogContL_RecommendLesson.prefab";
            
            /// <summary>
            /// DialogContL_RecommendLevelUp
            /// </summary>
            public const string Path_DialogContL_RecommendLevelUp = "Prefab/UI/Member/DialogContL_RecommendLevelUp.prefab";
            
            /// <summary>
            /// DialogContM_RecommendLesson
            /// </summary>
            public const string Path_DialogContM_RecommendLesson = "Prefab/UI/Member/DialogContM_RecommendLesson.prefab";
            
            /// <summary>
            /// DialogContS_InputUnit
            /// </summary>
            public const string Path_DialogContS_InputUnit = "Prefab/UI/Member/DialogContS_InputUnit.prefab";
            
            /// <summary>
            /// DialogContW_ConfirmMove
            /// </summary>
            public const string Path_DialogContW_ConfirmMove = "Prefab/UI/Member/DialogContW_ConfirmMove.prefab";
            
            /// <summary>
            /// DialogContW_ConfirmPartner
            /// </summary>
            public const string Path_DialogContW_ConfirmPartner = "Prefab/UI/Member/DialogContW_ConfirmPartner.prefab";
            
            /// <summary>
            /// DialogContW_ConfirmSale
            /// </summary>
            public const string Path_DialogContW_ConfirmSale = "Prefab/UI/Member/DialogContW_ConfirmSale.prefab";
            
            /// <summary>
            /// Member
            /// </summary>
            public const string Path_Member = "Prefab/UI/Member/Member.prefab";
           
            /// <summary>
            /// Member_Evolution
            /// </summary>
            public const string Path_Member_Evolution = "Prefab/UI/Member/Member_Evolution.prefab";
            
            /// <summary>
            /// Member_LevelUp
            /// </summary>
            public const string Path_Member_LevelUp = "Prefab/UI/Member/Member_LevelUp.prefab";
           
            /// <summary>
            /// Member_LevelUp_Item
            /// </summary>
            public const string Path_Member_LevelUp_Item = "Prefab/UI/Member/Member_LevelUp_Item.prefab";
            
            /// <summary>
            /// Member_List
            /// </summary>
            public const string Path_Member_List = "Prefab/UI/Member/Member_List.prefab";
            
            /// <summary>
            /// Member_List2
            /// </summary>
            public const string Path_Member_List2 = "Prefab/UI/Member/Member_List2.prefab";
            
            /// <summary>
            /// Member_ParamUp
            /// </summary>
            public const string Path_Member_ParamUp = "Prefab/UI/Member/Member_ParamUp.prefab";
            
            /// <summary>
            /// Member_Sale
            /// </summary>
            public const string Path_Member_Sale = "Prefab/UI/Member/Member_Sale.prefab";
           
            /// <summary>
            /// Member_Storage
            /// </summary>
            public const string Path_Member_Storage = "Prefab/UI/Member/Member_Storage.prefab";
            
            /// <summary>
            /// Member_Unit
            /// </summary>
            public const string Path_Member_Unit = "Prefab/UI/Member/Member_Unit.prefab";
            
            /// <summary>
            /// Member_Unit_Item
            /// </summary>
            public const string Path_Member_Unit_Item = "Prefab/UI/Member/Member_Unit_Item.prefab";
            
            /// <summary>
            /// Member_Unit_Item2
            /// </summary>
            public const string Path_Member_Unit_Item2 = "Prefab/UI/Member/Member_Unit_Item2.prefab";
            
            /// <summary>
            /// Member_Zoom
            /// </summary>
            public const string Path_Member_Zoom = "Prefab/UI/Member/Member_Zoom.prefab";
            
            /// <summary>
            /// Member_Zoom_Item
            /// </summary>
            public const string Path_Member_Zoom_Item = "Prefab/UI/Member/Member_Zoom_Item.prefab";
            
            /// <summary>
            /// Member_Zoom_UI
            /// </summary>
            public const string Path_Member_Zoom_UI = "Prefab/UI/Member/Member_Zoom_UI.prefab";

            /// <summary>
            /// Wraps all 23 Member constants. Path_Member is at index 8, after the eight dialog
            /// entries, and Path_Member_Zoom_UI ends the list at index 22. The order matches the
            /// declarations exactly, so the list can be checked against the constants line by line.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContL_RecommendDigest,
               Path_DialogContL_RecommendLesson,
               Path_DialogContL_RecommendLevelUp,
               Path_DialogContM_RecommendLesson,
               Path_DialogContS_InputUnit,
               Path_DialogContW_ConfirmMove,
               Path_DialogContW_ConfirmPartner,
               Path_DialogContW_ConfirmSale,
               Path_Member,
               Path_Member_Evolution,
               Path_Member_LevelUp,
               Path_Member_LevelUp_Item,
               Path_Member_List,
               Path_Member_List2,
               Path_Member_ParamUp,
               Path_Member_Sale,
               Path_Member_Storage,
               Path_Member_Unit,
               Path_Member_Unit_Item,
               Path_Member_Unit_Item2,
               Path_Member_Zoom,
               Path_Member_Zoom_Item,
               Path_Member_Zoom_UI,
               });
         }

         /// <summary>
         /// Holds the four paths in Prefab/UI/MemberStaging. Three are result dialogs with the
         /// DialogContL, DialogContM and DialogContW prefixes, in that letter order, followed by
         /// MemberStaging_TapArea.
         /// </summary>
         public static class MemberStaging
         {
            /// <summary>
            /// DialogContL_ResultParamUp
            /// </summary>
            public const string Path_DialogContL_ResultParamUp = "Prefab/UI/MemberStaging/DialogContL_ResultParamUp.prefab";
            
            /// <summary>
            /// DialogContM_ResultEvolution
            /// </summary>
            public const string Path_DialogContM_ResultEvolution = "Prefab/UI/MemberStaging/DialogContM_ResultEvolution.prefab";
            
            /// <summary>
            /// DialogContW_ResultLevelUp
            /// </summary>
            public const string Path_DialogContW_ResultLevelUp = "Prefab/UI/MemberStaging/DialogContW_ResultLevelUp.prefab";
            
            /// <summary>
            /// MemberStaging_TapArea
            /// </summary>
            public const string Path_MemberStaging_TapArea = "Prefab/UI/MemberStaging/MemberStaging_TapArea.prefab";

            /// <summary>
            /// Lists the four MemberStaging paths in the order of the constants, so Count is 4 and
            /// the TapArea prefab is at index 3.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContL_ResultParamUp,
               Path_DialogContM_ResultEvolution,
               Path_DialogContW_ResultLevelUp,
               Path_MemberStaging_TapArea,
               });
         }

         /// <summary>
         /// Holds the 39 paths in Prefab/UI/Menu, the most of any group here. The 18 DialogCont
         /// prefabs come first, grouped L, M, W by the letter after DialogCont. They are followed
         /// by Menu and its 20 Menu_ variants. Within a shared prefix the shorter name leads, so
         /// the order is Menu_Exchange, Menu_Exchange_Header, Menu_Exchange_Item, then
         /// Menu_Exchange_Item2. Menu_Illust_Zoom comes before Menu_ItemList because 'l' sorts
         /// before 't'.
         /// </summary>
         public static class Menu
         {
            /// <summary>
            /// DialogContL_Contact
            /// </summary>
            public const string Path_DialogContL_Contact = "Prefab/UI/Menu/DialogContL_Contact.prefab";
            
            /// <summary>
            /// DialogContL_InputComment
            /// </summary>
            public const string Path_DialogContL_InputComment = "Prefab/UI/Menu/DialogContL_InputComment.prefab";
            
            /// <summary>
            /// DialogContL_SetMusic
            /// </summary>
            public const string Path_DialogContL_SetMusic = "Prefab/UI/Menu/DialogContL_SetMusic.prefab";
            
            /// <summary>
            /// DialogContL_VoiceFilter
            /// </summary>
            public const string Path_DialogContL_VoiceFilter = "Prefab/UI/Menu/DialogContL_VoiceFilter.prefab";
            
            /// <summary>
            /// DialogContM_ConfirmExchange
            /// </summary>
            public const string Path_DialogContM_ConfirmExchange = "Prefab/UI/Menu/DialogContM_ConfirmExchange.prefab";
            
            /// <summary>
            /// DialogContM_ConfirmTitle
            /// </summary>
            public const string Path_DialogContM_ConfirmTitle = "Prefab/UI/Menu/DialogContM_ConfirmTitle.prefab";
            
            /// <summary>
            /// DialogContM_CountExchange
            /// </summary>
            public const string Path_DialogContM_CountExchange = "Prefab/UI/Menu/DialogContM_CountExchange.prefab";
            
            /// <summary>
            /// DialogContM_InputHeroineName
            /// </summary>
            public const string Path_DialogContM_InputHeroineName = "Prefab/UI/Menu/DialogContM_InputHeroineName.prefab";
           
            /// <summary>
            /// DialogContM_InputUserName
            /// </summary>
            public const string Path_DialogContM_InputUserName = "Prefab/UI/Menu/DialogContM_InputUserName.prefab";
            
            /// <summary>
            /// DialogContM_VoiceSet_Item
            /// </summary>
            public const string Path_DialogContM_VoiceSet_Item = "Prefab/UI/Menu/DialogContM_VoiceSet_Item.prefab";
            
            /// <summary>
            /// DialogContM_VoiceSet_Scroll
            /// </summary>
            public const string Path_DialogContM_VoiceSet_Scroll = "Prefab/UI/Menu/DialogContM_VoiceSet_Scroll.prefab";
            
            /// <summary>
            /// DialogContW_MusicInfo
            /// </summary>
            public const string Path_DialogContW_MusicInfo = "Prefab/UI/Menu/DialogContW_MusicInfo.prefab";
            
            /// <summary>
            /// DialogContW_MusicList_Item
            /// </summary>
            public const string Path_DialogContW_MusicList_Item = "Prefab/UI/Menu/DialogContW_MusicList_Item.prefab";
            
            /// <summary>
            /// DialogContW_MusicList_Scroll
            /// </summary>
            public const string Path_DialogContW_MusicList_Scroll = "Prefab/UI/Menu/DialogContW_MusicList_Scroll.prefab";
            
            /// <summary>
            /// DialogContW_Option
            /// </summary>
            public const string Path_DialogContW_Option = "Prefab/UI/Menu/DialogContW_Option.prefab";
            
            /// <summary>
            /// DialogContW_Support
            /// </summary>
            public const string Path_DialogContW_Support = "Prefab/UI/Menu/DialogContW_Support.prefab";
            
            /// <summary>
            /// DialogContW_TitleScreen_Item
            /// </summary>
            public const string Path_DialogContW_TitleScreen_Item = "Prefab/UI/Menu/DialogContW_TitleScreen_Item.prefab";
            
            /// <summary>
            /// DialogContW_TitleScreen_Scroll
            /// </summary>
            public const string Path_DialogContW_TitleScreen_Scroll = "Prefab/UI/Menu/DialogContW_TitleScreen_Scroll.prefab";
            
            /// <summary>
            /// Menu
            /// </summary>
            public const string Path_Menu = "Prefab/UI/Menu/Menu.prefab";
            
            /// <summary>
            /// Menu_Album
            /// </summary>
            public const string Path_Menu_Album = "Prefab/UI/Menu/Menu_Album.prefab";
            
            /// <summary>
            /// Menu_Exchange
            /// </summary>
            public const string Path_Menu_Exchange = "Prefab/UI/Menu/Menu_Exchange.prefab";
            
            /// <summary>
            /// Menu_Exchange_Header
            /// </summary>
            public const string Path_Menu_Exchange_Header = "Prefab/UI/Menu/Menu_Exchange_Header.prefab";
            
            /// <summary>
            /// Menu_Exchange_Item
            /// </summary>
            public const string Path_Menu_Exchange_Item = "Prefab/UI/Menu/Menu_Exchange_Item.prefab";
           
            /// <summary>
            /// Menu_Exchange_Item2
            /// </summary>
            public const string Path_Menu_Exchange_Item2 = "Prefab/UI/Menu/Menu_Exchange_Item2.prefab";
            
            /// <summary>
            /// Menu_Handover
            /// </summary>
            public const string Path_Menu_Handover = "Prefab/UI/Menu/Menu_Handover.prefab";
            
            /// <summary>
            /// Menu_Illust
            /// </summary>
            public const string Path_Menu_Illust = "Prefab/UI/Menu/Menu_Illust.prefab";
            
            /// <summary>
            /// Menu_Illust_Item
            /// </summary>
            public const string Path_Menu_Illust_Item = "Prefab/UI/Menu/Menu_Illust_Item.prefab";
            
            /// <summary>
            /// Menu_Illust_Zoom
            /// </summary>
            public const string Path_Menu_Illust_Zoom = "Prefab/UI/Menu/Menu_Illust_Zoom.prefab";
           
            /// <summary>
            /// Menu_ItemList
            /// </summary>
            public const string Path_Menu_ItemList = "Prefab/UI/Menu/Menu_ItemList.prefab";
            
            /// <summary>
            /// Menu_ItemList_Item
            /// </summary>
            public const string Path_Menu_ItemList_Item = "Prefab/UI/Menu/Menu_ItemList_Item.prefab";
            
            /// <summary>
            /// Menu_ItemList_Item2
            /// </summary>
            public const string Path_Menu_ItemList_Item2 = "Prefab/UI/Menu/Menu_ItemList_Item2.prefab";
            
            /// <summary>
            /// Menu_Jukebox
            /// </summary>
            public const string Path_Menu_Jukebox = "Prefab/UI/Menu/Menu_Jukebox.prefab";
            
            /// <summary>
            /// Menu_Jukebox_Item
            /// </summary>
            public const string Path_Menu_Jukebox_Item = "Prefab/UI/Menu/Menu_Jukebox_Item.prefab";
            
            /// <summary>
            /// Menu_Profile
            /// </summary>
            public const string Path_Menu_Profile = "Prefab/UI/Menu/Menu_Profile.prefab";
            
            /// <summary>
            /// Menu_TitleList
            /// </summary>
            public const string Path_Menu_TitleList = "Prefab/UI/Menu/Menu_TitleList.prefab";
            
            /// <summary>
            /// Menu_TitleList_Item
            /// </summary>
            public const string Path_Menu_TitleList_Item = "Prefab/UI/Menu/Menu_TitleList_Item.prefab";
            
            /// <summary>
            /// Menu_Voice
            /// </summary>
            public const string Path_Menu_Voice = "Prefab/UI/Menu/Menu_Voice.prefab";
            
            /// <summary>
            /// Menu_Voice_Item_Chr
            /// </summary>
            public const string Path_Menu_Voice_Item_Chr = "Prefab/UI/Menu/Menu_Voice_Item_Chr.prefab";
            
            /// <summary>
            /// Menu_Voice_Item_Voice
            /// </summary>
            public const string Path_Menu_Voice_Item_Voice = "Prefab/UI/Menu/Menu_Voice_Item_Voice.prefab";

            /// <summary>
            /// Collects all 39 Menu constants in declaration order. Path_Menu is at index 18, right
            /// after the last dialog, and Path_Menu_Voice_Item_Voice ends the list at index 38.
            /// This is the longest hand-kept list here, which makes it the easiest place to forget
            /// a new constant. Nothing in the code compares the list with the declarations above.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContL_Contact,
               Path_DialogContL_InputComment,
               Path_DialogContL_SetMusic,
               Path_DialogContL_VoiceFilter,
               Path_DialogContM_ConfirmExchange,
               Path_DialogContM_ConfirmTitle,
               Path_DialogContM_CountExchange,
               Path_DialogContM_InputHeroineName,
               Path_DialogContM_InputUserName,
               Path_DialogContM_VoiceSet_Item,
               Path_DialogContM_VoiceSet_Scroll,
               Path_DialogContW_MusicInfo,
               Path_DialogContW_MusicList_Item,
               Path_DialogContW_MusicList_Scroll,
               Path_DialogContW_Option,
               Path_DialogContW_Support,
               Path_DialogContW_TitleScreen_Item,
               Path_DialogContW_TitleScreen_Scroll,
               Path_Menu,
               Path_Menu_Album,
               Path_Menu_Exchange,
               Path_Menu_Exchange_Header,
               Path_Menu_Exchange_Item,
               Path_Menu_Exchange_Item2,
               Path_Menu_Handover,
               Path_Menu_Illust,
               Path_Menu_Illust_Item,
               Path_Menu_Illust_Zoom,
               Path_Menu_ItemList,
               Path_Menu_ItemList_Item,
               Path_Menu_ItemList_Item2,
               Path_Menu_Jukebox,
               Path_Menu_Jukebox_Item,
               Path_Menu_Profile,
               Path_Menu_TitleList,
               Path_Menu_TitleList_Item,
               Path_Menu_Voice,
               Path_Menu_Voice_Item_Chr,
               Path_Menu_Voice_Item_Voice,
               });
         }

         /// <summary>
         /// Holds the three paths in Prefab/UI/Mypage. Under the ordinal order used throughout, the
         /// Mypage screen sits between the DialogContM_ChangeLetter dialog and Mypage_Banner_Item.
         /// </summary>
         public static class Mypage
         {
            /// <summary>
            /// DialogContM_ChangeLetter
            /// </summary>
            public const string Path_DialogContM_ChangeLetter = "Prefab/UI/Mypage/DialogContM_ChangeLetter.prefab";
            
            /// <summary>
            /// Mypage
            /// </summary>
            public const string Path_Mypage = "Prefab/UI/Mypage/Mypage.prefab";
            
            /// <summary>
            /// Mypage_Banner_Item
            /// </summary>
            public const string Path_Mypage_Banner_Item = "Prefab/UI/Mypage/Mypage_Banner_Item.prefab";

            /// <summary>
            /// Wraps the three Mypage paths, so Count is 3 and Path_Mypage is at index 1, between
            /// the dialog and the banner item.
            /// </summary>
            public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
            {
               Path_DialogContM_ChangeLetter,
               Path_Mypage,
               Path_Mypage_Banner_Item,
               });
         }

         public static partial class OutingMain
         {
            /// <summary>
            /// OutingMain
            /// </summary>
            public const string Path_OutingMain = "Prefab/UI/OutingMain/OutingMain.prefab";
           
            /// <summary>
            /// OutingMain_Balloon
            /// </summary>
            public const string Path_OutingMain_Balloon = "Prefab/UI/OutingMain/OutingMain_Balloon.prefab";
           
            /// <summary>
            /// OutingMain_LinkSkill_Panel
            /// </summary>
            public const string Path_OutingMain_LinkSkill_Panel = "Prefab/UI/OutingMain/OutingMain_LinkSkill_Panel.prefab";
           
            /// <summary>
            /// OutingMain_LinkSkill_Title
            /// </summary>
            public const string Path_OutingMain_LinkSkill_Title = "Prefab/UI/OutingMain/OutingMain_LinkSkill_Title.prefab";
           
            /// <summary>
            /// OutingMain_OutingCutin
            /// </summary>
            public const string Path_OutingMain_OutingCutin = "Prefab/UI/OutingMain/OutingMain_OutingCutin.prefab";
            
            /// <summary>
            /// OutingMain_Result
            /// </summary>
            public const string Path_OutingMain_Result = "Prefab/UI/OutingMain/OutingMain_Result.prefab";
            
            /// <summary>
            /// OutingMain_Result2
            /// </summary>
            public const string Path_OutingMain_Result2 = "Prefab/UI/OutingMain/OutingMain_Result2.prefab";
            
            /// <summary>
            /// OutingMain_ResultBg
            /// </summary>
            public const string Path_OutingMain_ResultBg = "Prefab/UI/OutingMain/OutingMain_ResultBg.prefab";
            
            /// <summary>
            /// OutingMain_ResultClear
            /// </summary>
            public const string Path_OutingMain_ResultClear = "Prefab/UI/OutingMain/OutingMain_ResultClear.prefab";
           
            /// <summary>
            /// OutingMain_ResultFailure
            /// </summary>
            public const string Path_OutingMain_ResultFailure = "Prefab/UI/OutingMain/OutingMain_ResultFailure.prefab";
            
            /// <summary>
            /// OutingMain_StartMask
            /// </summary>
            public const string Path_OutingMain_StartMask = "Prefab/UI/OutingMain/OutingMain_StartMask.prefab";
            
            /// <summary>
            /// OutingMain_TapArea
            /// </summary>
            public const string Path_OutingMain_TapArea = "Prefab/UI/OutingMain/OutingMain_TapArea.prefab";
         }
      }
   }
}
