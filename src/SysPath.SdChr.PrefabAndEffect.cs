/*
 * Holds the asset paths for SD character prefabs and their effect prefabs as compile-time string
 * constants, grouped into nested static classes so callers write names such as
 * SysPath.SdChr.Prefab.Kamekichi.
 */
using UnityEngine;

/// <summary>
/// ファイルのパスを保持
/// アセットに関するファイルパスはここで管理。
/// 基本的にProject/Assetsをルートにしたパスで記載
/// ビルドモードの指定はSysFile、DataPathabMgrで記載しているので変更須。
/// </summary>
public static partial class SysPath
{
    public static partial class SdChr
    {
        /// <summary>
        /// Prefabs for the SD character model: one default model and one variant per collaboration.
        /// </summary>
        public static class Prefab
        {
            public const string SdChr = "Prefab/3D/ShowMain/SdChr/SdChr01.prefab";

            /*クリエイターズ連動コラボ*/
            public const string Kamekichi = "Prefab/3D/ShowMain/SdChr/SdChr_Kamekichi.prefab";


            /*さんかく連動コラボ*/
            public const string Sankaku = "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab";
        }


        /// <summary>
        /// SDキャラのエフェクト
        /// </summary>
        public static class Effect
        {

            /*クリエイターズ連動コラボ*/
            public const string KamekichiSR   = "Prefab/3D/ScoutMain/Stage/Eff_KameGold.prefab"; 
            /// <summary>
            /// These two Kamekichi effects sit in the ScoutMain stage folder, while the other
            /// entries here sit under ShowMain.
            /// </summary>
            public const string KamekichiR    = "Prefab/3D/ScoutMain/Stage/Eff_KameSilver.prefab"; 


            /*SNSアイコン*/
            public const string EmoIcon04    = "Prefab/3D/ShowMain/EmoIcon/EmoIcon04.prefab";
            /// <summary>
            /// Only these icon numbers have constants.
            /// </summary>
            public const string EmoIcon07    = "Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab";
            public const string EmoIcon10    = "Prefab/3D/ShowMain/EmoIcon/EmoIcon10.prefab";
            public const string EmoIcon11    = "Prefab/3D/ShowMain/EmoIcon/EmoIcon11.prefab";
            public const string EmoIcon12    = "Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab";


        }
    }
}
