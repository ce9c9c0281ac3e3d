using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// パス管理Class
/// </summary>
public static partial class SysPath
      {
        /// <summary>
        /// Prefabのパス管理Class
        /// </summary>
        public static partial class Prefab
        {
          /// <summary>
          /// 3DPrefabのパス管理Class
          /// </summary>
          public static partial class _3D
          {
            /// <summary>
            /// ShowMainのパス管理Class
            /// </summary>
            public static partial class ShowMain
            {
              /// <summary>
              /// Stageのパス管理Class
              /// </summary>
              public static partial class Stage
              {
                #region ModelFilePath
                /// <summary>
                /// Stage2003パス情報
                /// </summary>
                public static partial class Stage2003
                {
                    #region Effect
                    // Effect項目
                    //   存在せず
                    #endregion

                    #region Object
                    // Object項目
                    //   存在せず
                    #endregion

                    #region Mob
                    // Mob項目
                    //   存在せず
                    #endregion

                    #region Model
                    // Model項目
                    //   存在せず
                    #endregion

                    #region Stage
                    // Stage項目
                    /// <summary>
                    /// 合計
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new List<string>
                    {
                    "Prefab/3D/ShowMain/Stage/Stage2003/Ctrl_Fire01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Ctrl_Fire02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Bazooka.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Burst.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Pistol.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Eff_Pistolcrash.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Mob_Navy.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Mob_PirateA.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Mob_PirateB.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Stage2003_04.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Beard.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Crashship.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Gun.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Machinegun.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Roop.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Rope.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Saber01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Saber03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Tool_Torch.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Watertower01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2003/Watertower02.prefab"
                    }.AsReadOnly();
                    #endregion
                }  
                /// <summary>
                /// Stage2004パス情報
                /// </summary>
                public static class Stage2004
                {
                    #region Effect
                    // Effect項目
                    /// <summary>
                    /// パス: Eff_Coldspray
                    /// </summary>
                    public const string Path_Eff_Coldspray    = "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Coldspray.prefab";
                    /// <summary>
                    /// パス: Eff_Heart
                    /// </summary>
                    public const string Path_Eff_Heart = "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Heart.prefab";
                    /// <summary>
                    /// パス: Eff_Punch
                    /// </summary>
                    public const string Path_Eff_Punch = "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Punch.prefab";
                    /// <summary>
                    /// パス: Eff_Sandcloud
                    /// </summary>
                    public const string Path_Eff_Sandcloud = "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Sandcloud.prefab";
                    /// <summary>
                    /// パス: Eff_Scoreboard
                    /// </summary>
                    public const string Path_Eff_Scoreboard = "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Scoreboard.prefab";
                    #endregion

                    #region Object
                    // Object項目
                    /// <summary>
                    /// パス: ShowLabel
                    /// </summary>
                    public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage2004/ShowLabel.prefab";
                    /// <summary>
                    /// パス: Stage2004_MessagePanel
                    /// </summary>
                    public const string Path_Stage2004_MessagePanel = "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_MessagePanel.prefab";
                    #endregion

                    #region Mob
                    // Mob項目
                    /// <summary>
                    /// パス: Mob_Boy
                    /// </summary>
                    public const string Path_Mob_Boy      = "Prefab/3D/ShowMain/Stage/Stage2004/Mob_Boy.prefab";
                    /// <summary>
                    /// パス: Mob_HigashiBoy
                    /// </summary>
                    public const string Path_Mob_HigashiBoy = "Prefab/3D/ShowMain/Stage/Stage2004/Mob_HigashiBoy.prefab";
                    #endregion

                    #region Model
                    // Model項目
                    /// <summary>
                    /// パス: Tool_All_Glove
                    /// </summary>
                    public const string Path_Tool_All_Glove = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_All_Glove.prefab";
                    /// <summary>
                    /// パス: Tool_All_Mitt
                    /// </summary>
                    public const string Path_Tool_All_Mitt = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_All_Mitt.prefab";
                    /// <summary>
                    /// パス: Tool_Ball
                    /// </summary>
                    public const string Path_Tool_Ball = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Ball.prefab";
                    /// <summary>
                    /// パス: Tool_BallCace
                    /// </summary>
                    public const string Path_Tool_BallCace = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_BallCace.prefab";
                    /// <summary>
                    /// パス: Tool_Bat
                    /// </summary>
                    public const string Path_Tool_Bat = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Bat.prefab";
                    /// <summary>
                    /// パス: Tool_Bat_Hand
                    /// </summary>
                    public const string Path_Tool_Bat_Hand = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Bat_Hand.prefab";
                    /// <summary>
                    /// パス: Tool_Coldspray
                    /// </summary>
                    public const string Path_Tool_Coldspray = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Coldspray.prefab";
                    /// <summary>
                    /// パス: Tool_Hat
                    /// </summary>
                    public const string Path_Tool_Hat = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Hat.prefab";
                    /// <summary>
                    /// パス: Tool_Hat2
                    /// </summary>
                    public const string Path_Tool_Hat2 = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Hat2.prefab";
                    /// <summary>
                    /// パス: Tool_Logo
                    /// </summary>
                    public const string Path_Tool_Logo = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Logo.prefab";
                    /// <summary>
                    /// パス: Tool_Mask
                    /// </summary>
                    public const string Path_Tool_Mask = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Mask.prefab";
                    /// <summary>
                    /// パス: Tool_Mask_Item
                    /// </summary>
                    public const string Path_Tool_Mask_Item = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Mask_Item.prefab";
                    /// <summary>
                    /// パス: Tool_Megaphone
                    /// </summary>
                    public const string Path_Tool_Megaphone = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Megaphone.prefab";
                    /// <summary>
                    /// パス: Tool_Nosebleed
                    /// </summary>
                    public const string Path_Tool_Nosebleed = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Nosebleed.prefab";
                    /// <summary>
                    /// パス: Tool_Phone
                    /// </summary>
                    public const string Path_Tool_Phone = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Phone.prefab";
                    /// <summary>
                    /// パス: Tool_Pompon
                    /// </summary>
                    public const string Path_Tool_Pompon = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Pompon.prefab";
                    /// <summary>
                    /// パス: Tool_PomponL
                    /// </summary>
                    public const string Path_Tool_PomponL = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_PomponL.prefab";
                    /// <summary>
                    /// パス: Tool_PomponR
                    /// </summary>
                    public const string Path_Tool_PomponR = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_PomponR.prefab";
                    /// <summary>
                    /// パス: Tool_Protector
                    /// </summary>
                    public const string Path_Tool_Protector = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Protector.prefab";
                    /// <summary>
                    /// パス: Tool_Protector_Item
                    /// </summary>
                    public const string Path_Tool_Protector_Item = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Protector_Item.prefab";
                    /// <summary>
                    /// パス: Tool_Rope
                    /// </summary>
                    public const string Path_Tool_Rope = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Rope.prefab";
                    /// <summary>
                    /// パス: Tool_Tire
                    /// </summary>
                    public const string Path_Tool_Tire = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Tire.prefab";
                    /// <summary>
                    /// パス: Tool_Wind
                    /// </summary>
                    public const string Path_Tool_Wind = "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Wind.prefab";
                    #endregion

                    #region Stage
                    // Stage項目
                    /// <summary>
                    /// パス: Stage2004_01
                    /// </summary>
                    public const string Path_Stage2004_01 = "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_01.prefab";
                    /// <summary>
                    /// パス: Stage2004_02
                    /// </summary>
                    public const string Path_Stage2004_02 = "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_02.prefab";
                    /// <summary>
                    /// パス: Stage2004_03
                    /// </summary>
                    public const string Path_Stage2004_03 = "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_03.prefab";
                    /// <summary>
                    /// 合計
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new List<string>
                    {
                    "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Coldspray.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Heart.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Punch.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Sandcloud.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Eff_Scoreboard.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Mob_Boy.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Mob_HigashiBoy.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/ShowLabel.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Stage2004_MessagePanel.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_All_Glove.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_All_Mitt.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Ball.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_BallCace.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Bat.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Bat_Hand.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Coldspray.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Hat.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Hat2.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Logo.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Mask.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Mask_Item.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Megaphone.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Nosebleed.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Phone.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Pompon.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_PomponL.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_PomponR.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Protector.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Protector_Item.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Rope.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Tire.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2004/Tool_Wind.prefab"
                    }.AsReadOnly();
                    #endregion
                }  
                /// <summary>
                /// Stage2005パス情報
                /// </summary>
                public static class Stage2005
                {
                    #region Effect
                    // Effect項目
                    /// <summary>
                    /// パス: Eff_Crash
                    /// </summary>
                    public const string Path_Eff_Crash = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Crash.prefab";
                    /// <summary>
                    /// パス: Eff_Flare
                    /// </summary>
                    public const string Path_Eff_Flare = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Flare.prefab";
                    /// <summary>
                    /// パス: Eff_Flare02
                    /// </summary>
                    public const string Path_Eff_Flare02 = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Flare02.prefab";
                    /// <summary>
                    /// パス: Eff_Flash
                    /// </summary>
                    public const string Path_Eff_Flash = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Flash.prefab";
                    /// <summary>
                    /// パス: Eff_Leaf_Under
                    /// </summary>
                    public const string Path_Eff_Leaf_Under = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Leaf_Under.prefab";
                    /// <summary>
                    /// パス: Eff_Leaf_Up
                    /// </summary>
                    public const string Path_Eff_Leaf_Up = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Leaf_Up.prefab";
                    /// <summary>
                    /// パス: Eff_Punch
                    /// </summary>
                    public const string Path_Eff_Punch = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Punch.prefab";
                    /// <summary>
                    /// パス: Eff_Slash01
                    /// </summary>
                    public const string Path_Eff_Slash01 = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Slash01.prefab";
                    /// <summary>
                    /// パス: Eff_Slash02
                    /// </summary>
                    public const string Path_Eff_Slash02 = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Slash02.prefab";
                    /// <summary>
                    /// パス: Eff_Slash03
                    /// </summary>
                    public const string Path_Eff_Slash03 = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Slash03.prefab";
                    /// <summary>
                    /// パス: Eff_Smoke2005
                    /// </summary>
                    public const string Path_Eff_Smoke2005 = "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Smoke2005.prefab";
                    #endregion

                    #region Object
                    // Object項目
                    /// <summary>
                    /// パス: Item_Letter02Put
                    /// </summary>
                    public const string Path_Item_Letter02Put = "Prefab/3D/ShowMain/Stage/Stage2005/Item_Letter02Put.prefab";
                    /// <summary>
                    /// パス: Item_Nose
                    /// </summary>
                    public const string Path_Item_Nose = "Prefab/3D/ShowMain/Stage/Stage2005/Item_Nose.prefab";
                    /// <summary>
                    /// パス: Item_Tankobu
                    /// </summary>
                    public const string Path_Item_Tankobu = "Prefab/3D/ShowMain/Stage/Stage2005/Item_Tankobu.prefab";
                    /// <summary>
                    /// パス: ShowLabel
                    /// </summary>
                    public const string Path_ShowLabel = "Prefab/3D/ShowMain/Stage/Stage2005/ShowLabel.prefab";
                    /// <summary>
                    /// パス: Stage2005_MessagePanel
                    /// </summary>
                    public const string Path_Stage2005_MessagePanel = "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_MessagePanel.prefab";
                    #endregion

                    #region Mob
                    // Mob項目
                    /// <summary>
                    /// パス: Mob_Samurai
                    /// </summary>
                    public const string Path_Mob_Samurai = "Prefab/3D/ShowMain/Stage/Stage2005/Mob_Samurai.prefab";
                    #endregion

                    #region Model
                    // Model項目
                    /// <summary>
                    /// パス: Tool_Cup2005
                    /// </summary>
                    public const string Path_Tool_Cup2005 = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Cup2005.prefab";
                    /// <summary>
                    /// パス: Tool_Cup2005_L
                    /// </summary>
                    public const string Path_Tool_Cup2005_L = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Cup2005_L.prefab";
                    /// <summary>
                    /// パス: Tool_Hude
                    /// </summary>
                    public const string Path_Tool_Hude = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Hude.prefab";
                    /// <summary>
                    /// パス: Tool_Kunai
                    /// </summary>
                    public const string Path_Tool_Kunai = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Kunai.prefab";
                    /// <summary>
                    /// パス: Tool_Kunai_R
                    /// </summary>
                    public const string Path_Tool_Kunai_R = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Kunai_R.prefab";
                    /// <summary>
                    /// パス: Tool_Letter01Have
                    /// </summary>
                    public const string Path_Tool_Letter01Have = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter01Have.prefab";
                    /// <summary>
                    /// パス: Tool_Letter01Write
                    /// </summary>
                    public const string Path_Tool_Letter01Write = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter01Write.prefab";
                    /// <summary>
                    /// パス: Tool_Letter02Have
                    /// </summary>
                    public const string Path_Tool_Letter02Have = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter02Have.prefab";
                    /// <summary>
                    /// パス: Tool_Letter03Have
                    /// </summary>
                    public const string Path_Tool_Letter03Have = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter03Have.prefab";
                    /// <summary>
                    /// パス: Tool_Letter04Have
                    /// </summary>
                    public const string Path_Tool_Letter04Have = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter04Have.prefab";
                    /// <summary>
                    /// パス: Tool_Liquor
                    /// </summary>
                    public const string Path_Tool_Liquor = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Liquor.prefab";
                    /// <summary>
                    /// パス: Tool_Liquor02
                    /// </summary>
                    public const string Path_Tool_Liquor02 = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Liquor02.prefab";
                    /// <summary>
                    /// パス: Tool_Shuriken
                    /// </summary>
                    public const string Path_Tool_Shuriken = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Shuriken.prefab";
                    /// <summary>
                    /// パス: Tool_Shuriken_Hand
                    /// </summary>
                    public const string Path_Tool_Shuriken_Hand = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Shuriken_Hand.prefab";
                    /// <summary>
                    /// パス: Tool_SmokeBall
                    /// </summary>
                    public const string Path_Tool_SmokeBall = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_SmokeBall.prefab";
                    /// <summary>
                    /// パス: Tool_Sword01_Katana
                    /// </summary>
                    public const string Path_Tool_Sword01_Katana = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Katana.prefab";
                    /// <summary>
                    /// パス: Tool_Sword01_Katana_L
                    /// </summary>
                    public const string Path_Tool_Sword01_Katana_L = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Katana_L.prefab";
                    /// <summary>
                    /// パス: Tool_Sword01_Katana_R
                    /// </summary>
                    public const string Path_Tool_Sword01_Katana_R = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Katana_R.prefab";
                    /// <summary>
                    /// パス: Tool_Sword01_Saya
                    /// </summary>
                    public const string Path_Tool_Sword01_Saya = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Saya.prefab";
                    /// <summary>
                    /// パス: Tool_Sword01_Set
                    /// </summary>
                    public const string Path_Tool_Sword01_Set = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Set.prefab";
                    /// <summary>
                    /// パス: Tool_Sword02_Katana
                    /// </summary>
                    public const string Path_Tool_Sword02_Katana = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword02_Katana.prefab";
                    /// <summary>
                    /// パス: Tool_Sword02_Saya
                    /// </summary>
                    public const string Path_Tool_Sword02_Saya = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword02_Saya.prefab";
                    /// <summary>
                    /// パス: Tool_Sword02_Set
                    /// </summary>
                    public const string Path_Tool_Sword02_Set = "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword02_Set.prefab";
                    #endregion

                    #region Stage
                    // Stage項目
                    /// <summary>
                    /// パス: Stage2005_01
                    /// </summary>
                    public const string Path_Stage2005_01 = "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_01.prefab";
                    /// <summary>
                    /// パス: Stage2005_02
                    /// </summary>
                    public const string Path_Stage2005_02 = "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_02.prefab";
                    /// <summary>
                    /// パス: Stage2005_03
                    /// </summary>
                    public const string Path_Stage2005_03 = "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_03.prefab";
                    /// <summary>
                    /// パス: Stage2005_04
                    /// </summary>
                    public const string Path_Stage2005_04 = "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_04.prefab";
                    /// <summary>
                    /// パス: Stage2005_05
                    /// </summary>
                    public const string Path_Stage2005_05 = "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_05.prefab";
                    /// <summary>
                    /// 合計
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new List<string>
                    {
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Crash.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Flare.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Flare02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Flash.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Leaf_Under.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Leaf_Up.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Punch.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Slash01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Slash02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Slash03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Eff_Smoke2005.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Item_Letter02Put.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Item_Nose.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Item_Tankobu.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Mob_Samurai.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/ShowLabel.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_04.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_05.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Stage2005_MessagePanel.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Cup2005.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Cup2005_L.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Hude.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Kunai.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Kunai_R.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter01Have.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter01Write.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter02Have.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter03Have.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Letter04Have.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Liquor.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Liquor02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Shuriken.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Shuriken_Hand.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_SmokeBall.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Katana.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Katana_L.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Katana_R.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Saya.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword01_Set.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword02_Katana.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword02_Saya.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage2005/Tool_Sword02_Set.prefab"
                    }.AsReadOnly();
                    #endregion
                }  
                /// <summary>
                /// Stage3001パス情報
                /// </summary>
                public static class Stage3001
                {
                    #region Effect
                    // Effect項目
                    /// <summary>
                    /// パス: Bet
                    /// </summary>
                    public const string Path_Bet = "Prefab/3D/ShowMain/Stage/Stage3001/Bet.prefab";
                    /// <summary>
                    /// パス: Car
                    /// </summary>
                    public const string Path_Car = "Prefab/3D/ShowMain/Stage/Stage3001/Car.prefab";
                    /// <summary>
                    /// パス: Drum
                    /// </summary>
                    public const string Path_Drum = "Prefab/3D/ShowMain/Stage/Stage3001/Drum.prefab";
                    /// <summary>
                    /// パス: Eff_Pistol
                    /// </summary>
                    public const string Path_Eff_Pistol = "Prefab/3D/ShowMain/Stage/Stage3001/Eff_Pistol.prefab";
                    /// <summary>
                    /// パス: Eff_Pistolcrash
                    /// </summary>
                    public const string Path_Eff_Pistolcrash = "Prefab/3D/ShowMain/Stage/Stage3001/Eff_Pistolcrash.prefab";
                    /// <summary>
                    /// パス: Eff_Smoke01
                    /// </summary>
                    public const string Path_Eff_Smoke01 = "Prefab/3D/ShowMain/Stage/Stage3001/Eff_Smoke01.prefab";
                    #endregion

                    #region Object
                    // Object項目
                    /// <summary>
                    /// パス: Table
                    /// </summary>
                    public const string Path_Table = "Prefab/3D/ShowMain/Stage/Stage3001/Table.prefab";
                    #endregion

                    #region Mob
                    // Mob項目
                    /// <summary>
                    /// パス: Mob_Bluenecktie
                    /// </summary>
                    public const string Path_Mob_Bluenecktie = "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Bluenecktie.prefab";
                    /// <summary>
                    /// パス: Mob_Glasses
                    /// </summary>
                    public const string Path_Mob_Glasses = "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Glasses.prefab";
                    /// <summary>
                    /// パス: Mob_Greennecktie
                    /// </summary>
                    public const string Path_Mob_Greennecktie = "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Greennecktie.prefab";
                    /// <summary>
                    /// パス: Mob_Mafia01
                    /// </summary>
                    public const string Path_Mob_Mafia01 = "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Mafia01.prefab";
                    /// <summary>
                    /// パス: Mob_Mouth
                    /// </summary>
                    public const string Path_Mob_Mouth = "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Mouth.prefab";
                    /// <summary>
                    /// パス: Mob_Ribbon
                    /// </summary>
                    public const string Path_Mob_Ribbon = "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Ribbon.prefab";
                    #endregion

                    #region Model
                    // Model項目
                    /// <summary>
                    /// パス: Tool_Blood
                    /// </summary>
                    public const string Path_Tool_Blood = "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Blood.prefab";
                    /// <summary>
                    /// パス: Tool_Gun1
                    /// </summary>
                    public const string Path_Tool_Gun1 = "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Gun1.prefab";
                    /// <summary>
                    /// パス: Tool_Gun2
                    /// </summary>
                    public const string Path_Tool_Gun2 = "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Gun2.prefab";
                    /// <summary>
                    /// パス: Tool_Machinegun
                    /// </summary>
                    public const string Path_Tool_Machinegun = "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Machinegun.prefab";
                    /// <summary>
                    /// パス: Tool_Newspaper
                    /// </summary>
                    public const string Path_Tool_Newspaper = "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Newspaper.prefab";
                    /// <summary>
                    /// パス: Tool_Rope
                    /// </summary>
                    public const string Path_Tool_Rope = "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Rope.prefab";
                    #endregion

                    #region Stage
                    // Stage項目
                    /// <summary>
                    /// パス: Stage3001_01
                    /// </summary>
                    public const string Path_Stage3001_01 = "Prefab/3D/ShowMain/Stage/Stage3001/Stage3001_01.prefab";
                    /// <summary>
                    /// パス: Stage3001_02
                    /// </summary>
                    public const string Path_Stage3001_02 = "Prefab/3D/ShowMain/Stage/Stage3001/Stage3001_02.prefab";
                    /// <summary>
                    /// パス: Stage3001_03
                    /// </summary>
                    public const string Path_Stage3001_03 = "Prefab/3D/ShowMain/Stage/Stage3001/Stage3001_03.prefab";
                    /// <summary>
                    /// 合計
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new List<string>
                    {
                    "Prefab/3D/ShowMain/Stage/Stage3001/Bet.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Car.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Drum.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Eff_Pistol.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Eff_Pistolcrash.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Eff_Smoke01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Bluenecktie.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Glasses.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Greennecktie.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Mafia01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Mouth.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Mob_Ribbon.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Stage3001_01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Stage3001_02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Stage3001_03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Table.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Blood.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Gun1.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Gun2.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Machinegun.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Newspaper.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3001/Tool_Rope.prefab"
                    }.AsReadOnly();
                    #endregion
                }  
                /// <summary>
                /// Stage3002パス情報
                /// </summary>
                public static class Stage3002
                {
                    #region Effect
                    // Effect項目
                    /// <summary>
                    /// パス: BgFilter3002
                    /// </summary>
                    public const string Path_BgFilter3002 = "Prefab/3D/ShowMain/Stage/Stage3002/BgFilter3002.prefab";
                    /// <summary>
                    /// パス: Bike
                    /// </summary>
                    public const string Path_Bike = "Prefab/3D/ShowMain/Stage/Stage3002/Bike.prefab";
                    /// <summary>
                    /// パス: CutIn_Seedlings
                    /// </summary>
                    public const string Path_CutIn_Seedlings = "Prefab/3D/ShowMain/Stage/Stage3002/CutIn_Seedlings.prefab";
                    /// <summary>
                    /// パス: Eff_Blacksmoke3002
                    /// </summary>
                    public const string Path_Eff_Blacksmoke3002 = "Prefab/3D/ShowMain/Stage/Stage3002/Eff_Blacksmoke3002.prefab";
                    /// <summary>
                    /// パス: Eff_Explosion3002
                    /// </summary>
                    public const string Path_Eff_Explosion3002 = "Prefab/3D/ShowMain/Stage/Stage3002/Eff_Explosion3002.prefab";
                    /// <summary>
                    /// パス: Eff_ExplosionB3002
                    /// </summary>
                    public const string Path_Eff_ExplosionB3002 = "Prefab/3D/ShowMain/Stage/Stage3002/Eff_ExplosionB3002.prefab";
                    /// <summary>
                    /// パス: Eff_Pistolcrash
                    /// </summary>
                    public const string Path_Eff_Pistolcrash = "Prefab/3D/ShowMain/Stage/Stage3002/Eff_Pistolcrash.prefab";
                    #endregion

                    #region Object
                    // Object項目
                    //   存在せず
                    #endregion

                    #region Mob
                    // Mob項目
                    /// <summary>
                    /// パス: Mob_Clerk
                    /// </summary>
                    public const string Path_Mob_Clerk = "Prefab/3D/ShowMain/Stage/Stage3002/Mob_Clerk.prefab";
                    /// <summary>
                    /// パス: Mob_Leaf
                    /// </summary>
                    public const string Path_Mob_Leaf = "Prefab/3D/ShowMain/Stage/Stage3002/Mob_Leaf.prefab";
                    #endregion

                    #region Model
                    // Model項目
                    /// <summary>
                    /// パス: Tool_Grenade
                    /// </summary>
                    public const string Path_Tool_Grenade = "Prefab/3D/ShowMain/Stage/Stage3002/Tool_Grenade.prefab";
                    /// <summary>
                    /// パス: Tool_HeadLeaf
                    /// </summary>
                    public const string Path_Tool_HeadLeaf = "Prefab/3D/ShowMain/Stage/Stage3002/Tool_HeadLeaf.prefab";
                    /// <summary>
                    /// パス: Tool_JGun
                    /// </summary>
                    public const string Path_Tool_JGun = "Prefab/3D/ShowMain/Stage/Stage3002/Tool_JGun.prefab";
                    /// <summary>
                    /// パス: Tool_Knife
                    /// </summary>
                    public const string Path_Tool_Knife = "Prefab/3D/ShowMain/Stage/Stage3002/Tool_Knife.prefab";
                    /// <summary>
                    /// パス: Tool_Tablet
                    /// </summary>
                    public const string Path_Tool_Tablet = "Prefab/3D/ShowMain/Stage/Stage3002/Tool_Tablet.prefab";
                    /// <summary>
                    /// パス: Tool_VGun
                    /// </summary>
                    public const string Path_Tool_VGun = "Prefab/3D/ShowMain/Stage/Stage3002/Tool_VGun.prefab";
                    #endregion

                    #region Stage
                    // Stage項目
                    /// <summary>
                    /// パス: Stage3002_01
                    /// </summary>
                    public const string Path_Stage3002_01 = "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_01.prefab";
                    /// <summary>
                    /// パス: Stage3002_02
                    /// </summary>
                    public const string Path_Stage3002_02 = "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_02.prefab";
                    /// <summary>
                    /// パス: Stage3002_03
                    /// </summary>
                    public const string Path_Stage3002_03 = "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_03.prefab";
                    /// <summary>
                    /// パス: Stage3002_04
                    /// </summary>
                    public const string Path_Stage3002_04 = "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_04.prefab";
                    /// <summary>
                    /// パス: Stage3002_05
                    /// </summary>
                    public const string Path_Stage3002_05 = "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_05.prefab";
                    /// <summary>
                    /// 合計
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = new List<string>
                    {
                    "Prefab/3D/ShowMain/Stage/Stage3002/BgFilter3002.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Bike.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/CutIn_Seedlings.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Eff_Blacksmoke3002.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Eff_Explosion3002.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Eff_ExplosionB3002.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Eff_Pistolcrash.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Mob_Clerk.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Mob_Leaf.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_01.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_02.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_03.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_04.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Stage3002_05.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Tool_Grenade.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Tool_HeadLeaf.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Tool_JGun.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Tool_Knife.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Tool_Tablet.prefab", 
                    "Prefab/3D/ShowMain/Stage/Stage3002/Tool_VGun.prefab"
                    }.AsReadOnly();
                    #endregion
                }  
                #endregion
            }
          }
        }
      }
  }  
