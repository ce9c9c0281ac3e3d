/*
 * Keeps sound play data and a list of cue sheet names to unload, and wraps a single cue playback
 * in the nested FluxSoundData. FluxSoundData resolves a play type, starts the cue through its
 * AppCueSheet and keeps the returned playback handle. Stop, Pause, Resume, ChangeVolume and
 * IsStateRemoved then act on that handle.
 */
using UnityEngine;
using System.Collections.Generic;

public class FluxCriBaseManager : MonoBehaviour
{
	protected FluxCriSoundBase m_data;
	protected List<string> m_removeTargetCueSheet;

	public FluxCriBaseManager()
	{

	}

	public virtual void Dispose()
	{
		m_data = null;
		// RemoveCueSheet must run before the list is set to null, since it returns early on a null
		// list and no sheet would be removed.
		RemoveCueSheet();
		m_removeTargetCueSheet = null;
	}

	protected FluxPlayData getPlayData(int seId_)
	{
		if(m_data == null)
		{
			return null;
		}
		FluxPlayData playData = m_data.GetPlayData(seId_);
		if (playData == null)
		{
			return null;
		}
		return playData;
	}

	public void RemoveCueSheet()
	{
		if (m_removeTargetCueSheet == null)
		{
			return;
		}
		// Without an AppCueSheetManager instance nothing is removed, and the list is kept as it
		// is.
		if(MonoSingleton<AppCueSheetManager>.Instance == null)
		{
			return;
		}
		var size = m_removeTargetCueSheet.Count;
		for (var i = 0; i < size; i++)
		{
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_removeTargetCueSheet[i]);
		}
	}
	
	public class FluxSoundData
	{
		public FluxPlayData playData;
        public AppCueSheet cueSheet;

		private CriAtomExPlayback m_playBack;
		private float	m_volume = 1.0f;

		public FluxSoundData()
		{

		}
		
		/// <summary>
		/// 再生するために必要な処理
		/// </summary>
		/// <param name="type_"></param>
		public void Play( PlayType type_ = PlayType.NONE)
		{
			//キューシートがない場合は終了。
			if(isCueName() == false)
			{
				return;
			}
			
			//引数での再生タイプが無い場合は、既存スクリプタブルオブジェクトにあるタイプで再生。
			PlayType type;
			if(type_ == PlayType.NONE){
				// Parsing ignores case, so a stored play type of "bgm" matches BGM. A string
				// naming no member makes Enum.Parse throw, and a result of NONE plays nothing
				// because no branch below handles it.
				type = (FluxCriBaseManager.FluxSoundData.PlayType)System.Enum.Parse(typeof(FluxCriBaseManager.FluxSoundData.PlayType), playData.playType, true);
			}else{
				type = type_;
			}
			if (type == PlayType.SE)
			{
				m_playBack = cueSheet.playSeFlux(playData.cueName, m_volume);
			}
			else if (type == PlayType.BGM)
			{
				m_playBack = cueSheet.playBgmFlux(playData.cueName, m_volume);
			}
			else if (type == PlayType.VOICE)
			{
				m_playBack = cueSheet.playVoiceFlux(playData.cueName, m_volume);
			}
		}
		
		/// <summary>
		/// 再生完了のタイミングであるRemovedまで来ているかどうか判定。
		/// </summary>
		/// <returns></returns>
		public bool IsStateRemoved()
		{
			// Returns false when there is no sheet or no such cue, so that sound never reports
			// Removed.
			bool returnFlg = false;
			if(isCueName()){
				CriAtomExPlayback.Status state = m_playBack.GetStatus();
				
				if(state == CriAtomExPlayback.Status.Removed)
				{
					returnFlg = true;
				}
			}
			return returnFlg;
		}
		
		/// <summary>
		/// 各再生する前に呼ぶ
		/// ボリューム
		/// </summary>
		//----シートに対して、指定パターン----//
		public void SetVolume(float volume_)
		{
			// The volume is only stored here and takes effect on the next Play call, whereas
			// ChangeVolume alters a sound that is already playing.
			m_volume = volume_;
		}
		
		public void SetSeek(float time_)
		{
			if(cueSheetCheck())
			{
				cueSheet.setSeek(time_);
			}
		}
		
		/// <summary>
		/// フェードアウトする時間を指定する。
		/// </summary>
		/// <param name="time_">フェードアウト時間 単位：Milli Sec.</param>
		public void SetFadeOut(float time_)
		{
			if(cueSheetCheck())
			{
				cueSheet.setFadeOutTime(time_);
			}
		}
		
		/// <summary>
		/// 停止
		/// </summary>
		public void Stop(bool forceFlag_ = false)
		{
			if(isCueName())
			{
				cueSheet.stop(m_playBack, forceFlag_);
			}
		}
		
		/// <summary>
		/// 一時停止
		/// </summary>
		public void Pause()
		{
			if(isCueName())
			{
				cueSheet.pause( m_playBack);
			}
		}
		
		/// <summary>
		/// 再開
		/// </summary>
		public void Resume()
		{
			if(isCueName())
			{
				cueSheet.resume(m_playBack);
			}
		}
		
		/// <summary>
		/// ボリューム調整
		/// </summary>
		/// <param name="volume_">Volume.</param>
		public void ChangeVolume(float volume_)
		{
			if(isCueName())
			{
				cueSheet.changePlayingVolume(m_playBack, volume_);
			}
		}
		
		private bool cueSheetCheck()
		{
			return cueSheet != null;	
		}
		
		/// <summary>
		/// 再生するもの無いかチェック
		/// </summary>
		/// <returns><c>true</c>, if cue name was ised, <c>false</c> otherwise.</returns>
		private bool isCueName()
		{
			// Play, Stop, Pause, Resume, ChangeVolume and IsStateRemoved are guarded by this
			// check, so a missing sheet or a cue name the sheet does not know turns those calls
			// into no-ops.
			return cueSheetCheck() && cueSheet.IsCueName(playData.cueName);
		}
		
		/// <summary>
		/// ステータスの初期化。
		/// 再生終了(Removed)以外、ずっととまる時があり、タグ付けて再生されてると、ステータスだけ戻らない事があるから。
		/// </summary>
		public void InitStatus()
		{
			if(cueSheetCheck())
			{
				cueSheet.InitStatus();
			}
		}
		public enum PlayType
		{
			NONE,
			SE,
			BGM,
			VOICE,
		}
	}
}
