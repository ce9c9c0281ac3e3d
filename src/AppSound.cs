/*
 * Maps symbolic sound identifiers to the cue names and cue sheet locations the audio code plays.
 * Each enum is paired with a string array, and its GetCueName method casts the enum value to int
 * and uses it as the array index. Member order in an enum must therefore match element order in
 * its array, and every pair shown has equal length. Each constant group names one cue sheet and
 * gives a relative path without extension plus separate .acb and .awb paths.
 */
using UnityEngine;

public static class AppSound
{
    //NOTICE:通常サウンド内で同時に鳴らせるのは8個
    //余裕を持って、5つ以上は鳴らさないように
    //追加するパターンは概要設計と同時に変更すること
    public enum BasicSeCue
    {
        /// <summary>
        /// Click is 0 through Tab at 3, indexing BasicSeCueName. Click gives "1" and Tab gives "4",
        /// the same literals AppBasicCueSheet passes to playSe directly.
        /// </summary>
        Click = 0,    //クリック音
        Ok,					//OK音
        Close,					//Close音
        Tab,					//タブ音
    }

    /// <summary>
    /// Single member at 0, so GetCueNameBasicResult yields "1" for the one defined value.
    /// </summary>
    public enum BasicResultCue
    {
        Result = 0,
    }

    /// <summary>
    /// Voice1 to Voice3 are 0 to 2; Voice3 selects index 2, "3".
    /// </summary>
    public enum VoiceVolumeCue
    {
        Voice1 = 0,
        Voice2,
        Voice3
    }

    /// <summary>
    /// Eleven members, Bgm1 = 0 to Bgm11 = 10, matching the eleven BasicBgmCueName entries; Bgm5 is
    /// 4 and gives "5".
    /// </summary>
    public enum BasicBgmCue
    {
        Bgm1 = 0,
        Bgm2,
        Bgm3,
        Bgm4,
        Bgm5,
        Bgm6,
        Bgm7,
        Bgm8,
        Bgm9,
        Bgm10,
        Bgm11,
    }

    /// <summary>
    /// Nine members, 0 to 8; Walking is 8 and gives the last ArbeitSeCueName entry, "se_d09". A
    /// member added here without an array entry makes its lookup throw IndexOutOfRangeException.
    /// </summary>
    public enum ArbeitSeCue
    {
        CountDown = 0,	//カウントダウン	
        Start,			//スタート	
        End,			//終了	
        Hard,			//判定ハード、メガ	
        Coin,			//コイン	
        Box,			//宝箱	
        Warp,			//ワープホール	
        Info,			//情報	
        Walking			//歩く	


    }

    /// <summary>
    /// Music1 (0) gives "jgl_d01" and Bgm1 (1) gives "bgm_d01"; this Bgm1 is a separate member from
    /// BasicBgmCue.Bgm1.
    /// </summary>
    public enum ArbeitBgmCue
    {
        Music1 = 0,	//ゲーム中BGM
        Bgm1 //リザルトBGM
    }

    /// <summary>
    /// Numbered 0 to 8 in LoginSeCueName order; Hanko is 4 and gives "se_LoginN02".
    /// </summary>
    public enum LoginSeCue
    {
        SlideIn = 0,	//横スライドイン	
        PresentGet,	//プレゼント受け取り	
        Tomorrow,	//シャリっ＆メッセージ表示	
        Fricative,	//摩擦音	
        Hanko,	//判子	
        Footsteps,	//地面音(足音)	
        Pyoyo,	//ぴょよよ..	
        StringChange, //文字変化
        Cracker //クラッカー
    }

    /// <summary>
    /// No initializer, so C# numbers the members from 0: SlideArrow 0, NumericDisplay 1, Cracker 2,
    /// matching RankUpSeCueName.
    /// </summary>
    public enum RankUpSeCue
    {
        SlideArrow, //下からスライドーアロー
        NumericDisplay, //数値表示
        Cracker, //クラッカー
    }

    /// <summary>
    /// Also numbered from 0 by default; GaugeRise is 6 and gives "se_Digest07".
    /// </summary>
    public enum DigestSeCue
    {
        Success, //成功
        Failure, //失敗
        OneTreasureBox, //TS箱一個
        TwoTreasureBox, //TS箱二個
        OneTreasureBoxGet,//TS箱一個ゲット
        TwoTreasureBoxGet,//TS箱ニ個ゲット
        GaugeRise,//ゲージ上昇
        LinkSkillIn,//リンクスキルin
        FivePeople,//5人そろっアイン
    }

    /// <summary>
    /// Numbered from 0 by default, with fifteen members for fifteen names. ToGlow is 8 and gives
    /// "se_card09", so each name's digits are the value plus one.
    /// </summary>
    public enum CardSeCue
    {
        StringCutIn,//文字カットイン
        Footsteps,//足音
        CardGet,//カードゲット
        StringDisplayTraining,//文字スタンプ演出（トレーニング時）
        GlitterEffect,//キラーンエフェクト
        DownAngle,//下からアングルアップ
        FlowersBloom,//花咲く演出
        PetalsDance,//花びら舞う
        ToGlow,//輝く
        FlowerBlossomsFly,//花びらがとんでくる
        CharacterGlows,//キャラグロー
        CardEmerges,//カード浮かび上がる
        CombiningDisappearing,//瞬時に結合と消える　（初期位置に戻るまで)
        EffectAppearanceFromBelow,//下から、飛び出てくるエフェクト
        StringDisplaySpecialTraining,//文字スタンプ演出(SP）
    }

    /// <summary>
    /// Num1 = 0 through Num17 = 16; Num9 is 8 and gives "se_sc09".
    /// </summary>
    public enum ScoutSeCue
    {
        Num1 = 0,
        Num2,
        Num3,
        Num4,
        Num5,
        Num6,
        Num7,
        Num8,
        Num9,
        Num10,
        Num11,
        Num12,
        Num13,
        Num14,
        Num15,
        Num16,
        Num17
    }

    /// <summary>
    /// ToBeContinued (0) gives "se_story01" and StoryClear (1) gives "se_story02".
    /// </summary>
    public enum StorySeCue
    {
        ToBeContinued = 0,
        StoryClear,
    }

    /// <summary>
    /// Cue names inside the BasicSeCueSheetName sheet. Position i answers BasicSeCue value i, so
    /// inserting an element shifts every later lookup.
    /// </summary>
    public static string[] BasicSeCueName = new string[] {
		"1",	//クリック音
		"2",	//OK音
		"3",	//Close音
		"4"		//タブ音
	};

    //result
    public static string[] BasicResultCueName = new string[] {
        "1",    //リザルト
    };

    /// <summary>
    /// Three entries, read by position in GetCueNameVoiceVolume for values 0 to 2.
    /// </summary>
    public static string[] VoiceVolumeCueName = new string[] {
        "1",    //ボイス1
        "2",    //ボイス2
        "3",    //ボイス3
    };

    //BGM
    public static string[] BasicBgmCueName = new string[] {
                        "1",	//決戦のJupiter  　(清良と純の掛け合い)
                        "2",	//アレグロOZのmaestoso 　(純と咲の掛け合い)
                        "3",	//この世界の希望 　(清良と乃々の掛け合い)
                        "4",	//ポジティブ・アイがそっとなでて 　(清良が一人で言う)
                        "5",	//B地区中央第三公演通り　 (割りと効果音ある。警備ドローンの日常会話)
                        "6",	//はれるや晴々　 (Σさん。挨拶くらい。)
                        "7",	//海美の冒険日記 　(丸っきり演劇)
                        "8",	//落としていったchocolate 　(突っ込み台詞あります)
                        "9",	//ただいま勉強中 　(清良と純の掛け合い)
                        "10",	//ほろにがスイートVitamin 　(日常談話員攻防)
                        "11",	//Jewel Night 　(清良と椿)
		};

    //SE
    public static string[] ArbeitSeCueName = new string[] {
	    "se_d01",	    //  カウントダウン
        "se_d02",	    // スタート音
        "se_d03",	    // ゲーム終了
        "se_d04",	    // 判定ハード、メガ
        "se_d05",	    // コイン獲得音
        "se_d06",	    // 宝箱
        "se_d07",	    // ワープホール
        "se_d08",	    // つたえられない
        "se_d09"        // 足音
    };

    //ゲームスタートBGM
    public static string[] ArbeitBgmCueName = new string[] {
        "jgl_d01",   // ゲーム中BGM
        "bgm_d01",  // リザルトBGM
    };

    /// <summary>
    /// Nine entries in LoginSeCue order; lookups rely on this R, N, S grouping, which is not a
    /// sorted order.
    /// </summary>
    public static string[] LoginSeCueName = new string[] {
        "se_LoginR01", // 横スライドイン
        "se_LoginR02", // プレゼント受け取り
        "se_LoginR03", // シャリっ＆メッセージ表示
        "se_LoginN01", // 摩擦音
        "se_LoginN02", // 判子
        "se_LoginN03", // 地面音(足音)
        "se_LoginS01", // ぴょよよ..
        "se_LoginS02", // 文字変化
        "se_LoginS03" // クラッカー
    };

    /// <summary>
    /// Three entries, positions 0 to 2 for RankUpSeCue.
    /// </summary>
    public static string[] RankUpSeCueName = new string[] {
        "se_RankUp01", // 下から上にスライドするアロー
        "se_RankUp02", // 数値が上にカウントアップ
        "se_RankUp03", // クラッカー
    };

    /// <summary>
    /// Nine entries; index k holds "se_Digest0" followed by k+1.
    /// </summary>
    public static string[] DigestSeCueName = new string[] {
        "se_Digest01",  // 成功
        "se_Digest02",  // 失敗
        "se_Digest03",  // TS箱一個
        "se_Digest04",  // TS箱ニ個
        "se_Digest05",  // TS箱一個ゲット
        "se_Digest06",  // TS箱ニ個ゲット
        "se_Digest07",  // ゲージ上昇
        "se_Digest08",  // リンクスキルin
        "se_Digest09",  // 5人そろっアイン
    };

    /// <summary>
    /// Fifteen entries, from se_card01 at index 0 to se_card15 at index 14.
    /// </summary>
    public static string[] CardSeCueName = new string[] {
        "se_card01",  // 文字カットイン
        "se_card02",  // 足音
        "se_card03",  // カードゲット
        "se_card04",  // 文字スタンプ演出（トレーニング時）
        "se_card05",  // キラーンエフェクト
        "se_card06",  // 下からアングルアップ
        "se_card07",  // 花咲く演出
        "se_card08",  // 花びら舞う
        "se_card09",  // 輝く
        "se_card10",  // 花びらがとんでくる
        "se_card11",  // キャラグロー
        "se_card12",  // カード浮かび上がる
        "se_card13",  // 瞬時に結合と消える　（初期位置に戻るまで)
        "se_card14",  // 下から、飛び出てくるエフェクト
        "se_card15",  // 文字スタンプ演出(SP）
    };

    /// <summary>
    /// Seventeen entries, from se_sc01 at index 0 to se_sc17 at index 16; the trailing comma after
    /// the last one adds no element.
    /// </summary>
    public static string[] ScoutSeCueName = new string[] {
        "se_sc01",
        "se_sc02",
        "se_sc03",
        "se_sc04",
        "se_sc05",
        "se_sc06",
        "se_sc07",
        "se_sc08",
		"se_sc09",
		"se_sc10",
		"se_sc11",
		"se_sc12",
		"se_sc13",
		"se_sc14",
		"se_sc15",
		"se_sc16",
		"se_sc17",
	};

    /// <summary>
    /// Two entries, indexes 0 and 1 for StorySeCue.
    /// </summary>
    public static string[] StorySeCueName = new string[] {
        "se_story01",
        "se_story02"
    };

    /// <summary>
    /// Casts enum_ to its int value and indexes the array directly. An int cast to BasicSeCue
    /// outside 0 to 3 throws IndexOutOfRangeException instead of returning null. The other
    /// GetCueName methods work the same way on their own pairs.
    /// </summary>
    public static string GetCueNameBasicSe(AppSound.BasicSeCue enum_)
    {
        int a = (int)enum_;
        return BasicSeCueName[a];
    }

    public static string GetCueNameBasicResult(AppSound.BasicResultCue enum_)
    {
        int a = (int)enum_;
        return BasicResultCueName[a];
    }
    public static string GetCueNameVoiceVolume(AppSound.VoiceVolumeCue enum_)
    {
        int a = (int)enum_;
        return VoiceVolumeCueName[a];
    }

    public static string GetCueNameBasicBgm(AppSound.BasicBgmCue enum_)
    {
        int a = (int)enum_;
        return BasicBgmCueName[a];
    }

    public static string GetCueNameArbeitSe(AppSound.ArbeitSeCue enum_)
    {
        int a = (int)enum_;
        return ArbeitSeCueName[a];
    }

    public static string GetCueNameArbeitBgm(AppSound.ArbeitBgmCue enum_)
    {
        int a = (int)enum_;
        return ArbeitBgmCueName[a];
    }

    public static string GetCueNameLoginSe(AppSound.LoginSeCue enum_)
    {
        int a = (int)enum_;
        return LoginSeCueName[a];
    }

    public static string GetCueNameRankUpSe(AppSound.RankUpSeCue enum_)
    {
        int a = (int)enum_;
        return RankUpSeCueName[a];
    }

    public static string GetCueNameDigestSe(AppSound.DigestSeCue enum_)
    {
        int a = (int)enum_;
        return DigestSeCueName[a];
    }

    public static string GetCueNameCardSe(AppSound.CardSeCue enum_)
    {
        int a = (int)enum_;
        return CardSeCueName[a];
    }

    public static string GetCueNameScoutSe(AppSound.ScoutSeCue enum_)
    {
        int a = (int)enum_;
        return ScoutSeCueName[a];
    }

    public static string GetCueNameStorySe(AppSound.StorySeCue enum_)
    {
        int a = (int)enum_;
        return StorySeCueName[a];
    }

    //BASIC
    public const string BasicSeCueSheetName = "Sound001_001_001";
    /// <summary>
    /// This is the extensionless relative path AppBasicCueSheet passes to addCueSheetList. That
    /// method appends .acb, lowercases the result and prefixes it, giving PathPrivate +
    /// "resource/sound/sound001/sound001_001_001.acb".
    /// </summary>
    public const string BasicSeCueSheetPath = "Sound001/Sound001_001_001";
    /// <summary>
    /// Unlike the local path built from BasicSeCueSheetPath, these keep their casing and carry a
    /// "Sound/" prefix with the extension already included.
    /// </summary>
    public const string BasicSeCueSheetDownloadAcbPath = "Sound/Sound001/Sound001_001_001.acb";
    public const string BasicSeCueSheetDownloadAwbPath = "Sound/Sound001/Sound001_001_001.awb";

    /// <summary>
    /// Same layout as the basic SE group: name, extensionless path, then .acb and .awb paths in the
    /// Sound001 folder.
    /// </summary>
    public const string BasicResultCueSheetName = "Sound001_001_002";
    public const string BasicResultCueSheetPath = "Sound001/Sound001_001_002";
    public const string BasicResultCueSheetDownloadAcbPath = "Sound/Sound001/Sound001_001_002.acb";
    public const string BasicResultCueSheetDownloadAwbPath = "Sound/Sound001/Sound001_001_002.awb";

    public const string VoiceVolumeCueSheetName = "Sound001_001_006";
    public const string VoiceVolumeCueSheetPath = "Sound001/Sound001_001_006";
    public const string VoiceVolumeCueSheetDownloadAcbPath = "Sound/Sound001/Sound001_001_006.acb";
    public const string VoiceVolumeCueSheetDownloadAwbPath = "Sound/Sound001/Sound001_001_006.awb";

    //Bgm
    public const string BasicBgmCueSheetName = "Sound003_001_001";
    /// <summary>
    /// Sheet for BasicBgmCue cues; the only group in the Sound003 folder.
    /// </summary>
    public const string BasicBgmCueSheetPath = "Sound003/Sound003_001_001";
    public const string BasicBgmCueSheetDownloadAcbPath = "Sound/Sound003/Sound003_001_001.acb";
    public const string BasicBgmCueSheetDownloadAwbPath = "Sound/Sound003/Sound003_001_001.awb";

    //労働
    public const string ArbeitSeCueSheetName = "Sound012_001_001";
    /// <summary>
    /// The Arbeit SE and BGM sheets share the Sound012_001 prefix and differ only in their final
    /// segment.
    /// </summary>
    public const string ArbeitSeCueSheetPath = "Sound012/Sound012_001_001";
    public const string ArbeitSeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_001_001.acb";
    public const string ArbeitSeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_001_001.awb";

    public const string ArbeitBgmCueSheetName = "Sound012_001_002";
    public const string ArbeitBgmCueSheetPath = "Sound012/Sound012_001_002";
    public const string ArbeitBgmCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_001_002.acb";
    public const string ArbeitBgmCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_001_002.awb";

    //ログインボーナス
    public const string LoginSeCueSheetName = "Sound012_004_001";
    /// <summary>
    /// From here every group lives in the Sound012 folder with a distinct middle segment, and each
    /// path repeats the sheet name as its file name.
    /// </summary>
    public const string LoginSeCueSheetPath = "Sound012/Sound012_004_001";
    public const string LoginSeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_004_001.acb";
    public const string LoginSeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_004_001.awb";

    //ランクアップ
    public const string RankUpSeCueSheetName = "Sound012_005_001";
    public const string RankUpSeCueSheetPath = "Sound012/Sound012_005_001";
    public const string RankUpSeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_005_001.acb";
    public const string RankUpSeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_005_001.awb";

    //ダイジェスト
    public const string DigestSeCueSheetName = "Sound012_007_001";
    public const string DigestSeCueSheetPath = "Sound012/Sound012_007_001";
    public const string DigestSeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_007_001.acb";
    public const string DigestSeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_007_001.awb";

    //カード
    public const string CardSeCueSheetName = "Sound012_008_001";
    public const string CardSeCueSheetPath = "Sound012/Sound012_008_001";
    public const string CardSeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_008_001.acb";
    public const string CardSeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_008_001.awb";

    //スカウト
    public const string ScoutSeCueSheetName = "Sound012_009_001";
    public const string ScoutSeCueSheetPath = "Sound012/Sound012_009_001";
    public const string ScoutSeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_009_001.acb";
    public const string ScoutSeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_009_001.awb";

    //ストーリー
    public const string StorySeCueSheetName = "Sound012_010_001";
    /// <summary>
    /// Every group follows one pattern: Path is the folder plus the name, and the download paths
    /// add "Sound/" and an extension. A new sheet that follows it needs all four strings updated
    /// together.
    /// </summary>
    public const string StorySeCueSheetPath = "Sound012/Sound012_010_001";
    public const string StorySeCueSheetDownloadAcbPath = "Sound/Sound012/Sound012_010_001.acb";
    public const string StorySeCueSheetDownloadAwbPath = "Sound/Sound012/Sound012_010_001.awb";
}
