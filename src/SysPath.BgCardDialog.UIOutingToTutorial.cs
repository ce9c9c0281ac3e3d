/*
 * Holds fixed, relative asset paths for images, prefabs and one ScriptableObject asset, grouped
 * into nested static classes whose names follow the folder each path sits in. Single paths are
 * compile-time const strings. Each screen class under Prefab.UI also exposes a static readonly
 * Paths collection listing that folder's prefabs. Except for OutingMain, each entry in a Paths
 * list repeats one of the screen's Path_ constants, in the same order. The collections are built
 * once by static field initializers and nothing reassigns them, so the class carries no changing
 * state. Every value is a literal, so a renamed asset must be edited in every place its string
 * appears.
 */
using System;
using System.Collections.ObjectModel;

	public static partial class SysPath
	{
    /// <summary>
    /// Background art, split by asset kind: Img holds PNG image paths and Prefab holds prefab
    /// paths.
    /// </summary>
    public static class Bg
    {
      /// <summary>
      /// Image paths here point into two folders, Img/3D/Mypage and Img/StoryBg01, so they are not
      /// one directory listing.
      /// </summary>
      public static class Img
      {
        /// <summary>
        /// Shares folder and base name with Prefab.PrepBgPath below and differs only in extension.
        /// Renaming the Prep_Bg asset therefore means editing both constants.
        /// </summary>
        public const string BgPath = "Img/3D/Mypage/Prep_Bg.png";

        /// <summary>
        /// The StoryBg01 names follow the pattern StoryBg01_&lt;number&gt;_&lt;number&gt;.png. Only
        /// the number parts tell this constant and WeekBgPath apart, so a wrong digit loads a
        /// different background rather than failing to compile.
        /// </summary>
        public const string EventBgPath = "Img/StoryBg01/StoryBg01_004_01.png";

        /// <summary>
        /// Same folder and naming pattern as EventBgPath, with a different number in the middle
        /// part.
        /// </summary>
        public const string WeekBgPath = "Img/StoryBg01/StoryBg01_028_01.png";
      }

      /// <summary>
      /// Holds the prefab counterpart of the PNG in Img.BgPath.
      /// </summary>
      public static class Prefab
      {
        /// <summary>
        /// Lives under Prefab/3D rather than Prefab/UI, unlike most prefab paths in this class.
        /// </summary>
        public const string PrepBgPath = "Prefab/3D/Mypage/Prep_Bg.prefab";
      }
    }

    /// <summary>
    /// Card assets, split into a PNG image and a UI prefab.
    /// </summary>
    public static class Card
    {
      /// <summary>
      /// A nested class named Png, where Bg uses Img for its image paths, so lookups for image
      /// paths differ by section.
      /// </summary>
      public static class Png
      {
        /// <summary>
        /// The member name is spelled Deafault and call sites must use that exact spelling.
        /// Renaming it breaks every reference at compile time. The file name ends in zero-valued
        /// number parts, Card01_000_000.
        /// </summary>
        public const string Deafault = "Img/Card01/Card01_000_000.png";
      }

      /// <summary>
      /// Card prefabs; sits beside Png so a caller picks the asset kind by nested class name.
      /// </summary>
      public static class Prefab
      {
        /// <summary>
        /// Points into Prefab/UI/CardIcon, a folder separate from Dialog.
        /// </summary>
        public const string Icon = "Prefab/UI/CardIcon/CardIcon.prefab";
      }
    }

    /// <summary>
    /// Shared dialog building blocks, all in the single folder Prefab/UI/Dialog. Unlike the screen
    /// classes under Prefab.UI, this class has no Paths collection, so code that wants all dialog
    /// prefabs has to list the constants itself.
    /// </summary>
    public static class Dialog
    {
      /// <summary>
      /// Each constant's name matches its file name without the .prefab extension. The one
      /// exception is Belt, whose name equals its file name here as well, so the rule holds for
      /// every entry in this class.
      /// </summary>
      public static class Prefab
      {
        /// <summary>
        /// Besides the DialogBase, DialogBtn and DialogCont families, this class holds standalone
        /// overlay prefabs such as Belt, Collider, Connecting, Fade, Loading, Mask_OutSide, Next
        /// and TouchScreen.
        /// </summary>
        public const string Belt = "Prefab/UI/Dialog/Belt.prefab";

        public const string Collider = "Prefab/UI/Dialog/Collider.prefab";

        public const string Connecting = "Prefab/UI/Dialog/Connecting.prefab";

        /// <summary>
        /// The DialogBase family has size suffixes L, M, S and W, plus one S_Error variant. Content
        /// prefabs use the same size letters in their DialogContL, DialogContM, DialogContS and
        /// DialogContW prefixes.
        /// </summary>
        public const string DialogBase_L = "Prefab/UI/Dialog/DialogBase_L.prefab";

        public const string DialogBase_M = "Prefab/UI/Dialog/DialogBase_M.prefab";

        public const string DialogBase_S = "Prefab/UI/Dialog/DialogBase_S.prefab";

        /// <summary>
        /// The only DialogBase variant with a second suffix. It is still a separate prefab file,
        /// not derived at runtime from DialogBase_S.
        /// </summary>
        public const string DialogBase_S_Error = "Prefab/UI/Dialog/DialogBase_S_Error.prefab";

        public const string DialogBase_W = "Prefab/UI/Dialog/DialogBase_W.prefab";

        /// <summary>
        /// Button-row prefabs come in L and S groups. Within a group, each variant differs only by
        /// the underscore-separated tokens after the size letter. The tokens appear in the file
        /// name exactly as in the constant name, so a new layout needs both a new prefab file and a
        /// new constant.
        /// </summary>
        public const string DialogBtnL_Mi = "Prefab/UI/Dialog/DialogBtnL_Mi.prefab";

        public const string DialogBtnL_Mi_Mi = "Prefab/UI/Dialog/DialogBtnL_Mi_Mi.prefab";

        public const string DialogBtnL_Mi_Po = "Prefab/UI/Dialog/DialogBtnL_Mi_Po.prefab";

        public const string DialogBtnL_Mi_Ne = "Prefab/UI/Dialog/DialogBtnL_Mi_Ne.prefab";

        public const string DialogBtnL_Ne_Po = "Prefab/UI/Dialog/DialogBtnL_Ne_Po.prefab";

        public const string DialogBtnL_Po = "Prefab/UI/Dialog/DialogBtnL_Po.prefab";

        /// <summary>
        /// The S group has more token combinations than the L group, including three-token variants
        /// such as Mi_Mi_Mi. Mi, Ne and Po are used here only as they appear in the names.
        /// </summary>
        public const string DialogBtnS_Mi = "Prefab/UI/Dialog/DialogBtnS_Mi.prefab";

        public const string DialogBtnS_Mi_Mi = "Prefab/UI/Dialog/DialogBtnS_Mi_Mi.prefab";

        /// <summary>
        /// A three-token button row. No L-group constant here has three tokens, so this layout
        /// exists only in the S size.
        /// </summary>
        public const string DialogBtnS_Mi_Mi_Mi = "Prefab/UI/Dialog/DialogBtnS_Mi_Mi_Mi.prefab";

        public const string DialogBtnS_Mi_Mi_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Mi_Po.prefab";

        public const string DialogBtnS_Mi_Ne = "Prefab/UI/Dialog/DialogBtnS_Mi_Ne.prefab";

        public const string DialogBtnS_Mi_Ne_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Ne_Po.prefab";

        public const string DialogBtnS_Mi_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Po.prefab";

        public const string DialogBtnS_Mi_Po_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Po_Po.prefab";

        public const string DialogBtnS_Ne_Po = "Prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab";

        public const string DialogBtnS_Po = "Prefab/UI/Dialog/DialogBtnS_Po.prefab";

        /// <summary>
        /// The DialogCont constants name content panels. The letter after DialogCont follows the
        /// DialogBase size suffixes, and a trailing _Item or _Scroll pairs a list row with its
        /// scroll container. Examples are BuyJewel_Scroll with BuyJewel_Item, and InputBirthday
        /// with InputBirthday_Item.
        /// </summary>
        public const string DialogContL_BuyJewel_Scroll = "Prefab/UI/Dialog/DialogContL_BuyJewel_Scroll.prefab";

        public const string DialogContL_BuyJewel_Item = "Prefab/UI/Dialog/DialogContL_BuyJewel_Item.prefab";

        public const string DialogContL_InputBirthday = "Prefab/UI/Dialog/DialogContL_InputBirthday.prefab";

        public const string DialogContL_InputBirthday_Item = "Prefab/UI/Dialog/DialogContL_InputBirthday_Item.prefab";

        public const string DialogContL_Item_RecoverLp = "Prefab/UI/Dialog/DialogContL_Item_RecoverLp.prefab";

        public const string DialogContL_LinkSkill_Item = "Prefab/UI/Dialog/DialogContL_LinkSkill_Item.prefab";

        public const string DialogContL_Scroll_V = "Prefab/UI/Dialog/DialogContL_Scroll_V.prefab";

        public const string DialogContL_Scroll_RecoverSp = "Prefab/UI/Dialog/DialogContL_Scroll_RecoverSp.prefab";

        /// <summary>
        /// The digits in SortBtn8_FilterBtn8 are part of the file name. The W-size counterpart
        /// below uses 10, and the M and S filter panels use 6 and 3.
        /// </summary>
        public const string DialogContL_SortBtn8_FilterBtn8 = "Prefab/UI/Dialog/DialogContL_SortBtn8_FilterBtn8.prefab";

        public const string DialogContL_Text = "Prefab/UI/Dialog/DialogContL_Text.prefab";

        public const string DialogContL_WebView = "Prefab/UI/Dialog/DialogContL_WebView.prefab";

        public const string DialogContM_FilterBtn6 = "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab";

        public const string DialogContM_ItemInfo = "Prefab/UI/Dialog/DialogContM_ItemInfo.prefab";

        public const string DialogContM_LpResult = "Prefab/UI/Dialog/DialogContM_LpResult.prefab";

        public const string DialogContM_RankResult = "Prefab/UI/Dialog/DialogContM_RankResult.prefab";

        public const string DialogContM_Reward_Msg = "Prefab/UI/Dialog/DialogContM_Reward_Msg.prefab";

        public const string DialogContM_Text = "Prefab/UI/Dialog/DialogContM_Text.prefab";

        public const string DialogContM_ConfirmJewel = "Prefab/UI/Dialog/DialogContM_ConfirmJewel.prefab";

        public const string DialogContS_FilterBtn3 = "Prefab/UI/Dialog/DialogContS_FilterBtn3.prefab";

        public const string DialogContS_JewelResult = "Prefab/UI/Dialog/DialogContS_JewelResult.prefab";

        public const string DialogContS_Reward = "Prefab/UI/Dialog/DialogContS_Reward.prefab";

        public const string DialogContS_Text = "Prefab/UI/Dialog/DialogContS_Text.prefab";

        public const string DialogContW_CardInfo = "Prefab/UI/Dialog/DialogContW_CardInfo.prefab";

        public const string DialogContW_CommonSortFilter = "Prefab/UI/Dialog/DialogContW_CommonSortFilter.prefab";

        public const string DialogContW_Item_GuestSel = "Prefab/UI/Dialog/DialogContW_Item_GuestSel.prefab";

        public const string DialogContW_Notice = "Prefab/UI/Dialog/DialogContW_Notice.prefab";

        public const string DialogContW_Scroll_Icon = "Prefab/UI/Dialog/DialogContW_Scroll_Icon.prefab";

        public const string DialogContW_Scroll_Icon_Info = "Prefab/UI/Dialog/DialogContW_Scroll_Icon_Info.prefab";

        public const string DialogContW_Scroll_V = "Prefab/UI/Dialog/DialogContW_Scroll_V.prefab";

        public const string DialogContW_SortBtn10_FilterBtn10 = "Prefab/UI/Dialog/DialogContW_SortBtn10_FilterBtn10.prefab";

        public const string DialogContW_Tab_Tos = "Prefab/UI/Dialog/DialogContW_Tab_Tos.prefab";

        public const string DialogContW_WebView = "Prefab/UI/Dialog/DialogContW_WebView.prefab";

        /// <summary>
        /// Title prefabs come in a plain version and an _Icon version, both separate files.
        /// </summary>
        public const string DialogTitle = "Prefab/UI/Dialog/DialogTitle.prefab";

        public const string DialogTitle_Icon = "Prefab/UI/Dialog/DialogTitle_Icon.prefab";

        public const string Download_Middle = "Prefab/UI/Dialog/Download_Middle.prefab";

        public const string Fade = "Prefab/UI/Dialog/Fade.prefab";

        public const string Filter = "Prefab/UI/Dialog/Filter.prefab";

        /// <summary>
        /// The number suffixes 10 and 60 are part of the file names. They are not parameters read
        /// by this code.
        /// </summary>
        public const string InputPlate_10 = "Prefab/UI/Dialog/InputPlate_10.prefab";

        public const string InputPlate_60 = "Prefab/UI/Dialog/InputPlate_60.prefab";

        public const string Loading = "Prefab/UI/Dialog/Loading.prefab";

        public const string Mask_OutSide = "Prefab/UI/Dialog/Mask_OutSide.prefab";

        public const string Next = "Prefab/UI/Dialog/Next.prefab";

        /// <summary>
        /// The last Dialog constant. The class ends here with no aggregate list, unlike the
        /// Prefab.UI screen classes further down.
        /// </summary>
        public const string TouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";
      }
    }

    public static partial class SdChr
    {
      /// <summary>
      /// SdChr is partial, so more members of this class may be declared in another partial part.
      /// This nested class holds one prefab path.
      /// </summary>
      public static class Anime
      {
        /// <summary>
        /// The constant has the same name as the outer class SdChr. Inside SdChr.Anime the simple
        /// name SdChr resolves to this string field, so code there must write SysPath.SdChr to
        /// reach the class. The path is under Prefab/3D/Dialog, not Prefab/UI/Dialog.
        /// </summary>
        public const string SdChr = "Prefab/3D/Dialog/Dialog_Profile_SdChr01.prefab";
      }

      /// <summary>
      /// Holds the one non-prefab, non-image path in this class: a Unity ScriptableObject .asset
      /// file.
      /// </summary>
      public static class Asset
      {
        /// <summary>
        /// Only this path starts with ScriptableObject/ rather than Img/ or Prefab/, so any code
        /// that builds paths from a root folder must treat it separately.
        /// </summary>
        public const string CardDetailSdChr = "ScriptableObject/Dialog/CardDetailSdChr.asset";
      }
    }
		public static partial class Prefab
		{
		  public static partial class UI
		  {
		    public static partial class OutingMain
		    {
		      /// <summary>
		      /// This Paths list holds 12 OutingMain prefabs, and the class declares no Path_
		      /// constants, so the list is the only way to reach these strings here.
		      /// Array.AsReadOnly wraps a new array that nothing else references, so the contents
		      /// cannot change after the type initializer runs. Because the field is readonly, the
		      /// reference itself cannot be replaced either.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/OutingMain/OutingMain.prefab",
		        "Prefab/UI/OutingMain/OutingMain_Balloon.prefab",
		        "Prefab/UI/OutingMain/OutingMain_LinkSkill_Panel.prefab",
		        "Prefab/UI/OutingMain/OutingMain_LinkSkill_Title.prefab",
		        "Prefab/UI/OutingMain/OutingMain_OutingCutin.prefab",
		        "Prefab/UI/OutingMain/OutingMain_Result.prefab",
		        "Prefab/UI/OutingMain/OutingMain_Result2.prefab",
		        "Prefab/UI/OutingMain/OutingMain_ResultBg.prefab",
		        "Prefab/UI/OutingMain/OutingMain_ResultClear.prefab",
		        "Prefab/UI/OutingMain/OutingMain_ResultFailure.prefab",
		        "Prefab/UI/OutingMain/OutingMain_StartMask.prefab",
		        "Prefab/UI/OutingMain/OutingMain_TapArea.prefab"
		      });
		    }

		    /// <summary>
		    /// The pattern used by every screen class below: one Path_&lt;FileName&gt; constant per
		    /// prefab, then a Paths list repeating those strings in the same order.
		    /// </summary>
		    public static class OutingSpotSel
		    {
		      /// <summary>
		      /// A DialogCont content panel stored in the OutingSpotSel folder rather than in
		      /// Prefab/UI/Dialog. Its constant lives here, not in Dialog.Prefab.
		      /// </summary>
		      public const string Path_DialogContL_LessonPartner = "Prefab/UI/OutingSpotSel/DialogContL_LessonPartner.prefab";

		      public const string Path_OutingSpotSel = "Prefab/UI/OutingSpotSel/OutingSpotSel.prefab";

		      public const string Path_OutingSpotSel_ReleaseCutin = "Prefab/UI/OutingSpotSel/OutingSpotSel_ReleaseCutin.prefab";

		      /// <summary>
		      /// Three entries, matching the three Path_ constants above one for one. The list
		      /// repeats the literals instead of referencing the constants, so editing a constant
		      /// without editing the list lets the two drift apart.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/OutingSpotSel/DialogContL_LessonPartner.prefab",
		        "Prefab/UI/OutingSpotSel/OutingSpotSel.prefab",
		        "Prefab/UI/OutingSpotSel/OutingSpotSel_ReleaseCutin.prefab"
		      });
		    }

		    /// <summary>
		    /// Prefab paths for the Present screen, including two filter panels that differ only in
		    /// the L and M size prefix.
		    /// </summary>
		    public static class Present
		    {
		      public const string Path_DialogContL_PresentFilter = "Prefab/UI/Present/DialogContL_PresentFilter.prefab";

		      public const string Path_DialogContM_PresentFilter = "Prefab/UI/Present/DialogContM_PresentFilter.prefab";

		      public const string Path_Present = "Prefab/UI/Present/Present.prefab";

		      public const string Path_Present_Item = "Prefab/UI/Present/Present_Item.prefab";

		      /// <summary>
		      /// Four entries, in the same order as the four constants above.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/Present/DialogContL_PresentFilter.prefab",
		        "Prefab/UI/Present/DialogContM_PresentFilter.prefab",
		        "Prefab/UI/Present/Present.prefab",
		        "Prefab/UI/Present/Present_Item.prefab"
		      });
		    }

		    /// <summary>
		    /// The smallest screen class: a single prefab.
		    /// </summary>
		    public static class RankUp
		    {
		      public const string Path_RankUp = "Prefab/UI/RankUp/RankUp.prefab";

		      /// <summary>
		      /// A one-element collection. Code that iterates Paths gets exactly the same string as
		      /// Path_RankUp.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/RankUp/RankUp.prefab"
		      });
		    }

		    /// <summary>
		    /// The largest screen class in this file, with 18 prefab constants. Scout_Item_* names
		    /// cover list-row variants, and the DialogCont* names are confirmation and list panels.
		    /// </summary>
		    public static class Scout
		    {
		      public const string Path_DialogContL_History_Item = "Prefab/UI/Scout/DialogContL_History_Item.prefab";

		      public const string Path_DialogContM_ConfirmLetter = "Prefab/UI/Scout/DialogContM_ConfirmLetter.prefab";

		      public const string Path_DialogContM_ConfirmMedal = "Prefab/UI/Scout/DialogContM_ConfirmMedal.prefab";

		      public const string Path_DialogContM_ConfirmMedal2 = "Prefab/UI/Scout/DialogContM_ConfirmMedal2.prefab";

		      public const string Path_DialogContM_ConfirmScout = "Prefab/UI/Scout/DialogContM_ConfirmScout.prefab";

		      public const string Path_DialogContW_Scout_Item = "Prefab/UI/Scout/DialogContW_Scout_Item.prefab";

		      public const string Path_DialogContW_Scout_Scroll = "Prefab/UI/Scout/DialogContW_Scout_Scroll.prefab";

		      public const string Path_Scout = "Prefab/UI/Scout/Scout.prefab";

		      public const string Path_Scout_Item_Choice = "Prefab/UI/Scout/Scout_Item_Choice.prefab";

		      public const string Path_Scout_Item_Continuity = "Prefab/UI/Scout/Scout_Item_Continuity.prefab";

		      public const string Path_Scout_Item_ContinuityMedal = "Prefab/UI/Scout/Scout_Item_ContinuityMedal.prefab";

		      public const string Path_Scout_Item_Event = "Prefab/UI/Scout/Scout_Item_Event.prefab";

		      public const string Path_Scout_Item_Friend = "Prefab/UI/Scout/Scout_Item_Friend.prefab";

		      public const string Path_Scout_Item_Normal = "Prefab/UI/Scout/Scout_Item_Normal.prefab";

		      public const string Path_Scout_Item_Revival = "Prefab/UI/Scout/Scout_Item_Revival.prefab";

		      public const string Path_Scout_Item_RevivalBD = "Prefab/UI/Scout/Scout_Item_RevivalBD.prefab";

		      public const string Path_Scout_Item_StartDash = "Prefab/UI/Scout/Scout_Item_StartDash.prefab";

		      /// <summary>
		      /// The only Scout name containing NGUI, the sole marker of that UI library in this
		      /// class's paths.
		      /// </summary>
		      public const string Path_Scout_NGUI_Item = "Prefab/UI/Scout/Scout_NGUI_Item.prefab";

		      /// <summary>
		      /// 18 entries, one per Path_ constant above, in declaration order. When a Scout
		      /// prefab is added, a Path_ constant and a list entry are both needed for callers of
		      /// either form to see it.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/Scout/DialogContL_History_Item.prefab",
		        "Prefab/UI/Scout/DialogContM_ConfirmLetter.prefab",
		        "Prefab/UI/Scout/DialogContM_ConfirmMedal.prefab",
		        "Prefab/UI/Scout/DialogContM_ConfirmMedal2.prefab",
		        "Prefab/UI/Scout/DialogContM_ConfirmScout.prefab",
		        "Prefab/UI/Scout/DialogContW_Scout_Item.prefab",
		        "Prefab/UI/Scout/DialogContW_Scout_Scroll.prefab",
		        "Prefab/UI/Scout/Scout.prefab",
		        "Prefab/UI/Scout/Scout_Item_Choice.prefab",
		        "Prefab/UI/Scout/Scout_Item_Continuity.prefab",
		        "Prefab/UI/Scout/Scout_Item_ContinuityMedal.prefab",
		        "Prefab/UI/Scout/Scout_Item_Event.prefab",
		        "Prefab/UI/Scout/Scout_Item_Friend.prefab",
		        "Prefab/UI/Scout/Scout_Item_Normal.prefab",
		        "Prefab/UI/Scout/Scout_Item_Revival.prefab",
		        "Prefab/UI/Scout/Scout_Item_RevivalBD.prefab",
		        "Prefab/UI/Scout/Scout_Item_StartDash.prefab",
		        "Prefab/UI/Scout/Scout_NGUI_Item.prefab"
		      });
		    }

		    /// <summary>
		    /// Three prefabs for the ScoutMain screen; ScoutMain_TapArea parallels
		    /// OutingMain_TapArea and StoryMain_TapArea in the other main screens.
		    /// </summary>
		    public static class ScoutMain
		    {
		      public const string Path_DialogContW_ScoutResult = "Prefab/UI/ScoutMain/DialogContW_ScoutResult.prefab";

		      public const string Path_ScoutMain = "Prefab/UI/ScoutMain/ScoutMain.prefab";

		      public const string Path_ScoutMain_TapArea = "Prefab/UI/ScoutMain/ScoutMain_TapArea.prefab";

		      /// <summary>
		      /// Matches the three constants above in order.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/ScoutMain/DialogContW_ScoutResult.prefab",
		        "Prefab/UI/ScoutMain/ScoutMain.prefab",
		        "Prefab/UI/ScoutMain/ScoutMain_TapArea.prefab"
		      });
		    }

		    /// <summary>
		    /// Shop prefabs. JewelBop_Item01 and JewelBop_Item02 are two row prefabs for the
		    /// JewelBop_Scroll container.
		    /// </summary>
		    public static class Shop
		    {
		      public const string Path_DialogContL_JewelBop_Item01 = "Prefab/UI/Shop/DialogContL_JewelBop_Item01.prefab";

		      public const string Path_DialogContL_JewelBop_Item02 = "Prefab/UI/Shop/DialogContL_JewelBop_Item02.prefab";

		      public const string Path_DialogContL_JewelBop_Scroll = "Prefab/UI/Shop/DialogContL_JewelBop_Scroll.prefab";

		      public const string Path_DialogContM_ExtendCase = "Prefab/UI/Shop/DialogContM_ExtendCase.prefab";

		      public const string Path_DialogContM_ExtendCaseSetup = "Prefab/UI/Shop/DialogContM_ExtendCaseSetup.prefab";

		      public const string Path_Shop = "Prefab/UI/Shop/Shop.prefab";

		      /// <summary>
		      /// Six entries, same order as the constants.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/Shop/DialogContL_JewelBop_Item01.prefab",
		        "Prefab/UI/Shop/DialogContL_JewelBop_Item02.prefab",
		        "Prefab/UI/Shop/DialogContL_JewelBop_Scroll.prefab",
		        "Prefab/UI/Shop/DialogContM_ExtendCase.prefab",
		        "Prefab/UI/Shop/DialogContM_ExtendCaseSetup.prefab",
		        "Prefab/UI/Shop/Shop.prefab"
		      });
		    }

		    /// <summary>
		    /// ShowMain balloon prefabs are numbered files: Balloon, then Balloon2 to Balloon4. The
		    /// unnumbered one has no "1".
		    /// </summary>
		    public static class ShowMain
		    {
		      public const string Path_ShowMain = "Prefab/UI/ShowMain/ShowMain.prefab";

		      public const string Path_ShowMain_Balloon = "Prefab/UI/ShowMain/ShowMain_Balloon.prefab";

		      public const string Path_ShowMain_Balloon2 = "Prefab/UI/ShowMain/ShowMain_Balloon2.prefab";

		      public const string Path_ShowMain_Balloon3 = "Prefab/UI/ShowMain/ShowMain_Balloon3.prefab";

		      public const string Path_ShowMain_Balloon4 = "Prefab/UI/ShowMain/ShowMain_Balloon4.prefab";

		      public const string Path_ShowMain_Narration = "Prefab/UI/ShowMain/ShowMain_Narration.prefab";

		      public const string Path_ShowMain_Result = "Prefab/UI/ShowMain/ShowMain_Result.prefab";

		      /// <summary>
		      /// Seven entries mirroring the constants. The numbered balloons stay in ascending
		      /// order because the list follows declaration order, not computed names.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/ShowMain/ShowMain.prefab",
		        "Prefab/UI/ShowMain/ShowMain_Balloon.prefab",
		        "Prefab/UI/ShowMain/ShowMain_Balloon2.prefab",
		        "Prefab/UI/ShowMain/ShowMain_Balloon3.prefab",
		        "Prefab/UI/ShowMain/ShowMain_Balloon4.prefab",
		        "Prefab/UI/ShowMain/ShowMain_Narration.prefab",
		        "Prefab/UI/ShowMain/ShowMain_Result.prefab"
		      });
		    }

		    /// <summary>
		    /// Three prefabs: two DialogContL list rows and the ShowUnitSel screen itself.
		    /// </summary>
		    public static class ShowUnitSel
		    {
		      public const string Path_DialogContL_Cast_Item = "Prefab/UI/ShowUnitSel/DialogContL_Cast_Item.prefab";

		      public const string Path_DialogContL_Synopsis_Item = "Prefab/UI/ShowUnitSel/DialogContL_Synopsis_Item.prefab";

		      public const string Path_ShowUnitSel = "Prefab/UI/ShowUnitSel/ShowUnitSel.prefab";

		      /// <summary>
		      /// Same three paths in the same order as the constants.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/ShowUnitSel/DialogContL_Cast_Item.prefab",
		        "Prefab/UI/ShowUnitSel/DialogContL_Synopsis_Item.prefab",
		        "Prefab/UI/ShowUnitSel/ShowUnitSel.prefab"
		      });
		    }

		    /// <summary>
		    /// Eight staff-roll prefabs. StaffRoll02 has Class01 to Class04, Logo and Sub parts,
		    /// while StaffRoll01 is a single prefab.
		    /// </summary>
		    public static class StaffRoll
		    {
		      public const string Path_StaffRoll01 = "Prefab/UI/StaffRoll/StaffRoll01.prefab";

		      public const string Path_StaffRoll02 = "Prefab/UI/StaffRoll/StaffRoll02.prefab";

		      public const string Path_StaffRoll02_Class01 = "Prefab/UI/StaffRoll/StaffRoll02_Class01.prefab";

		      public const string Path_StaffRoll02_Class02 = "Prefab/UI/StaffRoll/StaffRoll02_Class02.prefab";

		      public const string Path_StaffRoll02_Class03 = "Prefab/UI/StaffRoll/StaffRoll02_Class03.prefab";

		      public const string Path_StaffRoll02_Class04 = "Prefab/UI/StaffRoll/StaffRoll02_Class04.prefab";

		      public const string Path_StaffRoll02_Logo = "Prefab/UI/StaffRoll/StaffRoll02_Logo.prefab";

		      public const string Path_StaffRoll02_Sub = "Prefab/UI/StaffRoll/StaffRoll02_Sub.prefab";

		      /// <summary>
		      /// Eight entries in declaration order. The four Class files are listed 01 to 04.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/StaffRoll/StaffRoll01.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02_Class01.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02_Class02.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02_Class03.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02_Class04.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02_Logo.prefab",
		        "Prefab/UI/StaffRoll/StaffRoll02_Sub.prefab"
		      });
		    }

		    /// <summary>
		    /// 16 Story prefabs, mostly row prefabs in numbered pairs (Back01/Back02,
		    /// Event01/Event02, Main01/Main02, Mini01/Mini02). Story_Cross_Item also has _Blank and
		    /// _Title variants.
		    /// </summary>
		    public static class Story
		    {
		      public const string Path_DialogContL_StorySummary = "Prefab/UI/Story/DialogContL_StorySummary.prefab";

		      public const string Path_DialogContM_StoryFilter = "Prefab/UI/Story/DialogContM_StoryFilter.prefab";

		      public const string Path_DialogContM_StoryOpen = "Prefab/UI/Story/DialogContM_StoryOpen.prefab";

		      public const string Path_DialogContW_TimeAxis = "Prefab/UI/Story/DialogContW_TimeAxis.prefab";

		      public const string Path_Story = "Prefab/UI/Story/Story.prefab";

		      public const string Path_Story_Back01_Item = "Prefab/UI/Story/Story_Back01_Item.prefab";

		      public const string Path_Story_Back02_Item = "Prefab/UI/Story/Story_Back02_Item.prefab";

		      public const string Path_Story_Cross_Item = "Prefab/UI/Story/Story_Cross_Item.prefab";

		      public const string Path_Story_Cross_Item_Blank = "Prefab/UI/Story/Story_Cross_Item_Blank.prefab";

		      public const string Path_Story_Cross_Item_Title = "Prefab/UI/Story/Story_Cross_Item_Title.prefab";

		      public const string Path_Story_Event01_Item = "Prefab/UI/Story/Story_Event01_Item.prefab";

		      public const string Path_Story_Event02_Item = "Prefab/UI/Story/Story_Event02_Item.prefab";

		      public const string Path_Story_Main01_Item = "Prefab/UI/Story/Story_Main01_Item.prefab";

		      public const string Path_Story_Main02_Item = "Prefab/UI/Story/Story_Main02_Item.prefab";

		      public const string Path_Story_Mini01_Item = "Prefab/UI/Story/Story_Mini01_Item.prefab";

		      public const string Path_Story_Mini02_Item = "Prefab/UI/Story/Story_Mini02_Item.prefab";

		      /// <summary>
		      /// 16 entries matching the constants above one for one.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/Story/DialogContL_StorySummary.prefab",
		        "Prefab/UI/Story/DialogContM_StoryFilter.prefab",
		        "Prefab/UI/Story/DialogContM_StoryOpen.prefab",
		        "Prefab/UI/Story/DialogContW_TimeAxis.prefab",
		        "Prefab/UI/Story/Story.prefab",
		        "Prefab/UI/Story/Story_Back01_Item.prefab",
		        "Prefab/UI/Story/Story_Back02_Item.prefab",
		        "Prefab/UI/Story/Story_Cross_Item.prefab",
		        "Prefab/UI/Story/Story_Cross_Item_Blank.prefab",
		        "Prefab/UI/Story/Story_Cross_Item_Title.prefab",
		        "Prefab/UI/Story/Story_Event01_Item.prefab",
		        "Prefab/UI/Story/Story_Event02_Item.prefab",
		        "Prefab/UI/Story/Story_Main01_Item.prefab",
		        "Prefab/UI/Story/Story_Main02_Item.prefab",
		        "Prefab/UI/Story/Story_Mini01_Item.prefab",
		        "Prefab/UI/Story/Story_Mini02_Item.prefab"
		      });
		    }

		    /// <summary>
		    /// 15 StoryMain prefabs. The four StoryMain_Lime_NGUI_Item_* rows combine Img or Msg
		    /// with L or R in the file name.
		    /// </summary>
		    public static class StoryMain
		    {
		      public const string Path_DialogContL_StoryLog_Item = "Prefab/UI/StoryMain/DialogContL_StoryLog_Item.prefab";

		      public const string Path_StoryMain = "Prefab/UI/StoryMain/StoryMain.prefab";

		      public const string Path_StoryMain_Clear = "Prefab/UI/StoryMain/StoryMain_Clear.prefab";

		      public const string Path_StoryMain_Continue = "Prefab/UI/StoryMain/StoryMain_Continue.prefab";

		      public const string Path_StoryMain_Filter = "Prefab/UI/StoryMain/StoryMain_Filter.prefab";

		      public const string Path_StoryMain_Inste = "Prefab/UI/StoryMain/StoryMain_Inste.prefab";

		      public const string Path_StoryMain_Inste_Item = "Prefab/UI/StoryMain/StoryMain_Inste_Item.prefab";

		      public const string Path_StoryMain_Lime_NGUI = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI.prefab";

		      public const string Path_StoryMain_Lime_NGUI_Item_ImgL = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_ImgL.prefab";

		      public const string Path_StoryMain_Lime_NGUI_Item_ImgR = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_ImgR.prefab";

		      public const string Path_StoryMain_Lime_NGUI_Item_MsgL = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_MsgL.prefab";

		      public const string Path_StoryMain_Lime_NGUI_Item_MsgR = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_MsgR.prefab";

		      public const string Path_StoryMain_Monologue = "Prefab/UI/StoryMain/StoryMain_Monologue.prefab";

		      public const string Path_StoryMain_TapArea = "Prefab/UI/StoryMain/StoryMain_TapArea.prefab";

		      public const string Path_StoryMain_TrialBelt = "Prefab/UI/StoryMain/StoryMain_TrialBelt.prefab";

		      /// <summary>
		      /// 15 entries in the same order as the constants, including all four Lime_NGUI item
		      /// variants.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/StoryMain/DialogContL_StoryLog_Item.prefab",
		        "Prefab/UI/StoryMain/StoryMain.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Clear.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Continue.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Filter.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Inste.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Inste_Item.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Lime_NGUI.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_ImgL.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_ImgR.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_MsgL.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_MsgR.prefab",
		        "Prefab/UI/StoryMain/StoryMain_Monologue.prefab",
		        "Prefab/UI/StoryMain/StoryMain_TapArea.prefab",
		        "Prefab/UI/StoryMain/StoryMain_TrialBelt.prefab"
		      });
		    }

		    /// <summary>
		    /// Title-screen prefabs: seven numbered screens, Title001 to Title007, written with
		    /// three digits, plus DialogCont panels for handover, name input and terms agreement.
		    /// </summary>
		    public static class Title
		    {
		      public const string Path_DialogContL_Handover = "Prefab/UI/Title/DialogContL_Handover.prefab";

		      public const string Path_DialogContL_Handover_Confirm = "Prefab/UI/Title/DialogContL_Handover_Confirm.prefab";

		      public const string Path_DialogContL_Handover_Input = "Prefab/UI/Title/DialogContL_Handover_Input.prefab";

		      public const string Path_DialogContL_InputName = "Prefab/UI/Title/DialogContL_InputName.prefab";

		      public const string Path_DialogContM_ConfirmName = "Prefab/UI/Title/DialogContM_ConfirmName.prefab";

		      public const string Path_DialogContM_Handover = "Prefab/UI/Title/DialogContM_Handover.prefab";

		      public const string Path_DialogContM_TosAgree = "Prefab/UI/Title/DialogContM_TosAgree.prefab";

		      public const string Path_DialogContS_TitleMenu = "Prefab/UI/Title/DialogContS_TitleMenu.prefab";

		      public const string Path_Title001 = "Prefab/UI/Title/Title001.prefab";

		      public const string Path_Title002 = "Prefab/UI/Title/Title002.prefab";

		      public const string Path_Title003 = "Prefab/UI/Title/Title003.prefab";

		      public const string Path_Title004 = "Prefab/UI/Title/Title004.prefab";

		      public const string Path_Title005 = "Prefab/UI/Title/Title005.prefab";

		      public const string Path_Title006 = "Prefab/UI/Title/Title006.prefab";

		      public const string Path_Title007 = "Prefab/UI/Title/Title007.prefab";

		      /// <summary>
		      /// 15 entries: the eight DialogCont paths first, then Title001 to Title007, matching
		      /// the constants' order.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/Title/DialogContL_Handover.prefab",
		        "Prefab/UI/Title/DialogContL_Handover_Confirm.prefab",
		        "Prefab/UI/Title/DialogContL_Handover_Input.prefab",
		        "Prefab/UI/Title/DialogContL_InputName.prefab",
		        "Prefab/UI/Title/DialogContM_ConfirmName.prefab",
		        "Prefab/UI/Title/DialogContM_Handover.prefab",
		        "Prefab/UI/Title/DialogContM_TosAgree.prefab",
		        "Prefab/UI/Title/DialogContS_TitleMenu.prefab",
		        "Prefab/UI/Title/Title001.prefab",
		        "Prefab/UI/Title/Title002.prefab",
		        "Prefab/UI/Title/Title003.prefab",
		        "Prefab/UI/Title/Title004.prefab",
		        "Prefab/UI/Title/Title005.prefab",
		        "Prefab/UI/Title/Title006.prefab",
		        "Prefab/UI/Title/Title007.prefab"
		      });
		    }

		    /// <summary>
		    /// Tutorial prefabs. The nested RenderTexUI class keeps its own constants and list for
		    /// the RenderTexUI subfolder.
		    /// </summary>
		    public static class Tutorial
		    {
		      public const string Path_TutorialDialog = "Prefab/UI/Tutorial/TutorialDialog.prefab";

		      public const string Path_Tutorial_Cursor = "Prefab/UI/Tutorial/Tutorial_Cursor.prefab";

		      public const string Path_Tutorial_Mask = "Prefab/UI/Tutorial/Tutorial_Mask.prefab";

		      public const string Path_Tutorial_Navi = "Prefab/UI/Tutorial/Tutorial_Navi.prefab";

		      /// <summary>
		      /// Four entries covering only the files directly in Prefab/UI/Tutorial. The two
		      /// RenderTexUI paths are not included, so a caller that wants every tutorial prefab
		      /// must combine this list with RenderTexUI.Paths.
		      /// </summary>
		      public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		      {
		        "Prefab/UI/Tutorial/TutorialDialog.prefab",
		        "Prefab/UI/Tutorial/Tutorial_Cursor.prefab",
		        "Prefab/UI/Tutorial/Tutorial_Mask.prefab",
		        "Prefab/UI/Tutorial/Tutorial_Navi.prefab"
		      });

		      /// <summary>
		      /// The only screen class nested one level deeper, mirroring the RenderTexUI subfolder
		      /// in its paths.
		      /// </summary>
		      public static class RenderTexUI
		      {
		        public const string Path_BaseSpot = "Prefab/UI/Tutorial/RenderTexUI/BaseSpot.prefab";

		        public const string Path_UIRoot_RenderTexUI = "Prefab/UI/Tutorial/RenderTexUI/UIRoot_RenderTexUI.prefab";

		        /// <summary>
		        /// Two entries matching Path_BaseSpot and Path_UIRoot_RenderTexUI in order. This
		        /// collection, like the others, is initialized once with its containing type.
		        /// </summary>
		        public static readonly ReadOnlyCollection<string> Paths = Array.AsReadOnly<string>(new string[]
		        {
		          "Prefab/UI/Tutorial/RenderTexUI/BaseSpot.prefab",
		          "Prefab/UI/Tutorial/RenderTexUI/UIRoot_RenderTexUI.prefab"
		        });
		      }
		    }
		  }
		}
	}
