/*
 * Registers sound-effect cues from a list asset and later resolves a cue id into playback
 * settings. The add methods load or cast the asset and pass it to regist, which points the shared
 * m_data holder at the given sound data and calls addCue for each entry. addCue adds the cue and
 * registers its cue sheet by file name. The enumerator variants do the same work but pause in
 * batches so a coroutine can spread it over frames.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.IO;

public class FluxCriSoundManager : FluxCriBaseManager {
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public FluxCriSoundManager(){}
	/// <summary>
	/// ScriptableObjectからキュー登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="resourceData_">ScriptableObject</param>
	/// <param name="soundData_">Sound情報</param>
	public void AddFromScriptableObject<T>( ScriptableObject resourceData_, FluxCriSoundBase soundData_ )where T : FluxSoundScriptableObject {
		//ScriptableObjectから登録
		this.regist<T>( (T)resourceData_, soundData_ );
	}
	/// <summary>
	/// パスからキュー登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="resourcePath_">ScriptableObjectのパス</param>
	/// <param name="soundData_">Sound情報</param>
	/// <param name="tagName_">Addressableのタグ名</param>
	public void AddFromPath<T>( string resourcePath_, FluxCriSoundBase soundData_, string tagName_) where T : FluxSoundScriptableObject {
		//ScriptableObjectのパスからキュー登録
		T seDataList = AppResourceManager.Load<T>(resourcePath_, tagName_);
		// A failed load adds no cues and leaves m_data unchanged.
		if( seDataList != null ){
			this.regist<T>( seDataList, soundData_ );
		}
	}


	public System.Collections.IEnumerator AddFromPath<T>( string resourcePath_, FluxCriSoundBase soundData_, int rest_ , string tagName_) where T : FluxSoundScriptableObject {
		//ScriptableObjectのパスからキュー登録
		T seDataList = AppResourceManager.Load<T>(resourcePath_, tagName_);
		if( seDataList != null ){
			System.Collections.IEnumerator load = this.regist<T>( seDataList, soundData_ , rest_);
			// Passes on every value regist yields, so the caller's coroutine pauses exactly where
			// the inner loop pauses.
			while( load.MoveNext() ){
				yield return load.Current;
			}
		}
	}

	/// <summary>
	/// データから登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="data_">データ</param>
	/// <param name="soundData_">Sound情報</param>
	private void regist<T>( T data_, FluxCriSoundBase soundData_ ) where T : FluxSoundScriptableObject {
		//設定
		m_data = soundData_;
		// m_data is set before the loop because addCue adds every cue through it; an empty
		// dataList still replaces m_data.
		int len = data_.dataList.Length;
		for( int i = 0; i < len; ++i ){
			FluxSoundScriptableData data = data_.dataList[i];
			this.addCue( data );
		}
	}

	/// <summary>
	/// データから登録
	/// </summary>
	/// <typeparam name="T">ScriptableObjectの型</typeparam>
	/// <param name="data_">データ</param>
	/// <param name="soundData_">Sound情報</param>
	private System.Collections.IEnumerator regist<T>( T data_, FluxCriSoundBase soundData_ ,int rest_ ) where T : FluxSoundScriptableObject {
		//設定
		m_data = soundData_;
		int len = data_.dataList.Length;
		for( int i = 0; i < len; ++i ){
			FluxSoundScriptableData data = data_.dataList[i];
			this.addCue( data );
			// Pauses after entries 0, rest_, 2×rest_ and so on, then once more at the end: with 10
			// entries and rest_ 4 it pauses after entries 0, 4 and 8. rest_ must be positive,
			// because zero makes the modulo throw.
			if( i % rest_ == 0) yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// 音情報を取得
	/// </summary>
	/// <param name="soundData_">Sound情報</param>
	public FluxSoundData GetData( Flux.FCRISoundData soundData_ ){
		//初期化
		FluxSoundData fData = new FluxSoundData();

		//FluxPlayDataからとる
		FluxPlayData data = this.getPlayData( soundData_.m_seId );
		// An unknown id returns an empty FluxSoundData with no play data and no cue sheet.
		if( data == null ){
			return fData;
		}

		//ボリューム
		fData.playData = data;

		//キューシートクラスからとれる
		AppCueSheet cueSheet = AppCueSheetManager.Instance.getCueSheet( data.cueSheet );
		fData.SetVolume( soundData_.m_volume );
		if( cueSheet != null) {
			cueSheet.setVolume( soundData_.m_volume);
			cueSheet.setSeek( soundData_.m_startTime );
			// Fade times are written only when their flag is set; otherwise the sheet keeps the
			// fade time it already had.
			if( soundData_.m_fadeIn ){
				cueSheet.setFadeInTime( soundData_.m_fadeInTime );
			}
			if( soundData_.m_fadeOut ){
				cueSheet.setFadeOutTime( soundData_.m_fadeOutTime );
			}
		}
		fData.cueSheet = cueSheet;

		return fData;
	}

	private void addCue(FluxSoundScriptableData data_){
		//キューシートの設定とキューの登録
		string path = data_.cueSheet;
		// The sheet is named by the file name alone, so "a/b/name.ext" becomes "name"; the full
		// path is still passed when the sheet is registered below.
		string cueSheetName = Path.GetFileNameWithoutExtension( path );
		//キューのデータ
		FluxSoundScriptableData fData = new FluxSoundScriptableData();
		fData.id      = data_.id;
		fData.playType = data_.playType;
		fData.cueSheet = cueSheetName;
		fData.cueName = data_.cueName;
		//キューを登録
		m_data.AddCueData( fData );
		// This check runs before addCueSheetList, so m_removeTargetCueSheet collects only sheets
		// that were absent when this cue arrived.
		bool isNew = AppCueSheetManager.Instance.getCueSheet(cueSheetName) == null;
		if( isNew ){
			if(m_removeTargetCueSheet == null){
				m_removeTargetCueSheet = new List<string>();
			}
			m_removeTargetCueSheet.Add( cueSheetName );
		}
		AppCueSheetManager.Instance.addCueSheetList( cueSheetName, false,  path, null );
	}
}
