/*
 * Builds the 3D scene for the scout screen. It first requests every prefab it uses, then
 * instantiates them in a fixed order and keeps references to the resulting objects and FSequence
 * components in public fields for other code to drive. ScoutMainDownloadResource only issues
 * download requests. ScoutMainCreateInstanceFirst then starts one coroutine that runs scoutBase
 * and then stage00 through stage06, each waiting for one instance request to finish before
 * starting the next. scoutBase builds the root, hall, stage, eleven stage characters and four
 * rarity cut-ins, and attaches cloned effects to every character. Callers learn the build is done
 * by polling keepWaitingFirst, and a repeated call waits for the existing build instead of
 * building again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Flux;

/// <summary>
/// Singleton that owns every scout scene object. Nearly all public fields are null until
/// ScoutMainCreateInstanceFirst has finished, so code reading them should first see
/// keepWaitingFirst turn false. scoutSequence is the exception, because onAwake sets it.
/// </summary>
public class ScoutMainResource : MonoSingleton<ScoutMainResource> {

	/// <summary>
	/// Set the moment the first build starts, so the build is never started twice. Together with
	/// builtFirstFlag it marks three states: not started (both false), in progress (only this one
	/// true) and finished (both true).
	/// </summary>
	private bool generatedFirstFlag = false;
	/// <summary>
	/// Becomes true in only one place, after the last stage coroutine returns. Calls that find
	/// generatedFirstFlag already set poll this once per frame.
	/// </summary>
	private bool builtFirstFlag = false;
	private bool generatedSecondFlag = false;

	/// <summary>
	/// True from the start of each ScoutMainCreateInstanceFirst_ run until the build is known to be
	/// complete. StartCoroutine runs a coroutine up to its first yield before returning. That is
	/// why this is already true when ScoutMainCreateInstanceFirst yields its first value, unless
	/// the build had already finished; in that case the same step sets it back to false.
	/// </summary>
	public bool keepWaitingFirst { get; set; }
	public bool keepWaitingSecond { get; set; }

	/// <summary>
	/// Tag passed with every download and every instance request in this class. The effect
	/// templates in scoutBase are loaded with the separate literal tag "ScoutMain" instead.
	/// </summary>
	public const string TagName = "ScoutResource";

	// シーンパス
	public const string SequenceDirPath = "3D/ScoutMain/Sequence/Controller";
	/// <summary>
	/// Controller prefabs for the stage, cut-in and SD character sequences.
	/// ScoutMainDownloadResource requests each of these paths, and exactly one stage coroutine
	/// instantiates each one under scoutSequence, storing its FSequence in a matching field.
	/// </summary>
	private const string SequenceStage000Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_000.prefab";
	private const string SequenceStage010Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_010.prefab";
	private const string SequenceStage020Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_020.prefab";
	private const string SequenceStage021Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_021.prefab";
	private const string SequenceStage030Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_030.prefab";
	private const string SequenceStage031Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_031.prefab";
	private const string SequenceStage032Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_032.prefab";
	private const string SequenceStage033Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_033.prefab";
	private const string SequenceStage040Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_040.prefab";
	private const string SequenceStage041Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_041.prefab";
	private const string SequenceStage0501Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_050_1.prefab";
	private const string SequenceStage0502Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_050_2.prefab";
	private const string SequenceStage0503Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_050_3.prefab";
	private const string SequenceStage0531Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_053_1.prefab";
	private const string SequenceStage0532Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_053_2.prefab";
	private const string SequenceStage060Path = "3D/ScoutMain/Sequence/Controller/Scout_Stage_060.prefab";
	private const string SequenceCutIn000Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_000.prefab";
	private const string SequenceCutIn003Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_003.prefab";
	private const string SequenceCutIn002Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_002.prefab";
	private const string SequenceCutIn001Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_001.prefab";
	private const string SequenceCutIn05001Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_01.prefab";
	private const string SequenceCutIn05002Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_02.prefab";
	private const string SequenceCutIn05003Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_050_03.prefab";
	private const string SequenceCutIn05101Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_01.prefab";
	private const string SequenceCutIn05102Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_02.prefab";
	private const string SequenceCutIn05103Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_051_03.prefab";
	private const string SequenceCutIn05201Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_01.prefab";
	private const string SequenceCutIn05202Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_02.prefab";
	private const string SequenceCutIn05203Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_052_03.prefab";
	private const string SequenceCutIn05301Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_01.prefab";
	private const string SequenceCutIn05302Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_02.prefab";
	private const string SequenceCutIn05303Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_053_03.prefab";
	private const string SequenceCutIn060Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_060.prefab";
	private const string SequenceCutIn061Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_061.prefab";
	private const string SequenceCutIn062Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_062.prefab";
	private const string SequenceCutIn063Path = "3D/ScoutMain/Sequence/Controller/Scout_CutIn_063.prefab";
	private const string SequenceSdChr000Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_000.prefab";
	private const string SequenceSdChr020Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_020.prefab";
	private const string SequenceSdChr021Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_021.prefab";
	private const string SequenceSdChr022Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_022.prefab";
	private const string SequenceSdChr030Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_030.prefab";
	private const string SequenceSdChr031Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_031.prefab";
	private const string SequenceSdChr032Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_032.prefab";
	private const string SequenceSdChr033Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_033.prefab";
	private const string SequenceSdChr034Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_034.prefab";
	private const string SequenceSdChr035Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_035.prefab";
	private const string SequenceSdChr036Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_036.prefab";
	private const string SequenceSdChr037Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_037.prefab";
	private const string SequenceSdChr038Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_038.prefab";
	private const string SequenceSdChr040Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_040.prefab";
	private const string SequenceSdChr041Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_041.prefab";
	private const string SequenceSdChr042Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_042.prefab";
	private const string SequenceSdChr043Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_043.prefab";
	private const string SequenceSdChr044Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_044.prefab";
	private const string SequenceSdChr045Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_045.prefab";
	private const string SequenceSdChr05001Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_01.prefab";
	private const string SequenceSdChr05002Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_02.prefab";
	private const string SequenceSdChr05003Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_050_03.prefab";
	private const string SequenceSdChr05101Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_01.prefab";
	private const string SequenceSdChr05102Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_02.prefab";
	private const string SequenceSdChr05103Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_051_03.prefab";
	private const string SequenceSdChr05201Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_01.prefab";
	private const string SequenceSdChr05202Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_02.prefab";
	private const string SequenceSdChr05203Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_052_03.prefab";
	private const string SequenceSdChr05301Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_01.prefab";
	private const string SequenceSdChr05302Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_02.prefab";
	private const string SequenceSdChr05303Path = "3D/ScoutMain/Sequence/Controller/Scout_SdChr_053_03.prefab";
	/// <summary>
	/// Scene pieces built first by scoutBase. The hall and the stage are both parented under the
	/// root's ctrlScale, so the root must exist before either is requested.
	/// </summary>
	private const string ScoutAllPath = "Prefab/3D/ScoutMain/All/Scout_All.prefab";
	private const string ScoutHallPath = "Prefab/3D/ScoutMain/Hall/Scout_Hall001.prefab";
	private const string ScoutStagePath = "Prefab/3D/ScoutMain/Stage/Scout_Stage001.prefab";
	/// <summary>
	/// Character prefabs taken from the ShowMain folder. SdChr01 is instantiated five times: once
	/// for stage slot one and once for each rarity cut-in. SdChr10 is instantiated twice, for slots
	/// ten and eleven. SdChr02 to SdChr09 are instantiated once each.
	/// </summary>
	private const string SdChr01Path = "Prefab/3D/ShowMain/SdChr/SdChr01.prefab";
	private const string SdChr02Path = "Prefab/3D/ShowMain/SdChr/SdChr02.prefab";
	private const string SdChr03Path = "Prefab/3D/ShowMain/SdChr/SdChr03.prefab";
	private const string SdChr04Path = "Prefab/3D/ShowMain/SdChr/SdChr04.prefab";
	private const string SdChr05Path = "Prefab/3D/ShowMain/SdChr/SdChr05.prefab";
	private const string SdChr06Path = "Prefab/3D/ShowMain/SdChr/SdChr06.prefab";
	private const string SdChr07Path = "Prefab/3D/ShowMain/SdChr/SdChr07.prefab";
	private const string SdChr08Path = "Prefab/3D/ShowMain/SdChr/SdChr08.prefab";
	private const string SdChr09Path = "Prefab/3D/ShowMain/SdChr/SdChr09.prefab";
	private const string SdChr10Path = "Prefab/3D/ShowMain/SdChr/SdChr10.prefab";
	/// <summary>
	/// One cut-in prefab per rarity: N, R, SR and SSR. Each instance is created inactive under
	/// App.UI.Main and gets its own SdChr01 character placed inside it.
	/// </summary>
	private const string ScoutCutinNPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_N.prefab";
	private const string ScoutCutinRPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_R.prefab";
	private const string ScoutCutinSRPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SR.prefab";
	private const string ScoutCutinSSRPath = "Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SSR.prefab";
	/// <summary>
	/// Effect and light prefabs. Each is loaded once as a template and then cloned onto every
	/// character by coSdChr; LightSpot02 is cloned three times per character.
	/// </summary>
	private const string EffGlittergoldPath = "Prefab/3D/ScoutMain/Stage/Eff_Glittergold.prefab";
	private const string EffGlittersilverPath = "Prefab/3D/ScoutMain/Stage/Eff_Glittersilver.prefab";
	private const string EffTornadoPath = "Prefab/3D/ScoutMain/Stage/Eff_Tornado.prefab";
	private const string LightSpot01Path = "Prefab/3D/ScoutMain/Stage/Light_Spot01.prefab";
	private const string LightSpot02Path = "Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab";

	//Sequence:ガチャシーン関係
	[HideInInspector] public GameObject scoutSequence = null;
	/// <summary>
	/// Each field here that a stage coroutine assigns comes from GetComponent&lt;FSequence&gt; on
	/// the instantiated controller prefab. A field is therefore null before its stage coroutine has
	/// run, and also stays null if that prefab carries no FSequence.
	/// </summary>
	[HideInInspector] public FSequence sequenceStage000;
	[HideInInspector] public FSequence sequenceStage010;
	[HideInInspector] public FSequence sequenceStage020;
	[HideInInspector] public FSequence sequenceStage021;
	[HideInInspector] public FSequence sequenceStage030;
	[HideInInspector] public FSequence sequenceStage031;
	[HideInInspector] public FSequence sequenceStage032;
	[HideInInspector] public FSequence sequenceStage033;
	[HideInInspector] public FSequence sequenceStage040;
	[HideInInspector] public FSequence sequenceStage041;
	[HideInInspector] public FSequence sequenceStage050_01;
	[HideInInspector] public FSequence sequenceStage050_02;
	[HideInInspector] public FSequence sequenceStage050_03;
	[HideInInspector] public FSequence sequenceStage053_01;
	[HideInInspector] public FSequence sequenceStage053_02;
	[HideInInspector] public FSequence sequenceStage053_03;
	[HideInInspector] public FSequence sequenceStage060;
	[HideInInspector] public FSequence sequenceSdChr000;
	[HideInInspector] public FSequence sequenceSdChr020;
	[HideInInspector] public FSequence sequenceSdChr021;
	[HideInInspector] public FSequence sequenceSdChr022;
	[HideInInspector] public FSequence sequenceSdChr030;
	[HideInInspector] public FSequence sequenceSdChr031;
	[HideInInspector] public FSequence sequenceSdChr032;
	[HideInInspector] public FSequence sequenceSdChr033;
	[HideInInspector] public FSequence sequenceSdChr034;
	[HideInInspector] public FSequence sequenceSdChr035;
	[HideInInspector] public FSequence sequenceSdChr036;
	[HideInInspector] public FSequence sequenceSdChr037;
	[HideInInspector] public FSequence sequenceSdChr038;
	[HideInInspector] public FSequence sequenceSdChr040;
	[HideInInspector] public FSequence sequenceSdChr041;
	[HideInInspector] public FSequence sequenceSdChr042;
	[HideInInspector] public FSequence sequenceSdChr043;
	[HideInInspector] public FSequence sequenceSdChr044;
	[HideInInspector] public FSequence sequenceSdChr045;
	[HideInInspector] public FSequence sequenceSdChr050_01;
	[HideInInspector] public FSequence sequenceSdChr050_02;
	[HideInInspector] public FSequence sequenceSdChr050_03;
	[HideInInspector] public FSequence sequenceSdChr051_01;
	[HideInInspector] public FSequence sequenceSdChr051_02;
	[HideInInspector] public FSequence sequenceSdChr051_03;
	[HideInInspector] public FSequence sequenceSdChr052_01;
	[HideInInspector] public FSequence sequenceSdChr052_02;
	[HideInInspector] public FSequence sequenceSdChr052_03;
	[HideInInspector] public FSequence sequenceSdChr053_01;
	[HideInInspector] public FSequence sequenceSdChr053_02;
	[HideInInspector] public FSequence sequenceSdChr053_03;
	[HideInInspector] public FSequence sequenceSdChr060;
	[HideInInspector] public FSequence sequenceCutIn000;
	[HideInInspector] public FSequence sequenceCutIn001;
	[HideInInspector] public FSequence sequenceCutIn002;
	[HideInInspector] public FSequence sequenceCutIn003;
	[HideInInspector] public FSequence sequenceCutIn050_01;
	[HideInInspector] public FSequence sequenceCutIn050_02;
	[HideInInspector] public FSequence sequenceCutIn050_03;
	[HideInInspector] public FSequence sequenceCutIn051_01;
	[HideInInspector] public FSequence sequenceCutIn051_02;
	[HideInInspector] public FSequence sequenceCutIn051_03;
	[HideInInspector] public FSequence sequenceCutIn052_01;
	[HideInInspector] public FSequence sequenceCutIn052_02;
	[HideInInspector] public FSequence sequenceCutIn052_03;
	[HideInInspector] public FSequence sequenceCutIn053_01;
	[HideInInspector] public FSequence sequenceCutIn053_02;
	[HideInInspector] public FSequence sequenceCutIn053_03;
	[HideInInspector] public FSequence sequenceCutIn060_01;
	[HideInInspector] public FSequence sequenceCutIn060_02;
	[HideInInspector] public FSequence sequenceCutIn060_03;
	/// <summary>
	/// Filled by stage05. The trailing 01, 02 or 03 matches the _1, _2, _3 or _01, _02, _03 suffix
	/// of the source prefab; for example, sequenceCutIn05102 comes from Scout_CutIn_051_02 and
	/// sequenceStage05001 from Scout_Stage_050_1.
	/// </summary>
	[HideInInspector] public FSequence sequenceStage05301;
	[HideInInspector] public FSequence sequenceStage05302;
	[HideInInspector] public FSequence sequenceStage05001;
	[HideInInspector] public FSequence sequenceStage05002;
	[HideInInspector] public FSequence sequenceStage05003;
	[HideInInspector] public FSequence sequenceSdChr05301;
	[HideInInspector] public FSequence sequenceSdChr05201;
	[HideInInspector] public FSequence sequenceSdChr05101;
	[HideInInspector] public FSequence sequenceSdChr05001;
	[HideInInspector] public FSequence sequenceCutIn05301;
	[HideInInspector] public FSequence sequenceCutIn05201;
	[HideInInspector] public FSequence sequenceCutIn05101;
	[HideInInspector] public FSequence sequenceCutIn05001;
	[HideInInspector] public FSequence sequenceCutIn05302;
	[HideInInspector] public FSequence sequenceCutIn05202;
	[HideInInspector] public FSequence sequenceCutIn05102;
	[HideInInspector] public FSequence sequenceCutIn05002;
	[HideInInspector] public FSequence sequenceSdChr05302;
	[HideInInspector] public FSequence sequenceSdChr05202;
	[HideInInspector] public FSequence sequenceSdChr05102;
	[HideInInspector] public FSequence sequenceSdChr05002;
	[HideInInspector] public FSequence sequenceCutIn05303;
	[HideInInspector] public FSequence sequenceCutIn05203;
	[HideInInspector] public FSequence sequenceCutIn05103;
	[HideInInspector] public FSequence sequenceCutIn05003;
	[HideInInspector] public FSequence sequenceSdChr05303;
	[HideInInspector] public FSequence sequenceSdChr05203;
	[HideInInspector] public FSequence sequenceSdChr05103;
	[HideInInspector] public FSequence sequenceSdChr05003;
	/// <summary>
	/// Filled by stage06 from Scout_CutIn_060 through Scout_CutIn_063, in that order.
	/// </summary>
	[HideInInspector] public FSequence sequenceCutIn060;
	[HideInInspector] public FSequence sequenceCutIn061;
	[HideInInspector] public FSequence sequenceCutIn062;
	[HideInInspector] public FSequence sequenceCutIn063;
	//Stage:ステージ
	[HideInInspector] public ScoutAll scoutAll = null;
	/// <summary>
	/// Provides the ctrlMonitor, whose layer scoutBase sets, and the linkSdChr01 to linkSdChr11
	/// slots that the stage characters are parented under.
	/// </summary>
	[HideInInspector] public ScoutStage scoutStage = null;
	/// <summary>
	/// Hall instance, held so that its layer can be set once the request has finished.
	/// </summary>
	private GameObject scoutHall = null;

	/// <summary>
	/// Prefab templates returned by AppResourceManager.Load, not scene objects. coSdChr clones them
	/// and copies each template's local position, local scale and name onto every clone.
	/// </summary>
	private GameObject prefabLinkEff01EffGlittergold = null;
	private GameObject prefabLinkEff01EffGlittersilver = null;
	private GameObject prefabLinkEff01EffTornado = null;
	private GameObject prefabLinkEff01LightSpot01 = null;
	private GameObject prefabLinkEff01LightSpot02 = null;
	//トゥインクルの役立士
	private GameObject sdChr01 = null;
	private GameObject sdChr02 = null;
	private GameObject sdChr03 = null;
	private GameObject sdChr04 = null;
	private GameObject sdChr05 = null;
	private GameObject sdChr06 = null;
	private GameObject sdChr07 = null;
	private GameObject sdChr08 = null;
	private GameObject sdChr09 = null;
	private GameObject sdChr10 = null;
	private GameObject sdChr11 = null;
	//Cutin
	private GameObject _sdChrN = null;
	private GameObject _sdChrR = null;
	private GameObject _sdChrSR = null;
	private GameObject _sdChrSSR = null;
	/// <summary>
	/// CharactorSdScript of each cut-in character, cached at the very end of scoutBase after its
	/// effects have been attached.
	/// </summary>
	[HideInInspector] public CharactorSdScript sdScriptN = null;
	[HideInInspector] public CharactorSdScript sdScriptR = null;
	[HideInInspector] public CharactorSdScript sdScriptSR = null;
	[HideInInspector] public CharactorSdScript sdScriptSSR = null;
	/// <summary>
	/// ScoutCutIn component of each cut-in instance. Its linkSdChr is the parent that the matching
	/// cut-in character is created under.
	/// </summary>
	[HideInInspector] public ScoutCutIn scoutCutinN = null;
	[HideInInspector] public ScoutCutIn scoutCutinR = null;
	[HideInInspector] public ScoutCutIn scoutCutinSR = null;
	[HideInInspector] public ScoutCutIn scoutCutinSSR = null;
	/// <summary>
	/// Cut-in root objects. They are deactivated inside their creation callbacks and stay inactive
	/// here.
	/// </summary>
	private GameObject _scoutCutinN = null;
	private GameObject _scoutCutinR = null;
	private GameObject _scoutCutinSR = null;
	private GameObject _scoutCutinSSR = null;


	/// <summary>
	/// Shows or hides the whole scene root together with everything under it. scoutAll is only
	/// assigned inside scoutBase, so calling this before that step has run throws a
	/// NullReferenceException.
	/// </summary>
	public void scoutObjectEnabled( bool flag_ ){
		scoutAll.gameObject.SetActive( flag_ );
	}

	/// <summary>
	/// Stores this component's own GameObject as the parent of every sequence instance. It must be
	/// set before any stage coroutine runs, since each one passes scoutSequence as the parent of
	/// its requests.
	/// </summary>
	protected override void onAwake ()
	{
		scoutSequence = this.gameObject;
	}
	protected override void onDestroy () { }

	private void Init(){
	}

	/// <summary>
	/// 事前にScoutMainResourceで使うリソースをDLする
	/// </summary>
	public IEnumerator ScoutMainDownloadResource(){
		// Every file path constant in the class is requested here, each under TagName. The SdChr10
		// prefab is requested once even though scoutBase instantiates it twice. Nothing in this
		// coroutine waits for or checks the result of any download.
		download( ScoutAllPath );
		download( ScoutHallPath );
		download( ScoutStagePath );
		download( ScoutCutinNPath );
		download( ScoutCutinRPath );
		download( ScoutCutinSRPath );
		download( ScoutCutinSSRPath );
		download( SdChr01Path );
		download( SdChr02Path );
		download( SdChr03Path );
		download( SdChr04Path );
		download( SdChr05Path );
		download( SdChr06Path );
		download( SdChr07Path );
		download( SdChr08Path );
		download( SdChr09Path );
		download( SdChr10Path );
		download( EffGlittergoldPath );
		download( EffGlittersilverPath );
		download( EffTornadoPath );
		download( LightSpot01Path );
		download( LightSpot02Path );
		download( SequenceStage000Path );
		download( SequenceStage010Path );
		download( SequenceStage020Path );
		download( SequenceStage021Path );
		download( SequenceStage030Path );
		download( SequenceStage031Path );
		download( SequenceStage032Path );
		download( SequenceStage033Path );
		download( SequenceStage040Path );
		download( SequenceStage041Path );
		download( SequenceStage0501Path );
		download( SequenceStage0502Path );
		download( SequenceStage0503Path );
		download( SequenceStage0531Path );
		download( SequenceStage0532Path );
		download( SequenceStage060Path );
		download( SequenceCutIn000Path );
		download( SequenceCutIn001Path );
		download( SequenceCutIn002Path );
		download( SequenceCutIn003Path );
		download( SequenceCutIn05001Path );
		download( SequenceCutIn05002Path );
		download( SequenceCutIn05003Path );
		download( SequenceCutIn05101Path );
		download( SequenceCutIn05102Path );
		download( SequenceCutIn05103Path );
		download( SequenceCutIn05201Path );
		download( SequenceCutIn05202Path );
		download( SequenceCutIn05203Path );
		download( SequenceCutIn05301Path );
		download( SequenceCutIn05302Path );
		download( SequenceCutIn05303Path );
		download( SequenceCutIn060Path );
		download( SequenceCutIn061Path );
		download( SequenceCutIn062Path );
		download( SequenceCutIn063Path );
		download( SequenceSdChr000Path );
		download( SequenceSdChr020Path );
		download( SequenceSdChr021Path );
		download( SequenceSdChr022Path );
		download( SequenceSdChr030Path );
		download( SequenceSdChr031Path );
		download( SequenceSdChr032Path );
		download( SequenceSdChr033Path );
		download( SequenceSdChr034Path );
		download( SequenceSdChr035Path );
		download( SequenceSdChr036Path );
		download( SequenceSdChr037Path );
		download( SequenceSdChr038Path );
		download( SequenceSdChr040Path );
		download( SequenceSdChr041Path );
		download( SequenceSdChr042Path );
		download( SequenceSdChr043Path );
		download( SequenceSdChr044Path );
		download( SequenceSdChr045Path );
		download( SequenceSdChr05001Path );
		download( SequenceSdChr05002Path );
		download( SequenceSdChr05003Path );
		download( SequenceSdChr05101Path );
		download( SequenceSdChr05102Path );
		download( SequenceSdChr05103Path );
		download( SequenceSdChr05201Path );
		download( SequenceSdChr05202Path );
		download( SequenceSdChr05203Path );
		download( SequenceSdChr05301Path );
		download( SequenceSdChr05302Path );
		download( SequenceSdChr05303Path );
		// The single yield comes after all requests are issued. A caller that yields on this
		// coroutine resumes after one frame, not when the downloads finish.
		yield return true;
	}

	/// <summary>
	/// Requests one asset under the shared TagName, with the third argument left null.
	/// </summary>
	private void download( string path ){
		AppResourceManager.Download( path, TagName, null );
	}

	/// <summary>
	/// Starts the build as its own coroutine and ends after one yield, so yielding on this call
	/// does not wait for the build; poll keepWaitingFirst instead. By the time this yields, the
	/// inner coroutine has already set keepWaitingFirst, because StartCoroutine runs it up to its
	/// first yield before returning.
	/// </summary>
	public IEnumerator ScoutMainCreateInstanceFirst(){
		StartCoroutine(ScoutMainCreateInstanceFirst_());
		yield return true;
	}
	/// <summary>
	/// Runs scoutBase and then stage00 through stage06 one after another, each awaited with yield
	/// return StartCoroutine, so at most one instance request from this build is in flight at a
	/// time. A call made after the build has finished finds both flags true. It skips the block and
	/// the wait loop, and clears keepWaitingFirst before its first yield.
	/// </summary>
	private IEnumerator ScoutMainCreateInstanceFirst_() {
		keepWaitingFirst = true;
		// The build runs only once per instance. Later calls wait for it, then clear keepWaitingFirst.
		if ( !generatedFirstFlag ) {
			// Set before the first yield, so a call that starts while the build is running sees it
			// and goes to the wait loop instead of building a second copy of everything.
			generatedFirstFlag = true;
			yield return StartCoroutine(scoutBase());
			yield return StartCoroutine(stage00());
			yield return StartCoroutine(stage01());
			yield return StartCoroutine(stage02());
			yield return StartCoroutine(stage03());
			yield return StartCoroutine(stage04());
			yield return StartCoroutine(stage05());
			yield return StartCoroutine(stage06());
			// Set only after all eight coroutines have returned. Calls waiting in the loop below
			// need this flag before they can clear keepWaitingFirst.
			builtFirstFlag = true;
		}
		while ( !builtFirstFlag ) yield return new WaitForEndOfFrame();
		keepWaitingFirst = false;
		yield return true;
	}

	//scoutBase
	public IEnumerator scoutBase(){
		// Every step follows one pattern. CreateInstanceRequest takes a callback, an asset path, a
		// parent and the tag, and the loop after it checks keepWaiting at each frame end until it
		// clears. The code after each loop reads the field its callback set, so it relies on the
		// callback having run before keepWaiting turns false. Parenting fixes the order: scoutAll
		// comes before the hall and stage, scoutStage before the characters, the effect templates
		// before coSdChr, and each cut-in before its character.
		AppResourceManager.Request _request;

		// The root is deactivated inside its callback as soon as it exists, so the scene stays
		// hidden until scoutObjectEnabled(true) is called.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			scoutAll = go.GetComponent<ScoutAll>();
			scoutAll.gameObject.SetActive(false);
		}, ScoutAllPath, App.UI.D3D, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		// The hall goes under scoutAll.ctrlScale, which is why scoutAll had to be finished first.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			scoutHall = go;
		}, ScoutHallPath, scoutAll.ctrlScale, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		// Applies the layer that AppUIManager.GetLayer returns for App.UI.Main to the hall through
		// SetLayerChildren, once the hall exists.
		scoutHall.SetLayerChildren( AppUIManager.GetLayer(App.UI.Main), false );

		// The stage also goes under scoutAll.ctrlScale. Its link slots become the parents of the
		// character requests below.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			scoutStage = go.GetComponent<ScoutStage>();
		}, ScoutStagePath, scoutAll.ctrlScale, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		// Only the stage's ctrlMonitor is given the App.UI.Back layer; the rest of the stage is
		// not changed here.
		scoutStage.ctrlMonitor.SetLayerChildren( AppUIManager.GetLayer(App.UI.Back), false );

		// Loaded as templates rather than instantiated. They must be assigned before the first
		// coSdChr call, which clones each of them for every character.
		prefabLinkEff01EffGlittergold = AppResourceManager.Load<GameObject>( EffGlittergoldPath, "ScoutMain" );
		prefabLinkEff01EffGlittersilver = AppResourceManager.Load<GameObject>( EffGlittersilverPath, "ScoutMain" );
		prefabLinkEff01EffTornado = AppResourceManager.Load<GameObject>( EffTornadoPath, "ScoutMain" );
		prefabLinkEff01LightSpot01 = AppResourceManager.Load<GameObject>( LightSpot01Path, "ScoutMain" );
		prefabLinkEff01LightSpot02 = AppResourceManager.Load<GameObject>( LightSpot02Path, "ScoutMain" );

		// Each stage character is created in its matching scoutStage.linkSdChr slot, one request
		// at a time, with every request finishing before the next begins.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr01 = go;
		}, SdChr01Path, scoutStage.linkSdChr01, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr02 = go;
		}, SdChr02Path, scoutStage.linkSdChr02, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr03 = go;
		}, SdChr03Path, scoutStage.linkSdChr03, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr04 = go;
		}, SdChr04Path, scoutStage.linkSdChr04, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr05 = go;
		}, SdChr05Path, scoutStage.linkSdChr05, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr06 = go;
		}, SdChr06Path, scoutStage.linkSdChr06, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr07 = go;
		}, SdChr07Path, scoutStage.linkSdChr07, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr08 = go;
		}, SdChr08Path, scoutStage.linkSdChr08, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr09 = go;
		}, SdChr09Path, scoutStage.linkSdChr09, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr10 = go;
		}, SdChr10Path, scoutStage.linkSdChr10, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		// The eleventh slot reuses the SdChr10 prefab. The rename gives this second copy a name
		// that matches its slot instead of the prefab it shares.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sdChr11 = go;
			sdChr11.name = "SdChr11";
		}, SdChr10Path, scoutStage.linkSdChr11, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		// Attaches the effect clones to every stage character in slot order. coSdChr does all of
		// its work before its single yield, so each character is fully equipped within its
		// StartCoroutine call.
		yield return StartCoroutine( coSdChr( sdChr01 ) );
		yield return StartCoroutine( coSdChr( sdChr02 ) );
		yield return StartCoroutine( coSdChr( sdChr03 ) );
		yield return StartCoroutine( coSdChr( sdChr04 ) );
		yield return StartCoroutine( coSdChr( sdChr05 ) );
		yield return StartCoroutine( coSdChr( sdChr06 ) );
		yield return StartCoroutine( coSdChr( sdChr07 ) );
		yield return StartCoroutine( coSdChr( sdChr08 ) );
		yield return StartCoroutine( coSdChr( sdChr09 ) );
		yield return StartCoroutine( coSdChr( sdChr10 ) );
		yield return StartCoroutine( coSdChr( sdChr11 ) );

		// Once the effects are attached, every character slot is deactivated, so all eleven stage
		// characters start hidden along with their effects. Showing one means reactivating its
		// slot.
		scoutStage.linkSdChr01.SetActive( false );
		scoutStage.linkSdChr02.SetActive( false );
		scoutStage.linkSdChr03.SetActive( false );
		scoutStage.linkSdChr04.SetActive( false );
		scoutStage.linkSdChr05.SetActive( false );
		scoutStage.linkSdChr06.SetActive( false );
		scoutStage.linkSdChr07.SetActive( false );
		scoutStage.linkSdChr08.SetActive( false );
		scoutStage.linkSdChr09.SetActive( false );
		scoutStage.linkSdChr10.SetActive( false );
		scoutStage.linkSdChr11.SetActive( false );

		// Each cut-in is created under App.UI.Main and deactivated inside its callback, before
		// keepWaiting clears, so it is never visible after creation.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_scoutCutinN = go;
			_scoutCutinN.SetActive(false);
		}, ScoutCutinNPath, App.UI.Main, TagName );
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_scoutCutinR = go;
			_scoutCutinR.SetActive(false);
		}, ScoutCutinRPath, App.UI.Main, TagName );
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_scoutCutinSR = go;
			_scoutCutinSR.SetActive(false);
		}, ScoutCutinSRPath, App.UI.Main, TagName );
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_scoutCutinSSR = go;
			_scoutCutinSSR.SetActive(false);
		}, ScoutCutinSSRPath, App.UI.Main, TagName );
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		// The ScoutCutIn components are fetched before the cut-in characters are requested,
		// because each provides the linkSdChr its character is parented under.
		scoutCutinN = _scoutCutinN.GetComponent<ScoutCutIn>();
		scoutCutinR = _scoutCutinR.GetComponent<ScoutCutIn>();
		scoutCutinSR = _scoutCutinSR.GetComponent<ScoutCutIn>();
		scoutCutinSSR = _scoutCutinSSR.GetComponent<ScoutCutIn>();
		// Every cut-in gets its own SdChr01 instance, and all four are renamed SdChr01 regardless
		// of rarity. They differ only in which cut-in's linkSdChr holds them.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_sdChrN = go;
			_sdChrN.name = "SdChr01";
		}, SdChr01Path, scoutCutinN.linkSdChr, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_sdChrR = go;
			_sdChrR.name = "SdChr01";
		}, SdChr01Path, scoutCutinR.linkSdChr, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_sdChrSR = go;
			_sdChrSR.name = "SdChr01";
		}, SdChr01Path, scoutCutinSR.linkSdChr, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			_sdChrSSR = go;
			_sdChrSSR.name = "SdChr01";
		}, SdChr01Path, scoutCutinSSR.linkSdChr, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();

		// Cut-in characters receive the same seven effect clones as the stage characters.
		yield return StartCoroutine( coSdChr( _sdChrN ) );
		yield return StartCoroutine( coSdChr( _sdChrR ) );
		yield return StartCoroutine( coSdChr( _sdChrSR ) );
		yield return StartCoroutine( coSdChr( _sdChrSSR ) );

		// These stay null until this point, so reading them before scoutBase has finished yields
		// null.
		sdScriptN = _sdChrN.GetComponent<CharactorSdScript>();
		sdScriptR = _sdChrR.GetComponent<CharactorSdScript>();
		sdScriptSR = _sdChrSR.GetComponent<CharactorSdScript>();
		sdScriptSSR = _sdChrSSR.GetComponent<CharactorSdScript>();

		// Ends after one more frame; the caller's yield on scoutBase resumes only after that.
		yield return true;
	}

	/// <summary>
	/// Clones each effect template under the character's CharactorSdScript.linkEff01Obj:
	/// Glittergold, Glittersilver, Tornado and LightSpot01 once each, and LightSpot02 three times,
	/// making seven children per call. The character must carry a CharactorSdScript, since
	/// GetComponent would return null otherwise. The templates must already be loaded. All of the
	/// work happens before the only yield.
	/// </summary>
	IEnumerator coSdChr( GameObject sdObj_){
		GameObject _linkEff01Obj = sdObj_.GetComponent<CharactorSdScript>().linkEff01Obj;
		
		GameObject _linkEff01EffGlittergold = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01EffGlittergold);
		// Assigning transform.parent keeps the clone's world position. The next two lines
		// therefore overwrite its local position and scale with the template's values, placing it
		// relative to linkEff01Obj.
		_linkEff01EffGlittergold.transform.parent = _linkEff01Obj.transform;
		_linkEff01EffGlittergold.transform.localPosition = prefabLinkEff01EffGlittergold.transform.localPosition;
		_linkEff01EffGlittergold.transform.localScale = prefabLinkEff01EffGlittergold.transform.localScale;
		// Instantiate adds a (Clone) suffix to the name; copying the template's name removes it.
		_linkEff01EffGlittergold.name = prefabLinkEff01EffGlittergold.name;

		GameObject _linkEff01EffGlittersilver = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01EffGlittersilver);
		_linkEff01EffGlittersilver.transform.parent = _linkEff01Obj.transform;
		_linkEff01EffGlittersilver.transform.localPosition = prefabLinkEff01EffGlittersilver.transform.localPosition;
		_linkEff01EffGlittersilver.transform.localScale = prefabLinkEff01EffGlittersilver.transform.localScale;
		_linkEff01EffGlittersilver.name = prefabLinkEff01EffGlittersilver.name;

		GameObject _linkEff01EffTornado = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01EffTornado);
		_linkEff01EffTornado.transform.parent = _linkEff01Obj.transform;
		_linkEff01EffTornado.transform.localPosition = prefabLinkEff01EffTornado.transform.localPosition;
		_linkEff01EffTornado.transform.localScale = prefabLinkEff01EffTornado.transform.localScale;
		_linkEff01EffTornado.name = prefabLinkEff01EffTornado.name;
		
		GameObject _linkEff01LightSpot01 = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01LightSpot01);
		_linkEff01LightSpot01.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot01.transform.localPosition = prefabLinkEff01LightSpot01.transform.localPosition;
		_linkEff01LightSpot01.transform.localScale = prefabLinkEff01LightSpot01.transform.localScale;
		_linkEff01LightSpot01.name = prefabLinkEff01LightSpot01.name;
		
		GameObject _linkEff01LightSpot02 = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01LightSpot02);
		_linkEff01LightSpot02.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot02.transform.localPosition = prefabLinkEff01LightSpot02.transform.localPosition;
		_linkEff01LightSpot02.transform.localScale = prefabLinkEff01LightSpot02.transform.localScale;
		_linkEff01LightSpot02.name = prefabLinkEff01LightSpot02.name;

		// Two further LightSpot02 copies get _1 and _2 appended to the template name. If the
		// template is named X, the three LightSpot02 children under one link are X, X_1 and X_2,
		// so each child has a distinct name.
		GameObject _linkEff01LightSpot02_1 = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01LightSpot02);
		_linkEff01LightSpot02_1.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot02_1.transform.localPosition = prefabLinkEff01LightSpot02.transform.localPosition;
		_linkEff01LightSpot02_1.transform.localScale = prefabLinkEff01LightSpot02.transform.localScale;
		_linkEff01LightSpot02_1.name = prefabLinkEff01LightSpot02.name + "_1";

		GameObject _linkEff01LightSpot02_2 = UnityEngine.Object.Instantiate<GameObject>(prefabLinkEff01LightSpot02);
		_linkEff01LightSpot02_2.transform.parent = _linkEff01Obj.transform;
		_linkEff01LightSpot02_2.transform.localPosition = prefabLinkEff01LightSpot02.transform.localPosition;
		_linkEff01LightSpot02_2.transform.localScale = prefabLinkEff01LightSpot02.transform.localScale;
		_linkEff01LightSpot02_2.name = prefabLinkEff01LightSpot02.name + "_2";

		yield return true;
	}

	//スタッフシーン
	public IEnumerator stage00(){
		// Creates the stage 000 controller, its SD character sequence and cut-ins 000 to 003, all
		// under scoutSequence. After each request clears there is one extra end-of-frame wait, so
		// consecutive creations never happen within the same frame end.
		AppResourceManager.Request _request;
		
		// The callback stores the FSequence from the new instance. The extra wait below starts
		// only after keepWaiting has cleared.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage000 = go.GetComponent<FSequence>();
		}, SequenceStage000Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr000 = go.GetComponent<FSequence>();
		}, SequenceSdChr000Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn000 = go.GetComponent<FSequence>();
		}, SequenceCutIn000Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn001 = go.GetComponent<FSequence>();
		}, SequenceCutIn001Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn002 = go.GetComponent<FSequence>();
		}, SequenceCutIn002Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn003 = go.GetComponent<FSequence>();
		}, SequenceCutIn003Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// Ending with a value-returning yield adds one more frame before the caller resumes.
		yield return true;
	}
	/// <summary>
	/// Creates only the stage 010 controller, followed by two extra end-of-frame waits instead of
	/// one.
	/// </summary>
	private IEnumerator stage01(){
		AppResourceManager.Request _request;
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage010 = go.GetComponent<FSequence>();
		}, SequenceStage010Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		yield return true;
	}
	/// <summary>
	/// Creates the stage 020 and 021 controllers and the SD character sequences 020 to 022, one
	/// request at a time with an extra end-of-frame wait after each.
	/// </summary>
	private IEnumerator stage02(){
		AppResourceManager.Request _request;
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage020 = go.GetComponent<FSequence>();
		}, SequenceStage020Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage021 = go.GetComponent<FSequence>();
		}, SequenceStage021Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr020 = go.GetComponent<FSequence>();
		}, SequenceSdChr020Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr021 = go.GetComponent<FSequence>();
		}, SequenceSdChr021Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr022 = go.GetComponent<FSequence>();
		}, SequenceSdChr022Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		yield return true;
	}
	/// <summary>
	/// Creates stage controllers 030 to 033 and SD character sequences 030 to 038, then renames the
	/// four stage objects. The renames come last because they need every stage field to be
	/// assigned.
	/// </summary>
	private IEnumerator stage03(){
		AppResourceManager.Request _request;
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage030 = go.GetComponent<FSequence>();
		}, SequenceStage030Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage031 = go.GetComponent<FSequence>();
		}, SequenceStage031Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage032 = go.GetComponent<FSequence>();
		}, SequenceStage032Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage033 = go.GetComponent<FSequence>();
		}, SequenceStage033Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr030 = go.GetComponent<FSequence>();
		}, SequenceSdChr030Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr031 = go.GetComponent<FSequence>();
		}, SequenceSdChr031Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr032 = go.GetComponent<FSequence>();
		}, SequenceSdChr032Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr033 = go.GetComponent<FSequence>();
		}, SequenceSdChr033Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr034 = go.GetComponent<FSequence>();
		}, SequenceSdChr034Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr035 = go.GetComponent<FSequence>();
		}, SequenceSdChr035Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr036 = go.GetComponent<FSequence>();
		}, SequenceSdChr036Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr037 = go.GetComponent<FSequence>();
		}, SequenceSdChr037Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr038 = go.GetComponent<FSequence>();
		}, SequenceSdChr038Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// Setting name on a component renames its GameObject. These four therefore become
		// Scout_Stage030 to Scout_Stage033, which have no underscore before the number, unlike
		// their prefab files.
		sequenceStage030.name = "Scout_Stage030";
		sequenceStage031.name = "Scout_Stage031";
		sequenceStage032.name = "Scout_Stage032";
		sequenceStage033.name = "Scout_Stage033";
		yield return true;
	}
	/// <summary>
	/// Creates stage controllers 040 and 041 and SD character sequences 040 to 045, each under
	/// scoutSequence with an extra end-of-frame wait.
	/// </summary>
	private IEnumerator stage04(){
		AppResourceManager.Request _request;
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage040 = go.GetComponent<FSequence>();
		}, SequenceStage040Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage041 = go.GetComponent<FSequence>();
		}, SequenceStage041Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr040 = go.GetComponent<FSequence>();
		}, SequenceSdChr040Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr041 = go.GetComponent<FSequence>();
		}, SequenceSdChr041Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr042 = go.GetComponent<FSequence>();
		}, SequenceSdChr042Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr043 = go.GetComponent<FSequence>();
		}, SequenceSdChr043Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr044 = go.GetComponent<FSequence>();
		}, SequenceSdChr044Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr045 = go.GetComponent<FSequence>();
		}, SequenceSdChr045Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		yield return true;
	}
	/// <summary>
	/// Creates the 050 to 053 sequences in three passes grouped by suffix. The 01 pass covers
	/// stages 053_1, 053_2 and 050_1, then SD characters and cut-ins for 053, 052, 051 and 050. The
	/// 02 pass starts with stage 050_2, and the 03 pass starts with stage 050_3. Within each pass
	/// the cut-ins and SD characters run from 053 down to 050.
	/// </summary>
	private IEnumerator stage05(){
		AppResourceManager.Request _request;

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage05301 = go.GetComponent<FSequence>();
		}, SequenceStage0531Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage05302 = go.GetComponent<FSequence>();
		}, SequenceStage0532Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage05001 = go.GetComponent<FSequence>();
		}, SequenceStage0501Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05301 = go.GetComponent<FSequence>();
		}, SequenceSdChr05301Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05201 = go.GetComponent<FSequence>();
		}, SequenceSdChr05201Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05101 = go.GetComponent<FSequence>();
		}, SequenceSdChr05101Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05001 = go.GetComponent<FSequence>();
		}, SequenceSdChr05001Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05301 = go.GetComponent<FSequence>();
		}, SequenceCutIn05301Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05201 = go.GetComponent<FSequence>();
		}, SequenceCutIn05201Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05101 = go.GetComponent<FSequence>();
		}, SequenceCutIn05101Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05001 = go.GetComponent<FSequence>();
		}, SequenceCutIn05001Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// Start of the 02 pass: stage 050_2, then the _02 cut-ins and SD characters from 053 down
		// to 050.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage05002 = go.GetComponent<FSequence>();
		}, SequenceStage0502Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05302 = go.GetComponent<FSequence>();
		}, SequenceCutIn05302Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05202 = go.GetComponent<FSequence>();
		}, SequenceCutIn05202Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05102 = go.GetComponent<FSequence>();
		}, SequenceCutIn05102Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05002 = go.GetComponent<FSequence>();
		}, SequenceCutIn05002Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05302 = go.GetComponent<FSequence>();
		}, SequenceSdChr05302Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05202 = go.GetComponent<FSequence>();
		}, SequenceSdChr05202Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05102 = go.GetComponent<FSequence>();
		}, SequenceSdChr05102Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05002 = go.GetComponent<FSequence>();
		}, SequenceSdChr05002Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// Start of the 03 pass: stage 050_3, then the _03 cut-ins and SD characters from 053 down
		// to 050.
		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage05003 = go.GetComponent<FSequence>();
		}, SequenceStage0503Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05303 = go.GetComponent<FSequence>();
		}, SequenceCutIn05303Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05203 = go.GetComponent<FSequence>();
		}, SequenceCutIn05203Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05103 = go.GetComponent<FSequence>();
		}, SequenceCutIn05103Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn05003 = go.GetComponent<FSequence>();
		}, SequenceCutIn05003Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05303 = go.GetComponent<FSequence>();
		}, SequenceSdChr05303Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05203 = go.GetComponent<FSequence>();
		}, SequenceSdChr05203Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05103 = go.GetComponent<FSequence>();
		}, SequenceSdChr05103Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceSdChr05003 = go.GetComponent<FSequence>();
		}, SequenceSdChr05003Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		yield return true;
	}
	/// <summary>
	/// Creates stage controller 060 and cut-in sequences 060 to 063. This is the last step of the
	/// build, after which builtFirstFlag is set.
	/// </summary>
	private IEnumerator stage06(){
		AppResourceManager.Request _request;

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceStage060 = go.GetComponent<FSequence>();
		}, SequenceStage060Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn060 = go.GetComponent<FSequence>();
		}, SequenceCutIn060Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn061 = go.GetComponent<FSequence>();
		}, SequenceCutIn061Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn062 = go.GetComponent<FSequence>();
		}, SequenceCutIn062Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		_request = AppUIManager.CreateInstanceRequest( ( go )=> {
			sequenceCutIn063 = go.GetComponent<FSequence>();
		}, SequenceCutIn063Path, scoutSequence, TagName);
		while( _request.keepWaiting ) yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		yield return true;
	}
}
