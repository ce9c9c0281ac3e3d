/*
 * Runs a scout presentation built from Flux sequences. Start loads textures and names for the
 * characters chosen by getChar, then createItem stores in m_proc.Func a delegate that advances the
 * createGameObject coroutine one step per call; Update calls m_proc.Update each frame. Once every
 * cut-in object has been built, startScout picks the first ScoutClass with playFlag set. It chains
 * stages 0 to 4, where each master sequence's finish callback starts the next stage. Stage 5 plays
 * one cut-in per entry through In, On and Out phases, and stage 6 closes the presentation. Cloned
 * sequences are cached by name in m_fSequenceList under the "Sequence" child object.
 */
using Flux;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class ScoutMainFluxManager : BaseFluxManager<ScoutMainFluxManager> {
	private const string SdChr01 = "SdChr01";
	private const string Tag = "ScoutMain";
	private const string Path_SD = "Prefab/3D/ShowMain/SdChr/SdChr{0:00}.prefab";

	/// <summary>
	/// Each value indexes setChar; position i in this array becomes key i in the texture and name
	/// dictionaries and feeds stage-5 cut-in entry i.
	/// </summary>
	[Header ( "表示確認したいキャラデータのseqを指定してください" )]
	public int[]							getChar;

	/// <summary>
	/// Start indexes this array directly with getChar values, so the seq field is not what the
	/// lookup uses.
	/// </summary>
	[Header ( "キャラデータ(データを追加した際はseqをカウントアップしてください)" )]
	public SetChar[]						setChar;

	/// <summary>
	/// Only the first entry with playFlag set is played.
	/// </summary>
	public ScoutClass[]						scoutClass;

	public ScriptableObject					testSoundFile;

	/* sequence */
	[SerializeField]
	private GameObject[]					m_linkSd;
	private GameObject						m_sequence;
	/// <summary>
	/// Clone cache keyed by clone name; asking for the same name again returns the same instance
	/// rather than a new copy.
	/// </summary>
	private Dictionary<string, FSequence>	m_fSequenceList						= new Dictionary<string, FSequence>();

	/* data */
	bool				m_flag;
	/// <summary>
	/// Keyed by position in getChar, not by character id; a null texture leaves the cut-in's SD
	/// character untouched.
	/// </summary>
	private Dictionary<int, Texture>		m_sdChrTextureList					= new Dictionary<int,Texture>();
	private Dictionary<int, Texture>		m_chr20TextureList					= new Dictionary<int,Texture>();
	private Dictionary<int, string>			m_chrStringList						= new Dictionary<int,string>();

	/* cutIn */
	private GameObject						m_cutinN;
	/// <summary>
	/// Cut-in roots per rarity, created inactive; playCutinAnime shows one at a time.
	/// </summary>
	private GameObject						m_cutinR;
	private GameObject						m_cutinSR;
	private GameObject						m_cutinSSR;

	private GameObject						m_EffTornadoN;
	private GameObject						m_EffTornadoR;
	private GameObject						m_EffTornadoSR;
	private GameObject						m_EffTornadoSSR;

	/// <summary>
	/// Triangle objects under each cut-in, all switched on or off together for every cut-in entry.
	/// </summary>
	private GameObject						m_sankaku_N;
	private GameObject						m_sankaku_R;
	private GameObject						m_sankakuSR;
	private GameObject						m_sankakuSSR;

	/// <summary>
	/// Set by startScout; every stage method reads its sequences from here.
	/// </summary>
	private ScoutClass						m_currentScountData;
	/// <summary>
	/// Cut-in currently shown; hidden before the next entry is chosen.
	/// </summary>
	private GameObject						m_current_cutin						= null;

	private Procedure						m_proc								= new Procedure();

	/// <summary>
	/// Sequences started but not yet finished: added when played, removed when their master
	/// sequence finishes.
	/// </summary>
	private List<FSequence>					m_currentSequences					= new List<FSequence>();

	/// <summary>
	/// play05_in moves to the next phase by casting state + 1, so these values must stay
	/// consecutive with Next last.
	/// </summary>
	private enum state_stage5{
		In = 0,
		On,
		Out,
		Next
	}

	/// <summary>
	/// NONE makes playCutinAnime skip the entry.
	/// </summary>
	public enum Rarity{
		NONE = 0,
		N    = 1,
		R    = 2,
		SR   = 3,
		SSR  = 4
	}


	[System.Serializable]
	public class SetChar{
		public string			name;
		public int				seq;
		public int				charId;
		public int				variationNo;
		public int				sdVariationNo;
		public bool				sankaku;
	}

	[System.Serializable]
	public class ScoutClass{
		public string			name;
		public bool				playFlag;

		public SeqStage0		stage0;
		public SeqClass			stage1;
		public SeqClass			stage2;
		public SeqClass			stage3;
		public SeqClass			stage4;
		public SeqStage5		stage5;
		public SeqStage6		stage6;


		[System.Serializable]
		public class SeqStage0{
			public FSequence				stageSequence;			// スカウト登場シーケンス	（キャラ1～4）
			public List<SeqChrInfo>			chrSequenceInfo;		// キャラ登場シーケンス		（キャラ1～4の動き）
			public List<FSequence>			cutInSequence;			// カットインシーケンス		（キャラ1～4）一緒に再生したい時用
		}

		[System.Serializable]
		public class SeqClass{
			public FSequence stageSequence;						// スカウト登場シーケンス	（キャラ1～4）
			public List<SeqChrInfo>	chrSequenceInfo;			// キャラ登場シーケンス		（キャラ1～4の動き）
		}

		[System.Serializable]
		public class SeqChrInfo{
			/// <summary>
			/// Must be 1 or more; it selects the m_linkSd parent and forms the SdChrNN object name.
			/// </summary>
			public int				plaseNo;					// キャラが何番配置のキャラか
			public FSequence		chrSequence;				// キャラ登場シーケンス		（キャラ1～4の動き）
		}

		[System.Serializable]
		public class SeqStage5{
			public List<SeqCutInClass>		cutInSequence;		// キャラクターカットインシーケンス（キャラ数分）
		}

		[System.Serializable]
		public class SeqCutInClass{
			public bool						sankaku;			// 三角表示するかどうか
			public bool						flag;				// シーケンスを再生するかどうか
			public Rarity					rarity;				// レアリティ
			public	SeqCutInInfoClass		inSequence;			// キャラクターカットインIN側シーケンス
			public	SeqCutInInfoClass		onSequence;			// キャラクターカットイン表示シーケンス
			public	SeqCutInInfoClass		outSequence;		// キャラクターカットインOUT側シーケンス
		}

		/// <summary>
		/// play05_in clones stageSequence, cutInSequence and sdChrSequence and uses cutInSequence
		/// as the master whose finish moves to the next phase.
		/// </summary>
		[System.Serializable]
		public class SeqCutInInfoClass{
			public	FSequence				resetSequence;
			public	FSequence				stageSequence;
			public	FSequence				cutInSequence;
			public	FSequence				sdChrSequence;
		}

		[System.Serializable]
		public class SeqStage6{
			public FSequence				stageSequence;			// スカウト終了時シーケンス	（キャラ1～4）
			public List<FSequence>			cutInSequence;			// カットインシーケンス		（キャラ1～4）一緒に再生したい時用
		}
	}

	/// <summary>
	/// Creates the parent for cloned sequences, which cloneSequence needs, and attaches collider
	/// and loading components under the ScoutMain tag.
	/// </summary>
	protected override void onAwake () {
		base.onAwake();

		m_sequence = new GameObject( "Sequence" );
		m_sequence.transform.parent = gameObject.transform;

		gameObject.AddComponent<AppUICollider>().Create(Tag);
		gameObject.AddComponent<AppScreenCollider>().Create(Tag);
		gameObject.AddComponent<AppLoading>().Create(Tag);
	}

	private void Start () {
		// BGM
		SysSound.CueSheetInfo bgmCueData = SysSound.GetBasicBgm();
		AppCueSheet cue = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( bgmCueData.cueSheetName );

		// playBgm is called only when the cue sheet was already registered; a sheet added here
		// gets no playBgm call in this method.
		if( cue == null ){
			cue = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( bgmCueData.cueSheetName, false, bgmCueData.cueSheetPath );
		}
		else{
			cue.playBgm( "4" );
		}

		// The optional test sound asset is registered with ScoutCriSound, which turns its entries
		// into FluxPlayData.
		if( testSoundFile != null ){
			AddSoundData<FluxSoundScriptableObject> ( testSoundFile, new ScoutCriSound() );
		}


		// データセット
		for( int getCharLength = getChar.Length, i = 0 ; i < getCharLength ; i++ ){
			int no = getChar[i];
			SetChar data = setChar[no];
			int charId				= data.charId;
			int sdVariationNo		= data.sdVariationNo;
			int variationNo			= data.variationNo;
			string pathSdChr	= "Img/SdChr/" + string.Format("SdChr_{0:000}_{1:000}.png", charId, sdVariationNo);
			string pathChr20	= "Img/Chr20/" + string.Format("Chr20_{0:000}_{1:000}.png", charId, variationNo);
			m_sdChrTextureList.Add( i, AppResourceManager.Load<Texture>( pathSdChr, Tag ) );
			m_chr20TextureList.Add( i, AppResourceManager.Load<Texture>( pathChr20, Tag) );
			m_chrStringList.Add( i, data.name );
		}

		// Started after the dictionaries are filled, because the cut-ins later read them by index.
		createItem();
	}

	private void Update() {
		m_proc.Update();
	}

	/// <summary>
	/// The loading display stays on until createProc sees the coroutine end.
	/// </summary>
	private void createItem(){

		AppLoading.On();

		IEnumerator iEnumeratorCreateItem = createGameObject();
		m_proc.Func = delegate() {
			createProc(iEnumeratorCreateItem);
		};
	}

	/// <summary>
	/// Each call advances the creation coroutine by one step. When it reports no more steps, the
	/// method turns loading off and clears Func so it is not called again, then starts playback.
	/// </summary>
	private void createProc( IEnumerator iEnumerator ){
		if( iEnumerator.MoveNext() ){
			// 何もしない
		}
		else{
			AppLoading.Off();
			m_proc.Func = null;
			startScout();
		}
	}

	/// <summary>
	/// Each yield splits the instantiation across separate calls, so the objects are not all
	/// created in one frame. Every cut-in gets SD prefab 1, which Path_SD formats as "SdChr01";
	/// playCutinAnime later looks for a child named SdChr01 under linkSdChr.
	/// </summary>
	private IEnumerator createGameObject(){
		// カットインの生成
		m_cutinN = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Cutin/Scout_Cutin_N.prefab" , App.UI.Main, Tag);
		m_cutinN.SetActive( false );
		yield return null;
		AppUIManager.CreateInstance(string.Format( Path_SD, 1 ) , m_cutinN.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;

		m_cutinR = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Cutin/Scout_Cutin_R.prefab" , App.UI.Main, Tag);
		m_cutinR.SetActive( false );
		yield return null;
		AppUIManager.CreateInstance(string.Format( Path_SD, 1 ) , m_cutinR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;

		m_cutinSR = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SR.prefab" , App.UI.Main, Tag);
		m_cutinSR.SetActive( false );
		yield return null;
		AppUIManager.CreateInstance(string.Format( Path_SD, 1 ) , m_cutinSR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;

		m_cutinSSR = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Cutin/Scout_Cutin_SSR.prefab" , App.UI.Main, Tag);
		m_cutinSSR.SetActive( false );
		yield return null;
		AppUIManager.CreateInstance(string.Format( Path_SD, 1 ) , m_cutinSSR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;

		// カットイン竜巻
		m_EffTornadoN = AppUIManager.CreateInstance( "Prefab/3D/ScoutMain/Stage/Eff_Tornado_N.prefab", m_cutinN.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;
		m_EffTornadoR = AppUIManager.CreateInstance( "Prefab/3D/ScoutMain/Stage/Eff_Tornado_R.prefab", m_cutinR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;
		m_EffTornadoSR = AppUIManager.CreateInstance( "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SR.prefab", m_cutinSR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;
		m_EffTornadoSSR = AppUIManager.CreateInstance( "Prefab/3D/ScoutMain/Stage/Eff_Tornado_SSR.prefab", m_cutinSSR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		yield return null;

		m_EffTornadoN.name		= "Eff_Tornado_N";
		m_EffTornadoR.name		= "Eff_Tornado_R";
		m_EffTornadoSR.name		= "Eff_Tornado_SR";
		m_EffTornadoSSR.name	= "Eff_Tornado_SSR";

		// カットイン三角
		m_sankaku_N	= AppUIManager.CreateInstance( "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", m_cutinN.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		m_sankaku_N.SetActive( false );
		yield return null;
		m_sankaku_R	= AppUIManager.CreateInstance( "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", m_cutinR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		m_sankaku_R.SetActive( false );
		yield return null;
		m_sankakuSR	= AppUIManager.CreateInstance( "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", m_cutinSR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		m_sankakuSR.SetActive( false );
		yield return null;
		m_sankakuSSR = AppUIManager.CreateInstance( "Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", m_cutinSSR.GetComponent<ScoutCutIn>().linkSdChr, Tag);
		m_sankakuSSR.SetActive( false );
		yield return null;
	}

	/// <summary>
	/// If no entry has playFlag set, nothing is played.
	/// </summary>
	private void startScout(){
		for( int scoutClassLength = scoutClass.Length, i = 0 ; i < scoutClassLength ; i++ ){
			ScoutClass data = scoutClass[i];
			if( data.playFlag == true ){
				m_currentScountData = data;
				play_stage0_wait();
				break;
			}
		}
	}

	// 演出開始
	private void play_stage0_wait(){
		ScoutClass.SeqStage0 seqData = m_currentScountData.stage0;
		FSequence master_sequence		= seqData.stageSequence;
		// Stage 0 plays character sequences and its extra cut-in sequences as children of one
		// master.
		List<FSequence> child_sequences	= getChrSequences( seqData.chrSequenceInfo );
		for( int cutInSequenceCount = seqData.cutInSequence.Count, i = 0 ; i < cutInSequenceCount ; i++ ){
			child_sequences.Add( seqData.cutInSequence[i] );
		}
		play_sequences(master_sequence, child_sequences, play_stage1 );
	}

	/// <summary>
	/// Stages 1 to 4 share one pattern: the stage's master sequence plus its character sequences,
	/// with the next stage as the finish action.
	/// </summary>
	private void play_stage1(){
		ScoutClass.SeqClass seqData = m_currentScountData.stage1;
		FSequence master_sequence		= seqData.stageSequence;
		List<FSequence> child_sequences	= getChrSequences( seqData.chrSequenceInfo );
		play_sequences(master_sequence, child_sequences, playStage2 );
	}

	private void playStage2(){
		ScoutClass.SeqClass seqData = m_currentScountData.stage2;
		FSequence master_sequence		= seqData.stageSequence;
		List<FSequence> child_sequences	= getChrSequences( seqData.chrSequenceInfo );
		play_sequences(master_sequence, child_sequences, playStage3 );
	}

	private void playStage3(){
		ScoutClass.SeqClass seqData = m_currentScountData.stage3;
		FSequence master_sequence		= seqData.stageSequence;
		List<FSequence> child_sequences	= getChrSequences( seqData.chrSequenceInfo );
		play_sequences(master_sequence, child_sequences, playStage4 );
	}

	private void playStage4(){
		ScoutClass.SeqClass seqData = m_currentScountData.stage4;
		FSequence master_sequence		= seqData.stageSequence;
		List<FSequence> child_sequences	= getChrSequences( seqData.chrSequenceInfo );
		play_sequences(master_sequence, child_sequences, playStage5 );
	}

	private void playStage5(){
		playCutinAnime(0);
	}

	/// <summary>
	/// Called once per cut-in entry. Past the last entry it hands over to stage 6.
	/// </summary>
	private void playCutinAnime( int count ){
		List<ScoutClass.SeqCutInClass> seqData = m_currentScountData.stage5.cutInSequence;
		if( m_current_cutin != null ){
			m_current_cutin.SetActive( false );
		}
		if( count >= seqData.Count ){
			play06( m_currentScountData );
			return;
		}
		ScoutClass.SeqCutInClass data = seqData[count];
		// An entry that is turned off or has rarity NONE returns without scheduling anything, so
		// later entries and stage 6 are not started from here.
		if( !data.flag || data.rarity == Rarity.NONE ){
			return;
		}

		m_sankaku_N.SetActive( data.sankaku );
		m_sankaku_R.SetActive( data.sankaku );
		m_sankakuSR.SetActive( data.sankaku );
		m_sankakuSSR.SetActive( data.sankaku );

		switch(data.rarity){
			case Rarity.N:
				m_current_cutin = m_cutinN;
				break;
			case Rarity.R:
				m_current_cutin = m_cutinR;
				break;
			case Rarity.SR:
				m_current_cutin = m_cutinSR;
				break;
			case Rarity.SSR:
				m_current_cutin = m_cutinSSR;
				break;
		default:
			break;
		}

		SpriteAlphaTransition target = m_current_cutin.GetComponent<ScoutCutIn>().imgChrSpriteAlphaTransition;
		// Entry count reads the character at getChar position count, so that dictionary key must
		// exist for every entry that reaches here.
		target.Texture = m_chr20TextureList[count];
		Texture sdChrTex = m_sdChrTextureList[count];
		if(sdChrTex != null){
			GameObject linkSdChr = m_current_cutin.GetComponent<ScoutCutIn>().linkSdChr.gameObject;
			// Requires a child named SdChr01 under the cut-in's linkSdChr, or Find returns null.
			GameObject sdChr = linkSdChr.transform.Find (SdChr01).gameObject;
			sdChr.GetComponent<CharactorSdScript>().SetTexture( sdChrTex );
			sdChr.name = SdChr01;
		}

		m_current_cutin.GetComponent<ScoutCutIn>().labelName.text = m_chrStringList[count];
		m_current_cutin.SetActive( true );
		play05_in( count, data, state_stage5.In );
	}

	/// <summary>
	/// Runs one phase of a cut-in. Example: In (0) plays inSequence with next = 1, then On plays
	/// onSequence, then Out plays outSequence, and Next calls playCutinAnime(count + 1).
	/// </summary>
	private void play05_in( int count, ScoutClass.SeqCutInClass data, state_stage5 state ){
		int next = (int)state + 1;
		ScoutClass.SeqCutInInfoClass info = null;
		switch( state ){
			case state_stage5.In:
				info = data.inSequence;
				break;
			case state_stage5.On:
				info = data.onSequence;
				break;
			case state_stage5.Out:
				info = data.outSequence;
				break;
			case state_stage5.Next:
				playCutinAnime( ++count );
				return;
		}

		// Clones are cached by their source object's name, so later cut-ins reuse the same
		// instances, which are then retargeted again.
		FSequence stageSequence	= cloneSequence( info.stageSequence.gameObject );
		FSequence cutInSequence	= cloneSequence( info.cutInSequence.gameObject );
		FSequence sdChrSequence	= cloneSequence( info.sdChrSequence.gameObject );

		// Rebinds timelines from the SdChr00 slot to the SdChr01 object found by path in the
		// scene.
		replaceOwnerInTimeline(stageSequence,	"Link_SdChr/SdChr00",	"Link_SdChr/SdChr01" );
		replaceOwnerInTimeline(cutInSequence,	"Link_SdChr/SdChr00",	"Link_SdChr/SdChr01" );
		replaceOwnerInTimeline(sdChrSequence,	"Link_SdChr/SdChr00",	"Link_SdChr/SdChr01" );

		List<FSequence> child_sequences = new List<FSequence>();
		child_sequences.Add( stageSequence );
		child_sequences.Add( sdChrSequence );
		// The cut-in sequence is the master, so its finish moves this entry to its next phase.
		play_sequences(cutInSequence, child_sequences, delegate(){
			play05_in( count, data, (state_stage5)next );
			});
	}



	private void play06(ScoutMainFluxManager.ScoutClass data_scout){
		ScoutClass.SeqStage6 seqData = data_scout.stage6;
		FSequence master_sequence		= seqData.stageSequence;
		List<FSequence> child_sequences	= new List<FSequence>();
		for( int cutInSequence = seqData.cutInSequence.Count, i = 0 ; i < cutInSequence ; i++){
			FSequence tmp = seqData.cutInSequence[i];
			child_sequences.Add( tmp );
		}
		// No finish action is passed, so the chain ends after stage 6.
		play_sequences( master_sequence, child_sequences, null );
	}

	// シーケンス再生
	private void play_sequences( FSequence master_sequence, List<FSequence> child_sequences, System.Action onFinish ){
		// 全てのリスナー削除
		master_sequence.OnFinishedCallback.RemoveAllListeners();

		// 終了時のリスナー登録
		master_sequence.OnFinishedCallback.AddListener(delegate(FSequence seq) {
			// onFinish runs before these sequences are removed from m_currentSequences.
			if( onFinish != null ){
				onFinish();
			}
			if( m_currentSequences.Contains( master_sequence ) ){
				m_currentSequences.Remove( master_sequence );
			}
			for( int i = 0, length = child_sequences.Count ; i < length ; i++ ){
				FSequence d_seq = child_sequences[i];
				if( m_currentSequences.Contains( d_seq ) ){
					m_currentSequences.Remove( d_seq );	
				}
			}
		});

		// 再生開始
		Stopwatch stopwatch = new Stopwatch();
		master_sequence.Play( stopwatch );
		if( !m_currentSequences.Contains( master_sequence ) ){
			m_currentSequences.Add( master_sequence );
		}

		for(int length = child_sequences.Count, i = 0 ; i < length ; i++){
			FSequence child			= child_sequences[i];
			if(child != null){
				child.Play( stopwatch );
			}
			if( !m_currentSequences.Contains( child ) ){
				m_currentSequences.Add( child );
			}
		}
	}

	// [SeqChrInfo]リストからキャラシーケンスの生成
	private List<FSequence> getChrSequences( List<ScoutClass.SeqChrInfo> chara_datas ){
		List<FSequence> chr_sequences = new List<FSequence>();
		for( int length = chara_datas.Count, i = 0 ; i < length ; i++ ){
			ScoutClass.SeqChrInfo info = chara_datas[i];

			FSequence chrSequence = info.chrSequence;
			if( chrSequence == null ){
				return null;
			}

			int plaseNo = info.plaseNo;
			if( plaseNo <= 0 ){
				return null;
			}


			string name = string.Format ( "SdChr{0:00}", plaseNo );
			// Example: sequence "Chr_In" at place 2 is cached as "Chr_InSdChr02".
			chrSequence = cloneSequence ( chrSequence.gameObject, chrSequence.name + name );


			GameObject linkSd = m_linkSd[plaseNo - 1];

			Transform existLinkSd = linkSd.transform.Find(name);
			if(existLinkSd == null){
				int prefabNo = info.plaseNo;
				// Place numbers from 4 upward use the prefab one lower: place 2 loads SdChr02,
				// place 4 loads SdChr03, place 5 loads SdChr04.
				if(prefabNo >= 4){
					prefabNo--;
				}
				string path_prefab = "";
				path_prefab = string.Format( Path_SD, prefabNo );
				GameObject n = AppUIManager.CreateInstance(path_prefab, linkSd, Tag);

				n.name = name;

				// エフェクトの追加
				GameObject linkEff01Obj = n.GetComponent<CharactorSdScript>().linkEff01Obj;
				GameObject Eff_Glittergold = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Eff_Glittergold.prefab" , linkEff01Obj, Tag);
				GameObject Eff_Glittersilver = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Eff_Glittersilver.prefab" , linkEff01Obj, Tag);
				GameObject Eff_Tornado = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Eff_Tornado.prefab" , linkEff01Obj, Tag);
				GameObject Light_Spot01 = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Light_Spot01.prefab" , linkEff01Obj, Tag);
				GameObject Light_Spot02_1 = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab" , linkEff01Obj, Tag);
				GameObject Light_Spot02_2 = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab" , linkEff01Obj, Tag);
				GameObject Light_Spot02_3 = AppUIManager.CreateInstance("Prefab/3D/ScoutMain/Stage/Light_Spot02.prefab" , linkEff01Obj, Tag);
				// The three Light_Spot02 copies would share one name; the second and third get
				// "_1" and "_2" suffixes while the first keeps its name.
				Light_Spot02_2.name = Light_Spot02_2.name + "_1";
				Light_Spot02_3.name = Light_Spot02_3.name + "_2";
			}
			// The template sequences target Link_SdChr03/SdChr00, so that path is rewritten to
			// Link_SdChrNN/SdChrNN for this slot.
			replaceOwnerInTimeline( chrSequence, "Link_SdChr03/SdChr00", "Link_" + name + "/" + name );
			chr_sequences.Add(chrSequence);
		}
		return chr_sequences;
	}



	// 参照を変えるFSequence
	private void replaceOwnerInTimeline( FSequence sequence, string oldValue, string newValue ){
		foreach (FContainer container in sequence.Containers){
			foreach (FTimeline timeline in container.Timelines){
				string path = timeline.OwnerPath.Replace(oldValue, newValue);
				GameObject target = GameObject.Find(path).gameObject;
				sequence.ReplaceOwnerByPath(timeline.OwnerPath, target.transform);
			}
		}
	}



	// クローンFSequenceの取得
	private FSequence cloneSequence( GameObject go, string seq_name = "" ){
		string name = go.name;
		if( seq_name != string.Empty ){
			name = seq_name;
		}

		if(m_fSequenceList.ContainsKey( name )){
			return m_fSequenceList[name];
		}
		GameObject cam = UnityEngine.Object.Instantiate( go ) as GameObject;
		cam.name = go.name;
		if( seq_name != string.Empty ){
			cam.name = seq_name;
		}
		FSequence fs = cam.GetComponent<FSequence>();
		fs.transform.parent = m_sequence.transform;

		m_fSequenceList.Add( fs.name, fs );
		return fs;
	}

}
