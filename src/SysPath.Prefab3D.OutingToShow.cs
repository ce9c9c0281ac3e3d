using System.Collections.ObjectModel;

/// <summary>
/// パスリスト定義
/// </summary>
public static partial class SysPath
{
    /// <summary>
    /// プレハブ
    /// </summary>
    public static partial class Prefab
    {
        /// <summary>
        /// 3D
        /// </summary>
        public static partial class _3D
        {
            /// <summary>
            /// 外出メイン
            /// </summary>
            public static partial class OutingMain
            {
                /// <summary>
                /// 全部
                /// </summary>
                public static partial class SpotAll
                {
                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/OutingMain/SpotAll/SpotAll.prefab",
                        "Prefab/3D/OutingMain/SpotAll/SpotAll_Result.prefab",
                    });
                }
            }

            /// <summary>
            /// 地図選択
            /// </summary>
            public static class OutingSpotSel
            {
                /// <summary>
                /// マップ001
                /// </summary>
                public const string Path_OutingSpotSel_Map001 = "Prefab/3D/OutingSpotSel/OutingSpotSel_Map001.prefab";

                /// <summary>
                /// スポット
                /// </summary>
                public const string Path_OutingSpotSel_Spot = "Prefab/3D/OutingSpotSel/OutingSpotSel_Spot.prefab";

                /// <summary>
                /// 一覧
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                {
                    "Prefab/3D/OutingSpotSel/OutingSpotSel_Map001.prefab",
                    "Prefab/3D/OutingSpotSel/OutingSpotSel_Spot.prefab",
                });
            }

            /// <summary>
            /// スカウトメイン
            /// </summary>
            public static class ScoutMain
            {
                /// <summary>
                /// 一覧
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                {
                     // 無し
                });

                /// <summary>
                /// 全部
                /// </summary>
                public static class All
                {
                    /// <summary>
                    /// SCOUT_ALL
                    /// </summary>
                    public const string Path_Scout_All = "Prefab/3D/ScoutMain/All/Scout_All.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ScoutMain/All/Scout_All.prefab",
                    });
                }

                /// <summary>
                /// 演出
                /// </summary>
                public static class Cutin
                {
                    /// <summary>
                    /// Eff_CutinGlittergold
                    /// </summary>
                    public const string Path_Eff_CutinGlittergold = "Prefab/3D/ScoutMain/Cutin/Eff_CutinGlittergold.prefab";

                    /// <summary>
                    /// Scout_Cutin_N
                    /// </summary>
                    public const string Path_Scout_Cutin_N = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_N.prefab";

                    /// <summary>
                    /// Scout_Cutin_R
                    /// </summary>
                    public const string Path_Scout_Cutin_R = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_R.prefab";

                    /// <summary>
                    /// Scout_Cutin_SR
                    /// </summary>
                    public const string Path_Scout_Cutin_SR = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SR.prefab";

                    /// <summary>
                    /// Scout_Cutin_SSR
                    /// </summary>
                    public const string Path_Scout_Cutin_SSR = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SSR.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ScoutMain/Cutin/Eff_CutinGlittergold.prefab",
                        "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_N.prefab",
                        "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_R.prefab",
                        "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SR.prefab",
                        "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SSR.prefab",
                    });
                }

                /// <summary>
                /// ホール
                /// </summary>
                public static class Hall
                {
                    /// <summary>
                    /// Scout_Hall001
                    /// </summary>
                    public const string Path_Scout_Hall001 = "Prefab/3D/ScoutMain/Hall/Scout_Hall001.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ScoutMain/Hall/Scout_Hall001.prefab",
                    });
                }

                /// <summary>
                /// 演出スクリプト
                /// </summary>
                public static class Sequence
                {
                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                    {
                        // 無し
                    });

                    /// <summary>
                    /// C#によるコントローラで演出する。
                    /// </summary>
                    public static class Controller
                    {
                        /// <summary>
                        /// Scout_CutIn_000
                        /// </summary>
                        public const string Path_Scout_CutIn_000 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_000.prefab";

                        /// <summary>
                        /// Scout_CutIn_001
                        /// </summary>
                        public const string Path_Scout_CutIn_001 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_001.prefab";

                        /// <summary>
                        /// Scout_CutIn_002
                        /// </summary>
                        public const string Path_Scout_CutIn_002 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_002.prefab";

                        /// <summary>
                        /// Scout_CutIn_003
                        /// </summary>
                        public const string Path_Scout_CutIn_003 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_003.prefab";

                        /// <summary>
                        /// Scout_CutIn_050_01
                        /// </summary>
                        public const string Path_Scout_CutIn_050_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_01.prefab";

                        /// <summary>
                        /// Scout_CutIn_050_02
                        /// </summary>
                        public const string Path_Scout_CutIn_050_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_02.prefab";

                        /// <summary>
                        /// Scout_CutIn_050_03
                        /// </summary>
                        public const string Path_Scout_CutIn_050_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_03.prefab";

                        /// <summary>
                        /// Scout_CutIn_051_01
                        /// </summary>
                        public const string Path_Scout_CutIn_051_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_01.prefab";

                        /// <summary>
                        /// Scout_CutIn_051_02
                        /// </summary>
                        public const string Path_Scout_CutIn_051_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_02.prefab";

                        /// <summary>
                        /// Scout_CutIn_051_03
                        /// </summary>
                        public const string Path_Scout_CutIn_051_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_03.prefab";

                        /// <summary>
                        /// Scout_CutIn_052_01
                        /// </summary>
                        public const string Path_Scout_CutIn_052_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_01.prefab";

                        /// <summary>
                        /// Scout_CutIn_052_02
                        /// </summary>
                        public const string Path_Scout_CutIn_052_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_02.prefab";

                        /// <summary>
                        /// Scout_CutIn_052_03
                        /// </summary>
                        public const string Path_Scout_CutIn_052_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_03.prefab";

                        /// <summary>
                        /// Scout_CutIn_053_01
                        /// </summary>
                        public const string Path_Scout_CutIn_053_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_01.prefab";

                        /// <summary>
                        /// Scout_CutIn_053_02
                        /// </summary>
                        public const string Path_Scout_CutIn_053_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_02.prefab";

                        /// <summary>
                        /// Scout_CutIn_053_03
                        /// </summary>
                        public const string Path_Scout_CutIn_053_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_03.prefab";

                        /// <summary>
                        /// Scout_CutIn_060
                        /// </summary>
                        public const string Path_Scout_CutIn_060 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_060.prefab";

                        /// <summary>
                        /// Scout_CutIn_061
                        /// </summary>
                        public const string Path_Scout_CutIn_061 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_061.prefab";

                        /// <summary>
                        /// Scout_CutIn_062
                        /// </summary>
                        public const string Path_Scout_CutIn_062 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_062.prefab";

                        /// <summary>
                        /// Scout_CutIn_063
                        /// </summary>
                        public const string Path_Scout_CutIn_063 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_063.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_不審者限界点
                        /// </summary>
                        public const string Path_Scout_SdChr_000 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_000.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_よく知ってる顔
                        /// </summary>
                        public const string Path_Scout_SdChr_020 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_020.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_よく知ってる顔_魅入る
                        /// </summary>
                        public const string Path_Scout_SdChr_021 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_021.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_よく知ってる顔_まゆつば
                        /// </summary>
                        public const string Path_Scout_SdChr_022 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_022.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～
                        /// </summary>
                        public const string Path_Scout_SdChr_030 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_030.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_猛獣（らっさゅ）
                        /// </summary>
                        public const string Path_Scout_SdChr_031 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_031.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_猛獣（ぎなた）
                        /// </summary>
                        public const string Path_Scout_SdChr_032 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_032.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_猛獣（かに）
                        /// </summary>
                        public const string Path_Scout_SdChr_033 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_033.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_SSR
                        /// </summary>
                        public const string Path_Scout_SdChr_034 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_034.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_SSR_擬態
                        /// </summary>
                        public const string Path_Scout_SdChr_035 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_035.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_咆哮
                        /// </summary>
                        public const string Path_Scout_SdChr_036 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_036.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_竜王モード
                        /// </summary>
                        public const string Path_Scout_SdChr_037 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_037.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_R
                        /// </summary>
                        public const string Path_Scout_SdChr_038 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_038.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_不適応
                        /// </summary>
                        public const string Path_Scout_SdChr_039 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_039.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_ついにみつけた～_進入不可
                        /// </summary>
                        public const string Path_Scout_SdChr_03A = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_03A.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_修行に向いてる
                        /// </summary>
                        public const string Path_Scout_SdChr_040 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_040.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_修行に向いてる_いいね
                        /// </summary>
                        public const string Path_Scout_SdChr_041 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_041.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_修行に向いてる_残留思念
                        /// </summary>
                        public const string Path_Scout_SdChr_042 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_042.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_修行に向いてる_適当
                        /// </summary>
                        public const string Path_Scout_SdChr_043 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_043.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_修行に向いてる_白紙
                        /// </summary>
                        public const string Path_Scout_SdChr_044 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_044.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_修行に向いてる_睡眠学習
                        /// </summary>
                        public const string Path_Scout_SdChr_045 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_045.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_すごく惹かれる
                        /// </summary>
                        public const string Path_Scout_SdChr_050_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_すごく惹かれる_エビカビ
                        /// </summary>
                        public const string Path_Scout_SdChr_050_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_すごく惹かれる_猛獣（ぎなた）
                        /// </summary>
                        public const string Path_Scout_SdChr_050_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_プレミアム顔
                        /// </summary>
                        public const string Path_Scout_SdChr_051_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_プレミアム顔_ドン引き
                        /// </summary>
                        public const string Path_Scout_SdChr_051_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_プレミアム顔_じーっす
                        /// </summary>
                        public const string Path_Scout_SdChr_051_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_宇宙
                        /// </summary>
                        public const string Path_Scout_SdChr_052_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_宇宙_残当
                        /// </summary>
                        public const string Path_Scout_SdChr_052_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_宇宙_何を言って
                        /// </summary>
                        public const string Path_Scout_SdChr_052_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_超絶天才軍師_プライド(RR)
                        /// </summary>
                        public const string Path_Scout_SdChr_053_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_超絶天才軍師_プライド_自分で
                        /// </summary>
                        public const string Path_Scout_SdChr_053_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_超絶天才軍師_プライド_プレイアビリティ
                        /// </summary>
                        public const string Path_Scout_SdChr_053_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_千年に一度の才能
                        /// </summary>
                        public const string Path_Scout_SdChr_055_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_055_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_千年に一度の才能_期待
                        /// </summary>
                        public const string Path_Scout_SdChr_055_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_055_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_千年に一度の才能_逃がして
                        /// </summary>
                        public const string Path_Scout_SdChr_055_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_055_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_最高の武器_砂時計(SSR)
                        /// </summary>
                        public const string Path_Scout_SdChr_056_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_056_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_最高の武器_砂時計_試合を終わらせる
                        /// </summary>
                        public const string Path_Scout_SdChr_056_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_056_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_最高の武器_砂時計_痛み
                        /// </summary>
                        public const string Path_Scout_SdChr_056_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_056_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_リバーシブル_ナマハゲ(UR)
                        /// </summary>
                        public const string Path_Scout_SdChr_057_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_057_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_リバーシブル_ナマハゲ_せめて
                        /// </summary>
                        public const string Path_Scout_SdChr_057_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_057_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_リバーシブル_ナマハゲ_ありません
                        /// </summary>
                        public const string Path_Scout_SdChr_057_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_057_03.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_静かなる盛者必衰_平家(MR)
                        /// </summary>
                        public const string Path_Scout_SdChr_058_01 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_058_01.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_静かなる盛者必衰_平家_持続_成長
                        /// </summary>
                        public const string Path_Scout_SdChr_058_02 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_058_02.prefab";

                        /// <summary>
                        /// SDキャラ_スカウト_静かなる盛者必衰_平家_優れた者
                        /// </summary>
                        public const string Path_Scout_SdChr_058_03 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_058_03.prefab";

                        /// <summary>
                        /// スカウト_ステージ_000
                        /// </summary>
                        public const string Path_Scout_Stage_000 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_000.prefab";

                        /// <summary>
                        /// スカウト_ステージ_010
                        /// </summary>
                        public const string Path_Scout_Stage_010 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_010.prefab";

                        /// <summary>
                        /// スカウト_ステージ_020_一心不乱
                        /// </summary>
                        public const string Path_Scout_Stage_020 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_020.prefab";

                        /// <summary>
                        /// スカウト_ステージ_021_一心不乱_ロゴ
                        /// </summary>
                        public const string Path_Scout_Stage_021 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_021.prefab";

                        /// <summary>
                        /// スカウト_ステージ_030_ついにみつけた
                        /// </summary>
                        public const string Path_Scout_Stage_030 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_030.prefab";

                        /// <summary>
                        /// スカウト_ステージ_031_ついにみつけた_出現
                        /// </summary>
                        public const string Path_Scout_Stage_031 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_031.prefab";

                        /// <summary>
                        /// スカウト_ステージ_032_ついにみつけた_出現_秒数
                        /// </summary>
                        public const string Path_Scout_Stage_032 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_032.prefab";

                        /// <summary>
                        /// スカウト_ステージ_033_ついにみつけた_いない
                        /// </summary>
                        public const string Path_Scout_Stage_033 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_033.prefab";

                        /// <summary>
                        /// スカウト_ステージ_040_最高の武器
                        /// </summary>
                        public const string Path_Scout_Stage_040 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_040.prefab";

                        /// <summary>
                        /// スカウト_ステージ_041_最高の武器_痛いよ
                        /// </summary>
                        public const string Path_Scout_Stage_041 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_041.prefab";

                        /// <summary>
                        /// スカウト_ステージ_050_確定
                        /// </summary>
                        public const string Path_Scout_Stage_050_1 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_050_1.prefab";

                        /// <summary>
                        /// スカウト_ステージ_050_確定_2
                        /// </summary>
                        public const string Path_Scout_Stage_050_2 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_050_2.prefab";

                        /// <summary>
                        /// スカウト_ステージ_050_確定_3（☆限定３ｄ演出用）
                        /// </summary>
                        public const string Path_Scout_Stage_050_3 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_050_3.prefab";

                        /// <summary>
                        /// スカウト_ステージ_053_軍師_プレイアビリ
                        /// </summary>
                        public const string Path_Scout_Stage_053_1 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_053_1.prefab";

                        /// <summary>
                        /// スカウト_ステージ_053_軍師_プレイアビリてぃ
                        /// </summary>
                        public const string Path_Scout_Stage_053_2 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_053_2.prefab";

                        /// <summary>
                        /// スカウト_ステージ_060
                        /// </summary>
                        public const string Path_Scout_Stage_060 = "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_060.prefab";

                        /// <summary>
                        /// 一覧
                        /// </summary>
                        public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                        {
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_000.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_001.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_002.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_003.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_060.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_061.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_062.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_CutIn_063.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_000.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_020.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_021.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_022.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_030.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_031.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_032.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_033.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_034.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_035.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_036.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_037.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_038.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_039.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_03A.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_040.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_041.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_042.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_043.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_044.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_045.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_055_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_055_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_055_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_056_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_056_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_056_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_057_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_057_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_057_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_058_01.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_058_02.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_SdChr_058_03.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_000.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_010.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_020.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_021.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_030.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_031.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_032.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_033.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_040.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_041.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_050_1.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_050_2.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_050_3.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_053_1.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_053_2.prefab",
                            "Prefab/3D/ScoutMain/Sequence/Controller/Scout_Stage_060.prefab",
                        });
                    }
                }

                /// <summary>
                /// ステージ
                /// </summary>
                public static class Stage
                {
                    /// <summary>
                    /// Eff_Glittergold
                    /// </summary>
                    public const string Path_Eff_Glittergold = "Prefab/3D/ScoutMain/Stage/Eff_Glittergold.prefab";

                    /// <summary>
                    /// Eff_Glittersilver
                    /// </summary>
                    public const string Path_Eff_Glittersilver = "Prefab/3D/ScoutMain/Stage/Eff_Glittersilver.prefab";

                    /// <summary>
                    /// Eff_KameGold
                    /// </summary>
                    public const string Path_Eff_KameGold = "Prefab/3D/ScoutMain/Stage/Eff_KameGold.prefab";

                    /// <summary>
                    /// Eff_KameSilver
                    /// </summary>
                    public const string Path_Eff_KameSilver = "Prefab/3D/ScoutMain/Stage/Eff_KameSilver.prefab";

                    /// <summary>
                    /// Eff_Smoke03
                    /// </summary>
                    public const string Path_Eff_Smoke03 = "Prefab/3D/ScoutMain/Stage/Eff_Smoke03.prefab";

                    /// <summary>
                    /// Eff_Tornado
                    /// </summary>
                    public const string Path_Eff_Tornado = "Prefab/3D/ScoutMain/Stage/Eff_Tornado.prefab";

                    /// <summary>
                    /// Eff_Tornado_N
                    /// </summary>
                    public const string Path_Eff_Tornado_N = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_N.prefab";

                    /// <summary>
                    /// Eff_Tornado_old
                    /// </summary>
                    public const string Path_Eff_Tornado_old = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_old.prefab";

                    /// <summary>
                    /// Eff_Tornado_R
                    /// </summary>
                    public const string Path_Eff_Tornado_R = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_R.prefab";

                    /// <summary>
                    /// Eff_Tornado_SR
                    /// </summary>
                    public const string Path_Eff_Tornado_SR = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SR.prefab";

                    /// <summary>
                    /// Eff_Tornado_SSR
                    /// </summary>
                    public const string Path_Eff_Tornado_SSR = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SSR.prefab";

                    /// <summary>
                    /// Eff_Transform_Bronze
                    /// </summary>
                    public const string Path_Eff_Transform_Bronze = "Prefab/3D/ScoutMain/Stage/Eff_Transform_Bronze.prefab";

                    /// <summary>
                    /// Eff_Transform_Gold
                    /// </summary>
                    public const string Path_Eff_Transform_Gold = "Prefab/3D/ScoutMain/Stage/Eff_Transform_Gold.prefab";

                    /// <summary>
                    /// Eff_Transform_Silver
                    /// </summary>
                    public const string Path_Eff_Transform_Silver = "Prefab/3D/ScoutMain/Stage/Eff_Transform_Silver.prefab";

                    /// <summary>
                    /// Light_Spot01
                    /// </summary>
                    public const string Path_Light_Spot01 = "Prefab/3D/ScoutMain/Stage/Light_Spot01.prefab";

                    /// <summary>
                    /// Light_Spot02
                    /// </summary>
                    public const string Path_Light_Spot02 = "Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab";

                    /// <summary>
                    /// Scout_Stage001
                    /// </summary>
                    public const string Path_Scout_Stage001 = "Prefab/3D/ScoutMain/Stage/Scout_Stage001.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ScoutMain/Stage/Eff_Glittergold.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Glittersilver.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_KameGold.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_KameSilver.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Smoke03.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Tornado.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Tornado_N.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Tornado_old.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Tornado_R.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SR.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SSR.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Transform_Bronze.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Transform_Gold.prefab",
                        "Prefab/3D/ScoutMain/Stage/Eff_Transform_Silver.prefab",
                        "Prefab/3D/ScoutMain/Stage/Light_Spot01.prefab",
                        "Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab",
                        "Prefab/3D/ScoutMain/Stage/Scout_Stage001.prefab",
                    });
                }
            }

            /// <summary>
            /// お披露目メイン
            /// </summary>
            public static partial class ShowMain
            {
                /// <summary>
                /// 一覧
                /// </summary>
                public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new string[]
                {
                     // 無し
                });

                /// <summary>
                /// 全部
                /// </summary>
                public static class All
                {
                    /// <summary>
                    /// 全部
                    /// </summary>
                    public const string Path_All = "Prefab/3D/ShowMain/All/All.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ShowMain/All/All.prefab",
                    });
                }

                /// <summary>
                /// EmojiIcon
                /// </summary>
                public static class EmoIcon
                {
                    /// <summary>
                    /// EmojiIcon01
                    /// </summary>
                    public const string Path_EmoIcon01 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon01.prefab";

                    /// <summary>
                    /// EmojiIcon02
                    /// </summary>
                    public const string Path_EmoIcon02 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon02.prefab";

                    /// <summary>
                    /// EmojiIcon03
                    /// </summary>
                    public const string Path_EmoIcon03 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon03.prefab";

                    /// <summary>
                    /// EmojiIcon04
                    /// </summary>
                    public const string Path_EmoIcon04 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon04.prefab";

                    /// <summary>
                    /// EmojiIcon05
                    /// </summary>
                    public const string Path_EmoIcon05 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon05.prefab";

                    /// <summary>
                    /// EmojiIcon06
                    /// </summary>
                    public const string Path_EmoIcon06 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon06.prefab";

                    /// <summary>
                    /// EmojiIcon07
                    /// </summary>
                    public const string Path_EmoIcon07 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab";

                    /// <summary>
                    /// EmojiIcon08
                    /// </summary>
                    public const string Path_EmoIcon08 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon08.prefab";

                    /// <summary>
                    /// EmojiIcon09
                    /// </summary>
                    public const string Path_EmoIcon09 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon09.prefab";

                    /// <summary>
                    /// EmojiIcon10
                    /// </summary>
                    public const string Path_EmoIcon10 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon10.prefab";

                    /// <summary>
                    /// EmojiIcon11
                    /// </summary>
                    public const string Path_EmoIcon11 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon11.prefab";

                    /// <summary>
                    /// EmojiIcon12
                    /// </summary>
                    public const string Path_EmoIcon12 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab";

                    /// <summary>
                    /// EmojiIcon13
                    /// </summary>
                    public const string Path_EmoIcon13 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon13.prefab";

                    /// <summary>
                    /// EmojiIcon14
                    /// </summary>
                    public const string Path_EmoIcon14 = "Prefab/3D/ShowMain/EmoIcon/EmoIcon14.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon01.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon02.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon03.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon04.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon05.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon06.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon08.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon09.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon10.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon11.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon13.prefab",
                        "Prefab/3D/ShowMain/EmoIcon/EmoIcon14.prefab",
                    });
                }

                /// <summary>
                /// ホール
                /// </summary>
                public static class Hall
                {
                    /// <summary>
                    /// ホール00
                    /// </summary>
                    public const string Path_Hall00 = "Prefab/3D/ShowMain/Hall/Hall00.prefab";

                    /// <summary>
                    /// 一覧
                    /// </summary>
                    public static readonly ReadOnlyCollection<string> Paths = System.Array.AsReadOnly(new[]
                    {
                        "Prefab/3D/ShowMain/Hall/Hall00.prefab",
                    });
                }
            }
        }
    }
}
