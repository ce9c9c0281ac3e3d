/*
 * Prepares, runs and releases one Etude play scene. FromNext reads the digest and guest objects
 * passed in and works out the result type, adlib mode, score and character line-up. It stores
 * these in an InnerAppSceneEtudeMain that DownloadResource and Init both read, so FromNext has to
 * run first. DownloadResource queues the scene's assets under TagName and waits only on the index
 * assets whose contents name further files. Init loads cue sheets and strings, packs the collected
 * data into the inner objects of the Etude parts and drives EtudeMainManager.OnInit;
 * UnloadResource undoes what Init and the downloads set up.
 */
using Comm;
using Comm.Core.Api;
using Comm.Core.Api.GenericObjects.Master.MEtudeEmotion;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MProgramEtude;

/// <summary>
/// Scene controller whose requests through download, loads and SysDownload calls carry TagName, so
/// AppTagManager.ReleaseTags can drop them as one group in UnloadResource.
/// </summary>
public class AppSceneEtudeMain : AppScene<AppSceneEtudeMain>, IAppScene
{
    /// <summary>
    /// タグ
    /// </summary>
    public const string TagName = "EtudeMain";

    /// <summary>
    /// Guest player data taken from the "guestPlayerInfo" argument of FromNext; its cardId feeds
    /// the guest character id, SD model, icons, link skill ids and adlib skill id.
    /// </summary>
    private DigestData.GuestInfo m_digestDataGuestInfo;
    /// <summary>
    /// Digest taken from the "digestInfo" argument of FromNext; almost every later step reads it,
    /// so FromNext must receive it, or the first member access on it throws a
    /// NullReferenceException.
    /// </summary>
    private DigestData.Info m_digestDataInfo;

    /// <summary>
    /// Added in onAwake on this scene's own GameObject; Init hands it the prepared inner objects
    /// and UpdateStart starts it.
    /// </summary>
    private EtudeMainManager m_etudeMainManager;
    /// <summary>
    /// Empty root object for the sequence prefabs, created in onAwake; Init passes the same
    /// instance to both the manager data and the flux data as m_etudeSequence.
    /// </summary>
    private GameObject m_etudeMainSequence;

    /// <summary>
    /// Per-run state filled by FromNext and DownloadResource and read by Init; each FromNext call
    /// replaces it with a new instance.
    /// </summary>
    private InnerAppSceneEtudeMain m_innerAppSceneEtudeMain;

    /// <summary>
    /// プレハブ.Etudeメイン
    /// </summary>
    public const string Path_EtudeMain = "Prefab/UI/EtudeMain/EtudeMain.prefab";
    /// <summary>
    /// プレハブ.Etudeメイン リザルト
    /// </summary>
    public const string Path_EtudeMain_Result = "Prefab/UI/EtudeMain/EtudeMain_Result.prefab";
    /// <summary>
    /// プレハブ.Etudeボーナスメッセージ02.
    /// </summary>
    public const string Path_EtudeMain_Bonus02 = "Prefab/UI/EtudeMain/EtudeMain_Bonus02.prefab";
    /// <summary>
    /// プレハブ.Etudeボーナスメッセージ03.
    /// </summary>
    public const string Path_EtudeMain_Bonus03 = "Prefab/UI/EtudeMain/EtudeMain_Bonus03.prefab";
    /// <summary>
    /// プレハブ.Etudeボーナスメッセージ05.
    /// </summary>
    public const string Path_EtudeMain_Bonus05 = "Prefab/UI/EtudeMain/EtudeMain_Bonus05.prefab";
    /// <summary>
    /// プレハブ.Etudeボーナスメッセージ06.
    /// </summary>
    public const string Path_EtudeMain_Bonus06 = "Prefab/UI/EtudeMain/EtudeMain_Bonus06.prefab";
    /// <summary>
    /// プレハブ.Etudeボーナスメッセージ07.
    /// </summary>
    public const string Path_EtudeMain_Bonus07 = "Prefab/UI/EtudeMain/EtudeMain_Bonus07.prefab";
    /// <summary>
    /// プレハブ.EtudeボーナスメッセージMAX.
    /// </summary>
    public const string Path_EtudeMain_BonusMax = "Prefab/UI/EtudeMain/EtudeMain_BonusMax.prefab";
    /// <summary>
    /// 音符エリア
    /// </summary>
    public const string Path_TapArea = "prefab/UI/EtudeMain/EtudeMain_TapArea.prefab";
    /// <summary>
    /// プレハブ.1.キャラスキップ
    /// </summary>
    public const string Path_TouchScreen = "prefab/UI/Dialog/TouchScreen.prefab";
    /// <summary>
    /// アセット.リンクスキル情報
    /// </summary>
    public const string Path_SkillLinkAsset = "ScriptableObject/Skill/SkillLink.asset";
    /// <summary>
    /// アセット.イベントスキル情報
    /// </summary>
    public const string Path_SkillEventAsset = "ScriptableObject/Skill/SkillEvent.asset";
    /// <summary>
    /// アセット.アドリブスキル情報
    /// </summary>
    public const string Path_SkillAdlibAsset = "ScriptableObject/Skill/SkillAdlib.asset";
    /// <summary>
    /// プレハブ.リンクスキルタイトル
    /// </summary>
    public const string Path_LinkSkillTitle = "Prefab/UI/EtudeMain/EtudeMain_LinkSkill_Title.prefab";
    /// <summary>
    /// プレハブ.リンクスキル説明メッセージ
    /// </summary>
    public const string Path_LinkSkill = "Prefab/UI/EtudeMain/EtudeMain_LinkSkill.prefab";
    /// <summary>
    /// プレハブ.最終ターンで50秒経過時の演出
    /// </summary>
    public const string Path_ChanceCutin  = "Prefab/UI/EtudeMain/EtudeMain_ChanceCutin.prefab";
    /// <summary>
    /// プレハブ.モデル
    /// </summary>
    public const string Path_All = "Prefab/3D/EtudeMain/All/All.prefab";
    /// <summary>
    /// プレハブ.エフェクト.ラブライカトリガー
    /// </summary>
    public const string Path_EffChrPassive = "Prefab/3D/EtudeMain/Eff/Eff_ChrPassive.prefab";
    /// <summary>
    /// プレハブ.エフェクト.リンクスキル
    /// </summary>
    public const string Path_EffChrActive = "Prefab/3D/EtudeMain/Eff/Eff_ChrActive.prefab";
    /// <summary>
    /// プレハブ.コレクションヒット
    /// </summary>
    public const string Path_EffHeart = "Prefab/3D/EtudeMain/Eff/Eff_Heart.prefab";
    /// <summary>
    /// プレハブ.3DTEXT用UIカメラ
    /// </summary>
    public const string Path_UIRootRenderTex = "Prefab/3D/EtudeMain/RenderTex/UIRoot_RenderTex.prefab";
    /// <summary>
    /// プレハブ.Etude用スポットライト
    /// </summary>
    public const string Path_EtudeSpotLight = "Prefab/3D/EtudeMain/RenderTex/Etude_SpotLight.prefab";
    /// <summary>
    /// プレハブ.SDキャラ01
    /// </summary>
    public const string Path_SdChr01 = "Prefab/3D/ShowMain/SdChr/SdChr01.prefab";
    /// <summary>
    /// プレハブ.SDキャラ02
    /// </summary>
    public const string Path_SdChr02 = "Prefab/3D/ShowMain/SdChr/SdChr02.prefab";
    /// <summary>
    /// プレハブ.SDキャラ03
    /// </summary>
    public const string Path_SdChr03 = "Prefab/3D/ShowMain/SdChr/SdChr03.prefab";
    /// <summary>
    /// プレハブ.雑踏
    /// </summary>
    public const string Path_EtudeMain_Mob = "Prefab/UI/EtudeMain/EtudeMain_Mob.prefab";
    /// <summary>
    /// プレハブ.開始
    /// </summary>
    public const string Path_EtudeMain_Start = "Prefab/UI/EtudeMain/EtudeMain_Start.prefab";
    /// <summary>
    /// プレハブ.ターン
    /// </summary>
    public const string Path_EtudeMain_Turn = "Prefab/UI/EtudeMain/EtudeMain_Turn.prefab";
    /// <summary>
    /// プレハブ.アドリブスキル.ゲスト
    /// </summary>
    public const string Path_EtudeMain_AdlibSkill_Guest = "Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Guest.prefab";
    /// <summary>
    /// プレハブ.アドリブスキル.リード
    /// </summary>
    public const string Path_EtudeMain_AdlibSkill_Lead = "Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Lead.prefab";
    /// <summary>
    /// プレハブ.アドリブスキル.セット
    /// </summary>
    public const string Path_EtudeMain_AdlibSkill_Set = "Prefab/UI/EtudeMain/EtudeMain_AdlibSkill_Set.prefab";
    /// <summary>
    /// プレハブ.敗北
    /// </summary>
    public const string Path_EtudeMain_Lose = "Prefab/UI/EtudeMain/EtudeMain_Lose.prefab";
    /// <summary>
    /// プレハブ.勝利
    /// </summary>
    public const string Path_EtudeMain_Win = "Prefab/UI/EtudeMain/EtudeMain_Win.prefab";

    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_000_Wait =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_000_Wait.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_AnnUi_000_Wait =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_000_Wait.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_000_Wait =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_000_Wait.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_AnnUi_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr21_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr31_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr41_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr03_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_010_AllIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_010_AllIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_AnnUi_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr12_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr22_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr22_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr32_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr32_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr42_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr42_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr52_020_EnmIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr52_020_EnmIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_021_EnmEtude =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_021_EnmEtude.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_022_EnmOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_022_EnmOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_022_EnmOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_022_EnmOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_022_EnmOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_022_EnmOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_022_EnmOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_022_EnmOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr12_022_EnmOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_022_EnmOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_AnnUi_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr21_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr31_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr31_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr41_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr41_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr03_030_MyIn =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr03_030_MyIn.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_CutIn_031_MyWait_Lead =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Lead.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_CutIn_031_MyWait_Set =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Set.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_CutIn_031_MyWait_Guest =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_CutIn_031_MyWait_Guest.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_031_MyEtude =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_031_MyEtude.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_032_MyOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_032_MyOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_032_MyOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_032_MyOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_032_MyOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_032_MyOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_032_MyOut =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_032_MyOut.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_040_EnmReact =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_040_EnmReact.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_050_Win01 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_050_Win01.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_AnnUi_050_Win01 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_050_Win01.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_050_Win01 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_050_Win01.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_050_Win01 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_050_Win01.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr21_050_Win01 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr21_050_Win01.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_050_Win01 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_050_Win01.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_051_Win02 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_051_Win02.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_052_Win03 =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_052_Win03.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_Cam_060_Lose =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_Cam_060_Lose.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_AnnUi_060_Lose =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_AnnUi_060_Lose.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr01_060_Lose =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr01_060_Lose.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_MyChr11_060_Lose =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_MyChr11_060_Lose.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr02_060_Lose =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr02_060_Lose.prefab";
    /// <summary>
    /// パス.プレハブ.共通
    /// </summary>
    public const string Path_Battle_EnmChr12_060_Lose =
        "Prefab/3D/EtudeMain/Sequence/Common/Battle_EnmChr12_060_Lose.prefab";

    /// <summary>
    /// 固定値.アセットパス.効果音情報.
    /// </summary>
    public const string Path_Asset_Se = "ScriptableObject/EtudeBattle/Se.asset";

    /// <summary>
    /// Message data asset, queued in the batch list of DownloadResource and loaded in Init as a
    /// FluxMessageDataScriptableObject for the flux part.
    /// </summary>
    public const string Path_Asset_Message = "ScriptableObject/EtudeBattle/InGameMessage.asset";

    /// <summary>
    /// Win-message table, queued in the batch list and scanned in Init for the lead character's
    /// line whenever the result is not Lose.
    /// </summary>
    public const string Path_Asset_WinMessage = "ScriptableObject/EtudeBattle/WinMessage.asset";

    /// <summary>
    /// Voice index asset; each entry holds a cue sheet format string and a 1-based charaNumber that
    /// DownloadResource resolves through m_chrIds.
    /// </summary>
    public const string Path_Asset_Voice = "ScriptableObject/Performance/FluxFiles/CRI/Voice/Voice_001.asset";

    /// <summary>
    /// Emotion icon index asset; DownloadResource waits for it and then queues every listed
    /// filePath, and Init loads the index for the flux part.
    /// </summary>
    public const string Path_Asset_EmoIcon = "ScriptableObject/Performance/FluxFiles/EmoIcon/EmoIcon_001.asset";

    /// <summary>
    /// Message info index asset; DownloadResource queues every listed filePath, and Init loads the
    /// index again for the flux part.
    /// </summary>
    public const string Path_Asset_MessageInfo = "ScriptableObject/Performance/FluxFiles/MessageInfo/MessageInfo_001.asset";

    /// <summary>
    /// パス.プレハブ.ライバルリーダー
    /// </summary>
    public const string Path_Battle_EnmChr02_Etude_Base =
        "Prefab/3D/EtudeMain/Sequence/{0}/Battle_EnmChr02_Etude_{0}{1:00}_{2}.prefab";
    /// <summary>
    /// パス.プレハブ.プレイヤー
    /// </summary>
    public const string Path_Battle_MyChr01_Etude_Base =
        "Prefab/3D/EtudeMain/Sequence/{0}/Battle_MyChr01_Etude_{0}{1:00}_{2}.prefab";

    /// <summary>
    /// SE：音拡張パック追加.
    /// </summary>
    public const string SeEtude03 = "se_Etude03";

    /// <summary>
    /// SE：うま-1.
    /// </summary>
    public const string SeEtude05 = "se_Etude05";

    /// <summary>
    /// SE：おじぎ.
    /// </summary>
    public const string SeEtude18 = "se_Etude18";

    /// <summary>
    /// BGM：ここでしっかりあいさつ.
    /// </summary>
    public const string BgmEtude02 = "bgm_Etude02";

    /// <summary>
    /// String categories that Init loads one at a time and UnloadResource releases as a group, so
    /// adding a category here covers both steps.
    /// </summary>
    private FixedStringAppCategory.ID[] stringIdList = {
        FixedStringAppCategory.ID.Friend,
        FixedStringAppCategory.ID.DigestMain,
        FixedStringAppCategory.ID.D_AdlibSkill,
        FixedStringAppCategory.ID.D_AdlibSkill_Text,
        FixedStringAppCategory.ID.D_LinkSkili,
        FixedStringAppCategory.ID.D_LinkSkill_Text,
        FixedStringAppCategory.ID.D_Error,
        FixedStringAppCategory.ID.Event,
        FixedStringAppCategory.ID.D_EventPointName,
        FixedStringAppCategory.ID.D_RivalText,
        FixedStringAppCategory.ID.D_Rival,
        FixedStringAppCategory.ID.EtudeMain,
        FixedStringAppCategory.ID.D_Emotion,
    };

    /// <summary>
    /// Etude開始情報取得
    /// </summary>
    private Comm.Core.Api.Etude.Start.Response.Root EtudeStart
    {
        // This property keeps no copy: each access goes to DataStoreReader, so it returns whatever
        // start response the store holds when DownloadResource or Init runs.
        get { return ApiCommManager.Instance.DataStoreReader.EtudeStart; }
    }

    /// <summary>
    /// 起動
    /// </summary>
    protected override void onAwake()
    {
        // The manager is a component on the scene's own GameObject, so Unity destroys it together
        // with that object.
        m_etudeMainManager = gameObject.AddComponent<EtudeMainManager>();
        // A separate root is created for the sequence prefabs and tagged with TagName, which puts
        // it in the same tag group that UnloadResource releases.
        m_etudeMainSequence = new GameObject("EtudeMainSequence");
        AppTagManager.Attach(m_etudeMainSequence, AppSceneEtudeMain.TagName);
    }

    /// <summary>
    /// 画面遷移：From
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {

        // Only the two known keys are copied out of args, and other keys are ignored; a missing
        // key leaves its field at the value it already had, which is null on a fresh component.
        if (args != null)
        {
            // Keys and Values of one unchanged Dictionary enumerate in the same order, so index i
            // of both lists refers to the same entry.
            List<string> key = new List<string>(args.Keys);
            List<object> value = new List<object>(args.Values);
            int count = key.Count;
            for (int index = 0; index < count; index++)
            {
                switch (key[index])
                {
                    case "guestPlayerInfo":
                        // An explicit cast, so a value of the wrong type throws
                        // InvalidCastException here rather than later.
                        m_digestDataGuestInfo = (DigestData.GuestInfo)value[index];
                        break;
                    case "digestInfo":
                        m_digestDataInfo = (DigestData.Info)value[index];
                        break;
                }
            }
        }


        // A fresh state object per call, so nothing carries over from an earlier run of the scene.
        m_innerAppSceneEtudeMain = new InnerAppSceneEtudeMain();
        // Both numbers act as indexes below: the deck number into DeckInfo and Etude.DeckPoint,
        // the boost number into satisfyPoint, addPointLead and addPointGuest.
        m_innerAppSceneEtudeMain.m_selectedBoostNo = m_digestDataInfo.PlayInfo.SelectedBoostNo;
        m_innerAppSceneEtudeMain.m_selectedDeckNo = m_digestDataInfo.PlayInfo.SelectedDeckNo;

        // Reads the score for the chosen deck and boost; deck 1 with boost 2, for example, reads
        // DeckInfo[1].satisfyPoint[2].
        long pointAddProccessSorcery =
            m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo]
                .satisfyPoint[m_innerAppSceneEtudeMain.m_selectedBoostNo];
        ProtectionSorceryDouble m_pointProtectionSorceryDouble =
            new ProtectionSorceryDouble(pointAddProccessSorcery);
        // The value goes through Summon, then its text form with 15 significant digits, as the
        // engine wrote a double, which drops Summon's last-bit error, then long.Parse.
        var str = m_pointProtectionSorceryDouble.Summon().ToString("G15");
        m_innerAppSceneEtudeMain.m_scoreGet = long.Parse(str);

        // Keeps only the emotion master rows whose attr_type equals the stage attribute. The pick
        // below needs at least one such row: with an empty list Random.Range(0, 0) returns 0, and
        // emotionObject[0] throws.
        List<MEtudeEmotionObject> emotionObject = new List<MEtudeEmotionObject>();
        int etudeEmotionCount = SysMaster.Instance.m_etude_emotion.Length;
        for (int index = 0; index < etudeEmotionCount; index++)
        {
            MEtudeEmotionObject emotion = SysMaster.Instance.m_etude_emotion[index];

            if (emotion.attr_type != m_digestDataInfo.BasicInfo.attrType)
            {
                continue;
            }

            emotionObject.Add(emotion);
        }



        // Unity's integer Random.Range excludes the upper bound, so with 4 matching rows
        // randomIndex is 0 to 3 and every row can be chosen.
        int randomIndex = Random.Range(0, emotionObject.Count);
        m_innerAppSceneEtudeMain.m_emotionObject = emotionObject[randomIndex];
        // Starts from a player loss and a rival win, then checks max before need. With need 1000
        // and max 3000, a score of 3000 or more gives GreatWin, 1000 to 2999 gives Win, and
        // anything below 1000 stays Lose. Both casts to long drop any fraction of the limits.
        m_innerAppSceneEtudeMain.m_resultType = EtudeMainFlux.ResultType.Lose;
        // プレイヤー上段は勝者なら「勝者：Win/負者：Lose」
        m_innerAppSceneEtudeMain.m_resultTypeEnm = EtudeMainFlux.ResultType.Win;

        // 勝利条件.
        if (m_innerAppSceneEtudeMain.m_scoreGet >= (long)m_digestDataInfo.Etude.Point.max)
        {
            // 最大値.
            m_innerAppSceneEtudeMain.m_resultType = EtudeMainFlux.ResultType.GreatWin;
            // The rival's result mirrors the player's: each player win, great or plain, sets the
            // rival to Lose.
            m_innerAppSceneEtudeMain.m_resultTypeEnm = EtudeMainFlux.ResultType.Lose;
        }
        else if (m_innerAppSceneEtudeMain.m_scoreGet >= (long)m_digestDataInfo.Etude.Point.need)
        {
            // 必要Point.
            m_innerAppSceneEtudeMain.m_resultType = EtudeMainFlux.ResultType.Win;
            m_innerAppSceneEtudeMain.m_resultTypeEnm = EtudeMainFlux.ResultType.Lose;
        }

        // Maps the attribute to the folder and file code used in the sequence prefab paths. Any
        // attribute not listed falls back to the same code as Comedy.
        string attr = string.Empty;
        switch (m_digestDataInfo.BasicInfo.attrType)
        {
            case (int)Sys.AttrType.Comedy:
                attr = "Co";
                break;
            case (int)Sys.AttrType.Action:
                attr = "Ac";
                break;
            case (int)Sys.AttrType.Serious:
                attr = "Sr";
                break;
            default:
                attr = "Co";
                break;
        }

        // With attr "Ac" and etude_emotion_id 3 this yields
        // Prefab/3D/EtudeMain/Sequence/Ac/Battle_EnmChr02_Etude_Ac03_N.prefab, where N is the
        // numeric value of the rival's result type; {1:00} pads ids below 10 to two digits, and
        // longer ids stay as they are.
        m_innerAppSceneEtudeMain.m_battleEnmChr02Etude =
            string.Format(Path_Battle_EnmChr02_Etude_Base,
                attr,
                emotionObject[randomIndex].etude_emotion_id,
                (int)m_innerAppSceneEtudeMain.m_resultTypeEnm);

        // Built the same way from the player's own result type, so the player and rival prefabs
        // share one emotion row and one attribute folder; both paths join the batch download list
        // in DownloadResource.
        m_innerAppSceneEtudeMain.m_battleMyChr01Etude =
            string.Format(Path_Battle_MyChr01_Etude_Base,
                attr,
                emotionObject[randomIndex].etude_emotion_id,
                (int)m_innerAppSceneEtudeMain.m_resultType);

        // Both adlib flags give Set, only the lead flag gives Lead, only the guest flag gives
        // Guest, and neither flag leaves None.
        m_innerAppSceneEtudeMain.m_adlibSkill = EtudeMainFlux.AdlibSkill.None;

        // アドリブスキル
        if (m_digestDataInfo.Etude.EventInfo.adlibLead && m_digestDataInfo.Etude.EventInfo.adlibGuest)
        {
            m_innerAppSceneEtudeMain.m_adlibSkill = EtudeMainFlux.AdlibSkill.Set;
        }
        else if (m_digestDataInfo.Etude.EventInfo.adlibLead)
        {
            m_innerAppSceneEtudeMain.m_adlibSkill = EtudeMainFlux.AdlibSkill.Lead;
        }
        else if (m_digestDataInfo.Etude.EventInfo.adlibGuest)
        {
            m_innerAppSceneEtudeMain.m_adlibSkill = EtudeMainFlux.AdlibSkill.Guest;
        }
        // Bonus points per deck and boost for lead and guest. The (long) cast truncates toward
        // zero, unlike the score above, which goes through the G15 text form.
        ProtectionSorceryDouble m_protectionSorceryDoubleLead =
            new ProtectionSorceryDouble(m_digestDataInfo.Etude
                .DeckPoint[m_innerAppSceneEtudeMain.m_selectedDeckNo].addPointLead[
                    m_innerAppSceneEtudeMain.m_selectedBoostNo]);
        m_innerAppSceneEtudeMain.m_addPointLead = (long)m_protectionSorceryDoubleLead.Summon();
        ProtectionSorceryDouble m_protectionSorceryDoubleGuest =
            new ProtectionSorceryDouble(m_digestDataInfo.Etude
                .DeckPoint[m_innerAppSceneEtudeMain.m_selectedDeckNo].addPointGuest[
                    m_innerAppSceneEtudeMain.m_selectedBoostNo]);
        m_innerAppSceneEtudeMain.m_addPointGuest = (long)m_protectionSorceryDoubleGuest.Summon();


        // Each .Value call needs the deck slot to hold a card number; an empty slot throws
        // InvalidOperationException, so the selected deck must have all five slots filled.
        m_innerAppSceneEtudeMain.m_cardObject01 =
            SysUser.GetCardObject(
                m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].deckInfo.card_no_1.Value);
        m_innerAppSceneEtudeMain.m_cardObject02 =
            SysUser.GetCardObject(
                m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].deckInfo.card_no_2.Value);
        m_innerAppSceneEtudeMain.m_cardObject03 =
            SysUser.GetCardObject(
                m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].deckInfo.card_no_3.Value);
        m_innerAppSceneEtudeMain.m_cardObject04 =
            SysUser.GetCardObject(
                m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].deckInfo.card_no_4.Value);
        m_innerAppSceneEtudeMain.m_cardObject05 =
            SysUser.GetCardObject(
                m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].deckInfo.card_no_5.Value);

        // Master rows give each card's character id and bloom group; the guest's row comes from
        // its own cardId in m_digestDataGuestInfo.
        MCardObject m_cardMaster01 = SysMaster.GetCardObject(m_innerAppSceneEtudeMain.m_cardObject01.card_id);
        MCardObject m_cardMaster02 = SysMaster.GetCardObject(m_innerAppSceneEtudeMain.m_cardObject02.card_id);
        MCardObject m_cardMaster03 = SysMaster.GetCardObject(m_innerAppSceneEtudeMain.m_cardObject03.card_id);
        MCardObject m_cardMaster04 = SysMaster.GetCardObject(m_innerAppSceneEtudeMain.m_cardObject04.card_id);
        MCardObject m_cardMaster05 = SysMaster.GetCardObject(m_innerAppSceneEtudeMain.m_cardObject05.card_id);
        MCardObject m_cardMasterGuest = SysMaster.GetCardObject(m_digestDataGuestInfo.cardId);

        int charId01 = m_cardMaster01.chara_id;
        int charId02 = m_cardMaster02.chara_id;
        int charId03 = m_cardMaster03.chara_id;
        int charId04 = m_cardMaster04.chara_id;
        int charId05 = m_cardMaster05.chara_id;
        int charIdGuest = m_cardMasterGuest.chara_id;

        int bloomId01 = m_cardMaster01.bloom_group_id;
        int bloomId02 = m_cardMaster02.bloom_group_id;
        int bloomId03 = m_cardMaster03.bloom_group_id;
        int bloomId04 = m_cardMaster04.bloom_group_id;
        int bloomId05 = m_cardMaster05.bloom_group_id;
        int bloomIdGuest = m_cardMasterGuest.bloom_group_id;

        int chrIdRivalLeader = 0;
        // The first underscore-separated part of the rival leader key is taken as its character
        // id, so "12_x" gives 12; a key whose first part is not an integer makes int.Parse throw.
        string[] substring = m_digestDataInfo.Etude.BasicInfo.rivalLeader.Split('_');
        chrIdRivalLeader = int.Parse(substring[0]);
        // Order matters, because the 1-based charaNumber in the voice index picks from this array:
        // 1 is the lead card, 2 the rival leader, 3 the guest and 4 to 6 cards two to four. The
        // fifth card has no slot here.
        m_innerAppSceneEtudeMain.m_chrIds = new int[]
        {
            charId01,
            chrIdRivalLeader,
            charIdGuest,
            charId02,
            charId03,
            charId04
        };

        // Six id sets in slot order, cards one to five and then the guest; Init hands this one
        // list instance to every link skill entry.
        m_innerAppSceneEtudeMain.m_linkSkillChrIds = new List<EtudeLinkSkill.InnerEtudeLinkSkill.IdList>();

        // A new IdList is created before each Add, so each list item is its own object whichever
        // kind of type IdList is.
        EtudeLinkSkill.InnerEtudeLinkSkill.IdList ids = new EtudeLinkSkill.InnerEtudeLinkSkill.IdList();
        ids.cardId = m_innerAppSceneEtudeMain.m_cardObject01.card_id;
        ids.charId = charId01;
        ids.bloomId = bloomId01;
        m_innerAppSceneEtudeMain.m_linkSkillChrIds.Add((ids));

        ids = new EtudeLinkSkill.InnerEtudeLinkSkill.IdList();
        ids.cardId = m_innerAppSceneEtudeMain.m_cardObject02.card_id;
        ids.charId = charId02;
        ids.bloomId = bloomId02;
        m_innerAppSceneEtudeMain.m_linkSkillChrIds.Add((ids));

        ids = new EtudeLinkSkill.InnerEtudeLinkSkill.IdList();
        ids.cardId = m_innerAppSceneEtudeMain.m_cardObject03.card_id;
        ids.charId = charId03;
        ids.bloomId = bloomId03;
        m_innerAppSceneEtudeMain.m_linkSkillChrIds.Add((ids));

        ids = new EtudeLinkSkill.InnerEtudeLinkSkill.IdList();
        ids.cardId = m_innerAppSceneEtudeMain.m_cardObject04.card_id;
        ids.charId = charId04;
        ids.bloomId = bloomId04;
        m_innerAppSceneEtudeMain.m_linkSkillChrIds.Add((ids));

        ids = new EtudeLinkSkill.InnerEtudeLinkSkill.IdList();
        ids.cardId = m_innerAppSceneEtudeMain.m_cardObject05.card_id;
        ids.charId = charId05;
        ids.bloomId = bloomId05;
        m_innerAppSceneEtudeMain.m_linkSkillChrIds.Add((ids));

        ids = new EtudeLinkSkill.InnerEtudeLinkSkill.IdList();
        ids.cardId = m_digestDataGuestInfo.cardId;
        ids.charId = charIdGuest;
        ids.bloomId = bloomIdGuest;
        m_innerAppSceneEtudeMain.m_linkSkillChrIds.Add((ids));


        // チャレンジ演出.
        MEventObject m_eventObj = SysMaster.GetEventObject(m_digestDataInfo.BasicInfo.programId);
        // The chance manager is keyed by the event id found through the program id;
        // DownloadResource, Init and UnloadResource later call its Download, LoadString and
        // UnLoad.
        m_innerAppSceneEtudeMain.m_etudeChanceManager = new EtudeChanceManager(m_eventObj.event_id, TagName);
    }

    /// <summary>
    /// 画面遷移：Jump
    /// </summary>
    public void FromJump(AppScreen.ScreenType screen)
    {
        // Only FromNext sets up the state that DownloadResource and Init read, so arriving by this
        // path asserts false.
        App.Assert(false, "FromJumpが未設定");
    }

    /// <summary>
    /// 画面遷移：End
    /// </summary>
    public void FromBack(int enumId)
    {
        // As with FromJump, this path does not set up the scene state and asserts false.
        App.Assert(false, "FromBackが未設定");
    }

    /// <summary>
    /// リソース・ダウンロード
    /// </summary>
    public IEnumerator DownloadResource()
    {
        // programId is formatted to at least three digits, so 7 becomes
        // ScriptableObject/EtudeBattle/007.asset and 1234 stays 1234.asset.
        string m_etudeAssetFile = string.Format("ScriptableObject/EtudeBattle/{0:000}.asset", m_digestDataInfo.BasicInfo.programId);
        {
            //背景ファイルチェック
            AppResourceManager.Request request = download(m_etudeAssetFile);
            // The program asset has to be read for its background and BGM entries, so the
            // coroutine yields each frame until the request is done.
            while (!request.IsDone) { yield return null; }

            // On an error this block is skipped, leaving m_bgPath, m_cueSheet, m_cueSheetPath and
            // m_cueName unset; Init still passes those values on to the cue sheet manager and the
            // EtudeMainManager.
            if (!request.IsError)
            {
                EtudeDataSet etudeDataSet = AppResourceManager.Load<EtudeDataSet>(m_etudeAssetFile, TagName);
                int bgCount = etudeDataSet.etudeBgData.Count;
                for (int index = 0; index < bgCount; index++)
                {
                    // Every "Bg" entry is downloaded, but m_bgPath keeps only the last one found.
                    if (etudeDataSet.etudeBgData[index].mKey == "Bg")
                    {
                        m_innerAppSceneEtudeMain.m_bgPath = etudeDataSet.etudeBgData[index].mPath;
                        // Downloads started inside these loops are queued and not waited on.
                        download(m_innerAppSceneEtudeMain.m_bgPath);
                    }
                }
                int bgmCount = etudeDataSet.etudeBgmData.Count;
                for (int index = 0; index < bgmCount; index++)
                {
                    // For an "inGameBgm" entry the cue sheet path is the type and sheet joined by
                    // a slash, so type T and sheet S give Sound/T/S.acb, plus Sound/T/S.awb when
                    // mStreaming is set. A later matching entry overwrites all three fields.
                    if (etudeDataSet.etudeBgmData[index].mKey == "inGameBgm")
                    {
                        m_innerAppSceneEtudeMain.m_cueSheet = etudeDataSet.etudeBgmData[index].mCueSheet;
                        m_innerAppSceneEtudeMain.m_cueSheetPath = etudeDataSet.etudeBgmData[index].mType + "/" +
                                                                 etudeDataSet.etudeBgmData[index].mCueSheet;
                        m_innerAppSceneEtudeMain.m_cueName = etudeDataSet.etudeBgmData[index].mCueName;
                        download("Sound/" + m_innerAppSceneEtudeMain.m_cueSheetPath + ".acb");
                        if (etudeDataSet.etudeBgmData[index].mStreaming)
                        {
                            download("Sound/" + m_innerAppSceneEtudeMain.m_cueSheetPath + ".awb");
                        }
                    }
                }
            }
        }
        {
            // The same wait-then-read pattern: the emotion icon index is awaited, then each listed
            // file is queued without waiting.
            AppResourceManager.Request request = download(Path_Asset_EmoIcon);
            while (!request.IsDone)
            {
                yield return null;
            }

            if (!request.IsError)
            {
                FluxEmoIconScriptableObject file =
                    AppResourceManager.Load<FluxEmoIconScriptableObject>(Path_Asset_EmoIcon, TagName);

                int dataCount = file.dataList.Length;
                for (int index = 0; index < dataCount; index++)
                {
                    download(file.dataList[index].filePath);
                }
            }
        }

        {
            AppResourceManager.Request request = download(Path_Asset_Voice);
            while (!request.IsDone)
            {
                yield return null;
            }

            if (!request.IsError)
            {
                FluxVoiceScriptableObject file =
                    AppResourceManager.Load<FluxVoiceScriptableObject>(Path_Asset_Voice, TagName);

                int dataCount = file.dataList.Length;
                for (int index = 0; index < dataCount; index++)
                {
                    // charaNumber is 1-based into m_chrIds, so 2 picks the rival leader's id, and
                    // the cueSheet is a format string whose {0} receives that id: a sheet "V_{0}"
                    // with id 12 downloads Sound/V_12.acb. A charaNumber outside 1 to 6 throws.
                    int chrIds = m_innerAppSceneEtudeMain.m_chrIds[file.dataList[index].charaNumber - 1];
                    download("Sound/" + string.Format(file.dataList[index].cueSheet, chrIds) + ".acb");
                    if (file.dataList[index].streaming)
                    {
                        download("Sound/" + string.Format(file.dataList[index].cueSheet, chrIds) + ".awb");
                    }
                }
            }
        }

        {
            // The message info index is awaited before its listed files are queued, as with the
            // emotion icons.
            AppResourceManager.Request request = download(Path_Asset_MessageInfo);
            while (!request.IsDone)
            {
                yield return null;
            }

            if (!request.IsError)
            {
                FluxMessageInfoScriptableObject file =
                    AppResourceManager.Load<FluxMessageInfoScriptableObject>(Path_Asset_MessageInfo, TagName);

                int dataCount = file.dataList.Length;
                for (int index = 0; index < dataCount; index++)
                {
                    download(file.dataList[index].filePath);
                }
            }
        }

        {
            //効果音ファイルチェック
            AppResourceManager.Request request = download(Path_Asset_Se);
            while (!request.IsDone) { yield return null; }

            if (!request.IsError)
            {
                // Each SE entry queues Sound/<cueSheet>.acb, plus a matching .awb for streaming
                // entries.
                FluxSoundScriptableObject file =
                    AppResourceManager.Load<FluxSoundScriptableObject>(Path_Asset_Se, TagName);
                int dataCount = file.dataList.Length;
                for (int index = 0; index < dataCount; index++)
                {
                    download("Sound/" + file.dataList[index].cueSheet + ".acb");
                    if (file.dataList[index].streaming)
                    {
                        download("Sound/" + file.dataList[index].cueSheet + ".awb");
                    }
                }
            }
        }

        // SD character models for the five deck cards and the guest card.
        download(SysPath.GetSdChr(m_innerAppSceneEtudeMain.m_cardObject01.card_id));
        download(SysPath.GetSdChr(m_innerAppSceneEtudeMain.m_cardObject02.card_id));
        download(SysPath.GetSdChr(m_innerAppSceneEtudeMain.m_cardObject03.card_id));
        download(SysPath.GetSdChr(m_innerAppSceneEtudeMain.m_cardObject04.card_id));
        download(SysPath.GetSdChr(m_innerAppSceneEtudeMain.m_cardObject05.card_id));
        download(SysPath.GetSdChr(m_digestDataGuestInfo.cardId));

        // 敵. SD画像取得
        download(SysPath.GetEtudeRivalSD(m_digestDataInfo.Etude.BasicInfo.rivalLeader));
        download(SysPath.GetEtudeRivalSD(m_digestDataInfo.Etude.BasicInfo.rivalMob1));
        download(SysPath.GetEtudeRivalSD(m_digestDataInfo.Etude.BasicInfo.rivalMob2));
        download(SysPath.GetEtudeRivalSD(m_digestDataInfo.Etude.BasicInfo.rivalMob3));
        download(SysPath.GetEtudeRivalSD(m_digestDataInfo.Etude.BasicInfo.rivalMob4));
        download(SysPath.GetEtudeRivalSD(m_digestDataInfo.Etude.BasicInfo.rivalMob5));

        // Cardアイコン.
        download(SysPath.GetCardIcon(m_innerAppSceneEtudeMain.m_cardObject01.card_id));
        download(SysPath.GetCardIcon(m_innerAppSceneEtudeMain.m_cardObject02.card_id));
        download(SysPath.GetCardIcon(m_innerAppSceneEtudeMain.m_cardObject03.card_id));
        download(SysPath.GetCardIcon(m_innerAppSceneEtudeMain.m_cardObject04.card_id));
        download(SysPath.GetCardIcon(m_innerAppSceneEtudeMain.m_cardObject05.card_id));
        download(SysPath.GetCardIcon(m_digestDataGuestInfo.cardId));

        // Card detail resources, for the guest card only, requested under the same tag.
        SysDownload.DialogCardDetail(new List<int>(){m_digestDataGuestInfo.cardId}, TagName);

        // リンクスキル(敵皆無/プレイヤチーム無条件アドリブ、お祝い合致)
        download(SysPath.GetCard20(m_innerAppSceneEtudeMain.m_cardObject01.card_id));
        download(SysPath.GetCard20(m_digestDataGuestInfo.cardId));

        // 敵リーダー画像(エテュード結果)
        download(SysPath.GetEtudeRival20(m_digestDataInfo.Etude.BasicInfo.rivalLeader));

        // 初回Clearのアイテム取得画面作成.
        if (EtudeStart.body.etude_first_clear != null)
        {
            // 初回Clearアイテム数.
            int firstItemCount = EtudeStart.body.etude_first_clear.item_event_info.Length;
            // 簡易型に変換.
            m_innerAppSceneEtudeMain.m_getFirstItemList = new EtudeMainManager.InnerEtudeMainManager.ItemInfo[firstItemCount];
            // Turns each first-clear reward into an ItemInfo and queues its icon. When
            // etude_first_clear is null, m_getFirstItemList stays null and Init passes null to the
            // manager.
            for (int index = 0; index < firstItemCount; index++)
            {
                // 簡易型.
                EtudeMainManager.InnerEtudeMainManager.ItemInfo item = new EtudeMainManager.InnerEtudeMainManager.ItemInfo();
                // option_id becomes id, and together with the type it selects the icon path.
                item.itemType = EtudeStart.body.etude_first_clear.item_event_info[index].type;
                item.num = EtudeStart.body.etude_first_clear.item_event_info[index].num;
                item.id = EtudeStart.body.etude_first_clear.item_event_info[index].option_id;

                // Download.
                download(SysPath.GetIcon(item.itemType, item.id));

                // 追加.
                m_innerAppSceneEtudeMain.m_getFirstItemList[index] = item;
            }
        }

        // エテュードイベントポイント達成報酬 リワード取得ループ等の作成
        if (EtudeStart.body.event_point_achievement != null
            && EtudeStart.body.event_point_achievement.item_event_info != null)
        {
            // Reward setup is handed to SysDownload only when both the achievement block and its
            // item list are present.
            SysDownload.CreateGetRewardEventPt(
                EtudeStart.body.event_point_achievement.item_event_info, TagName);
        }

        // Batch list of the remaining fixed assets. It includes the two sequence paths FromNext
        // built, which is another reason FromNext must run before this method. Each SysSound
        // getter is called again for each entry.
        string[] Path = new string[]
        {
            // プレハブ
            Path_EtudeMain,
            Path_EtudeMain_Result,
            Path_EtudeMain_Bonus02,
            Path_EtudeMain_Bonus03,
            Path_EtudeMain_Bonus05,
            Path_EtudeMain_Bonus06,
            Path_EtudeMain_Bonus07,
            Path_EtudeMain_BonusMax,
            Path_TapArea,
            Path_TouchScreen,
            Path_SkillLinkAsset,
            Path_SkillEventAsset,
            Path_SkillAdlibAsset,
            Path_LinkSkillTitle,
            Path_LinkSkill,
            Path_ChanceCutin,
            Path_All,
            Path_EffChrPassive,
            Path_EffChrActive,
            Path_EffHeart,
            Path_UIRootRenderTex,
            Path_EtudeSpotLight,
            Path_SdChr01,
            Path_SdChr02,
            Path_SdChr03,
            Path_EtudeMain_Mob,
            Path_EtudeMain_Start,
            Path_EtudeMain_Turn,
            Path_EtudeMain_AdlibSkill_Guest,
            Path_EtudeMain_AdlibSkill_Lead,
            Path_EtudeMain_AdlibSkill_Set,
            Path_EtudeMain_Lose,
            Path_EtudeMain_Win,
            Path_Battle_Cam_000_Wait,
            Path_Battle_AnnUi_000_Wait,
            Path_Battle_MyChr01_000_Wait,
            Path_Battle_Cam_010_AllIn,
            Path_Battle_AnnUi_010_AllIn,
            Path_Battle_MyChr01_010_AllIn,
            Path_Battle_MyChr11_010_AllIn,
            Path_Battle_MyChr21_010_AllIn,
            Path_Battle_MyChr31_010_AllIn,
            Path_Battle_MyChr41_010_AllIn,
            Path_Battle_MyChr03_010_AllIn,
            Path_Battle_EnmChr02_010_AllIn,
            Path_Battle_Cam_020_EnmIn,
            Path_Battle_AnnUi_020_EnmIn,
            Path_Battle_MyChr01_020_EnmIn,
            Path_Battle_MyChr11_020_EnmIn,
            Path_Battle_EnmChr02_020_EnmIn,
            Path_Battle_EnmChr12_020_EnmIn,
            Path_Battle_EnmChr22_020_EnmIn,
            Path_Battle_EnmChr32_020_EnmIn,
            Path_Battle_EnmChr42_020_EnmIn,
            Path_Battle_EnmChr52_020_EnmIn,
            Path_Battle_Cam_021_EnmEtude,
            Path_Battle_Cam_022_EnmOut,
            Path_Battle_MyChr01_022_EnmOut,
            Path_Battle_MyChr11_022_EnmOut,
            Path_Battle_EnmChr02_022_EnmOut,
            Path_Battle_EnmChr12_022_EnmOut,
            Path_Battle_Cam_030_MyIn,
            Path_Battle_AnnUi_030_MyIn,
            Path_Battle_MyChr01_030_MyIn,
            Path_Battle_MyChr11_030_MyIn,
            Path_Battle_MyChr21_030_MyIn,
            Path_Battle_MyChr31_030_MyIn,
            Path_Battle_MyChr41_030_MyIn,
            Path_Battle_MyChr03_030_MyIn,
            Path_Battle_CutIn_031_MyWait_Lead,
            Path_Battle_CutIn_031_MyWait_Set,
            Path_Battle_CutIn_031_MyWait_Guest,
            Path_Battle_Cam_031_MyEtude,
            Path_Battle_Cam_032_MyOut,
            Path_Battle_MyChr01_032_MyOut,
            Path_Battle_MyChr11_032_MyOut,
            Path_Battle_EnmChr02_032_MyOut,
            Path_Battle_EnmChr02_040_EnmReact,
            Path_Battle_Cam_050_Win01,
            Path_Battle_AnnUi_050_Win01,
            Path_Battle_MyChr01_050_Win01,
            Path_Battle_MyChr11_050_Win01,
            Path_Battle_MyChr21_050_Win01,
            Path_Battle_EnmChr02_050_Win01,
            Path_Battle_EnmChr02_051_Win02,
            Path_Battle_EnmChr02_052_Win03,
            Path_Battle_Cam_060_Lose,
            Path_Battle_AnnUi_060_Lose,
            Path_Battle_MyChr01_060_Lose,
            Path_Battle_MyChr11_060_Lose,
            Path_Battle_EnmChr02_060_Lose,
            Path_Battle_EnmChr12_060_Lose,
            Path_Asset_Message,
            Path_Asset_WinMessage,
            Path_Asset_MessageInfo,
            m_innerAppSceneEtudeMain.m_battleEnmChr02Etude,
            m_innerAppSceneEtudeMain.m_battleMyChr01Etude,

            //ゲスト確認ダイアログ
            "prefab/UI/Friend/DialogContM_ConfirmFriend.prefab",

            //Sound
            SysSound.GetEtudeSe().cueSheetAcbDownloadPath,
            SysSound.GetEtudeSe().cueSheetAwbDownloadPath,
            SysSound.GetEtudeBGm().cueSheetAcbDownloadPath,
            SysSound.GetEtudeBGm().cueSheetAwbDownloadPath
        };
        // The whole list is queued as one batch under TagName; nothing here waits on it.
        SysDownload.Download(Path, TagName);

        // Chance manager assets are queued last.
        m_innerAppSceneEtudeMain.m_etudeChanceManager.Download();

        // Nothing in this method waits for the batch or per-file downloads to finish; only the
        // five index assets above were awaited.
        yield return null;
    }

    /// <summary>
    /// ダウンロード処理
    /// </summary>
    /// <param name="path">対象</param>
    /// <param name="action">アクション</param>
    /// <returns>ダウンロード情報</returns>
    private AppResourceManager.Request download(string path, System.Action<string> action = null)
    {
        // Every request made through this helper carries TagName, so they join the tag group that
        // UnloadResource releases; action, when given, is passed straight through.
        return AppResourceManager.Download(path, AppSceneEtudeMain.TagName, action);
    }

    /// <summary>
    /// リソース・リリース
    /// </summary>
    public void UnloadResource()
    {
        // Pairs with AppIdleTimerDisabled.On at the start of Init.
        AppIdleTimerDisabled.Off();
        // FluxManager is destroyed only if an instance exists.
        if (MonoSingleton<FluxManager>.Instance != null)
        {
            MonoSingleton<FluxManager>.Instance.Destroy();
        }

        // Removes the BGM and SE cue sheets that Init added; m_cueSheet is whatever
        // DownloadResource read from the program asset.
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_innerAppSceneEtudeMain.m_cueSheet);
        MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetEtudeSe().cueSheetName);
        // Releases the same categories that Init loaded.
        SysString.UnloadCategory(stringIdList);
        m_innerAppSceneEtudeMain.m_etudeChanceManager.UnLoad();

        // The tag release comes last, after the managers above have done their own unloading.
        AppTagManager.ReleaseTags(TagName);
    }

    /// <summary>
    /// 初期化プロセス
    /// </summary>
    public IEnumerator Init()
    {
        AppIdleTimerDisabled.On();
        // SE cue sheet from SysSound; the returned AppCueSheet goes to the main, manager and
        // result parts.
        AppCueSheet m_appCueSheetSe = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
           SysSound.GetEtudeSe().cueSheetName,
           false,
           SysSound.GetEtudeSe().cueSheetPath,
           null);

        // BGM cue sheet named by the "inGameBgm" entry of the program asset.
        AppCueSheet m_appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(m_innerAppSceneEtudeMain.m_cueSheet,
            false,
            m_innerAppSceneEtudeMain.m_cueSheetPath,
            null);

        int count = stringIdList.Length;
        // Categories load one at a time, each awaited before the next request; a category that is
        // already loaded passes without yielding.
        for (int i = 0; i < count; i++)
        {
            PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
            while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[i]))
            {
                yield return null;
            }
        }
        // A nested coroutine driven by hand; forwarding Current lets the scene runner see whatever
        // the chance manager yields.
        IEnumerator stringLoad = m_innerAppSceneEtudeMain.m_etudeChanceManager.LoadString();
        while (stringLoad.MoveNext())
        {
            yield return stringLoad.Current;
        }

        MEventObject m_eventObj = SysMaster.GetEventObject(m_digestDataInfo.BasicInfo.programId);
        // Rival name from the D_Rival category, keyed by the event's rival_name_id; .Value
        // requires that id to be set.
        string m_rivalName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Rival, m_eventObj.rival_name_id.Value);
		// This fixed Cmn string feeds m_mankaiName in both the main part and the flux data.
		string m_mankailName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 5676);

        // Gauge data: the current value is the score from FromNext, shown against the digest's max
        // and need points, and m_stepIndex is the number of over_act_list entries.
        EtudeMain.InnerEtudeMain m_innerEtudeMain = new EtudeMain.InnerEtudeMain();
        m_innerEtudeMain.m_gauge = m_innerAppSceneEtudeMain.m_scoreGet;
        m_innerEtudeMain.m_gaugeMaxPoint = m_digestDataInfo.Etude.Point.max;
        m_innerEtudeMain.m_needClearPoint = m_digestDataInfo.Etude.Point.need;
        m_innerEtudeMain.m_stepIndex = EtudeStart.body.over_act_list.Length;
        m_innerEtudeMain.m_overActList = EtudeStart.body.over_act_list;
        m_innerEtudeMain.m_mankaiName = m_mankailName;//みんキラ恋文
        m_innerEtudeMain.m_rivalName = m_rivalName;
        m_innerEtudeMain.m_appCueSheetSe = m_appCueSheetSe;

        // EtudeMainManager
        EtudeMainManager.InnerEtudeMainManager m_innerEtudeMainManager =
            new EtudeMainManager.InnerEtudeMainManager();
        // Manager data mixes digest values, start-response values and the objects prepared earlier
        // in this scene.
        m_innerEtudeMainManager.m_programId = m_digestDataInfo.BasicInfo.programId;
        m_innerEtudeMainManager.m_eventReward = EtudeStart.body.event_point_achievement;

        m_innerEtudeMainManager.m_eventPointNameId = m_digestDataInfo.EventInfo.event_point_name_id;
        m_innerEtudeMainManager.m_unitNameId = m_digestDataInfo.EventInfo.unit_name_id;
        m_innerEtudeMainManager.m_guestInfo = m_digestDataGuestInfo;
        // A tipping_flag of 1 gives true; any other value, including 0, gives false.
        m_innerEtudeMainManager.m_tippingFlag = EtudeStart.body.tipping_flag == 1;

        m_innerEtudeMainManager.m_etudeSequence = m_etudeMainSequence;
        m_innerEtudeMainManager.m_imgBgpath = m_innerAppSceneEtudeMain.m_bgPath;
        m_innerEtudeMainManager.m_appCueSheet = m_appCueSheet;
        m_innerEtudeMainManager.m_appCueName = m_innerAppSceneEtudeMain.m_cueName;
        m_innerEtudeMainManager.m_appCueSheetVolume = SysOption.GetOptionVolumeBgm();
        m_innerEtudeMainManager.m_getFirstItemList = m_innerAppSceneEtudeMain.m_getFirstItemList;
        m_innerEtudeMainManager.m_appCueSheetSe = m_appCueSheetSe;

        // EtudeChance.
        m_innerEtudeMainManager.m_etudeChanceManager = m_innerAppSceneEtudeMain.m_etudeChanceManager;
        // The chance BGM cue sheet is added only when the tipping flag is set; otherwise
        // m_appCueSheetEtudeChance keeps its default.
        if (m_innerEtudeMainManager.m_tippingFlag)
        {
            m_innerEtudeMainManager.m_appCueSheetEtudeChance = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
                SysSound.GetEtudeBGm().cueSheetName,
                false,
                SysSound.GetEtudeBGm().cueSheetPath,
                null);
        }

        // EtudeMainResult
        long m_remainingPointAfter = SysUser.GetRemainingEventPoint(m_digestDataInfo.EventInfo.eventId);
        // Points gained are the user's remaining event points now minus the digest's stored
        // remaining points, so 800 now and 500 stored gives 300. The value is written back into
        // the digest and then copied into the result.
        m_digestDataInfo.EventInfo.eventPointGet = m_remainingPointAfter - m_digestDataInfo.Etude.EventInfo.remainingPoint;
        EtudeMainResult.InnerEtudeMainResult m_innerEtudeMainResult = new EtudeMainResult.InnerEtudeMainResult();
        m_innerEtudeMainResult.m_getPoint = m_digestDataInfo.EventInfo.eventPointGet;
        m_innerEtudeMainResult.m_currentPoint = m_digestDataInfo.EventInfo.eventPointBefore;
        // m_afterPoint is read from SysUser at this moment, while m_currentPoint is the
        // eventPointBefore stored in the digest.
        m_innerEtudeMainResult.m_afterPoint = SysUser.GetEventPoint(m_digestDataInfo.EventInfo.eventId);
        m_innerEtudeMainResult.m_remainingPoint = m_digestDataInfo.Etude.EventInfo.remainingPoint;
        m_innerEtudeMainResult.m_remainingPointAfter = m_remainingPointAfter;
        m_innerEtudeMainResult.m_overActCoefficient = EtudeStart.body.over_act_coefficient;
        // Keeps null when the response carries no boost point.
        m_innerEtudeMainResult.m_boostEventPoint =
            EtudeStart.body.boost_event_point == null ? (long?)null : EtudeStart.body.boost_event_point.Value;
        m_innerEtudeMainResult.m_unit_name_id = m_digestDataInfo.EventInfo.unit_name_id;
        m_innerEtudeMainResult.m_appCueSheetSe = m_appCueSheetSe;

        // EtudeLinkSkill
        SkillLinkDataSet m_skillLinkDataSet =
            AppResourceManager.Load<SkillLinkDataSet>(Path_SkillLinkAsset, TagName);
        SkillEventDataSet m_skillEventDataSet =
            AppResourceManager.Load<SkillEventDataSet>(Path_SkillEventAsset, TagName);
        // One link skill entry per item in the selected deck's skillLinlList; an empty list gives
        // an empty array.
        int m_skillCount =
            m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].skillLinlList.Count;
        EtudeLinkSkill.InnerEtudeLinkSkill[] m_innerEtudeLinkSkillList =
            new EtudeLinkSkill.InnerEtudeLinkSkill[m_skillCount];

        for (int i = 0; i < m_skillCount; i++)
        {
            EtudeLinkSkill.InnerEtudeLinkSkill innerEtudeLinkSkill = new EtudeLinkSkill.InnerEtudeLinkSkill();
            // Every entry shares the same two data sets and the same m_linkSkillChrIds list
            // instance.
            innerEtudeLinkSkill.m_skillLinkDataSet = m_skillLinkDataSet;
            innerEtudeLinkSkill.m_skillEventDataSet = m_skillEventDataSet;
            innerEtudeLinkSkill.skillParamator =
                m_digestDataInfo.DeckInfo[m_innerAppSceneEtudeMain.m_selectedDeckNo].skillLinlList[i];
            innerEtudeLinkSkill.m_idList = m_innerAppSceneEtudeMain.m_linkSkillChrIds;
            innerEtudeLinkSkill.m_attrType = m_digestDataInfo.BasicInfo.attrType;
            m_innerEtudeLinkSkillList[i] = innerEtudeLinkSkill;
        }


        MCardObject m_masterCardObj = 
            SysMaster.GetCardObject(m_innerAppSceneEtudeMain.m_cardObject01.card_id);
        MCardObject m_masterCardObjGuser =
            SysMaster.GetCardObject(m_digestDataGuestInfo.cardId);
        MProgramEtudeObject m_mProgramEtudeObject =
            SysMaster.GetMProgramEtudeObject(
                m_digestDataInfo.BasicInfo.programId,
                m_digestDataInfo.BasicInfo.id);
        string m_resultMessage = string.Empty;
        // A Lose shows the rival's defeat line from master data; Win and GreatWin look up a win
        // line for the lead card's character.
        if (m_innerAppSceneEtudeMain.m_resultType == EtudeMainFlux.ResultType.Lose)
        {
            m_resultMessage = PrideRia.FixedStringManager.Instance.GetString(
                FixedStringAppCategory.ID.D_RivalText, m_mProgramEtudeObject.defeat_serif_id.Value);
        }
        else
        {
            EtudeWinMessageDataSet dataSet =
                AppResourceManager.Load<EtudeWinMessageDataSet>(Path_Asset_WinMessage, TagName);

            int count2 = dataSet.etudeWinMessageData.Count;
            // Scans the whole list, so the last row matching chara_id wins; with no match the
            // message stays an empty string.
            for (int index = 0; index < count2; index++)
            {
                EtudeWinMessageData data = dataSet.etudeWinMessageData[index];
                if (data.chara_id == m_masterCardObj.chara_id)
                {
                    m_resultMessage = data.winMessage;
                }
            }
        }

        // EtudeMainFlux
        EtudeMainFlux.InnerEtudeMainFlux m_innerEtudeMainFlux = new EtudeMainFlux.InnerEtudeMainFlux();
        m_innerEtudeMainFlux.m_etudeSequence = m_innerEtudeMainManager.m_etudeSequence;
        // The three index assets are passed as loaded objects, while the sound and voice assets
        // are passed as paths.
        m_innerEtudeMainFlux.m_messageInfoFile =
            AppResourceManager.Load<FluxMessageInfoScriptableObject>(Path_Asset_MessageInfo, TagName);
        m_innerEtudeMainFlux.m_messageDataFile = AppResourceManager.Load<FluxMessageDataScriptableObject>(Path_Asset_Message, TagName);
        m_innerEtudeMainFlux.m_emoIconFile = AppResourceManager.Load<FluxEmoIconScriptableObject>(Path_Asset_EmoIcon, TagName);
        m_innerEtudeMainFlux.m_soundFile = Path_Asset_Se;
        m_innerEtudeMainFlux.m_voiceFile = Path_Asset_Voice;
        m_innerEtudeMainFlux.m_adlibSkill = m_innerAppSceneEtudeMain.m_adlibSkill;
        m_innerEtudeMainFlux.m_resultType = m_innerAppSceneEtudeMain.m_resultType;
        // Over-act holds when the score reaches the first threshold: a first entry of 5000 and a
        // score of 5200 give true. An empty over_act_list throws here.
        m_innerEtudeMainFlux.m_isOverAct = EtudeStart.body.over_act_list[0] <= m_innerAppSceneEtudeMain.m_scoreGet;
        m_innerEtudeMainFlux.m_cardIdLead = m_innerAppSceneEtudeMain.m_cardObject01.card_id;
        m_innerEtudeMainFlux.m_cardIdGuest = m_digestDataGuestInfo.cardId;
        // Adlib skill ids come from the master rows of the lead card and the guest card.
        m_innerEtudeMainFlux.m_AdlibSkillIdLead = m_masterCardObj.skill_adlib_id;
        m_innerEtudeMainFlux.m_adlibSkillIdGuest = m_masterCardObjGuser.skill_adlib_id;
        m_innerEtudeMainFlux.m_mankaiName = m_mankailName;
        m_innerEtudeMainFlux.m_rivalName = m_rivalName;
        m_innerEtudeMainFlux.m_emotionObject = m_innerAppSceneEtudeMain.m_emotionObject;
        m_innerEtudeMainFlux.m_resultMessage = m_resultMessage;
        m_innerEtudeMainFlux.m_rivalResource = m_digestDataInfo.Etude.BasicInfo.rivalLeader;
        m_innerEtudeMainFlux.m_battleEnmChr02Etude = m_innerAppSceneEtudeMain.m_battleEnmChr02Etude;
        m_innerEtudeMainFlux.m_battleMyChr01Etude = m_innerAppSceneEtudeMain.m_battleMyChr01Etude;
        m_innerEtudeMainFlux.m_chrIds = m_innerAppSceneEtudeMain.m_chrIds;
        m_innerEtudeMainFlux.m_addPointLead = m_innerAppSceneEtudeMain.m_addPointLead;
        m_innerEtudeMainFlux.m_addPointGuest = m_innerAppSceneEtudeMain.m_addPointGuest;

        // EtudeMainAll
        EtudeMainAll.InnerEtudeMainAll m_innerEtudeMainAll = new EtudeMainAll.InnerEtudeMainAll();
        // Reads PlayInfo.SelectedDeckNo directly, the same number FromNext stored in
        // m_selectedDeckNo.
        m_innerEtudeMainAll.m_deckInfo = m_digestDataInfo.DeckInfo[m_digestDataInfo.PlayInfo.SelectedDeckNo].deckInfo;
        m_innerEtudeMainAll.m_guestCardId = m_digestDataGuestInfo.cardId;
        m_innerEtudeMainAll.m_rivalLead = m_digestDataInfo.Etude.BasicInfo.rivalLeader;
        m_innerEtudeMainAll.m_rivalMob01 = m_digestDataInfo.Etude.BasicInfo.rivalMob1;
        m_innerEtudeMainAll.m_rivalMob02 = m_digestDataInfo.Etude.BasicInfo.rivalMob2;
        m_innerEtudeMainAll.m_rivalMob03 = m_digestDataInfo.Etude.BasicInfo.rivalMob3;
        m_innerEtudeMainAll.m_rivalMob04 = m_digestDataInfo.Etude.BasicInfo.rivalMob4;
        m_innerEtudeMainAll.m_rivalMob05 = m_digestDataInfo.Etude.BasicInfo.rivalMob5;
        
        // The manager receives all six inner objects at once; forwarding each value OnInit yields
        // makes Init last as long as OnInit does.
        IEnumerator m_onInit = m_etudeMainManager.OnInit(m_innerEtudeMainManager, 
            m_innerEtudeMain,
            m_innerEtudeMainResult, 
            m_innerEtudeLinkSkillList,
            m_innerEtudeMainFlux,
            m_innerEtudeMainAll);

        while (m_onInit.MoveNext())
        {
            yield return m_onInit.Current;
        }

        yield return null;
    }

    /// <summary>
    /// Hands control to the manager, which received its prepared data through OnInit during Init.
    /// </summary>
    public void UpdateStart()
    {
        m_etudeMainManager.OnStart();
    }

    /// <summary>
    /// Plain holder that carries values from FromNext and DownloadResource into Init.
    /// </summary>
    public class InnerAppSceneEtudeMain
    {
        public int m_selectedDeckNo = 0;
        public int m_selectedBoostNo = 0;
        /// <summary>
        /// Whole-number score produced by the G15 text round-trip in FromNext, compared against
        /// need and max.
        /// </summary>
        public long m_scoreGet = 0;
        public MEtudeEmotionObject m_emotionObject;
        /// <summary>
        /// The rival's result: Win when the player loses, Lose for any player win.
        /// </summary>
        public EtudeMainFlux.ResultType m_resultTypeEnm;
        public EtudeMainFlux.ResultType m_resultType;
        public EtudeMainFlux.AdlibSkill m_adlibSkill;
        public string m_battleEnmChr02Etude;
        public string m_battleMyChr01Etude;
        public string m_cueSheet;
        public string m_cueSheetPath;
        public string m_cueName;
        public string m_bgPath;
        public UCardObject m_cardObject01 = null;
        public UCardObject m_cardObject02 = null;
        public UCardObject m_cardObject03 = null;
        public UCardObject m_cardObject04 = null;
        public UCardObject m_cardObject05 = null;
        /// <summary>
        /// Order is lead, rival leader, guest, then cards two to four, matching the 1-based
        /// charaNumber in the voice index.
        /// </summary>
        public int[] m_chrIds;
        public List<EtudeLinkSkill.InnerEtudeLinkSkill.IdList> m_linkSkillChrIds;
        /// <summary>
        /// Null when the start response has no first-clear block.
        /// </summary>
        public EtudeMainManager.InnerEtudeMainManager.ItemInfo[] m_getFirstItemList;
        public EtudeChanceManager m_etudeChanceManager;
        public long m_addPointLead = 0;
        public long m_addPointGuest = 0;
    }
}
