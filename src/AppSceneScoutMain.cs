/*
 * Drives a scout result presentation built from Unity prefabs and Flux sequences. FromNext takes
 * the scout id, consume type and item event info from its arguments, looks up the scout type and
 * calls setScoutInfo, which fills ScoutResultMCardObject and the single and consume flags.
 * DownloadResource queues every asset under TagName, including per-card assets, and Init then
 * builds the stage, cut-ins, sequence templates and per-slot clones, grouping them into Stage00,
 * Stage02, Stage03 and Stage04 before awaiting ScoutStandby. UpdateStart starts the scout, and
 * ReAwake repeats the whole path for another play after an optional yell dialog and a fade.
 * Because DownloadResource and Init read the card list and flags, setScoutInfo has to run before
 * either of them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Others;
using Flux;

/// <summary>
/// Application scene: Scout main.
/// </summary>
public class AppSceneScoutMain : AppScene<AppSceneScoutMain>, IAppScene 
{
	/// <summary>
	/// Tag name.
	/// </summary>
	public const string TagName = "ScoutMain";

	/// <summary>
	/// Tag name cutin.
	/// </summary>
	public const string TagNameCutin = "ScoutMainCutin";

	/// <summary>
	/// The scout result card object.
	/// </summary>
	public List<ScoutResultCardClass> ScoutResultMCardObject;

	#region properties
	/// <summary>
	/// These three panels are created by CreateInstancePanel in Init only while the property is
	/// still null. A rebuild through reInit therefore reuses the existing panels rather than
	/// stacking new copies.
	/// </summary>
	public TouchScreen DialogTouchScreen { get; set; }
	public ScoutMainUI ScoutMainUI { get; set; }
    public ScoutMainTapArea ScoutMainTapArea { get; set; }
	/// <summary>
	/// Gets or sets the scout sequence clone.
	/// </summary>
	/// <value>The scout sequence clone.</value>
	public GameObject ScoutSequenceClone { get; set; }
	/// <summary>
	/// Gets or sets the scout sequence.
	/// </summary>
	/// <value>The scout sequence.</value>
	public GameObject ScoutSequence { get; set; }
	/// <summary>
	/// Gets or sets the scout id.
	/// </summary>
	/// <value>The scout id.</value>
	public int ScoutId { get; set; }
	/// <summary>
	/// Gets or sets the type of the scout consume.
	/// </summary>
	/// <value>The type of the scout consume.</value>
	public int ScoutConsumeType { get; set; }
	/// <summary>
	/// Gets or sets the type of the scout.
	/// </summary>
	/// <value>The type of the scout.</value>
	public Sys.ScoutType ScoutType { get; set; }
	/// <summary>
	/// Gets or sets the item event info.
	/// </summary>
	/// <value>The item event info.</value>
	public ItemEventInfoRoot.ItemEventInfoRootObject ItemEventInfo { get; set; }
	/// <summary>
	/// Gets or sets the scout stage.
	/// </summary>
	/// <value>The scout stage.</value>
	public ScoutStage ScoutStage { get; set; }
	/// <summary>
	/// Gets or sets the scout cutin N.
	/// </summary>
	/// <value>The scout cutin N.</value>
	public ScoutCutIn ScoutCutinN { get; set; }
	/// <summary>
	/// Gets or sets the scout cutin R.
	/// </summary>
	/// <value>The scout cutin R.</value>
	public ScoutCutIn ScoutCutinR { get; set; }
	/// <summary>
	/// Gets or sets the scout cutin SR.
	/// </summary>
	/// <value>The scout cutin SR.</value>
	public ScoutCutIn ScoutCutinSR { get; set; }
	/// <summary>
	/// Gets or sets the scout cutin SSR.
	/// </summary>
	/// <value>The scout cutin SSR.</value>
	public ScoutCutIn ScoutCutinSSR { get; set; }
	/// <summary>
	/// Gets or sets the stage00.
	/// </summary>
	/// <value>The stage00.</value>
	public Stage00Class Stage00 { get; set; }
	/// <summary>
	/// Gets or sets the stage01.
	/// </summary>
	/// <value>The stage01.</value>
	public Stage01Class Stage01 { get; set; }
	/// <summary>
	/// Gets or sets the stage02.
	/// </summary>
	/// <value>The stage02.</value>
	public Stage02Class Stage02 { get; set; }
	/// <summary>
	/// Gets or sets the stage03.
	/// </summary>
	/// <value>The stage03.</value>
	public Stage03Class Stage03 { get; set; }
	/// <summary>
	/// Gets or sets the stage04.
	/// </summary>
	/// <value>The stage04.</value>
	public Stage04Class Stage04 { get; set; }

	/// <summary>
	/// Gets a value indicating whether this instance is single.
	/// </summary>
	/// <value><c>true</c> if this instance is single; otherwise, <c>false</c>.</value>
	public bool IsSingle
	{
		// Reads m_isSingle, which setScoutInfo sets to true when item_event_info has zero or one
		// entries. Init reads it to choose between building one clone for slot 03 and building ten
		// clones for slots 01, 02 and 04 through 11.
		get { return m_isSingle; }
	}
	#endregion

	#region private members
	/// <summary>
	/// Gets a value indicating whether this instance is consume.
	/// </summary>
	/// <value><c>true</c> if this instance is consume; otherwise, <c>false</c>.</value>
	private bool m_isConsume { get; set; }
	/// <summary>
	/// Gets a value indicating whether this instance is single.
	/// </summary>
	/// <value><c>true</c> if this instance is single; otherwise, <c>false</c>.</value>
	private bool m_isSingle { get; set; }
	/// <summary>
	/// Gets or sets the scout all.
	/// </summary>
	/// <value>The scout all.</value>
	private ScoutAll m_scoutAll { get; set; }
	/// <summary>
	/// Gets or sets the scout hall.
	/// </summary>
	/// <value>The scout hall.</value>
	private GameObject m_scoutHall { get; set; }
	/// <summary>
	/// Gets or sets the scout main manager.
	/// </summary>
	/// <value>The scout main manager.</value>
	private ScoutMainManager m_scoutMainManager;
	/// <summary>
	/// Created on the first ReAwake that finds a matching bonus entry and reused on later calls.
	/// Only its label text is rewritten before it is shown again.
	/// </summary>
	private UIDialogSimple m_appDialogYellPoint { get; set; }
	#endregion

	/// <summary>
	/// Init and its nested steps drive every inner enumerator through this single field,
	/// reassigning it before each MoveNext loop. Only one Init pass should be stepping at a time,
	/// because a second pass would overwrite the cursor of the first.
	/// </summary>
	private IEnumerator m_iEnumerator;

	#region リソースパス
	/// <summary>
	/// The m_prefab link eff01 eff glittergold.
	/// </summary>
	private GameObject m_prefabLinkEff01EffGlittergold;
	/// <summary>
	/// The m_prefab link eff01 eff glittersilver.
	/// </summary>
	private GameObject m_prefabLinkEff01EffGlittersilver;
	/// <summary>
	/// The m_prefab link eff01 eff tornado.
	/// </summary>
	private GameObject m_prefabLinkEff01EffTornado;
	/// <summary>
	/// The m_prefab link eff01 light spot01.
	/// </summary>
	private GameObject m_prefabLinkEff01LightSpot01;
	/// <summary>
	/// The m_prefab link eff01 light spot02.
	/// </summary>
	private GameObject m_prefabLinkEff01LightSpot02;
	/// <summary>
	/// The asset bundle.
	/// </summary>
	private const string m_assetScoutSoundPath = "ScriptableObject/Scout/ScoutSound.asset";
	/// <summary>
	/// The m_scout bgm cue name.
	/// </summary>
	private const string m_scoutBgmCueName = "4";
	/// <summary>
	/// The base monitor.
	/// </summary>
	public const string PathBaseMonitor = "Img/ScoutBnr01/ScoutBnr01_00_000.png";
	/// <summary>
	/// The base scout main.
	/// </summary>
	public const string PathScoutMain = "Prefab/UI/ScoutMain/ScoutMain.prefab";
	/// <summary>
	/// The base scout main tap area.
	/// </summary>
	public const string PathScoutMainTapArea = "Prefab/UI/ScoutMain/ScoutMain_TapArea.prefab";
	/// <summary>
	/// The base dialog cont W scout result.
	/// </summary>
	public const string PathDialogContWScoutResult = "Prefab/UI/ScoutMain/DialogContW_ScoutResult.prefab";
	/// <summary>
	/// The base dialog cont M confirm scout.
	/// </summary>
	public const string PathDialogContMConfirmScout = "Prefab/UI/Scout/DialogContM_ConfirmScout.prefab";
	/// <summary>
	/// The base spritealphatransition.
	/// </summary>
	public const string PathSpritealphatransition = "Shader/Spritealphatransition.shader";
	/// <summary>
	/// The base touch screen.
	/// </summary>
	public const string PathTouchScreen = "prefab/UI/Dialog/TouchScreen.prefab";
	/// <summary>
	/// The base card icon.
	/// </summary>
	public const string PathCardIcon = "Prefab/UI/CardIcon/CardIcon.prefab";
	/// <summary>
	/// The base sd chr kuroko rarity00.
	/// </summary>
	public const string PathSdChrKurokoRarity00 = "Img/SdChr/SdChr_Kuroko_Rarity_00.png";
	/// <summary>
	/// The base sd chr kuroko rarity01.
	/// </summary>
	public const string PathSdChrKurokoRarity01 = "Img/SdChr/SdChr_Kuroko_Rarity_01.png";
	/// <summary>
	/// The base sd chr kuroko rarity02.
	/// </summary>
	public const string PathSdChrKurokoRarity02 = "Img/SdChr/SdChr_Kuroko_Rarity_02.png";
	/// <summary>
	/// The base sd chr kuroko rarity03.
	/// </summary>
	public const string PathSdChrKurokoRarity03 = "Img/SdChr/SdChr_Kuroko_Rarity_03.png";

	/// <summary>
	/// The Prev Owner Path.
	/// </summary>
	public const string PrevOwnerPath = "Link_SdChr03/SdChr00"; // もともと検索する場所が特定できないので空のところにつけておきます

	/// <summary>
	/// The base sequence.
	/// </summary>
	public const string SequenceDirPath = "Prefab/3D/ScoutMain/Sequence/Controller";
	/// <summary>
	/// The base sequence stage000.
	/// </summary>
	public const string SequenceStage000Path = SequenceDirPath + "/Scout_Stage_000.prefab";
	/// <summary>
	/// The base sequence stage010.
	/// </summary>
	public const string SequenceStage010Path = SequenceDirPath + "/Scout_Stage_010.prefab";
	/// <summary>
	/// The base sequence stage020.
	/// </summary>
	public const string SequenceStage020Path = SequenceDirPath + "/Scout_Stage_020.prefab";
	/// <summary>
	/// The base sequence stage021.
	/// </summary>
	public const string SequenceStage021Path = SequenceDirPath + "/Scout_Stage_021.prefab";
	/// <summary>
	/// The base sequence stage030.
	/// </summary>
	public const string SequenceStage030Path = SequenceDirPath + "/Scout_Stage_030.prefab";
	/// <summary>
	/// The base sequence stage031.
	/// </summary>
	public const string SequenceStage031Path = SequenceDirPath + "/Scout_Stage_031.prefab";
	/// <summary>
	/// The base sequence stage032.
	/// </summary>
	public const string SequenceStage032Path = SequenceDirPath + "/Scout_Stage_032.prefab";
	/// <summary>
	/// The base sequence stage033.
	/// </summary>
	public const string SequenceStage033Path = SequenceDirPath + "/Scout_Stage_033.prefab";
	/// <summary>
	/// The base sequence stage040.
	/// </summary>
	public const string SequenceStage040Path = SequenceDirPath + "/Scout_Stage_040.prefab";
	/// <summary>
	/// The base sequence stage041.
	/// </summary>
	public const string SequenceStage041Path = SequenceDirPath + "/Scout_Stage_041.prefab";
	/// <summary>
	/// The base sequence stage0501.
	/// </summary>
	public const string SequenceStage0501Path = SequenceDirPath + "/Scout_Stage_050_1.prefab";
	/// <summary>
	/// The base sequence stage0502.
	/// </summary>
	public const string SequenceStage0502Path = SequenceDirPath + "/Scout_Stage_050_2.prefab";
	/// <summary>
	/// The base sequence stage0503.
	/// </summary>
	public const string SequenceStage0503Path = SequenceDirPath + "/Scout_Stage_050_3.prefab";
	/// <summary>
	/// The base sequence stage0531.
	/// </summary>
	public const string SequenceStage0531Path = SequenceDirPath + "/Scout_Stage_053_1.prefab";
	/// <summary>
	/// The base sequence stage0532.
	/// </summary>
	public const string SequenceStage0532Path = SequenceDirPath + "/Scout_Stage_053_2.prefab";
	/// <summary>
	/// The base sequence stage060.
	/// </summary>
	public const string SequenceStage060Path = SequenceDirPath + "/Scout_Stage_060.prefab";
	/// <summary>
	/// The base sequence cut in 05 001.
	/// </summary>
	public const string SequenceCutIn05001Path = SequenceDirPath + "/Scout_CutIn_050_01.prefab";
	/// <summary>
	/// The base sequence cut in 05 002.
	/// </summary>
	public const string SequenceCutIn05002Path = SequenceDirPath + "/Scout_CutIn_050_02.prefab";
	/// <summary>
	/// The base sequence cut in 05 003.
	/// </summary>
	public const string SequenceCutIn05003Path = SequenceDirPath + "/Scout_CutIn_050_03.prefab";
	/// <summary>
	/// The base sequence cut in 05 101.
	/// </summary>
	public const string SequenceCutIn05101Path = SequenceDirPath + "/Scout_CutIn_051_01.prefab";
	/// <summary>
	/// The base sequence cut in 05 102.
	/// </summary>
	public const string SequenceCutIn05102Path = SequenceDirPath + "/Scout_CutIn_051_02.prefab";
	/// <summary>
	/// The base sequence cut in 05 103.
	/// </summary>
	public const string SequenceCutIn05103Path = SequenceDirPath + "/Scout_CutIn_051_03.prefab";
	/// <summary>
	/// The base sequence cut in 05 201.
	/// </summary>
	public const string SequenceCutIn05201Path = SequenceDirPath + "/Scout_CutIn_052_01.prefab";
	/// <summary>
	/// The base sequence cut in 05 202.
	/// </summary>
	public const string SequenceCutIn05202Path = SequenceDirPath + "/Scout_CutIn_052_02.prefab";
	/// <summary>
	/// The base sequence cut in 05 203.
	/// </summary>
	public const string SequenceCutIn05203Path = SequenceDirPath + "/Scout_CutIn_052_03.prefab";
	/// <summary>
	/// The base sequence cut in 05 301.
	/// </summary>
	public const string SequenceCutIn05301Path = SequenceDirPath + "/Scout_CutIn_053_01.prefab";
	/// <summary>
	/// The base sequence cut in 05 302.
	/// </summary>
	public const string SequenceCutIn05302Path = SequenceDirPath + "/Scout_CutIn_053_02.prefab";
	/// <summary>
	/// The base sequence cut in 05 303.
	/// </summary>
	public const string SequenceCutIn05303Path = SequenceDirPath + "/Scout_CutIn_053_03.prefab";
	/// <summary>
	/// The base sequence sd chr000.
	/// </summary>
	public const string SequenceSdChr000Path = SequenceDirPath + "/Scout_SdChr_000.prefab";
	/// <summary>
	/// The base sequence sd chr020.
	/// </summary>
	public const string SequenceSdChr020Path = SequenceDirPath + "/Scout_SdChr_020.prefab";
	/// <summary>
	/// The base sequence sd chr021.
	/// </summary>
	public const string SequenceSdChr021Path = SequenceDirPath + "/Scout_SdChr_021.prefab";
	/// <summary>
	/// The base sequence sd chr022.
	/// </summary>
	public const string SequenceSdChr022Path = SequenceDirPath + "/Scout_SdChr_022.prefab";
	/// <summary>
	/// The base sequence sd chr030.
	/// </summary>
	public const string SequenceSdChr030Path = SequenceDirPath + "/Scout_SdChr_030.prefab";
	/// <summary>
	/// The base sequence sd chr031.
	/// </summary>
	public const string SequenceSdChr031Path = SequenceDirPath + "/Scout_SdChr_031.prefab";
	/// <summary>
	/// The base sequence sd chr032.
	/// </summary>
	public const string SequenceSdChr032Path = SequenceDirPath + "/Scout_SdChr_032.prefab";
	/// <summary>
	/// The base sequence sd chr033.
	/// </summary>
	public const string SequenceSdChr033Path = SequenceDirPath + "/Scout_SdChr_033.prefab";
	/// <summary>
	/// The base sequence sd chr034.
	/// </summary>
	public const string SequenceSdChr034Path = SequenceDirPath + "/Scout_SdChr_034.prefab";
	/// <summary>
	/// The base sequence sd chr035.
	/// </summary>
	public const string SequenceSdChr035Path = SequenceDirPath + "/Scout_SdChr_035.prefab";
	/// <summary>
	/// The base sequence sd chr036.
	/// </summary>
	public const string SequenceSdChr036Path = SequenceDirPath + "/Scout_SdChr_036.prefab";
	/// <summary>
	/// The base sequence sd chr037.
	/// </summary>
	public const string SequenceSdChr037Path = SequenceDirPath + "/Scout_SdChr_037.prefab";
	/// <summary>
	/// The base sequence sd chr038.
	/// </summary>
	public const string SequenceSdChr038Path = SequenceDirPath + "/Scout_SdChr_038.prefab";
	/// <summary>
	/// The base sequence sd chr039.
	/// </summary>
	public const string SequenceSdChr039Path = SequenceDirPath + "/Scout_SdChr_039.prefab";
	/// <summary>
	/// The base sequence sd chr03 a.
	/// </summary>
	public const string SequenceSdChr03APath = SequenceDirPath + "/Scout_SdChr_03A.prefab";
	/// <summary>
	/// The base sequence sd chr040.
	/// </summary>
	public const string SequenceSdChr040Path = SequenceDirPath + "/Scout_SdChr_040.prefab";
	/// <summary>
	/// The base sequence sd chr041.
	/// </summary>
	public const string SequenceSdChr041Path = SequenceDirPath + "/Scout_SdChr_041.prefab";
	/// <summary>
	/// The base sequence sd chr042.
	/// </summary>
	public const string SequenceSdChr042Path = SequenceDirPath + "/Scout_SdChr_042.prefab";
	/// <summary>
	/// The base sequence sd chr043.
	/// </summary>
	public const string SequenceSdChr043Path = SequenceDirPath + "/Scout_SdChr_043.prefab";
	/// <summary>
	/// The base sequence sd chr044.
	/// </summary>
	public const string SequenceSdChr044Path = SequenceDirPath + "/Scout_SdChr_044.prefab";
	/// <summary>
	/// The base sequence sd chr045.
	/// </summary>
	public const string SequenceSdChr045Path = SequenceDirPath + "/Scout_SdChr_045.prefab";
	/// <summary>
	/// The base sequence sd chr05001.
	/// </summary>
	public const string SequenceSdChr05001Path = SequenceDirPath + "/Scout_SdChr_050_01.prefab";
	/// <summary>
	/// The base sequence sd chr05002.
	/// </summary>
	public const string SequenceSdChr05002Path = SequenceDirPath + "/Scout_SdChr_050_02.prefab";
	/// <summary>
	/// The base sequence sd chr05003.
	/// </summary>
	public const string SequenceSdChr05003Path = SequenceDirPath + "/Scout_SdChr_050_03.prefab";
	/// <summary>
	/// The base sequence sd chr05101.
	/// </summary>
	public const string SequenceSdChr05101Path = SequenceDirPath + "/Scout_SdChr_051_01.prefab";
	/// <summary>
	/// The base sequence sd chr05102.
	/// </summary>
	public const string SequenceSdChr05102Path = SequenceDirPath + "/Scout_SdChr_051_02.prefab";
	/// <summary>
	/// The base sequence sd chr05103.
	/// </summary>
	public const string SequenceSdChr05103Path = SequenceDirPath + "/Scout_SdChr_051_03.prefab";
	/// <summary>
	/// The base sequence sd chr05201.
	/// </summary>
	public const string SequenceSdChr05201Path = SequenceDirPath + "/Scout_SdChr_052_01.prefab";
	/// <summary>
	/// The base sequence sd chr05202.
	/// </summary>
	public const string SequenceSdChr05202Path = SequenceDirPath + "/Scout_SdChr_052_02.prefab";
	/// <summary>
	/// The base sequence sd chr05203.
	/// </summary>
	public const string SequenceSdChr05203Path = SequenceDirPath + "/Scout_SdChr_052_03.prefab";
	/// <summary>
	/// The base sequence sd chr05301.
	/// </summary>
	public const string SequenceSdChr05301Path = SequenceDirPath + "/Scout_SdChr_053_01.prefab";
	/// <summary>
	/// The base sequence sd chr05302.
	/// </summary>
	public const string SequenceSdChr05302Path = SequenceDirPath + "/Scout_SdChr_053_02.prefab";
	/// <summary>
	/// The base sequence sd chr05303.
	/// </summary>
	public const string SequenceSdChr05303Path = SequenceDirPath + "/Scout_SdChr_053_03.prefab";
	/// <summary>
	/// The base sequence sd chr05501.
	/// </summary>
	public const string SequenceSdChr05501Path = SequenceDirPath + "/Scout_SdChr_055_01.prefab";
	/// <summary>
	/// The base sequence sd chr05502.
	/// </summary>
	public const string SequenceSdChr05502Path = SequenceDirPath + "/Scout_SdChr_055_02.prefab";
	/// <summary>
	/// The base sequence sd chr05503.
	/// </summary>
	public const string SequenceSdChr05503Path = SequenceDirPath + "/Scout_SdChr_055_03.prefab";
	/// <summary>
	/// The base sequence sd chr05601.
	/// </summary>
	public const string SequenceSdChr05601Path = SequenceDirPath + "/Scout_SdChr_056_01.prefab";
	/// <summary>
	/// The base sequence sd chr05602.
	/// </summary>
	public const string SequenceSdChr05602Path = SequenceDirPath + "/Scout_SdChr_056_02.prefab";
	/// <summary>
	/// The base sequence sd chr05603.
	/// </summary>
	public const string SequenceSdChr05603Path = SequenceDirPath + "/Scout_SdChr_056_03.prefab";
	/// <summary>
	/// The base sequence sd chr05701.
	/// </summary>
	public const string SequenceSdChr05701Path = SequenceDirPath + "/Scout_SdChr_057_01.prefab";
	/// <summary>
	/// The base sequence sd chr05702.
	/// </summary>
	public const string SequenceSdChr05702Path = SequenceDirPath + "/Scout_SdChr_057_02.prefab";
	/// <summary>
	/// The base sequence sd chr05703.
	/// </summary>
	public const string SequenceSdChr05703Path = SequenceDirPath + "/Scout_SdChr_057_03.prefab";
	/// <summary>
	/// The base sequence sd chr05801.
	/// </summary>
	public const string SequenceSdChr05801Path = SequenceDirPath + "/Scout_SdChr_058_01.prefab";
	/// <summary>
	/// The base sequence sd chr05802.
	/// </summary>
	public const string SequenceSdChr05802Path = SequenceDirPath + "/Scout_SdChr_058_02.prefab";
	/// <summary>
	/// The base sequence sd chr05803.
	/// </summary>
	public const string SequenceSdChr05803Path = SequenceDirPath + "/Scout_SdChr_058_03.prefab";

	/// <summary>
	/// The base scout all.
	/// </summary>
	public const string ScoutAllPath = "Prefab/3D/ScoutMain/All/Scout_All.prefab";
	/// <summary>
	/// The base scout hall.
	/// </summary>
	public const string ScoutHallPath = "Prefab/3D/ScoutMain/Hall/Scout_Hall001.prefab";
	/// <summary>
	/// The base scout stage.
	/// </summary>
	public const string ScoutStagePath = "Prefab/3D/ScoutMain/Stage/Scout_Stage001.prefab";
	/// <summary>
	/// The base sd chr01.
	/// </summary>
	public const string SdChr01Path = "Prefab/3D/ShowMain/SdChr/SdChr01.prefab";
	/// <summary>
	/// The base sd chr02.
	/// </summary>
	public const string SdChr02Path = "Prefab/3D/ShowMain/SdChr/SdChr02.prefab";
	/// <summary>
	/// The base sd chr03.
	/// </summary>
	public const string SdChr03Path = "Prefab/3D/ShowMain/SdChr/SdChr03.prefab";
	/// <summary>
	/// The base sd chr04.
	/// </summary>
	public const string SdChr04Path = "Prefab/3D/ShowMain/SdChr/SdChr04.prefab";
	/// <summary>
	/// The base sd chr05.
	/// </summary>
	public const string SdChr05Path = "Prefab/3D/ShowMain/SdChr/SdChr05.prefab";
	/// <summary>
	/// The base sd chr06.
	/// </summary>
	public const string SdChr06Path = "Prefab/3D/ShowMain/SdChr/SdChr06.prefab";
	/// <summary>
	/// The base sd chr07.
	/// </summary>
	public const string SdChr07Path = "Prefab/3D/ShowMain/SdChr/SdChr07.prefab";
	/// <summary>
	/// The base sd chr08.
	/// </summary>
	public const string SdChr08Path = "Prefab/3D/ShowMain/SdChr/SdChr08.prefab";
	/// <summary>
	/// The base sd chr09.
	/// </summary>
	public const string SdChr09Path = "Prefab/3D/ShowMain/SdChr/SdChr09.prefab";
	/// <summary>
	/// The base sd chr10.
	/// </summary>
	public const string SdChr10Path = "Prefab/3D/ShowMain/SdChr/SdChr10.prefab";
	/// <summary>
	/// The base sd chr sankaku.
	/// </summary>
	public const string SdChrSankakuPath = "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab";
	/// <summary>
	/// The base scout cutin N.
	/// </summary>
	public const string ScoutCutinNPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_N.prefab";
	/// <summary>
	/// The base scout cutin R.
	/// </summary>
	public const string ScoutCutinRPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_R.prefab";
	/// <summary>
	/// The base scout cutin SR.
	/// </summary>
	public const string ScoutCutinSRPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SR.prefab";
	/// <summary>
	/// The base scout cutin S.
	/// </summary>
	public const string ScoutCutinSSRPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SSR.prefab";
	/// <summary>
	/// The base eff glittergold.
	/// </summary>
	public const string EffGlittergoldPath = "Prefab/3D/ScoutMain/Stage/Eff_Glittergold.prefab";
	/// <summary>
	/// The base eff glittersilver.
	/// </summary>
	public const string EffGlittersilverPath = "Prefab/3D/ScoutMain/Stage/Eff_Glittersilver.prefab";
	/// <summary>
	/// The base eff tornado.
	/// </summary>
	public const string EffTornadoPath = "Prefab/3D/ScoutMain/Stage/Eff_Tornado.prefab";
	/// <summary>
	/// The base light spot01.
	/// </summary>
	public const string LightSpot01Path = "Prefab/3D/ScoutMain/Stage/Light_Spot01.prefab";
	/// <summary>
	/// The base light spot02.
	/// </summary>
	public const string LightSpot02Path = "Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab";
	/// <summary>
	/// The base eff tornado N.
	/// </summary>
	public const string EffTornadoNPath = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_N.prefab"; 
	/// <summary>
	/// The base eff tornado R.
	/// </summary>
	public const string EffTornadoRPath = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_R.prefab"; 
	/// <summary>
	/// The base eff tornado SR.
	/// </summary>
	public const string EffTornadoSRPath = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SR.prefab"; 
	/// <summary>
	/// The base eff tornado SSR.
	/// </summary>
	public const string EffTornadoSSRPath = "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SSR.prefab";
	#endregion

	#region インスタンス変数
	/// <summary>
	/// Template sequences instantiated from prefabs under ScoutSequence by createFSequence in Init.
	/// They stay null until Init runs, and reInit leaves them alone because it only destroys
	/// ScoutSequenceClone. IsSingle chooses between 020 and 021 and between 040 and 041, while
	/// getStage03Sequence chooses among 030 to 033.
	/// </summary>
	private FSequence m_sequenceStage000;
	private FSequence m_sequenceStage020;
	private FSequence m_sequenceStage021;


	private FSequence m_sequenceStage030;
	private FSequence m_sequenceStage031;
	private FSequence m_sequenceStage032;
	private FSequence m_sequenceStage033;
	private FSequence m_sequenceStage040;
	private FSequence m_sequenceStage041;

	/// <summary>
	/// The single template that every Stage00 slot clone is copied from. Each clone is then
	/// retargeted to its own character slot.
	/// </summary>
	private FSequence m_sequenceSdChr000;

	/// <summary>
	/// Templates for the Stage02 character clones. The single path uses only 020, and the multi
	/// path spreads 020, 021 and 022 across the ten slots.
	/// </summary>
	private FSequence m_sequenceSdChr020;
	private FSequence m_sequenceSdChr021;
	private FSequence m_sequenceSdChr022;


	/// <summary>
	/// Templates that getSdChr03Sequence chooses from by rarity, consume flag, single flag and row.
	/// </summary>
	private FSequence m_sequenceSdChr030;
	private FSequence m_sequenceSdChr031;
	private FSequence m_sequenceSdChr032;
	private FSequence m_sequenceSdChr033;
	private FSequence m_sequenceSdChr034;
	private FSequence m_sequenceSdChr035;
	private FSequence m_sequenceSdChr036;
	private FSequence m_sequenceSdChr037;
	private FSequence m_sequenceSdChr038;
	private FSequence m_sequenceSdChr039;
	private FSequence m_sequenceSdChr03A;

	/// <summary>
	/// Templates that getSdChr04Sequence chooses from by rarity and row. The consume and single
	/// flags do not affect this choice.
	/// </summary>
	private FSequence m_sequenceSdChr040;
	private FSequence m_sequenceSdChr041;
	private FSequence m_sequenceSdChr042;
	private FSequence m_sequenceSdChr043;
	private FSequence m_sequenceSdChr044;
	private FSequence m_sequenceSdChr045;
	#endregion

	/// <summary>
	/// Per-slot clones for Stage00, created by instantiateFSequence under ScoutSequenceClone. The
	/// numeric suffix matches the Link_SdChrNN slot each clone is retargeted to. Slot 03 is filled
	/// only on the single path, and the other ten slots only on the multi path.
	/// </summary>
	private FSequence m_sequenceSdChr000_01;
	private FSequence m_sequenceSdChr000_02;
	private FSequence m_sequenceSdChr000_03;
	private FSequence m_sequenceSdChr000_04;
	private FSequence m_sequenceSdChr000_05;
	private FSequence m_sequenceSdChr000_06;
	private FSequence m_sequenceSdChr000_07;
	private FSequence m_sequenceSdChr000_08;
	private FSequence m_sequenceSdChr000_09;
	private FSequence m_sequenceSdChr000_10;
	private FSequence m_sequenceSdChr000_11;

	/// <summary>
	/// Stage02 per-slot clones, following the same suffix-to-slot rule as the Stage00 clones.
	/// </summary>
	private FSequence m_sequenceSdChr02_01;
	private FSequence m_sequenceSdChr02_02;
	private FSequence m_sequenceSdChr02_03;
	private FSequence m_sequenceSdChr02_04;
	private FSequence m_sequenceSdChr02_05;
	private FSequence m_sequenceSdChr02_06;
	private FSequence m_sequenceSdChr02_07;
	private FSequence m_sequenceSdChr02_08;
	private FSequence m_sequenceSdChr02_09;
	private FSequence m_sequenceSdChr02_10;
	private FSequence m_sequenceSdChr02_11;

	/// <summary>
	/// Stage03 per-slot clones. Their template is chosen per card by getSdChr03Sequence.
	/// </summary>
	private FSequence m_sequenceSdChr03_01;
	private FSequence m_sequenceSdChr03_02;
	private FSequence m_sequenceSdChr03_03;
	private FSequence m_sequenceSdChr03_04;
	private FSequence m_sequenceSdChr03_05;
	private FSequence m_sequenceSdChr03_06;
	private FSequence m_sequenceSdChr03_07;
	private FSequence m_sequenceSdChr03_08;
	private FSequence m_sequenceSdChr03_09;
	private FSequence m_sequenceSdChr03_10;
	private FSequence m_sequenceSdChr03_11;

	/// <summary>
	/// Stage04 per-slot clones. Their template is chosen per card by getSdChr04Sequence.
	/// </summary>
	private FSequence m_sequenceSdChr04_01;
	private FSequence m_sequenceSdChr04_02;
	private FSequence m_sequenceSdChr04_03;
	private FSequence m_sequenceSdChr04_04;
	private FSequence m_sequenceSdChr04_05;
	private FSequence m_sequenceSdChr04_06;
	private FSequence m_sequenceSdChr04_07;
	private FSequence m_sequenceSdChr04_08;
	private FSequence m_sequenceSdChr04_09;
	private FSequence m_sequenceSdChr04_10;
	private FSequence m_sequenceSdChr04_11;

	/// <summary>
	/// String Id List.
	/// </summary>
	private FixedStringAppCategory.ID[] stringIdList =
	{
		FixedStringAppCategory.ID.Scout,
		FixedStringAppCategory.ID.ScoutMain,
		FixedStringAppCategory.ID.D_CardName,
		FixedStringAppCategory.ID.D_FenlariaText
	};

	#region public Method
	/// <summary>
	/// Raises the awake event.
	/// </summary>
	protected override void onAwake()
	{
		// m_scoutMainManager is null only on the first awake of this object. The manager component
		// and both container GameObjects are therefore created once per scene object, and a
		// repeated awake does not duplicate them.
		if (m_scoutMainManager == null)
		{
			// The manager is attached to this same GameObject. Init later steps its ScoutStandby,
			// and UpdateStart and reInit start its ScoutStart.
			m_scoutMainManager =
				this.transform.gameObject.AddComponent<ScoutMainManager> ();
			// Clones live in their own container, separate from ScoutSequence. This lets reInit
			// destroy every per-slot clone in one call while the templates under ScoutSequence
			// survive.
			makeScoutSequenceClone();
			// Parent for the template sequences that createFSequence instantiates, kept under this
			// scene object's transform.
			ScoutSequence = new GameObject("ScoutSequence");
			ScoutSequence.transform.parent = gameObject.transform;
		}
	}

	/// <summary>
	/// Froms the next.
	/// </summary>
	/// <param name="screen">Screen.</param>
	/// <param name="args">Arguments.</param>
	public void FromNext( AppScreen.ScreenType screen, Dictionary<string,object> args )
	{
		// args is optional. When it is null, or a key is absent, the previous ScoutId,
		// ScoutConsumeType and ItemEventInfo values are kept, and unrecognised keys are ignored.
		// The casts unbox directly, so a value stored with another type throws
		// InvalidCastException; for example, a boxed long under "scoutId" fails the (int) cast.
		if(args != null)
		{
			// Keys and Values of a Dictionary enumerate in matching order. Copying each into its
			// own list lets index i pair a key with its value inside the loop.
			List<string> _keyList = new List<string>(args.Keys);
			List<object> _objList = new List<object>(args.Values);
			int _count = _keyList.Count;
			for (int i = 0; i < _count; i++) 
			{
				switch (_keyList[i]) 
				{
				case "scoutId":
					ScoutId = (int)_objList[i];
					break;
				case "scoutConsumeType":
					ScoutConsumeType = (int)_objList[i];
					break;
				case "itemEventInfo":
					ItemEventInfo = (ItemEventInfoRoot.ItemEventInfoRootObject)_objList[i];
					break;
				}
			}
		}
		// The lookup uses ScoutId even when args did not supply it. The master's scout_type
		// integer is cast to Sys.ScoutType, and setScoutInfo then uses that type to set
		// m_isConsume.
		var _scoutMaster = SysMaster.GetScoutObject (ScoutId);
		ScoutType = (Sys.ScoutType)_scoutMaster.scout_type;

		// setScoutInfo reads ItemEventInfo.item_event_info, so ItemEventInfo has to be set by this
		// point, either from args or from an earlier call.
		setScoutInfo ();
	}

	/// <summary>
	/// Froms the jump.
	/// </summary>
	/// <param name="screen">Screen.</param>
	public void FromJump( AppScreen.ScreenType screen ) 
	{
		App.Assert (false, "FromJumpが未設定");
	}

	/// <summary>
	/// Froms the back.
	/// </summary>
	/// <param name="enumId">Enum identifier.</param>
	public void FromBack( int enumId ) 
	{
		App.Assert (false, "FromBackが未設定");
	}

	/// <summary>
	/// Downloads the resource.
	/// </summary>
	/// <returns>The resource.</returns>
	public IEnumerator DownloadResource ()
	{
		// Reads ScoutResultMCardObject, so setScoutInfo must already have built it, as FromNext
		// and coReAwake both do first. For each card it queues the SD character image, the card
		// image and the card detail dialog assets, all tagged with TagName.
		int _count = ScoutResultMCardObject.Count;
		for (int i = 0; i < _count; i++) 
		{
			download (SysPath.GetSdChr (ScoutResultMCardObject [i].card_id));
            download (SysPath.GetCard20 (ScoutResultMCardObject [i].card_id));
            SysDownload.DialogCardDetail (new List<int> () { ScoutResultMCardObject [i].card_id }, TagName);

			// Only cards whose rarity equals 4 queue their character's scout voice cue sheet, as
			// both the acb and the awb download paths.
			if(ScoutResultMCardObject[i].rarity==4)
			{
				download (SysSound.GetScoutVoice (ScoutResultMCardObject [i].chara_id).cueSheetAcbDownloadPath);
				download (SysSound.GetScoutVoice (ScoutResultMCardObject [i].chara_id).cueSheetAwbDownloadPath);
			}
		}

		// 画像
		download (SysPath.GetCardIcon (0));
		// Fixed UI and image assets that do not depend on the drawn cards.
		download (PathSpritealphatransition);
		download(PathDialogContWScoutResult);
		download(PathScoutMain);
        download(PathScoutMainTapArea);
        download(PathSdChrKurokoRarity00);
        download(PathSdChrKurokoRarity01);
        download(PathSdChrKurokoRarity02);
        download(PathSdChrKurokoRarity03);
        download(PathDialogContMConfirmScout);
        download(PathBaseMonitor);
        // サウンド
        {
			// The sound asset is the one request awaited here, polling keepWaiting once per frame,
			// because its dataList is read immediately afterwards. All other requests are only
			// queued, so callers wait on AppResourceManager.IsDownload afterwards, as coReAwake
			// does.
			var _req = download (m_assetScoutSoundPath);
			while (_req.keepWaiting) 
			{
				yield return null;
			}

			// Basic BGM cue sheet files. Init registers this cue sheet and plays it, and
			// UnloadResource stops and removes it.
			download (SysSound.GetBasicBgm ().cueSheetAcbDownloadPath);
			download (SysSound.GetBasicBgm ().cueSheetAwbDownloadPath);

			var _scoutSound = AppResourceManager.Load<FluxSoundScriptableObject>(m_assetScoutSoundPath, TagName);
			// Builds one bundle path list from the sound asset. Each entry adds
			// "Sound/<cueSheet>.acb", and only streaming entries also add ".awb", with duplicates
			// skipped. For example, entries (A, not streaming), (A, streaming) and (B, not
			// streaming) give Sound/A.acb, Sound/A.awb and Sound/B.acb, so each cue sheet file is
			// queued once.
			var _bundleSheetList = new List<string> ();
			int _soundCount = _scoutSound.dataList.Length;
			for (int i = 0; i < _soundCount; i++) 
			{
				var acb = "Sound/" + _scoutSound.dataList [i].cueSheet + ".acb";
				var awb = "Sound/" + _scoutSound.dataList [i].cueSheet + ".awb";
				if(!_bundleSheetList.Contains(acb))
				{
					_bundleSheetList.Add (acb);
				}
				if(_scoutSound.dataList [i].streaming && !_bundleSheetList.Contains(awb))
				{
					_bundleSheetList.Add (awb);
				}
			}
			// Queues each distinct cue sheet file gathered above.
			for (int i = 0; i < _bundleSheetList.Count; i++) 
			{
				download (_bundleSheetList [i]);
			}
		}

		// プレハブ
		// 3Dモデル
		download(ScoutAllPath);
        // 3D prefabs that Init instantiates for the hall, the stage and the four cut-ins, together
        // with the SD character and effect prefabs that coCreateSdChr loads.
        download(ScoutHallPath);
        download(ScoutStagePath);
        download(ScoutCutinNPath);
        download(ScoutCutinRPath);
        download(ScoutCutinSRPath);
        download(ScoutCutinSSRPath);
		download(SdChr01Path);
		download(SdChr02Path);
		download(SdChr03Path);
		download(SdChr04Path);
		download(SdChr05Path);
		download(SdChr06Path);
		download(SdChr07Path);
		download(SdChr08Path);
		download(SdChr09Path);
		download(SdChr10Path);
		download(SdChrSankakuPath);
		download(EffGlittergoldPath);
		download(EffGlittersilverPath);
		download(EffTornadoPath);
		download(LightSpot01Path);
		download(LightSpot02Path);
        // シーケンス
        download(SequenceStage000Path);
        // Flux sequence prefabs under SequenceDirPath. Init later instantiates the stage and SdChr
        // templates it needs from these.
        download(SequenceStage010Path);
        download(SequenceStage020Path);
		download(SequenceStage021Path);
        download(SequenceStage030Path);
        download(SequenceStage031Path);
        download(SequenceStage032Path);
        download(SequenceStage033Path);
        download(SequenceStage040Path);
        download(SequenceStage041Path);
        download(SequenceStage0501Path);
        download(SequenceStage0502Path);
        download(SequenceStage0503Path);
        download(SequenceStage0531Path);
        download(SequenceStage0532Path);
        download(SequenceStage060Path);
        download(SequenceCutIn05001Path);
        download(SequenceCutIn05002Path);
        download(SequenceCutIn05003Path);
        download(SequenceCutIn05101Path);
        download(SequenceCutIn05102Path);
        download(SequenceCutIn05103Path);
        download(SequenceCutIn05201Path);
        download(SequenceCutIn05202Path);
        download(SequenceCutIn05203Path);
        download(SequenceCutIn05301Path);
        download(SequenceCutIn05302Path);
        download(SequenceCutIn05303Path);
        download(SequenceSdChr000Path);
        download(SequenceSdChr020Path);
        download(SequenceSdChr021Path);
        download(SequenceSdChr022Path);
        download(SequenceSdChr030Path);
        download(SequenceSdChr031Path);
        download(SequenceSdChr032Path);
        download(SequenceSdChr033Path);
        download(SequenceSdChr034Path);
        download(SequenceSdChr035Path);
        download(SequenceSdChr036Path);
        download(SequenceSdChr037Path);
        download(SequenceSdChr038Path);
        download(SequenceSdChr039Path);
        download(SequenceSdChr03APath);
        download(SequenceSdChr040Path);
        download(SequenceSdChr041Path);
        download(SequenceSdChr042Path);
        download(SequenceSdChr043Path);
        download(SequenceSdChr044Path);
        download(SequenceSdChr045Path);
        download(SequenceSdChr05001Path);
        download(SequenceSdChr05002Path);
        download(SequenceSdChr05003Path);
        download(SequenceSdChr05101Path);
        download(SequenceSdChr05102Path);
        download(SequenceSdChr05103Path);
        download(SequenceSdChr05201Path);
        download(SequenceSdChr05202Path);
        download(SequenceSdChr05203Path);
        download(SequenceSdChr05301Path);
        download(SequenceSdChr05302Path);
        download(SequenceSdChr05303Path);
        download(SequenceSdChr05501Path);
        download(SequenceSdChr05502Path);
        download(SequenceSdChr05503Path);
        download(SequenceSdChr05601Path);
        download(SequenceSdChr05602Path);
        download(SequenceSdChr05603Path);
        download(SequenceSdChr05701Path);
        download(SequenceSdChr05702Path);
        download(SequenceSdChr05703Path);
        download(SequenceSdChr05801Path);
        download(SequenceSdChr05802Path);
        download(SequenceSdChr05803Path);
		// Tornado effect prefabs, one per cut-in. Init passes each path to the matching cut-in's
		// OnAwake.
		download(EffTornadoNPath);
		download(EffTornadoRPath);
		download(EffTornadoSRPath);
		download(EffTornadoSSRPath);

		// The coroutine ends once everything is queued. It does not wait for the queued downloads
		// to finish.
		yield return true;
	}

	/// <summary>
	/// Download the specified path, tag and listener.
	/// </summary>
	/// <returns>The download.</returns>
	/// <param name="path">Path.</param>
	private AppResourceManager.Request download( string path )
	{
		// Every request is tagged with TagName and given no listener. Releasing TagName in
		// UnloadResource is what frees these downloads.
		return AppResourceManager.Download (path, TagName, null);
	}

	/// <summary>
	/// Unloads the resource.
	/// </summary>
	public void UnloadResource ()
	{
		// Turns the StaticMenu background back on, after Init turned it off. The null check lets
		// unloading proceed when no StaticMenu instance exists.
		if(MonoSingleton<StaticMenu>.Instance != null)
		{
			MonoSingleton<StaticMenu>.Instance.BgOn();
		}
		// Releases both tags. TagName covers the downloads and the scene instances, and
		// TagNameCutin covers the four cut-in instances created in Init.
		AppTagManager.ReleaseTags (TagName);
		AppTagManager.ReleaseTags (TagNameCutin);
		// When the basic BGM cue sheet is registered, its playback is stopped first.
		// RemoveCueSheet(false) is called in both branches.
		var _cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetBasicBgm().cueSheetName);
		if(_cueSheet != null)
		{
			_cueSheet.stop();
			MonoSingleton<AppCueSheetManager>.Instance.RemoveCueSheet(false);
		}
		else
		{
			MonoSingleton<AppCueSheetManager>.Instance.RemoveCueSheet(false);
		}
		// Unloads the same string categories that Init loaded from stringIdList.
		SysString.UnloadCategory (stringIdList);
	}
    #endregion

    #region private Method
    #region 初期化
    /// <summary>
    /// Downloads the resource.
    /// </summary>
    /// <returns>The resource.</returns>
    public IEnumerator Init ()
	{
		// Each object here is created only while its reference is null. On reInit, the ScoutAll
		// root, the hall and the stage are reused, and only the cut-ins and the per-slot clones
		// are rebuilt.
		if(m_scoutAll == null)
		{
			// The root is created on the D3D layer and kept inactive while the rest of the scene
			// is assembled. It is activated just before the end-of-frame wait further down.
			var _go = AppUIManager.CreateInstance (ScoutAllPath, App.UI.D3D, TagName);
			m_scoutAll = _go.GetComponent<ScoutAll>();
			m_scoutAll.gameObject.SetActive(false);
		}
		if(m_scoutHall == null)
		{
			// The hall is parented under m_scoutAll.ctrlScale, so the ScoutAll block above must
			// have run first. Its children are then moved onto the Main UI layer.
			m_scoutHall = AppUIManager.CreateInstance (ScoutHallPath, m_scoutAll.ctrlScale, TagName);
			CommonExtensions.SetLayerChildren( m_scoutHall, AppUIManager.GetLayer( App.UI.Main ), false );
		}
		if(ScoutStage == null)
		{
			// The stage's OnAwake is stepped inline and its yielded values are passed through to
			// Init's caller. The monitor image download then runs as its own coroutine with
			// ScoutId, and Init does not wait for it.
			var _go = AppUIManager.CreateInstance (ScoutStagePath, m_scoutAll.ctrlScale, TagName);
			ScoutStage = _go.GetComponent<ScoutStage>();
			m_iEnumerator = ScoutStage.OnAwake();
			while (m_iEnumerator.MoveNext()) 
			{
				yield return m_iEnumerator.Current;
			}
			StartCoroutine(ScoutStage.ImgMonitorDownload(ScoutId));
		}
		// キャラクター生成
		m_iEnumerator = ScoutStage.CreateSd(coCreateSdChr);
		while (m_iEnumerator.MoveNext()) 
		{
			yield return m_iEnumerator.Current;
		}
		// Factory for the cut-ins. Each is created on the Main layer, tagged TagNameCutin so
		// reInit can release the cut-ins alone, and deactivated before its ScoutCutIn component is
		// returned.
		System.Func<string, ScoutCutIn> createInstanceCutIn = (string path) =>
		{
			var _go = AppUIManager.CreateInstance ( path, App.UI.Main, TagNameCutin );
			_go.SetActive(false);
			return _go.GetComponent<ScoutCutIn>();
		};
		// All four cut-ins are created without a null check, so each call to Init replaces the
		// previous references.
		ScoutCutinN = createInstanceCutIn.Invoke (ScoutCutinNPath);
		ScoutCutinR = createInstanceCutIn.Invoke (ScoutCutinRPath);
		ScoutCutinSR = createInstanceCutIn.Invoke (ScoutCutinSRPath);
		ScoutCutinSSR = createInstanceCutIn.Invoke (ScoutCutinSSRPath);
		// Each cut-in is awakened in the order N, R, SR, SSR, receiving coCreateSdChr and its own
		// tornado prefab path. Each OnAwake is stepped to completion before the next one starts.
		m_iEnumerator = ScoutCutinN.OnAwake (coCreateSdChr, EffTornadoNPath);
		while (m_iEnumerator.MoveNext()) 
		{
			yield return m_iEnumerator.Current;
		}
		m_iEnumerator = ScoutCutinR.OnAwake (coCreateSdChr, EffTornadoRPath);
		while (m_iEnumerator.MoveNext()) 
		{
			yield return m_iEnumerator.Current;
		}
		m_iEnumerator = ScoutCutinSR.OnAwake (coCreateSdChr, EffTornadoSRPath);
		while (m_iEnumerator.MoveNext()) 
		{
			yield return m_iEnumerator.Current;
		}
		m_iEnumerator = ScoutCutinSSR.OnAwake (coCreateSdChr, EffTornadoSSRPath);
		while (m_iEnumerator.MoveNext()) 
		{
			yield return m_iEnumerator.Current;
		}
		// Each template is created only while its field is null. Because the templates sit under
		// ScoutSequence, which reInit keeps, they are built once per scene object.
		if (m_sequenceStage000 == null) 
		{
			m_sequenceStage000 = createFSequence (SequenceStage000Path);
		}
		if (m_sequenceSdChr000 == null) 
		{
			m_sequenceSdChr000 = createFSequence (SequenceSdChr000Path);
		}
		if (m_sequenceStage020 == null) 
		{
			m_sequenceStage020 = createFSequence (SequenceStage020Path);
		}
		if (m_sequenceStage021 == null) 
		{
			m_sequenceStage021 = createFSequence (SequenceStage021Path);
		}
		if (m_sequenceSdChr020 == null) 
		{
			m_sequenceSdChr020 = createFSequence (SequenceSdChr020Path);
		}
		if (m_sequenceSdChr021 == null) 
		{
			m_sequenceSdChr021 = createFSequence (SequenceSdChr021Path);
		}
		if (m_sequenceSdChr022 == null) 
		{
			m_sequenceSdChr022 = createFSequence (SequenceSdChr022Path);
		}
		if (m_sequenceStage030 == null) 
		{
			// The four Stage03 candidates are given explicit names. The other templates keep the
			// name that CreateInstance assigns.
			m_sequenceStage030 = createFSequence (SequenceStage030Path, "Scout_Stage030");
		}
		if (m_sequenceStage031 == null) 
		{
			m_sequenceStage031 = createFSequence (SequenceStage031Path, "Scout_Stage031");
		}
		if (m_sequenceStage032 == null) 
		{
			m_sequenceStage032 = createFSequence (SequenceStage032Path, "Scout_Stage032");
		}
		if (m_sequenceStage033 == null) 
		{
			m_sequenceStage033 = createFSequence (SequenceStage033Path, "Scout_Stage033");
		}
		if (m_sequenceSdChr030 == null) 
		{
			m_sequenceSdChr030 = createFSequence (SequenceSdChr030Path);
		}
		if (m_sequenceSdChr031 == null) 
		{
			m_sequenceSdChr031 = createFSequence (SequenceSdChr031Path);
		}
		if (m_sequenceSdChr032 == null) 
		{
			m_sequenceSdChr032 = createFSequence (SequenceSdChr032Path);
		}
		if (m_sequenceSdChr033 == null) 
		{
			m_sequenceSdChr033 = createFSequence (SequenceSdChr033Path);
		}
		if (m_sequenceSdChr034 == null) 
		{
			m_sequenceSdChr034 = createFSequence (SequenceSdChr034Path);
		}
		if (m_sequenceSdChr035 == null) 
		{
			m_sequenceSdChr035 = createFSequence (SequenceSdChr035Path);
		}
		if (m_sequenceSdChr036 == null) 
		{
			m_sequenceSdChr036 = createFSequence (SequenceSdChr036Path);
		}
		if (m_sequenceSdChr037 == null) 
		{
			m_sequenceSdChr037 = createFSequence (SequenceSdChr037Path);
		}
		if (m_sequenceSdChr038 == null) 
		{
			m_sequenceSdChr038 = createFSequence (SequenceSdChr038Path);
		}
		if (m_sequenceSdChr039 == null) 
		{
			m_sequenceSdChr039 = createFSequence (SequenceSdChr039Path);
		}
		if (m_sequenceSdChr03A == null) 
		{
			m_sequenceSdChr03A = createFSequence (SequenceSdChr03APath);
		}
		if (m_sequenceStage040 == null) 
		{
			m_sequenceStage040 = createFSequence (SequenceStage040Path);
		}
		if (m_sequenceStage041 == null) 
		{
			m_sequenceStage041 = createFSequence (SequenceStage041Path);
		}
		if (m_sequenceSdChr040 == null) 
		{
			m_sequenceSdChr040 = createFSequence (SequenceSdChr040Path);
		}
		if (m_sequenceSdChr041 == null) 
		{
			m_sequenceSdChr041 = createFSequence (SequenceSdChr041Path);
		}
		if (m_sequenceSdChr042 == null) 
		{
			m_sequenceSdChr042 = createFSequence (SequenceSdChr042Path);
		}
		if (m_sequenceSdChr043 == null) 
		{
			m_sequenceSdChr043 = createFSequence (SequenceSdChr043Path);
		}
		if (m_sequenceSdChr044 == null) 
		{
			m_sequenceSdChr044 = createFSequence (SequenceSdChr044Path);
		}
		if (m_sequenceSdChr045 == null) 
		{
			m_sequenceSdChr045 = createFSequence (SequenceSdChr045Path);
		}

		// Loads each string category in turn, polling IsLoaded every frame, so the next category
		// starts only after the previous one has finished loading.
		int _stringCount = stringIdList.Length;
		for (int i = 0; i < _stringCount; i++) 
		{
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
			while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[i]))
				yield return null;
		}

		// シーン内で共通利用するSEを管理するScriptableObjectを登録。
		MonoSingleton<ScoutMainManager>.Instance.AddSoundData<FluxSoundScriptableObject>(m_assetScoutSoundPath, new ScoutCriSound(), TagName);

		// CueSheet追加・登録
		{
			// Registers the basic BGM cue sheet if it is not present yet. It then sets a 1.0
			// second fade-out time and plays cue "4" only when that cue is not already playing, so
			// a rebuild does not restart music that is already running.
			var _cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetBasicBgm().cueSheetName);
			if(_cueSheet == null)
			{
				_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetBasicBgm().cueSheetName, false, SysSound.GetBasicBgm().cueSheetPath);
			}
			// BGM再生
			if(_cueSheet != null && _cueSheet.getCueState ("4") != CriAtomExPlayback.Status.Playing)
			{
				_cueSheet.setFadeOutTime (1.0f);
				_cueSheet.playBgm ("4");
			}
		}

		// Hides the StaticMenu background while this scene is shown. UnloadResource turns it back
		// on.
		MonoSingleton<StaticMenu>.Instance.BgOff();

		// The touch screen, main UI and tap area panels are created only if missing, so reInit
		// reuses them.
		if (DialogTouchScreen == null) 
		{
			DialogTouchScreen = AppUIManager.CreateInstancePanel(PathTouchScreen, TagName).GetComponent<TouchScreen> ();
		}
		if (ScoutMainUI == null) 
		{
			ScoutMainUI = AppUIManager.CreateInstancePanel(PathScoutMain, TagName).GetComponent<ScoutMainUI> ();
		}
		if (ScoutMainTapArea == null) 
		{
			ScoutMainTapArea = AppUIManager.CreateInstancePanel(PathScoutMainTapArea, TagName).GetComponent<ScoutMainTapArea> ();
		}

		// 表示
		m_scoutAll.gameObject.SetActive(true);
		// CreateInstanceでゲームオブジェクト自体はできあがっているが、Start()が終わっていない可能性があるため、一応
		yield return new WaitForEndOfFrame();
		// シーケンス生成
		{
			// Stage00 groups. On the single path, one clone of m_sequenceSdChr000 is retargeted to
			// slot 03. On the multi path, ten clones are retargeted to slots 01, 02 and 04 through
			// 11 and listed in that slot order. Slot 03 is never used on the multi path.
			var _m_fSequenceList = new List<FSequence>();
			if(IsSingle)
			{
				// A single result uses the centre slot 03, replacing PrevOwnerPath in every owner
				// path with Link_SdChr03/SdChr03.
				m_sequenceSdChr000_03 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_03");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_03, PrevOwnerPath, "Link_SdChr03/SdChr03");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr000_03);
			}else
			{
				// All ten clones are created before any retargeting, each named after the slot it
				// will drive.
				m_sequenceSdChr000_01 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_01");
				m_sequenceSdChr000_02 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_02");
				m_sequenceSdChr000_04 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_04");
				m_sequenceSdChr000_05 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_05");
				m_sequenceSdChr000_06 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_06");
				m_sequenceSdChr000_07 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_07");
				m_sequenceSdChr000_08 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_08");
				m_sequenceSdChr000_09 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_09");
				m_sequenceSdChr000_10 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_10");
				m_sequenceSdChr000_11 = instantiateFSequence(m_sequenceSdChr000, "Scout_SdChr_000_11");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_02, PrevOwnerPath, "Link_SdChr02/SdChr02");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_04, PrevOwnerPath, "Link_SdChr04/SdChr04");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_05, PrevOwnerPath, "Link_SdChr05/SdChr05");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_06, PrevOwnerPath, "Link_SdChr06/SdChr06");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_07, PrevOwnerPath, "Link_SdChr07/SdChr07");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_08, PrevOwnerPath, "Link_SdChr08/SdChr08");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_09, PrevOwnerPath, "Link_SdChr09/SdChr09");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_10, PrevOwnerPath, "Link_SdChr10/SdChr10");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_11, PrevOwnerPath, "Link_SdChr11/SdChr11");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				// Slot 01 is retargeted last. The list order below is still 01, 02, 04 to 11,
				// because the list is built after all retargeting is done.
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr000_01, PrevOwnerPath, "Link_SdChr01/SdChr01");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr000_01);
				_m_fSequenceList.Add (m_sequenceSdChr000_02);
				_m_fSequenceList.Add (m_sequenceSdChr000_04);
				_m_fSequenceList.Add (m_sequenceSdChr000_05);
				_m_fSequenceList.Add (m_sequenceSdChr000_06);
				_m_fSequenceList.Add (m_sequenceSdChr000_07);
				_m_fSequenceList.Add (m_sequenceSdChr000_08);
				_m_fSequenceList.Add (m_sequenceSdChr000_09);
				_m_fSequenceList.Add (m_sequenceSdChr000_10);
				_m_fSequenceList.Add (m_sequenceSdChr000_11);
			}
			// Stage00 pairs the stage-wide sequence 000 with the per-slot list just built, on both
			// the single and the multi path.
			Stage00 = new Stage00Class ();
			Stage00.stageSequence = m_sequenceStage000;
			Stage00.sequenceList = _m_fSequenceList;
		}
		{
			// Stage02 groups. The single path uses stage 021 with one 020-based clone in slot 03.
			// The multi path uses stage 020 and mixes templates across slots: 020 for slots 01,
			// 05, 06 and 11, 021 for slots 02, 04, 07 and 10, and 022 for slots 08 and 09.
			var _m_fSequenceList = new List<FSequence>();
			FSequence _m_baseFSequenceStage;
			if(IsSingle)
			{
				_m_baseFSequenceStage = m_sequenceStage021;
				m_sequenceSdChr02_03 = instantiateFSequence(m_sequenceSdChr020, "Scout_SdChr_02_03");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_03, PrevOwnerPath, "Link_SdChr03/SdChr03");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr02_03);
			}else
			{
				_m_baseFSequenceStage = m_sequenceStage020;
				m_sequenceSdChr02_01 = instantiateFSequence(m_sequenceSdChr020, "Scout_SdChr_02_01");
				m_sequenceSdChr02_02 = instantiateFSequence(m_sequenceSdChr021, "Scout_SdChr_02_02");
				m_sequenceSdChr02_04 = instantiateFSequence(m_sequenceSdChr021, "Scout_SdChr_02_04");
				m_sequenceSdChr02_05 = instantiateFSequence(m_sequenceSdChr020, "Scout_SdChr_02_05");
				m_sequenceSdChr02_06 = instantiateFSequence(m_sequenceSdChr020, "Scout_SdChr_02_06");
				m_sequenceSdChr02_07 = instantiateFSequence(m_sequenceSdChr021, "Scout_SdChr_02_07");
				m_sequenceSdChr02_08 = instantiateFSequence(m_sequenceSdChr022, "Scout_SdChr_02_08");
				m_sequenceSdChr02_09 = instantiateFSequence(m_sequenceSdChr022, "Scout_SdChr_02_09");
				m_sequenceSdChr02_10 = instantiateFSequence(m_sequenceSdChr021, "Scout_SdChr_02_10");
				m_sequenceSdChr02_11 = instantiateFSequence(m_sequenceSdChr020, "Scout_SdChr_02_11");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_01, PrevOwnerPath, "Link_SdChr01/SdChr01");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_02, PrevOwnerPath, "Link_SdChr02/SdChr02");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_04, PrevOwnerPath, "Link_SdChr04/SdChr04");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_05, PrevOwnerPath, "Link_SdChr05/SdChr05");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_06, PrevOwnerPath, "Link_SdChr06/SdChr06");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_07, PrevOwnerPath, "Link_SdChr07/SdChr07");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_08, PrevOwnerPath, "Link_SdChr08/SdChr08");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_09, PrevOwnerPath, "Link_SdChr09/SdChr09");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_10, PrevOwnerPath, "Link_SdChr10/SdChr10");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr02_11, PrevOwnerPath, "Link_SdChr11/SdChr11");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr02_01);
				_m_fSequenceList.Add (m_sequenceSdChr02_02);
				_m_fSequenceList.Add (m_sequenceSdChr02_04);
				_m_fSequenceList.Add (m_sequenceSdChr02_05);
				_m_fSequenceList.Add (m_sequenceSdChr02_06);
				_m_fSequenceList.Add (m_sequenceSdChr02_07);
				_m_fSequenceList.Add (m_sequenceSdChr02_08);
				_m_fSequenceList.Add (m_sequenceSdChr02_09);
				_m_fSequenceList.Add (m_sequenceSdChr02_10);
				_m_fSequenceList.Add (m_sequenceSdChr02_11);
			}
			// The stage sequence depends only on IsSingle here. No rarity is involved, unlike
			// Stage03.
			Stage02 = new Stage02Class ();
			Stage02.stageSequence = _m_baseFSequenceStage;
			Stage02.sequenceList = _m_fSequenceList;
		}
		{
			// _rarity starts at 1. The single path takes card 0's rarity, and the multi path takes
			// the highest rarity among all cards, never lower than 1. For example, rarities 1, 2,
			// 1, 3, 1, 1, 2, 1, 1, 1 give 3, which getStage03Sequence then uses to pick the stage
			// sequence.
			var _m_fSequenceList = new List<FSequence>();
			var _rarity = 1;
			if(IsSingle)
			{
				_rarity = ScoutResultMCardObject[0].rarity;
				m_sequenceSdChr03_03 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [0].rarity, true), "Scout_SdChr03_03");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_03, PrevOwnerPath, "Link_SdChr03/SdChr03");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr03_03);
			}else
			{
				var _count = ScoutResultMCardObject.Count;
				for (int i = 0; i < _count; i++) 
				{
					if(_rarity < ScoutResultMCardObject [i].rarity)
					{
						_rarity = ScoutResultMCardObject [i].rarity;
					}
				}
				// Card index maps to slot as 0→01, 1→02, 2→04, 3→05 and 4..9→06..11. The first
				// four cards use the front-row template and the last six the back-row template.
				// Cards 0 through 9 are indexed directly, so the multi path needs at least ten
				// entries in ScoutResultMCardObject.
				m_sequenceSdChr03_01 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [0].rarity, true), "Scout_SdChr03_01");
				m_sequenceSdChr03_02 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [1].rarity, true), "Scout_SdChr03_02");
				m_sequenceSdChr03_04 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [2].rarity, true), "Scout_SdChr03_04");
				m_sequenceSdChr03_05 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [3].rarity, true), "Scout_SdChr03_05");
				m_sequenceSdChr03_06 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [4].rarity, false), "Scout_SdChr03_06");
				m_sequenceSdChr03_07 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [5].rarity, false), "Scout_SdChr03_07");
				m_sequenceSdChr03_08 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [6].rarity, false), "Scout_SdChr03_08");
				m_sequenceSdChr03_09 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [7].rarity, false), "Scout_SdChr03_09");
				m_sequenceSdChr03_10 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [8].rarity, false), "Scout_SdChr03_10");
				m_sequenceSdChr03_11 = instantiateFSequence(getSdChr03Sequence (ScoutResultMCardObject [9].rarity, false), "Scout_SdChr03_11");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_01, PrevOwnerPath, "Link_SdChr01/SdChr01");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_02, PrevOwnerPath, "Link_SdChr02/SdChr02");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_04, PrevOwnerPath, "Link_SdChr04/SdChr04");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_05, PrevOwnerPath, "Link_SdChr05/SdChr05");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_06, PrevOwnerPath, "Link_SdChr06/SdChr06");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_07, PrevOwnerPath, "Link_SdChr07/SdChr07");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_08, PrevOwnerPath, "Link_SdChr08/SdChr08");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_09, PrevOwnerPath, "Link_SdChr09/SdChr09");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_10, PrevOwnerPath, "Link_SdChr10/SdChr10");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr03_11, PrevOwnerPath, "Link_SdChr11/SdChr11");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr03_01);
				_m_fSequenceList.Add (m_sequenceSdChr03_02);
				_m_fSequenceList.Add (m_sequenceSdChr03_04);
				_m_fSequenceList.Add (m_sequenceSdChr03_05);
				_m_fSequenceList.Add (m_sequenceSdChr03_06);
				_m_fSequenceList.Add (m_sequenceSdChr03_07);
				_m_fSequenceList.Add (m_sequenceSdChr03_08);
				_m_fSequenceList.Add (m_sequenceSdChr03_09);
				_m_fSequenceList.Add (m_sequenceSdChr03_10);
				_m_fSequenceList.Add (m_sequenceSdChr03_11);
			}
			// getStage03Sequence picks the stage sequence from the highest rarity computed above
			// and the consume flag.
			Stage03 = new Stage03Class ();
			Stage03.stageSequence = getStage03Sequence(_rarity);
			Stage03.sequenceList = _m_fSequenceList;
		}
		{
			// Stage04 groups. The single path uses stage 041 and the multi path stage 040. The
			// per-card templates come from getSdChr04Sequence, with the same index-to-slot mapping
			// and front/back split as Stage03.
			var _m_fSequenceList = new List<FSequence>();
			FSequence _m_baseFSequenceStage;
			if(IsSingle)
			{
				_m_baseFSequenceStage = AppScene<AppSceneScoutMain>.Instance.m_sequenceStage041;
				m_sequenceSdChr04_03 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [0].rarity, true), "Scout_SdChr_04_03");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_03, PrevOwnerPath, "Link_SdChr03/SdChr03");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr04_03);
			}else
			{
				_m_baseFSequenceStage = AppScene<AppSceneScoutMain>.Instance.m_sequenceStage040;
				m_sequenceSdChr04_01 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [0].rarity, true), "Scout_SdChr_04_01");
				m_sequenceSdChr04_02 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [1].rarity, true), "Scout_SdChr_04_02");
				m_sequenceSdChr04_04 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [2].rarity, true), "Scout_SdChr_04_04");
				m_sequenceSdChr04_05 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [3].rarity, true), "Scout_SdChr_04_05");
				m_sequenceSdChr04_06 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [4].rarity, false), "Scout_SdChr_04_06");
				m_sequenceSdChr04_07 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [5].rarity, false), "Scout_SdChr_04_07");
				m_sequenceSdChr04_08 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [6].rarity, false), "Scout_SdChr_04_08");
				m_sequenceSdChr04_09 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [7].rarity, false), "Scout_SdChr_04_09");
				m_sequenceSdChr04_10 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [8].rarity, false), "Scout_SdChr_04_10");
				m_sequenceSdChr04_11 = instantiateFSequence(getSdChr04Sequence (ScoutResultMCardObject [9].rarity, false), "Scout_SdChr_04_11");
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_01, PrevOwnerPath, "Link_SdChr01/SdChr01");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_02, PrevOwnerPath, "Link_SdChr02/SdChr02");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_04, PrevOwnerPath, "Link_SdChr04/SdChr04");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_05, PrevOwnerPath, "Link_SdChr05/SdChr05");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_06, PrevOwnerPath, "Link_SdChr06/SdChr06");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_07, PrevOwnerPath, "Link_SdChr07/SdChr07");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_08, PrevOwnerPath, "Link_SdChr08/SdChr08");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_09, PrevOwnerPath, "Link_SdChr09/SdChr09");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_10, PrevOwnerPath, "Link_SdChr10/SdChr10");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				m_iEnumerator = SequenceReplaceOwner(m_sequenceSdChr04_11, PrevOwnerPath, "Link_SdChr11/SdChr11");
				while (m_iEnumerator.MoveNext()) 
				{
					yield return m_iEnumerator.Current;
				}
				_m_fSequenceList.Add (m_sequenceSdChr04_01);
				_m_fSequenceList.Add (m_sequenceSdChr04_02);
				_m_fSequenceList.Add (m_sequenceSdChr04_04);
				_m_fSequenceList.Add (m_sequenceSdChr04_05);
				_m_fSequenceList.Add (m_sequenceSdChr04_06);
				_m_fSequenceList.Add (m_sequenceSdChr04_07);
				_m_fSequenceList.Add (m_sequenceSdChr04_08);
				_m_fSequenceList.Add (m_sequenceSdChr04_09);
				_m_fSequenceList.Add (m_sequenceSdChr04_10);
				_m_fSequenceList.Add (m_sequenceSdChr04_11);
			}
			Stage04 = new Stage04Class ();
			Stage04.stageSequence = _m_baseFSequenceStage;
			Stage04.sequenceList = _m_fSequenceList;
		}
		// The manager's standby runs only after every Stage group has been assigned. Init finishes
		// when the standby finishes.
		m_iEnumerator = m_scoutMainManager.ScoutStandby();
		while (m_iEnumerator.MoveNext()) 
		{
			yield return m_iEnumerator.Current;
		}
		// The final true value is what a caller of Init receives as the last Current, including
		// reInit's yield of StartCoroutine(Init()).
		yield return true;
	}

    /// <summary>
    /// Scouts the start.
    /// </summary>
    public void UpdateStart ()
	{
		// ScoutStart runs as an independent coroutine on this component, and UpdateStart returns
		// immediately. reInit starts it the same way after a rebuild.
		StartCoroutine(m_scoutMainManager.ScoutStart ());
    }
	#endregion

	#region 内部Method（スカウト用データ作成）
	/// <summary>
	/// Sets the scout info.
	/// </summary>
	private void setScoutInfo ()
	{
		if (ItemEventInfo == null) 
		{
			
		} 

		// m_isConsume is reset on every call and set to true only for the listed scout types.
		// Every other type leaves it false, which switches getStage03Sequence and
		// getSdChr03Sequence to their non-consume choices.
		m_isConsume = false;
		switch (ScoutType) {
		case Sys.ScoutType.Premium:
		case Sys.ScoutType.StartDush:
		case Sys.ScoutType.Event:
		case Sys.ScoutType.Compensation:
		case Sys.ScoutType.Choice:
		case Sys.ScoutType.Revival:
		case Sys.ScoutType.RevivalBD:
		case Sys.ScoutType.FreeMedal:
			m_isConsume = true;
			break;
		default:
			break;
		}

		// The list is rebuilt from scratch on every call. Each entry reads option_id.Value, which
		// throws if option_id has no value, then looks up the card master and its chara master to
		// copy the display fields.
		ScoutResultMCardObject = new List<ScoutResultCardClass>();
		int _iLength = ItemEventInfo.item_event_info.Length;
		for (int i = 0; i < _iLength; i++) 
		{
			var _mCardObj = SysMaster.GetCardObject(ItemEventInfo.item_event_info[i].option_id.Value);
			var _mCharaObj = SysMaster.GetCharaObject (_mCardObj.chara_id);

			var _scoutResultMCardObject = new ScoutResultCardClass();
			_scoutResultMCardObject.card_id = _mCardObj.card_id;
			_scoutResultMCardObject.chara_id = _mCardObj.chara_id;
			_scoutResultMCardObject.rarity = _mCardObj.rarity;
			_scoutResultMCardObject.scout_serif_id = _mCardObj.scout_serif_id;
			_scoutResultMCardObject.attr_type = _mCardObj.attr_type;
			_scoutResultMCardObject.new_flag = ItemEventInfo.item_event_info[i].new_flag;
			_scoutResultMCardObject.chara_type = _mCharaObj.chara_type;
			ScoutResultMCardObject.Add(_scoutResultMCardObject);
		}
		// More than one entry means multi. Zero or one means single, and the single paths in Init
		// then read entry 0, so a real single result needs exactly one entry.
		if (_iLength > 1) 
		{
			m_isSingle = false;
		} else 
		{
			m_isSingle = true;
		}
	}

	/// <summary>
	/// The rarity threshold depends on the consume flag. With consume set, rarity 3 or above gives
	/// 030 and lower gives 031. Without it, rarity 2 or above gives 032 and lower gives 033. For
	/// example, rarity 2 gives 031 with consume and 032 without.
	/// </summary>
	private FSequence getStage03Sequence (int rarity_)
	{
		FSequence _fSequence = null;

		if (m_isConsume) 
		{
			if (rarity_ >= 3) 
			{
				_fSequence = AppScene<AppSceneScoutMain>.Instance.m_sequenceStage030;
			} else 
			{
				_fSequence = AppScene<AppSceneScoutMain>.Instance.m_sequenceStage031;
			}
		} else 
		{
			if (rarity_ >= 2) 
			{
				_fSequence = AppScene<AppSceneScoutMain>.Instance.m_sequenceStage032;
			} else 
			{
				_fSequence = AppScene<AppSceneScoutMain>.Instance.m_sequenceStage033;
			}
		}
		
		return _fSequence;
	}

	/// <summary>
	/// Rarity 1, and any value other than 2, 3 or 4, gives 037 for the front row and 036 for the
	/// back. Rarity 2 gives 033/032 with consume and 035/034 without. Rarity 3 or 4 with consume
	/// gives 038 for a single result regardless of row, and 031/030 otherwise; without consume it
	/// gives 03A/039. For example, rarity 4, consume, multi and back row give 030.
	/// </summary>
	private FSequence getSdChr03Sequence (int rarity_, bool frontRow_)
	{
		FSequence _fSequence = null;

		switch (rarity_) 
		{
		case 1:
		default:
            _fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr037 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr036;
			break;

		case 2:
			if (m_isConsume) 
			{
				_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr033 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr032;
			} else 
			{
				_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr035 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr034;
			}
			break;

		case 3:
		case 4:
			if (m_isConsume) 
			{
				if (m_isSingle) 
				{
					_fSequence = AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr038;
				} 
				else 
				{
					_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr031 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr030;
				}
			} else 
			{
				_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr03A : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr039;
			}
			break;
		}

		return _fSequence;
	}

	/// <summary>
	/// Depends only on rarity and row. Rarity 1 and any unlisted value give 044 for the front row
	/// and 045 for the back, rarity 2 gives 042/043, and rarity 3 or 4 gives 041/040.
	/// </summary>
	private FSequence getSdChr04Sequence (int rarity_, bool frontRow_)
	{
		FSequence _fSequence = null;

		switch (rarity_) 
		{
		case 1:
		default:
			_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr044 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr045;
			break;

		case 2:
			_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr042 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr043;
			break;

		case 3:
		case 4:
			_fSequence = frontRow_ ? AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr041 : AppScene<AppSceneScoutMain>.Instance.m_sequenceSdChr040;
			break;
		}

		return _fSequence;
	}
    #endregion

    #region 再生成
    /// <summary>
    /// Sequence the replace owner.
    /// </summary>
    /// <returns>The replace owner.</returns>
    /// <param name="fSequence_">F sequence.</param>
    /// <param name="oldValue_">Old value.</param>
    /// <param name="newValue_">New value.</param>
    public IEnumerator SequenceReplaceOwner (FSequence fSequence_, string oldValue_, string newValue_)
	{
		// ReplaceOwnerByPathが動かないので、代替案。
		foreach (var _fContainer in fSequence_.Containers) 
		{
			// For every timeline of every container, the matching part of OwnerPath is replaced
			// and the new path is looked up with GameObject.Find. For example, with oldValue_
			// Link_SdChr03/SdChr00 and newValue_ Link_SdChr05/SdChr05, that segment in the path is
			// rewritten to the slot 05 character. Find returns null for a missing or inactive
			// object, and the .gameObject access then throws, so every target must exist and be
			// active.
			foreach (var _fTimeLine in _fContainer.Timelines) 
			{
				var _ownerNewPath = _fTimeLine.OwnerPath.Replace(oldValue_, newValue_);
				var _ChgGO = GameObject.Find(_ownerNewPath).gameObject;
				// The owner is replaced using the timeline's unmodified path as the key, pointing
				// it at the transform found under the rewritten path.
				fSequence_.ReplaceOwnerByPath(_fTimeLine.OwnerPath, _ChgGO.transform);
			}
		}
		// Everything above runs on the first MoveNext, because the only yield comes at the end.
		// That is why Init steps this enumerator instead of just calling it.
		yield return true;
	}

	private FSequence createFSequence (string path, string name = null)
	{
		// Instantiates the prefab under ScoutSequence with TagName and renames it only when a name
		// is given. The returned component is null if the prefab has no FSequence.
		var _go = AppUIManager.CreateInstance (path, ScoutSequence, TagName);
		if (name != null) 
		{
			_go.name = name;
		}
		return _go.GetComponent<FSequence> ();
	}

	private FSequence instantiateFSequence (FSequence fSequence, string name = null)
	{
		// Copies a template and parents the copy under ScoutSequenceClone, so destroying that
		// container in reInit removes it. The copy keeps the template's owner paths until
		// SequenceReplaceOwner retargets it.
		var _fSequence = FSequence.Instantiate (fSequence);
		_fSequence.transform.parent = ScoutSequenceClone.transform;
		_fSequence.name = name;
		return (_fSequence.GetComponent<FSequence> ());
	}
	#endregion

	#region SD生成後に呼ばれるコールバック
	/// <summary>
	/// Cos the create sd chr.
	/// </summary>
	/// <returns>The create sd chr.</returns>
	/// <param name="sdObj_">Sd object.</param>
	private IEnumerator coCreateSdChr (GameObject sdObj_)
	{
		// The five effect prefabs are loaded from the TagName downloads on the first call and
		// cached in their fields. Later characters reuse the cached prefabs, and the prefabs must
		// have finished downloading before the first character is created.
		if (m_prefabLinkEff01EffGlittergold == null) 
		{
			m_prefabLinkEff01EffGlittergold = AppResourceManager.Load<GameObject> (EffGlittergoldPath, TagName);
		}
		if (m_prefabLinkEff01EffGlittersilver == null) 
		{
			m_prefabLinkEff01EffGlittersilver = AppResourceManager.Load<GameObject> (EffGlittersilverPath, TagName);
		}
		if (m_prefabLinkEff01EffTornado == null) 
		{
			m_prefabLinkEff01EffTornado = AppResourceManager.Load<GameObject> (EffTornadoPath, TagName);
		}
		if (m_prefabLinkEff01LightSpot01 == null) 
		{
			m_prefabLinkEff01LightSpot01 = AppResourceManager.Load<GameObject> (LightSpot01Path, TagName);
		}
		if (m_prefabLinkEff01LightSpot02 == null) 
		{
			m_prefabLinkEff01LightSpot02 = AppResourceManager.Load<GameObject> (LightSpot02Path, TagName);
		}

		// キャラ生成時にインスティ
		GameObject _linkEff01Obj = sdObj_.GetComponent<CharactorSdScript> ().linkEff01Obj;

		// Each copy is placed under the character's linkEff01Obj. Its local position and scale are
		// then taken from the prefab, because assigning transform.parent keeps the world position.
		// Setting the name removes the "(Clone)" suffix that Instantiate appends.
		GameObject _linkEff01EffGlittergold = GameObject.Instantiate(m_prefabLinkEff01EffGlittergold);
		_linkEff01EffGlittergold.transform.parent = _linkEff01Obj.transform;
		_linkEff01EffGlittergold.transform.localPosition = m_prefabLinkEff01EffGlittergold.transform.localPosition;
		_linkEff01EffGlittergold.transform.localScale = m_prefabLinkEff01EffGlittergold.transform.localScale;
		_linkEff01EffGlittergold.name = m_prefabLinkEff01EffGlittergold.name;
		
		GameObject _linkEff01EffGlittersilver = GameObject.Instantiate (m_prefabLinkEff01EffGlittersilver);
		_linkEff01EffGlittersilver.transform.parent = _linkEff01Obj.transform;
		_linkEff01EffGlittersilver.transform.localPosition = m_prefabLinkEff01EffGlittersilver.transform.localPosition;
		_linkEff01EffGlittersilver.transform.localScale = m_prefabLinkEff01EffGlittersilver.transform.localScale;
		_linkEff01EffGlittersilver.name = m_prefabLinkEff01EffGlittersilver.name;

		GameObject _linkEff01EffTornado = GameObject.Instantiate (m_prefabLinkEff01EffTornado);
		_linkEff01EffTornado.transform.parent = _linkEff01Obj.transform;
		_linkEff01EffTornado.transform.localPosition = m_prefabLinkEff01EffTornado.transform.localPosition;
		_linkEff01EffTornado.transform.localScale = m_prefabLinkEff01EffTornado.transform.localScale;
		_linkEff01EffTornado.name = m_prefabLinkEff01EffTornado.name;

		GameObject _linkEff01LightSpot01 = GameObject.Instantiate (m_prefabLinkEff01LightSpot01);
		_linkEff01LightSpot01.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot01.transform.localPosition = m_prefabLinkEff01LightSpot01.transform.localPosition;
		_linkEff01LightSpot01.transform.localScale = m_prefabLinkEff01LightSpot01.transform.localScale;
		_linkEff01LightSpot01.name = m_prefabLinkEff01LightSpot01.name;

		GameObject _linkEff01LightSpot02 = GameObject.Instantiate (m_prefabLinkEff01LightSpot02);
		_linkEff01LightSpot02.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot02.transform.localPosition = m_prefabLinkEff01LightSpot02.transform.localPosition;
		_linkEff01LightSpot02.transform.localScale = m_prefabLinkEff01LightSpot02.transform.localScale;
		_linkEff01LightSpot02.name = m_prefabLinkEff01LightSpot02.name;

		// LightSpot02 is instantiated three times under the same link object. The suffixes _1 and
		// _2 give the two extra copies distinct names.
		GameObject _linkEff01LightSpot02_1 = GameObject.Instantiate (m_prefabLinkEff01LightSpot02);
		_linkEff01LightSpot02_1.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot02_1.transform.localPosition = m_prefabLinkEff01LightSpot02.transform.localPosition;
		_linkEff01LightSpot02_1.transform.localScale = m_prefabLinkEff01LightSpot02.transform.localScale;
		_linkEff01LightSpot02_1.name = m_prefabLinkEff01LightSpot02.name + "_1";

		GameObject _linkEff01LightSpot02_2 = GameObject.Instantiate (m_prefabLinkEff01LightSpot02);
		_linkEff01LightSpot02_2.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot02_2.transform.localPosition = m_prefabLinkEff01LightSpot02.transform.localPosition;
		_linkEff01LightSpot02_2.transform.localScale = m_prefabLinkEff01LightSpot02.transform.localScale;
		_linkEff01LightSpot02_2.name = m_prefabLinkEff01LightSpot02.name + "_2";

		// A single yield at the end, so each SD character's effects are attached on the first
		// MoveNext of this callback.
		yield return true;
	}
	#endregion

	private void makeScoutSequenceClone ()
	{
		// Creates a fresh, empty parent for the per-slot clones under this object. It is called
		// from onAwake and again in reInit after the previous container is destroyed.
		ScoutSequenceClone = new GameObject ("ScoutSequenceClone");
		ScoutSequenceClone.transform.parent = gameObject.transform;
	}
	#endregion

	#region 多重起動時対応
	/// <summary>
	/// 多重起動時の処理
	/// </summary>
	public void ReAwake()
	{
		// The shared continuation that starts coFade. It runs either when the yell dialog finishes
		// closing or directly when no yell entry is found.
		System.Action _finishDel = () => 
		{
			StartCoroutine(coFade());
		};

		// Reads the stored ScoutPlay response. Only its bonus item_event_info is inspected here.
		var _response = Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay;

		bool _hasYell = false;
		if(_response.body.bonus != null)
		{
			var _bonusInfo = _response.body.bonus;
			int _iCount = _bonusInfo.item_event_info.Length;
			for (int i = 0; i < _iCount; i++) 
			{
				var _itemInfo = _bonusInfo.item_event_info[i];

				// An entry whose type is 24 shows the yell dialog with that entry's num. The break
				// stops the scan, so only the first such entry is shown.
				if(_itemInfo.type == 24)
				{
					_hasYell = true;

					// The dialog is built once. Its close button plays the Out transition and then
					// calls _finishDel, so the fade waits until the dialog has closed.
					if(m_appDialogYellPoint == null)
					{
						m_appDialogYellPoint = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Reward,
							PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.Common_YellEffect),
							string.Empty, 
							SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close), 
							(go) => 
							{
								m_appDialogYellPoint.Out( ( g ) => 
								{ 
									_finishDel(); 
								}, null );
							}, App.UI.Front, TagName);
						m_appDialogYellPoint.name = "DialogYellPoint";
					}

					// Rewrites the message text on each call with the yell point name and the
					// entry's count, then plays the In transition.
					UIDialogText _uiLabel = m_appDialogYellPoint.ui.GetComponent<UIDialogText>();
					_uiLabel.label.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.Common_YellPositionGetCount)
					                                    , SysString.GetCommon(FixedStringAppStringCmn.ID.YellPt_01), _itemInfo.num);
					m_appDialogYellPoint.In(null, null);
					break; //表示するのは1つだけ
				}
			}
		}

		// Without a yell entry there is no dialog to close, so the fade starts immediately.
		if(!_hasYell)
		{
			_finishDel();
		}
	}

    /// <summary>
    /// フェード
    /// </summary>
    private IEnumerator coFade()
    {
        // Fades in, waits for AppFade.IsDone, then starts coReAwake as a separate coroutine and
        // returns.
        AppFade.FadeIn(null);

        while (!AppFade.IsDone)
            yield return null;

        StartCoroutine(coReAwake());
        yield return true;
    }

    /// <summary>
    /// リソースを読み直して、初期化
    /// </summary>
    private IEnumerator coReAwake()
    {
		// The loading indicator stays on until reInit turns it off. setScoutInfo rebuilds the card
		// list and flags from whatever ItemEventInfo currently holds.
		AppLoading.On ();

		setScoutInfo();

        // DownloadResource only queues requests, so this loop waits on
        // AppResourceManager.IsDownload, yielding one frame per check, before the rebuild starts.
        StartCoroutine(DownloadResource());

        while (AppResourceManager.IsDownload)
            yield return 0;
        
        yield return StartCoroutine(reInit());
    }

    /// <summary>
    /// 初期化を行う
    /// </summary>
    private IEnumerator reInit()
    {
		// Destroys the clone container, and with it every per-slot sequence clone. The templates
		// under ScoutSequence and the panels are kept.
		Destroy( ScoutSequenceClone );
		
		ScoutCutinN = null;
		ScoutCutinR = null;
		ScoutCutinSR = null;
		ScoutCutinSSR = null;
		// The four cut-in references are cleared and their TagNameCutin instances released before
		// Init creates new ones.
		AppTagManager.ReleaseTags (TagNameCutin);
		// A new, empty clone container must exist before Init calls instantiateFSequence, which
		// parents each clone under ScoutSequenceClone.
		makeScoutSequenceClone ();
		// After Init completes, loading is turned off, the screen fades out and ScoutStart runs,
		// the same start that UpdateStart performs.
		yield return StartCoroutine(Init ());
		
		AppLoading.Off();
        AppFade.FadeOut(null);
	    StartCoroutine(m_scoutMainManager.ScoutStart ());
        yield return true;
    }
	#endregion

    /// <summary>
    /// スカウト結果カードの情報設定用クラス
    /// </summary>
    public class ScoutResultCardClass
    {
        /// <summary>
        /// card_id, chara_id, attr_type, rarity and scout_serif_id are copied from the card master,
        /// new_flag from the item event entry and chara_type from the chara master. rarity selects
        /// the sequences and decides whether a voice cue sheet is downloaded.
        /// </summary>
        public int card_id;
        public int chara_id;
        public int attr_type;
        public int rarity;
        public int? scout_serif_id;
        public int new_flag;
        public int chara_type;
    }

	/// <summary>
	/// Pairs a stage-wide sequence with the per-slot character sequences, listed in slot order 01,
	/// 02, 04 to 11 on the multi path or slot 03 alone on the single path. The other Stage classes
	/// have the same shape.
	/// </summary>
	public class Stage00Class
	{
		public FSequence stageSequence;
		public List<FSequence> sequenceList;
	}

	public class Stage01Class
	{
		public FSequence stageSequence;
		public List<FSequence> sequenceList;
	}

	public class Stage02Class
	{
		public FSequence stageSequence;
		public List<FSequence> sequenceList;
	}

	public class Stage03Class
	{
		public FSequence stageSequence;
		public List<FSequence> sequenceList;
	}

	public class Stage04Class
	{
		public FSequence stageSequence;
		public List<FSequence> sequenceList;
	}
}
