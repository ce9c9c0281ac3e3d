/*
 * Registers voice cues in the same way as sound cues, with one difference: each entry's cue-sheet
 * path is a format string, filled in with a character id picked by the entry's 1-based character
 * number. The add methods pass the asset to regist, which sets the shared m_data holder and calls
 * addCue for each entry. GetData later turns a cue id into a FluxSoundData and applies volume,
 * seek and fades to that cue's sheet.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.IO;

public class FluxCriVoiceManager : FluxCriBaseManager {
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public FluxCriVoiceManager(){}


	/// <summary>
	/// 音情報を取得
	/// </summary>
	/// <param name="voiceData_">Voice情報</param>
	/// <returns>トーク情報</returns>
	public FluxSoundData GetData( Flux.FCRIVoiceData voiceData_ ){
		//初期化
		FluxSoundData fData = new FluxSoundData();

		//FluxPlayDataからとる
		FluxPlayData data = this.getPlayData( voiceData_.m_seId );
		// An unknown id returns an empty FluxSoundData with neither play data nor cue sheet.
		if( data == null ){
			return fData;
		}

		//ボリューム
		fData.playData = data;

		//キューシートクラスからとれる
		AppCueSheet cueSheet = AppCueSheetManager.Instance.getCueSheet( data.cueSheet );
		AppCueSheet labelSheet = AppCueSheetManager.Instance.getCueSheet( data.cueSheet );
		fData.SetVolume( voiceData_.m_volume );
		if( cueSheet != null ) {
			cueSheet.setVolume( voiceData_.m_volume );
			cueSheet.setSeek( voiceData_.m_startTime );
			// Fades are applied only when their flags are set; the sheet otherwise keeps its
			// earlier fade times.
			if( voiceData_.m_fadeIn ){
				cueSheet.setFadeInTime( voiceData_.m_fadeInTime );
			}
			if( voiceData_.m_fadeOut ){
				cueSheet.setFadeOutTime( voiceData_.m_fadeOutTime );
			}
		}
		fData.cueSheet = cueSheet;

		return fData;
	}



	/// <summary>
	/// ScriptableObjectから登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="charaIds">キャラクターのID情報、キュー情報を作る際に利用する</param>
	/// <param name="resourceData_">ScriptableObject</param>
	/// <param name="soundData_">Sound情報</param>
	public void AddFromScriptableObject<T>( int[] charaIds, ScriptableObject resourceData_, FluxCriSoundBase soundData_ )where T : FluxVoiceScriptableObject {
		//ScriptableObjectから登録
		this.regist<T>( charaIds, (T)resourceData_, soundData_  );
	}
	/// <summary>
	/// パスから登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="charaIds">キャラクターのID情報、キュー情報を作る際に利用する</param>
	/// <param name="resourcePath_">ScriptableObjectのパス</param>
	/// <param name="soundData_">Sound情報</param>
	/// <param name="tagName_">Addressableのタグ名</param>
	public void AddFromPath<T>( int[] charaIds, string resourcePath_, FluxCriSoundBase soundData_ , string tagName_) where T : FluxVoiceScriptableObject {
		//ScriptableObjectのパスからキュー登録
		T soundDataList = AppResourceManager.Load<T>(resourcePath_, tagName_);
		// If the load fails, nothing is registered and m_data is left as it was.
		if( soundDataList != null ){
			this.regist<T>( charaIds, soundDataList, soundData_ );
		}
	}


	public System.Collections.IEnumerator AddFromPath<T>( int[] charaIds, string resourcePath_, FluxCriSoundBase soundData_, int rest_ , string tagName_) where T : FluxVoiceScriptableObject {
		//ScriptableObjectのパスからキュー登録
		T soundDataList = AppResourceManager.Load<T>(resourcePath_, tagName_);
		if( soundDataList != null ){
			System.Collections.IEnumerator load = this.regist<T>( charaIds, soundDataList, soundData_, rest_ );
			// Passes on each pause from the inner loop so the caller's coroutine keeps the same
			// batching.
			while( load.MoveNext() ){
				yield return load.Current;
			}
		}
	}

	/// <summary>
	/// データから登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="charaIds">キャラクターのID情報、キュー情報を作る際に利用する</param>
	/// <param name="data_">データ</param>
	/// <param name="soundData_">Sound情報</param>
	private void regist<T>( int[] charaIds, T data_, FluxCriSoundBase soundData_ ) where T : FluxVoiceScriptableObject {
		//設定
		m_data = soundData_;
		// m_data must be set before the loop because addCue stores each cue through it.
		int len = data_.dataList.Length;
		for( int i = 0; i < len; ++i ){
			FluxVoiceScriptableData data = data_.dataList[i];
			this.addCue( charaIds, data );
		}
	}


	private System.Collections.IEnumerator regist<T>( int[] charaIds, T data_, FluxCriSoundBase soundData_, int rest ) where T : FluxVoiceScriptableObject {
		//設定
		m_data = soundData_;
		int len = data_.dataList.Length;
		for( int i = 0; i < len; ++i ){
			FluxVoiceScriptableData seData = data_.dataList[i];
			this.addCue( charaIds, seData );
			// Pauses after entries 0, rest, 2×rest and so on, plus once at the end. For example, 7
			// entries with rest 3 pause after entries 0, 3 and 6. A rest of zero makes the modulo
			// throw.
			if( i % rest == 0) yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// キャラクターIDからキュー情報を作る
	/// </summary>
	/// <param name="charaIds_">キャラクターのID情報、キュー情報を作る際に利用する</param>
	/// <param name="data_">ScriptableObjectの情報</param>
	private void addCue (int[] charaIds_, FluxVoiceScriptableData data_){
		//キューシートの設定とキューの登録
		string path = data_.cueSheet;
		{
			int max = charaIds_.Length;
			// charaNumber is 1-based. With charaIds {101, 205} and charaNumber 2, idx is 1, and
			// the {0} in the path becomes 205; a path with no placeholder comes back unchanged.
			int idx = data_.charaNumber-1;
			if( 0 <= idx && idx < max ){
				path = string.Format( path, charaIds_[idx] );
			}
			else{
				// A number of 0 or one past the array logs an error and drops the entry, so
				// neither the cue nor its sheet is registered.
				App.LogError("charaNumber " + data_.charaNumber + " not found please check voice data" );
				return;
			}
		}
		// The formatted path is cut down to its file name without extension, and that name is the
		// key used for the cue and the sheet lookup.
		string cueSheetName = Path.GetFileNameWithoutExtension( path );
		//キューのデータ
		FluxSoundScriptableData fData = new FluxSoundScriptableData();
		fData.id      = data_.id;
		fData.playType = data_.playType;
		fData.cueSheet = cueSheetName;
		fData.cueName = data_.cueName;
		//キューを登録
		m_data.AddCueData( fData );
		// Checked before registration, so only sheets that were not yet known end up in
		// m_removeTargetCueSheet.
		bool isNew = AppCueSheetManager.Instance.getCueSheet(cueSheetName) == null;
		if( isNew ){
			if(m_removeTargetCueSheet == null){
				m_removeTargetCueSheet = new List<string>();
			}
			m_removeTargetCueSheet.Add( cueSheetName );
		}
		// The full formatted path goes to the sheet manager, while the cue data holds only the
		// short sheet name.
		AppCueSheetManager.Instance.addCueSheetList( cueSheetName, false, path, null );
	}
}
