/*
 * Maps UI prefabs in several Prefab/UI subfolders to resource path strings, grouped into nested
 * static classes whose names and nesting follow the folder layout. Every class here exposes a
 * read-only Paths collection, and all but Acting also declare one const per prefab, named Path_
 * plus the file name without its extension. In each class Paths repeats the const values as
 * separate literals in the same order, so a caller can walk a whole folder at once. No method runs
 * here; the only runtime work is building each Paths collection when its class is initialized.
 */
using System;

public static partial class SysPath
{
    public static partial class Prefab
    {
        public static partial class UI
        {
            public static partial class Acting
            {
                /// <summary>
                /// Acting declares no per-file constants here, only the folder list, so a single
                /// Acting path is read from Paths by index; it holds four entries and index 0 is
                /// the Acting.prefab path. Acting is partial, like the classes that enclose it, so
                /// other declarations of it can add members alongside this field.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Acting/Acting.prefab", "Prefab/UI/Acting/Acting_ActSel_Item.prefab", "Prefab/UI/Acting/Acting_ActSel_Item2.prefab", "Prefab/UI/Acting/Acting_ModeSel_Item.prefab" });
            }

            /// <summary>
            /// Five prefab paths under Prefab/UI/ArbeitMain/, each the folder prefix followed by
            /// the file name and the .prefab extension. Unlike the partial classes that enclose it,
            /// this class is not partial, so its members are exactly the ones declared here.
            /// </summary>
            public static class ArbeitMain
            {
                /// <summary>
                /// Const strings are copied into each calling assembly at compile time, so a
                /// changed value reaches callers only after they are rebuilt; the static readonly
                /// Paths field below is read at run time instead.
                /// </summary>
                public const string Path_ArbeitMain = "Prefab/UI/ArbeitMain/ArbeitMain.prefab";
                public const string Path_ArbeitMain_Finish = "Prefab/UI/ArbeitMain/ArbeitMain_Finish.prefab";
                public const string Path_ArbeitMain_Result = "Prefab/UI/ArbeitMain/ArbeitMain_Result.prefab";
                public const string Path_ArbeitMain_Start = "Prefab/UI/ArbeitMain/ArbeitMain_Start.prefab";
                public const string Path_ArbeitMain_Target = "Prefab/UI/ArbeitMain/ArbeitMain_Target.prefab";
                /// <summary>
                /// Repeats the five const values as separate literals rather than referring to the
                /// constants, so editing a path means editing it in both places, or the two will
                /// disagree. Array.AsReadOnly wraps the array without copying it, and because the
                /// array is reachable only through this wrapper, callers cannot change the entries;
                /// readonly keeps the field from being reassigned. Here Paths[0] equals
                /// Path_ArbeitMain and Paths[4] equals Path_ArbeitMain_Target.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/ArbeitMain/ArbeitMain.prefab", "Prefab/UI/ArbeitMain/ArbeitMain_Finish.prefab", "Prefab/UI/ArbeitMain/ArbeitMain_Result.prefab", "Prefab/UI/ArbeitMain/ArbeitMain_Start.prefab", "Prefab/UI/ArbeitMain/ArbeitMain_Target.prefab" });
            }

            /// <summary>
            /// Paths follow the folder a prefab is stored in, not its name prefix: the three
            /// DialogContW_ files live under ArbeitUnitSel/ and so belong here rather than in the
            /// Dialog class.
            /// </summary>
            public static class ArbeitUnitSel
            {
                public const string Path_ArbeitUnitSel = "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel.prefab";
                public const string Path_ArbeitUnitSel_SpotList_Item = "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel_SpotList_Item.prefab";
                /// <summary>
                /// Shares the DialogContW_ prefix with constants in Dialog, but the full string
                /// decides which asset is meant, and this one points into the ArbeitUnitSel folder.
                /// </summary>
                public const string Path_DialogContW_FilterBtn_ChrName = "Prefab/UI/ArbeitUnitSel/DialogContW_FilterBtn_ChrName.prefab";
                public const string Path_DialogContW_TalkComp_Item = "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Item.prefab";
                public const string Path_DialogContW_TalkComp_Scroll = "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Scroll.prefab";
                /// <summary>
                /// Same five strings in the same order as the constants above, so Count is 5 and
                /// Paths[2] equals Path_DialogContW_FilterBtn_ChrName.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel.prefab", "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel_SpotList_Item.prefab", "Prefab/UI/ArbeitUnitSel/DialogContW_FilterBtn_ChrName.prefab", "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Item.prefab", "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Scroll.prefab" });
            }

            /// <summary>
            /// A folder with one prefab; its Paths holds the same single string as Path_CardIcon,
            /// so Count is 1 and index 0 is the only valid index.
            /// </summary>
            public static class CardIcon
            {
                public const string Path_CardIcon = "Prefab/UI/CardIcon/CardIcon.prefab";
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/CardIcon/CardIcon.prefab" });
            }

            /// <summary>
            /// Six paths under Prefab/UI/Challenge/, including two DialogContM_ prefabs that are
            /// listed with the folder they are stored in.
            /// </summary>
            public static class Challenge
            {
                /// <summary>
                /// Constant names drop the folder and extension, so Path_Challenge and
                /// Path_Challenge_Item differ only by the file name's suffix.
                /// </summary>
                public const string Path_Challenge = "Prefab/UI/Challenge/Challenge.prefab";
                public const string Path_Challenge_Item = "Prefab/UI/Challenge/Challenge_Item.prefab";
                public const string Path_Challenge_Rookie = "Prefab/UI/Challenge/Challenge_Rookie.prefab";
                public const string Path_Challenge_Rookie_SubPanel = "Prefab/UI/Challenge/Challenge_Rookie_SubPanel.prefab";
                public const string Path_DialogContM_ChallengeInfo = "Prefab/UI/Challenge/DialogContM_ChallengeInfo.prefab";
                public const string Path_DialogContM_ReceiveReward = "Prefab/UI/Challenge/DialogContM_ReceiveReward.prefab";
                /// <summary>
                /// Six entries matching the constants one for one; Paths[4] equals
                /// Path_DialogContM_ChallengeInfo and Paths[5] equals
                /// Path_DialogContM_ReceiveReward.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Challenge/Challenge.prefab", "Prefab/UI/Challenge/Challenge_Item.prefab", "Prefab/UI/Challenge/Challenge_Rookie.prefab", "Prefab/UI/Challenge/Challenge_Rookie_SubPanel.prefab", "Prefab/UI/Challenge/DialogContM_ChallengeInfo.prefab", "Prefab/UI/Challenge/DialogContM_ReceiveReward.prefab" });
            }

            /// <summary>
            /// Single-prefab folder whose constant and Paths[0] hold the same text.
            /// </summary>
            public static class Cmn
            {
                public const string Path_Anchor_Base = "Prefab/UI/Cmn/Anchor_Base.prefab";
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Cmn/Anchor_Base.prefab" });
            }

            /// <summary>
            /// Mixes its own single prefab with a nested class for the DebugSystem subfolder, so
            /// the class nesting mirrors two directory levels.
            /// </summary>
            public static class Debug
            {
                public const string Path_Debug = "Prefab/UI/Debug/Debug.prefab";
                /// <summary>
                /// Lists only Debug.prefab; the three DebugSystem prefabs are not included, so
                /// reading every debug prefab takes both Debug.Paths and Debug.DebugSystem.Paths,
                /// four paths in total.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Debug/Debug.prefab" });

                /// <summary>
                /// Nested one level deeper to match the extra DebugSystem/ segment in each of its
                /// paths.
                /// </summary>
                public static class DebugSystem
                {
                    public const string Path_DebugSystem = "Prefab/UI/Debug/DebugSystem/DebugSystem.prefab";
                    public const string Path_DisplayItem = "Prefab/UI/Debug/DebugSystem/DisplayItem.prefab";
                    public const string Path_FuncButton = "Prefab/UI/Debug/DebugSystem/FuncButton.prefab";
                    /// <summary>
                    /// Three entries in the same order as the constants: DebugSystem, DisplayItem,
                    /// then FuncButton.
                    /// </summary>
                    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Debug/DebugSystem/DebugSystem.prefab", "Prefab/UI/Debug/DebugSystem/DisplayItem.prefab", "Prefab/UI/Debug/DebugSystem/FuncButton.prefab" });
                }
            }

            /// <summary>
            /// The largest group, with 80 constants under Prefab/UI/Dialog/; the names fall into
            /// prefix families such as DialogBase_, DialogBtnL_, DialogBtnS_, DialogContL_,
            /// DialogContM_, DialogContS_ and DialogContW_, and each constant is Path_ plus the
            /// file name without its extension.
            /// </summary>
            public static class Dialog
            {
                /// <summary>
                /// Paths are relative, use forward slashes and keep the .prefab extension; nothing
                /// here checks that the file exists, so a misspelled string shows up only where it
                /// is used.
                /// </summary>
                public const string Path_Belt = "Prefab/UI/Dialog/Belt.prefab";
                public const string Path_Blog = "Prefab/UI/Dialog/Blog.prefab";
                public const string Path_Blog_Item_Img = "Prefab/UI/Dialog/Blog_Item_Img.prefab";
                public const string Path_Blog_Item_Text = "Prefab/UI/Dialog/Blog_Item_Text.prefab";
                public const string Path_Blog_Item_Title = "Prefab/UI/Dialog/Blog_Item_Title.prefab";
                public const string Path_Blog_Zoom = "Prefab/UI/Dialog/Blog_Zoom.prefab";
                public const string Path_Collider = "Prefab/UI/Dialog/Collider.prefab";
                public const string Path_Connecting = "Prefab/UI/Dialog/Connecting.prefab";
                public const string Path_DialogBase_L = "Prefab/UI/Dialog/DialogBase_L.prefab";
                public const string Path_DialogBase_M = "Prefab/UI/Dialog/DialogBase_M.prefab";
                public const string Path_DialogBase_S = "Prefab/UI/Dialog/DialogBase_S.prefab";
                public const string Path_DialogBase_S_Error = "Prefab/UI/Dialog/DialogBase_S_Error.prefab";
                public const string Path_DialogBase_W = "Prefab/UI/Dialog/DialogBase_W.prefab";
                /// <summary>
                /// Button-row names combine Mi, Ne and Po segments, and each combination is its own
                /// file with its own constant; a new combination needs a new constant and a
                /// matching Paths entry.
                /// </summary>
                public const string Path_DialogBtnL_Mi = "Prefab/UI/Dialog/DialogBtnL_Mi.prefab";
                public const string Path_DialogBtnL_Mi_Mi = "Prefab/UI/Dialog/DialogBtnL_Mi_Mi.prefab";
                public const string Path_DialogBtnL_Mi_Ne = "Prefab/UI/Dialog/DialogBtnL_Mi_Ne.prefab";
                public const string Path_DialogBtnL_Mi_Po = "Prefab/UI/Dialog/DialogBtnL_Mi_Po.prefab";
                public const string Path_DialogBtnL_Ne_Po = "Prefab/UI/Dialog/DialogBtnL_Ne_Po.prefab";
                public const string Path_DialogBtnL_Po = "Prefab/UI/Dialog/DialogBtnL_Po.prefab";
                /// <summary>
                /// The S button rows follow the same naming pattern with more combinations: ten
                /// here against six for the L rows.
                /// </summary>
                public const string Path_DialogBtnS_Mi = "Prefab/UI/Dialog/DialogBtnS_Mi.prefab";
                public const string Path_DialogBtnS_Mi_Mi = "Prefab/UI/Dialog/DialogBtnS_Mi_Mi.prefab";
                public const string Path_DialogBtnS_Mi_Mi_Mi = "Prefab/UI/Dialog/DialogBtnS_Mi_Mi_Mi.prefab";
                public const string Path_DialogBtnS_Mi_Mi_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Mi_Po.prefab";
                public const string Path_DialogBtnS_Mi_Ne = "Prefab/UI/Dialog/DialogBtnS_Mi_Ne.prefab";
                public const string Path_DialogBtnS_Mi_Ne_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Ne_Po.prefab";
                public const string Path_DialogBtnS_Mi_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Po.prefab";
                public const string Path_DialogBtnS_Mi_Po_Po = "Prefab/UI/Dialog/DialogBtnS_Mi_Po_Po.prefab";
                public const string Path_DialogBtnS_Ne_Po = "Prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab";
                public const string Path_DialogBtnS_Po = "Prefab/UI/Dialog/DialogBtnS_Po.prefab";
                public const string Path_DialogContL_BuyJewel_Item = "Prefab/UI/Dialog/DialogContL_BuyJewel_Item.prefab";
                public const string Path_DialogContL_BuyJewel_Scroll = "Prefab/UI/Dialog/DialogContL_BuyJewel_Scroll.prefab";
                public const string Path_DialogContL_Filter_Item01 = "Prefab/UI/Dialog/DialogContL_Filter_Item01.prefab";
                public const string Path_DialogContL_Filter_Item02 = "Prefab/UI/Dialog/DialogContL_Filter_Item02.prefab";
                public const string Path_DialogContL_Filter_Scroll = "Prefab/UI/Dialog/DialogContL_Filter_Scroll.prefab";
                public const string Path_DialogContL_InputBirthday = "Prefab/UI/Dialog/DialogContL_InputBirthday.prefab";
                public const string Path_DialogContL_InputBirthday_Item = "Prefab/UI/Dialog/DialogContL_InputBirthday_Item.prefab";
                public const string Path_DialogContL_Item_RecoverLp = "Prefab/UI/Dialog/DialogContL_Item_RecoverLp.prefab";
                public const string Path_DialogContL_LinkSkill_Item = "Prefab/UI/Dialog/DialogContL_LinkSkill_Item.prefab";
                public const string Path_DialogContL_RewardStatus = "Prefab/UI/Dialog/DialogContL_RewardStatus.prefab";
                public const string Path_DialogContL_Scroll_RecoverSp = "Prefab/UI/Dialog/DialogContL_Scroll_RecoverSp.prefab";
                public const string Path_DialogContL_Scroll_V = "Prefab/UI/Dialog/DialogContL_Scroll_V.prefab";
                public const string Path_DialogContL_SortBtn8_FilterBtn8 = "Prefab/UI/Dialog/DialogContL_SortBtn8_FilterBtn8.prefab";
                public const string Path_DialogContL_Text = "Prefab/UI/Dialog/DialogContL_Text.prefab";
                public const string Path_DialogContL_WebView = "Prefab/UI/Dialog/DialogContL_WebView.prefab";
                public const string Path_DialogContM_ConfirmJewel = "Prefab/UI/Dialog/DialogContM_ConfirmJewel.prefab";
                public const string Path_DialogContM_FilterBtn6 = "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab";
                public const string Path_DialogContM_ItemInfo = "Prefab/UI/Dialog/DialogContM_ItemInfo.prefab";
                public const string Path_DialogContM_LpResult = "Prefab/UI/Dialog/DialogContM_LpResult.prefab";
                public const string Path_DialogContM_RankResult = "Prefab/UI/Dialog/DialogContM_RankResult.prefab";
                public const string Path_DialogContM_Reward_Msg = "Prefab/UI/Dialog/DialogContM_Reward_Msg.prefab";
                public const string Path_DialogContM_Text = "Prefab/UI/Dialog/DialogContM_Text.prefab";
                public const string Path_DialogContS_FilterBtn3 = "Prefab/UI/Dialog/DialogContS_FilterBtn3.prefab";
                public const string Path_DialogContS_JewelResult = "Prefab/UI/Dialog/DialogContS_JewelResult.prefab";
                public const string Path_DialogContS_Reward = "Prefab/UI/Dialog/DialogContS_Reward.prefab";
                public const string Path_DialogContS_Text = "Prefab/UI/Dialog/DialogContS_Text.prefab";
                public const string Path_DialogContW_CardInfo = "Prefab/UI/Dialog/DialogContW_CardInfo.prefab";
                public const string Path_DialogContW_CommonSortFilter = "Prefab/UI/Dialog/DialogContW_CommonSortFilter.prefab";
                /// <summary>
                /// These W filter prefabs mirror the DialogContL_ filter files above in name, but
                /// they are separate assets with separate strings, so changing one set leaves the
                /// other untouched.
                /// </summary>
                public const string Path_DialogContW_Filter_Item01 = "Prefab/UI/Dialog/DialogContW_Filter_Item01.prefab";
                public const string Path_DialogContW_Filter_Item02 = "Prefab/UI/Dialog/DialogContW_Filter_Item02.prefab";
                public const string Path_DialogContW_Filter_Scroll = "Prefab/UI/Dialog/DialogContW_Filter_Scroll.prefab";
                public const string Path_DialogContW_Item_GuestSel = "Prefab/UI/Dialog/DialogContW_Item_GuestSel.prefab";
                public const string Path_DialogContW_Notice = "Prefab/UI/Dialog/DialogContW_Notice.prefab";
                public const string Path_DialogContW_Scroll_Icon = "Prefab/UI/Dialog/DialogContW_Scroll_Icon.prefab";
                public const string Path_DialogContW_Scroll_Icon_Info = "Prefab/UI/Dialog/DialogContW_Scroll_Icon_Info.prefab";
                public const string Path_DialogContW_Scroll_V = "Prefab/UI/Dialog/DialogContW_Scroll_V.prefab";
                public const string Path_DialogContW_SortBtn10_FilterBtn10 = "Prefab/UI/Dialog/DialogContW_SortBtn10_FilterBtn10.prefab";
                public const string Path_DialogContW_Tab_Tos = "Prefab/UI/Dialog/DialogContW_Tab_Tos.prefab";
                public const string Path_DialogContW_WebView = "Prefab/UI/Dialog/DialogContW_WebView.prefab";
                public const string Path_DialogTitle = "Prefab/UI/Dialog/DialogTitle.prefab";
                public const string Path_DialogTitle_Icon = "Prefab/UI/Dialog/DialogTitle_Icon.prefab";
                /// <summary>
                /// Download_Middle is stored in the Dialog folder, so it is listed here, apart from
                /// the Download class that holds Download.prefab.
                /// </summary>
                public const string Path_Download_Middle = "Prefab/UI/Dialog/Download_Middle.prefab";
                public const string Path_Fade = "Prefab/UI/Dialog/Fade.prefab";
                public const string Path_Filter = "Prefab/UI/Dialog/Filter.prefab";
                public const string Path_InputPlate_10 = "Prefab/UI/Dialog/InputPlate_10.prefab";
                public const string Path_InputPlate_60 = "Prefab/UI/Dialog/InputPlate_60.prefab";
                public const string Path_Loading = "Prefab/UI/Dialog/Loading.prefab";
                public const string Path_Mask_OutSide = "Prefab/UI/Dialog/Mask_OutSide.prefab";
                public const string Path_Next = "Prefab/UI/Dialog/Next.prefab";
                public const string Path_Result_Petit = "Prefab/UI/Dialog/Result_Petit.prefab";
                public const string Path_TouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";
                /// <summary>
                /// All 80 Dialog paths as literals in the same order as the constants, so Paths[0]
                /// equals Path_Belt and Paths[79] equals Path_TouchScreen. The list is kept by
                /// hand: a constant added, renamed or removed above needs the same change here, and
                /// nothing in the code checks that the two match.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Dialog/Belt.prefab", "Prefab/UI/Dialog/Blog.prefab", "Prefab/UI/Dialog/Blog_Item_Img.prefab", "Prefab/UI/Dialog/Blog_Item_Text.prefab", "Prefab/UI/Dialog/Blog_Item_Title.prefab", "Prefab/UI/Dialog/Blog_Zoom.prefab", "Prefab/UI/Dialog/Collider.prefab", "Prefab/UI/Dialog/Connecting.prefab", "Prefab/UI/Dialog/DialogBase_L.prefab", "Prefab/UI/Dialog/DialogBase_M.prefab", "Prefab/UI/Dialog/DialogBase_S.prefab", "Prefab/UI/Dialog/DialogBase_S_Error.prefab", "Prefab/UI/Dialog/DialogBase_W.prefab", "Prefab/UI/Dialog/DialogBtnL_Mi.prefab", "Prefab/UI/Dialog/DialogBtnL_Mi_Mi.prefab", "Prefab/UI/Dialog/DialogBtnL_Mi_Ne.prefab", "Prefab/UI/Dialog/DialogBtnL_Mi_Po.prefab", "Prefab/UI/Dialog/DialogBtnL_Ne_Po.prefab", "Prefab/UI/Dialog/DialogBtnL_Po.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Mi.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Mi_Mi.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Mi_Po.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Ne.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Ne_Po.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Po.prefab", "Prefab/UI/Dialog/DialogBtnS_Mi_Po_Po.prefab", "Prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab", "Prefab/UI/Dialog/DialogBtnS_Po.prefab", "Prefab/UI/Dialog/DialogContL_BuyJewel_Item.prefab", "Prefab/UI/Dialog/DialogContL_BuyJewel_Scroll.prefab", "Prefab/UI/Dialog/DialogContL_Filter_Item01.prefab", "Prefab/UI/Dialog/DialogContL_Filter_Item02.prefab", "Prefab/UI/Dialog/DialogContL_Filter_Scroll.prefab", "Prefab/UI/Dialog/DialogContL_InputBirthday.prefab", "Prefab/UI/Dialog/DialogContL_InputBirthday_Item.prefab", "Prefab/UI/Dialog/DialogContL_Item_RecoverLp.prefab", "Prefab/UI/Dialog/DialogContL_LinkSkill_Item.prefab", "Prefab/UI/Dialog/DialogContL_RewardStatus.prefab", "Prefab/UI/Dialog/DialogContL_Scroll_RecoverSp.prefab", "Prefab/UI/Dialog/DialogContL_Scroll_V.prefab", "Prefab/UI/Dialog/DialogContL_SortBtn8_FilterBtn8.prefab", "Prefab/UI/Dialog/DialogContL_Text.prefab", "Prefab/UI/Dialog/DialogContL_WebView.prefab", "Prefab/UI/Dialog/DialogContM_ConfirmJewel.prefab", "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab", "Prefab/UI/Dialog/DialogContM_ItemInfo.prefab", "Prefab/UI/Dialog/DialogContM_LpResult.prefab", "Prefab/UI/Dialog/DialogContM_RankResult.prefab", "Prefab/UI/Dialog/DialogContM_Reward_Msg.prefab", "Prefab/UI/Dialog/DialogContM_Text.prefab", "Prefab/UI/Dialog/DialogContS_FilterBtn3.prefab", "Prefab/UI/Dialog/DialogContS_JewelResult.prefab", "Prefab/UI/Dialog/DialogContS_Reward.prefab", "Prefab/UI/Dialog/DialogContS_Text.prefab", "Prefab/UI/Dialog/DialogContW_CardInfo.prefab", "Prefab/UI/Dialog/DialogContW_CommonSortFilter.prefab", "Prefab/UI/Dialog/DialogContW_Filter_Item01.prefab", "Prefab/UI/Dialog/DialogContW_Filter_Item02.prefab", "Prefab/UI/Dialog/DialogContW_Filter_Scroll.prefab", "Prefab/UI/Dialog/DialogContW_Item_GuestSel.prefab", "Prefab/UI/Dialog/DialogContW_Notice.prefab", "Prefab/UI/Dialog/DialogContW_Scroll_Icon.prefab", "Prefab/UI/Dialog/DialogContW_Scroll_Icon_Info.prefab", "Prefab/UI/Dialog/DialogContW_Scroll_V.prefab", "Prefab/UI/Dialog/DialogContW_SortBtn10_FilterBtn10.prefab", "Prefab/UI/Dialog/DialogContW_Tab_Tos.prefab", "Prefab/UI/Dialog/DialogContW_WebView.prefab", "Prefab/UI/Dialog/DialogTitle.prefab", "Prefab/UI/Dialog/DialogTitle_Icon.prefab", "Prefab/UI/Dialog/Download_Middle.prefab", "Prefab/UI/Dialog/Fade.prefab", "Prefab/UI/Dialog/Filter.prefab", "Prefab/UI/Dialog/InputPlate_10.prefab", "Prefab/UI/Dialog/InputPlate_60.prefab", "Prefab/UI/Dialog/Loading.prefab", "Prefab/UI/Dialog/Mask_OutSide.prefab", "Prefab/UI/Dialog/Next.prefab", "Prefab/UI/Dialog/Result_Petit.prefab", "Prefab/UI/Dialog/TouchScreen.prefab" });
            }

            /// <summary>
            /// 37 paths under Prefab/UI/DigestMain/; the constant names keep the files' letter and
            /// number segments (B, C, T, Chr01 and so on) unchanged.
            /// </summary>
            public static class DigestMain
            {
                public const string Path_DigestMain = "Prefab/UI/DigestMain/DigestMain.prefab";
                public const string Path_DigestMain_CampResult = "Prefab/UI/DigestMain/DigestMain_CampResult.prefab";
                public const string Path_DigestMain_EvCutin = "Prefab/UI/DigestMain/DigestMain_EvCutin.prefab";
                public const string Path_DigestMain_Result = "Prefab/UI/DigestMain/DigestMain_Result.prefab";
                public const string Path_DigestMain_Result2 = "Prefab/UI/DigestMain/DigestMain_Result2.prefab";
                public const string Path_Digest_BottomMask = "Prefab/UI/DigestMain/Digest_BottomMask.prefab";
                /// <summary>
                /// Character numbering is not continuous within a letter group: the B names cover
                /// Chr01, Chr03, Chr04 and Chr06 and the C names Chr02 and Chr05, so there is no
                /// constant for other combinations such as Digest_B_Chr02_Name.
                /// </summary>
                public const string Path_Digest_B_Chr01_Name = "Prefab/UI/DigestMain/Digest_B_Chr01_Name.prefab";
                public const string Path_Digest_B_Chr03_Name = "Prefab/UI/DigestMain/Digest_B_Chr03_Name.prefab";
                public const string Path_Digest_B_Chr04_Name = "Prefab/UI/DigestMain/Digest_B_Chr04_Name.prefab";
                public const string Path_Digest_B_Chr06_Name = "Prefab/UI/DigestMain/Digest_B_Chr06_Name.prefab";
                /// <summary>
                /// Digest_B_Chr_04 differs from Digest_B_Chr04_Name by the underscore before the
                /// number; they are two distinct files with two distinct constants.
                /// </summary>
                public const string Path_Digest_B_Chr_04 = "Prefab/UI/DigestMain/Digest_B_Chr_04.prefab";
                public const string Path_Digest_B_Friend = "Prefab/UI/DigestMain/Digest_B_Friend.prefab";
                public const string Path_Digest_B_Icon01 = "Prefab/UI/DigestMain/Digest_B_Icon01.prefab";
                public const string Path_Digest_B_Info = "Prefab/UI/DigestMain/Digest_B_Info.prefab";
                public const string Path_Digest_C_AllChr = "Prefab/UI/DigestMain/Digest_C_AllChr.prefab";
                public const string Path_Digest_C_Chr01_Panel = "Prefab/UI/DigestMain/Digest_C_Chr01_Panel.prefab";
                public const string Path_Digest_C_Chr02_Name = "Prefab/UI/DigestMain/Digest_C_Chr02_Name.prefab";
                public const string Path_Digest_C_Chr05_Name = "Prefab/UI/DigestMain/Digest_C_Chr05_Name.prefab";
                public const string Path_Digest_C_Chr_01 = "Prefab/UI/DigestMain/Digest_C_Chr_01.prefab";
                public const string Path_Digest_C_Chr_02 = "Prefab/UI/DigestMain/Digest_C_Chr_02.prefab";
                public const string Path_Digest_C_Chr_03 = "Prefab/UI/DigestMain/Digest_C_Chr_03.prefab";
                public const string Path_Digest_C_Chr_05 = "Prefab/UI/DigestMain/Digest_C_Chr_05.prefab";
                public const string Path_Digest_C_Chr_06 = "Prefab/UI/DigestMain/Digest_C_Chr_06.prefab";
                public const string Path_Digest_C_LinkSkillTitle_Title = "Prefab/UI/DigestMain/Digest_C_LinkSkillTitle_Title.prefab";
                public const string Path_Digest_C_LinkSkill_Panel = "Prefab/UI/DigestMain/Digest_C_LinkSkill_Panel.prefab";
                public const string Path_Digest_C_Starring = "Prefab/UI/DigestMain/Digest_C_Starring.prefab";
                public const string Path_Digest_C_Supporter = "Prefab/UI/DigestMain/Digest_C_Supporter.prefab";
                public const string Path_Digest_C_SupporterName = "Prefab/UI/DigestMain/Digest_C_SupporterName.prefab";
                public const string Path_Digest_GetScore = "Prefab/UI/DigestMain/Digest_GetScore.prefab";
                /// <summary>
                /// Digest_Result, Digest_Result_Clear and Digest_Result_Failure are three separate
                /// prefabs, as are DigestMain_Result and DigestMain_Result2 above.
                /// </summary>
                public const string Path_Digest_Result = "Prefab/UI/DigestMain/Digest_Result.prefab";
                public const string Path_Digest_Result_Clear = "Prefab/UI/DigestMain/Digest_Result_Clear.prefab";
                public const string Path_Digest_Result_Failure = "Prefab/UI/DigestMain/Digest_Result_Failure.prefab";
                public const string Path_Digest_TopMask = "Prefab/UI/DigestMain/Digest_TopMask.prefab";
                public const string Path_Digest_Treasure = "Prefab/UI/DigestMain/Digest_Treasure.prefab";
                public const string Path_Digest_T_CatchCopy = "Prefab/UI/DigestMain/Digest_T_CatchCopy.prefab";
                public const string Path_Digest_T_Chr01_Cast = "Prefab/UI/DigestMain/Digest_T_Chr01_Cast.prefab";
                public const string Path_Digest_T_Chr01_Serif = "Prefab/UI/DigestMain/Digest_T_Chr01_Serif.prefab";
                /// <summary>
                /// The 37 DigestMain literals in declaration order, with Paths[0] equal to
                /// Path_DigestMain and Paths[36] equal to Path_Digest_T_Chr01_Serif; any edit to a
                /// constant above must be repeated here.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/DigestMain/DigestMain.prefab", "Prefab/UI/DigestMain/DigestMain_CampResult.prefab", "Prefab/UI/DigestMain/DigestMain_EvCutin.prefab", "Prefab/UI/DigestMain/DigestMain_Result.prefab", "Prefab/UI/DigestMain/DigestMain_Result2.prefab", "Prefab/UI/DigestMain/Digest_BottomMask.prefab", "Prefab/UI/DigestMain/Digest_B_Chr01_Name.prefab", "Prefab/UI/DigestMain/Digest_B_Chr03_Name.prefab", "Prefab/UI/DigestMain/Digest_B_Chr04_Name.prefab", "Prefab/UI/DigestMain/Digest_B_Chr06_Name.prefab", "Prefab/UI/DigestMain/Digest_B_Chr_04.prefab", "Prefab/UI/DigestMain/Digest_B_Friend.prefab", "Prefab/UI/DigestMain/Digest_B_Icon01.prefab", "Prefab/UI/DigestMain/Digest_B_Info.prefab", "Prefab/UI/DigestMain/Digest_C_AllChr.prefab", "Prefab/UI/DigestMain/Digest_C_Chr01_Panel.prefab", "Prefab/UI/DigestMain/Digest_C_Chr02_Name.prefab", "Prefab/UI/DigestMain/Digest_C_Chr05_Name.prefab", "Prefab/UI/DigestMain/Digest_C_Chr_01.prefab", "Prefab/UI/DigestMain/Digest_C_Chr_02.prefab", "Prefab/UI/DigestMain/Digest_C_Chr_03.prefab", "Prefab/UI/DigestMain/Digest_C_Chr_05.prefab", "Prefab/UI/DigestMain/Digest_C_Chr_06.prefab", "Prefab/UI/DigestMain/Digest_C_LinkSkillTitle_Title.prefab", "Prefab/UI/DigestMain/Digest_C_LinkSkill_Panel.prefab", "Prefab/UI/DigestMain/Digest_C_Starring.prefab", "Prefab/UI/DigestMain/Digest_C_Supporter.prefab", "Prefab/UI/DigestMain/Digest_C_SupporterName.prefab", "Prefab/UI/DigestMain/Digest_GetScore.prefab", "Prefab/UI/DigestMain/Digest_Result.prefab", "Prefab/UI/DigestMain/Digest_Result_Clear.prefab", "Prefab/UI/DigestMain/Digest_Result_Failure.prefab", "Prefab/UI/DigestMain/Digest_TopMask.prefab", "Prefab/UI/DigestMain/Digest_Treasure.prefab", "Prefab/UI/DigestMain/Digest_T_CatchCopy.prefab", "Prefab/UI/DigestMain/Digest_T_Chr01_Cast.prefab", "Prefab/UI/DigestMain/Digest_T_Chr01_Serif.prefab" });
            }

            /// <summary>
            /// Four paths under DigestUnitSel/, two of them DialogContL_ and DialogContW_ prefabs
            /// stored in this folder rather than in Dialog/.
            /// </summary>
            public static class DigestUnitSel
            {
                /// <summary>
                /// Same file-name prefix as Dialog's DialogContL_ constants, but the path points
                /// into DigestUnitSel/, so it names a different asset.
                /// </summary>
                public const string Path_DialogContL_SupportMember = "Prefab/UI/DigestUnitSel/DialogContL_SupportMember.prefab";
                public const string Path_DialogContW_Scroll_GuestSel = "Prefab/UI/DigestUnitSel/DialogContW_Scroll_GuestSel.prefab";
                public const string Path_DigestUnitSel = "Prefab/UI/DigestUnitSel/DigestUnitSel.prefab";
                public const string Path_DigestUnitSel_Unit_Item = "Prefab/UI/DigestUnitSel/DigestUnitSel_Unit_Item.prefab";
                /// <summary>
                /// Four entries in constant order; the two Dialog-prefixed paths come first, so
                /// Paths[2] equals Path_DigestUnitSel.
                /// </summary>
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/DigestUnitSel/DialogContL_SupportMember.prefab", "Prefab/UI/DigestUnitSel/DialogContW_Scroll_GuestSel.prefab", "Prefab/UI/DigestUnitSel/DigestUnitSel.prefab", "Prefab/UI/DigestUnitSel/DigestUnitSel_Unit_Item.prefab" });
            }

            /// <summary>
            /// Single-prefab folder holding Download.prefab; its Paths has Count 1, and its only
            /// entry equals Path_Download.
            /// </summary>
            public static class Download
            {
                public const string Path_Download = "Prefab/UI/Download/Download.prefab";
                public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> Paths = Array.AsReadOnly(new string[] { "Prefab/UI/Download/Download.prefab" });
            }
        }
    }
}
