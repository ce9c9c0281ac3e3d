/*
 * Plays a digest scene made of eight stages of Flux sequences and times its sound cues. Start puts
 * textures on six character slots and five SD character slots, and builds one cue sheet per sound
 * entry in _testAssetFile. It then runs coDebugPlay, which plays the stages in order through
 * coStage and coSeqPlay. Each stage waits until its main sequence's finished listener sets _flag.
 * When a stage contains the sequence object named "Digest_01_01", soundPlay is assigned to
 * m_procSound, which Update ticks once per frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DigestMainFluxManager : BaseFluxManager<DigestMainFluxManager> {
	#region Member Field

	//--- Inspector ---
	[System.Serializable]
	public class Seq
	{
		public Flux.FSequence mainSeq;
		public Flux.FSequence sub1Seq;
		public Flux.FSequence sub2Seq;
	};

	/// <summary>
	/// Start reads indexes 0 to 5. If the array has fewer than six entries, Start replaces it with
	/// the defaults 1, 2, 3, 4, 5, 11.
	/// </summary>
	public int[] charactorIds;
	public Seq stage00_00;
	public Seq stage00_01;
	public Seq stage01_01;
	public Seq stage02_01;
	public Seq stage03_01;
	public Seq stage04_01;
	public Seq stage05_01;
	public Seq stage06_01;
	//--- property ---
	private bool _flag = false;

	public	DigestDataSet _testAssetFile;
	public	ScriptableObject 	_testVoiceAssetFile;
	public	ScriptableObject 	_testSeAssetFile;

	private	Procedure		m_procSound;
	/// <summary>
	/// Keyed by mSeq. Adding a second entry with the same mSeq throws, and appCueSheetList uses the
	/// same keys.
	/// </summary>
	private	Dictionary<string, DigestSoundData>	digestSoundDataList;

	// acb 일단 이런식으로 가지고 있기로.. 
	private Dictionary<string, AppCueSheet> appCueSheetList = new Dictionary<string, AppCueSheet>();

	/// <summary>
	/// Rebuilt for every stage, so it holds only the current stage's sequences.
	/// </summary>
	private	List<Flux.FSequence>	_fSequenceCurrentList = new List<Flux.FSequence> ();

	#endregion
	#region Function

	//-------------------------------------------------------
	// private function
	//-------------------------------------------------------

	private	void	Start ()
	{
		m_procSound	= new Procedure ();

		// The voice data gets charactorIds before the six-entry defaults below are applied, so it
		// receives the inspector array as it is.
		if( _testVoiceAssetFile != null )
		{
			AddVoiceData<FluxVoiceScriptableObject>( charactorIds, _testVoiceAssetFile, new DigestFluxCriVoice() );
		}
		if( _testSeAssetFile != null )
		{
			AddSoundData<FluxSoundScriptableObject>( _testSeAssetFile, new DigestFluxCriSound() );
		}

		if(charactorIds.Length < 6)
		{
			charactorIds = new int[6];
			charactorIds[0] = 1;
			charactorIds[1] = 2;
			charactorIds[2] = 3;
			charactorIds[3] = 4;
			charactorIds[4] = 5;
			charactorIds[5] = 11;
		}
		DigestChr digestChr1	= GameObject.Find("UIRoot/UIPanel_Main/DigestMain/AnchorC/Digest_C_Chr_01").GetComponent<DigestChr>();
		DigestChr digestChr2	= GameObject.Find("UIRoot/UIPanel_Main/DigestMain/AnchorC/Digest_C_Chr_02").GetComponent<DigestChr>();
		DigestChr digestChr3	= GameObject.Find("UIRoot/UIPanel_Main/DigestMain/AnchorC/Digest_C_Chr_03").GetComponent<DigestChr>();
		DigestChr digestChr4	= GameObject.Find("UIRoot/UIPanel_Main/DigestMain/AnchorB/Digest_B_Chr_04").GetComponent<DigestChr>();
		DigestChr digestChr5	= GameObject.Find("UIRoot/UIPanel_Main/DigestMain/AnchorC/Digest_C_Chr_05").GetComponent<DigestChr>();
		DigestChr digestChr6	= GameObject.Find("UIRoot/UIPanel_Main/DigestMain/AnchorC/Digest_C_Chr_06").GetComponent<DigestChr>();

		digestChr1.SetTexture(charactorIds[0]);
		digestChr2.SetTexture(charactorIds[1]);
		digestChr3.SetTexture(charactorIds[2]);
		digestChr4.SetTexture(charactorIds[3]);
		digestChr5.SetTexture(charactorIds[4]);
		digestChr6.SetTexture(charactorIds[5]);


		CharactorSdScript chrSdScript1	= GameObject.Find("UIRoot/UIPanel_3D/3D_SdChr_Link/SdChr_Base/SdChr01").GetComponent<CharactorSdScript>();
		// The "{0:000}" format pads the id to three digits, so id 1 gives
		// "Img/SdChr/SdChr_001_001.png" and id 11 gives "Img/SdChr/SdChr_011_001.png".
		chrSdScript1.SetTexture(AppResourceManager.Load<Texture>("Img/SdChr/"+string.Format("SdChr_{0:000}_001.png", charactorIds[0]), "DigestMainFluxManager"));
		CharactorSdScript chrSdScript2	= GameObject.Find("UIRoot/UIPanel_3D/3D_SdChr_Link/SdChr_Base/SdChr02").GetComponent<CharactorSdScript>();
		chrSdScript2.SetTexture(AppResourceManager.Load<Texture>("Img/SdChr/"+string.Format("SdChr_{0:000}_001.png", charactorIds[1]), "DigestMainFluxManager"));
		CharactorSdScript chrSdScript3	= GameObject.Find("UIRoot/UIPanel_3D/3D_SdChr_Link/SdChr_Base/SdChr03").GetComponent<CharactorSdScript>();
		chrSdScript3.SetTexture(AppResourceManager.Load<Texture>("Img/SdChr/"+string.Format("SdChr_{0:000}_001.png", charactorIds[2]), "DigestMainFluxManager"));

		// The fourth and fifth SD slots use fixed texture names rather than character ids.
		CharactorSdScript chrSdScript4	= GameObject.Find("UIRoot/UIPanel_3D/3D_SdChr_Link/SdChr_Base/SdChr04").GetComponent<CharactorSdScript>();
		chrSdScript4.SetTexture(AppResourceManager.Load<Texture>("Img/SdChr/SdChr_Kuroko_Class02.png", "DigestMainFluxManager"));
		CharactorSdScript chrSdScript5	= GameObject.Find("UIRoot/UIPanel_3D/3D_SdChr_Link/SdChr_Base/SdChr05").GetComponent<CharactorSdScript>();
		chrSdScript5.SetTexture(AppResourceManager.Load<Texture>("Img/SdChr/SdChr_Kuroko_Class01.png", "DigestMainFluxManager"));

		var digestList = new List<Seq>
		{
			stage00_00,
			stage00_01,
			stage01_01,
			stage02_01,
			stage03_01,
			stage04_01,
			stage05_01,
			stage06_01
		};

		if ( digestList != null )
		{
			//--- hit sound ---
			digestSoundDataList = new Dictionary<string, DigestSoundData> ();
			// Each asset entry is copied field by field into a new DigestSoundData, and the copy
			// is stored under its mSeq.
			int _digestHitDataCount = _testAssetFile.digestSoundDataList.Count;
			for (int i = 0; i < _digestHitDataCount; i++) {
				DigestSoundData _data = new DigestSoundData ();
				_data.mSeq = _testAssetFile.digestSoundDataList[i].mSeq;
				_data.mType = _testAssetFile.digestSoundDataList [i].mType;
				_data.mCueSheet = _testAssetFile.digestSoundDataList [i].mCueSheet;
				_data.mCueName = _testAssetFile.digestSoundDataList [i].mCueName;
				_data.mSeekSecond = _testAssetFile.digestSoundDataList [i].mSeekSecond;
				_data.mStartSecond = _testAssetFile.digestSoundDataList [i].mStartSecond;
				_data.mEndSecond = _testAssetFile.digestSoundDataList [i].mEndSecond;
				_data.mFadeInTime = _testAssetFile.digestSoundDataList [i].mFadeInTime;
				_data.mFadeOutTime = _testAssetFile.digestSoundDataList [i].mFadeOutTime;
				_data.mVolume = _testAssetFile.digestSoundDataList [i].mVolume;
				digestSoundDataList.Add (_data.mSeq, _data);
			}//--- hit sound end ---

			// Each cue sheet is registered under the path "mType/mCueSheet", for example "SE/hit".
			// Volume, fades and seek are stored as strings and parsed with the invariant culture,
			// so "0.5" reads the same under any locale; text that is not a number makes
			// float.Parse throw.
			var keySoundData = new List<string>( digestSoundDataList.Keys );
			int _soundDataCount = keySoundData.Count;
			for (int i = 0; i < _soundDataCount; i++) {
				string path = digestSoundDataList [keySoundData [i]].mType + "/" + digestSoundDataList [keySoundData [i]].mCueSheet;
				var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(digestSoundDataList [keySoundData [i]].mCueSheet, false, path);
				cueSheet.SetStatus ( float.Parse (digestSoundDataList [keySoundData [i]].mVolume, System.Globalization.CultureInfo.InvariantCulture), false, float.Parse (digestSoundDataList [keySoundData [i]].mFadeInTime, System.Globalization.CultureInfo.InvariantCulture), float.Parse (digestSoundDataList [keySoundData [i]].mFadeOutTime, System.Globalization.CultureInfo.InvariantCulture));
				cueSheet.setSeek ( float.Parse (digestSoundDataList [keySoundData [i]].mSeekSecond, System.Globalization.CultureInfo.InvariantCulture) );
				// Stored under the entry's mSeq, which is how soundPlay finds the sheet for each
				// entry.
				appCueSheetList.Add (digestSoundDataList [keySoundData [i]].mSeq, cueSheet);
			}
			// Stage playback starts only after every cue sheet has been prepared.
			StartCoroutine (coDebugPlay ());
		}
	}

	private	void	Update ()
	{
		// Advances m_procSound each frame; soundPlay puts its timing callback on this object's
		// FuncUpdate.
		m_procSound.Update ();
	}

	/// <summary>
	/// Each yield waits for the whole stage to finish, so the stages never overlap.
	/// </summary>
	IEnumerator coDebugPlay ()
	{
		yield return StartCoroutine( coStage(stage00_00) );
		yield return StartCoroutine( coStage(stage00_01) );
		yield return StartCoroutine( coStage(stage01_01) );
		yield return StartCoroutine( coStage(stage02_01) );
		yield return StartCoroutine( coStage(stage03_01) );
		yield return StartCoroutine( coStage(stage04_01) );
		yield return StartCoroutine( coStage(stage05_01) );
		yield return StartCoroutine( coStage(stage06_01) );

		yield return 0;
	}

	//-------------------------------------------------------

	IEnumerator	coStage( Seq seqStage_ )
	{
		_fSequenceCurrentList = new List<Flux.FSequence>();
		// The listener is added each time coStage runs for this Seq; coDebugPlay runs each stage
		// once.
		seqStage_.mainSeq.OnFinishedCallback.AddListener ((Flux.FSequence seq) => { _flag = true; });
		_fSequenceCurrentList.Add(seqStage_.mainSeq);
		if (seqStage_.sub1Seq != null)
		{
			_fSequenceCurrentList.Add(seqStage_.sub1Seq);
		}
		if (seqStage_.sub2Seq != null)
		{
			_fSequenceCurrentList.Add(seqStage_.sub2Seq);
		}

		yield return StartCoroutine (coSeqPlay ());
	}

	//-------------------------------------------------------

	IEnumerator	coSeqPlay ()
	{
		// Cleared before anything plays, so the previous stage's true value cannot end this stage
		// at once.
		_flag = false;

		int _seqCount = _fSequenceCurrentList.Count;
		for (int i = 0; i < _seqCount; i++) {
			if (_fSequenceCurrentList [i] != null) {
				// Each sequence is played and paused at once. The resumes in the next loop then
				// start the whole group in the same frame.
				_fSequenceCurrentList [i].Play ();
				_fSequenceCurrentList [i].Pause ();
			}
		}
		for (int i = 0; i < _seqCount; i++) {
			// soundPlay is assigned only when a sequence named "Digest_01_01" is in the current
			// group.
			if (_fSequenceCurrentList [i].gameObject.name == "Digest_01_01") {
				m_procSound.Func = soundPlay;
			}
			if (_fSequenceCurrentList [i] != null) {
				_fSequenceCurrentList [i].Resume ();
			}
		}

		// Only the main sequence's finish is awaited; sub sequences may still be running when the
		// stage ends.
		while (!_flag)
		{
			yield return false;
		}

		yield return true;
	}

	/// <summary>
	/// Builds a per-frame callback whose closure keeps its own _timer and playList. Each tick adds
	/// AppTime.deltaTime to the timer. An entry plays once when the timer reaches mStartSecond,
	/// because playList records its mSeq. Once the timer reaches mEndSecond, stop is called on
	/// every tick. For example, with start "1.5" and end "3.0", the cue plays at 1.5 s and is
	/// stopped every tick from 3.0 s onward.
	/// </summary>
	public	void 	soundPlay ()
	{
		float _timer = 0;
		List<string> playList = new List<string> ();
		var keySoundData = new List<string>( digestSoundDataList.Keys );
		int _soundDataCount = keySoundData.Count;

		m_procSound.FuncUpdate = ()=>{
			_timer += AppTime.deltaTime;
			for (int i = 0; i < _soundDataCount; i++) {
				AppCueSheet sheet = null;
				string cueName = digestSoundDataList [keySoundData [i]].mCueName;
				if ( float.Parse (digestSoundDataList [keySoundData [i]].mStartSecond, System.Globalization.CultureInfo.InvariantCulture) <= _timer && (playList.Contains (digestSoundDataList [keySoundData [i]].mSeq) == false) ) {
					playList.Add (digestSoundDataList [keySoundData [i]].mSeq);
					sheet = appCueSheetList [digestSoundDataList [keySoundData [i]].mSeq];
					sheet.play (cueName);
				}
				if ( float.Parse (digestSoundDataList [keySoundData [i]].mEndSecond, System.Globalization.CultureInfo.InvariantCulture) <= _timer ) {
					sheet = appCueSheetList [digestSoundDataList [keySoundData [i]].mSeq];
					sheet.stop (cueName);
				}
			}
		};
	}

	#endregion
	#region Flux RegistFSequence
	/// <summary>
	/// Reparents the target under parentObj_ only when a parent is given, then returns the target's
	/// FSequence component, which is null if it has none.
	/// </summary>
	public	Flux.FSequence	RegistFSequence(GameObject targetObj_,GameObject parentObj_ = null)
	{
		if (parentObj_ != null) {
			targetObj_.transform.parent = parentObj_.transform;
		}
		Flux.FSequence seq=targetObj_.GetComponent<Flux.FSequence>();
		return seq;
	}


	#endregion
	
}
