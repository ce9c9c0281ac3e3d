/*
 * Wraps one CriAtomSource bound to a single cue sheet; Init adds that source to the GameObject and
 * must run before any play call. Volume, loop, fade and start-offset settings are staged in fields
 * and pushed to the source's player just before each Play inside play, so the playBgm, playSe,
 * playVoice, Flux and Option variants only choose a volume and voice priority and then delegate.
 * Every play stores the newest playback under its cue name, and the name-based stop, pause,
 * resume, time and state queries read that table. Finish callbacks are coroutines that poll the
 * cue state until it reaches Removed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AppCueSheet : MonoBehaviour {

    private float m_volume;
	/// <summary>
	/// Fade times are kept in milliseconds, capped by setFadeInTime and setFadeOutTime.
	/// </summary>
	private float m_fadeInTime;
	private float m_fadeOutTime;
	private bool m_isLoop;
	/// <summary>
	/// Loop condition for soundErrorCheck; errorEndFunc clears it once its cue is Removed.
	/// </summary>
	private bool m_checkFlg;
	/// <summary>
	/// Holds milliseconds, not seconds: setSeek multiplies by 1000 and resetSeek sets it back to
	/// zero.
	/// </summary>
	private float m_startSeconds;
	private CriAtomSource m_atomSource;
    /// <summary>
    /// Filled by the first GetCueNameList call that finds the loaded sheet, and never rebuilt after
    /// that.
    /// </summary>
    private List<string> m_cueNameList;

	/// <summary>
	/// Keeps only the latest playback per cue name, so replaying a cue makes the earlier playback
	/// unreachable by name.
	/// </summary>
	private Dictionary<string, CriAtomExPlayback> m_cuePlayDic = new Dictionary<string, CriAtomExPlayback>();

    public string cueSheetName {
        get; 
        set;
    }

    /// <summary>
    /// These values match the defaults of the playSe (0), playBgm (50) and playVoice (100)
    /// overloads.
    /// </summary>
    private enum Priority {
        SE = 0,
        BGM = 50,
        Voice = 100
    }


    // 指定したキューシート名で初期化
    public void Init(string cueSheetName_, bool androidUseLowLatencyVoicePool_ = false) {
        cueSheetName = cueSheetName_;
		m_atomSource = base.gameObject.AddComponent<CriAtomSource>();
		m_atomSource.cueSheet = cueSheetName;
        // InitStatus resets volume, loop and fades, but leaves m_startSeconds untouched.
        InitStatus();
		m_atomSource.androidUseLowLatencyVoicePool = androidUseLowLatencyVoicePool_;
    }

    // ステータスを初期値へ
    public void InitStatus() {
		m_volume = 1.0f;
		m_fadeInTime = 0.0f;
		m_fadeOutTime = 0.0f;
		m_isLoop = false;
		m_checkFlg = true;
	}

    // ステータスを設定
	public void SetStatus(float volume = 1.0f, bool isLoop = false, float fadeInTime = 0.0f, float fadeOutTime = 0.0f) {
		// Only stages values; nothing reaches the player until the next play.
		setVolume(volume);
        setLoopFlg(isLoop);
        setFadeInTime(fadeInTime);
        setFadeOutTime(fadeOutTime);
    }

	// ボリュームをセット
    public void setVolume(float volume) {
        // Stages the volume without touching the source; playBgm, playSe and playVoice overwrite
        // it anyway, so it only affects a direct play call.
        m_volume = volume;
    }

	/// <summary>
	/// Unlike setVolume, also applies the value to the source right away.
	/// </summary>
	public void volume(float volume) {
		m_volume = volume;
		if(m_atomSource != null) {
			m_atomSource.volume = volume;
		}
	}

	public float GetVolume() {
		// Reads the source's volume, not m_volume, and needs Init to have run.
		return m_atomSource.volume;
	}

	public void changePlayingVolume(string cueName , float volume){
		// Acts only when the latest playback of this cue is Playing; Update pushes the new player
		// volume to that playback, and the next play resets the player volume to m_volume.
		if(getCueState(cueName) == CriAtomExPlayback.Status.Playing)
		{
            m_atomSource.player.SetVolume(volume);
            m_atomSource.player.Update(m_cuePlayDic[cueName]);
        }
    }

    public void changePlayingVolume(CriAtomExPlayback playBack, float volume)
    {
		if(playBack.GetStatus() != CriAtomExPlayback.Status.Playing)
		{
			return;
		}
			
		m_atomSource.player.SetVolume(volume);
		m_atomSource.player.Update(playBack);
    }

	/// <summary>
	/// Changes only the source volume; the staged m_volume is left as it was.
	/// </summary>
	public void changeVolume(float volume){
		if(m_atomSource != null)
		{
			m_atomSource.volume = volume;
		}
	}


	/*********************************************
	// Cue再生
	//********************************************/
    public void playBgm(string cueName, System.Action onFinish = null) {
		playBgm(cueName, 50, onFinish);
	}

	public void playBgm(string cueName, int priority, System.Action onFinish = null) {
        // The option BGM volume replaces whatever volume SetStatus staged.
        m_volume = SysOption.GetOptionVolumeBgm();
		m_atomSource.player.SetVoicePriority(priority);
		play(cueName, onFinish);
    }

    public void playSe(string cueName, System.Action onFinish = null) {
		playSe(cueName, 0, onFinish);
	}

    public void playSe(string cueName, int priority, System.Action onFinish = null) {
        m_volume = SysOption.GetOptionVolumeSe();
		m_atomSource.player.SetVoicePriority(priority);
		play(cueName, onFinish);
    }
    /// <summary>
    /// 環境の音等、ゲームSEではない再生
    /// </summary>
    /// <param name="cueName"></param>
    /// <param name="volume">0 ～ 1</param>
    /// <param name="onFinish"></param>
    public CriAtomExPlayback playBgmFlux(string cueName, float volume, System.Action onFinish = null)
    {
        // The caller's volume is scaled by the option volume, e.g. 0.5 with a BGM option of 0.8
        // plays at 0.4.
        m_volume = volume * SysOption.GetOptionVolumeBgm();
        m_atomSource.player.SetVoicePriority((int)Priority.BGM);
        return play(cueName, onFinish);
    }

    /// <summary>
    /// 環境の音等、ゲームSEではない再生
    /// </summary>
    /// <param name="cueName"></param>
    /// <param name="volume">0 ～ 1</param>
    /// <param name="onFinish"></param>
    public CriAtomExPlayback playSeFlux(string cueName, float volume, System.Action onFinish = null)
    {
        m_volume = volume * SysOption.GetOptionVolumeSe();
        m_atomSource.player.SetVoicePriority((int)Priority.SE);
        return play(cueName, onFinish);
    }

    /// <summary>
    /// 環境の音等、ゲームSEではない再生
    /// </summary>
    /// <param name="cueName"></param>
    /// <param name="volume">0 ～ 1</param>
    /// <param name="onFinish"></param>
    public CriAtomExPlayback playVoiceFlux(string cueName, float volume, System.Action onFinish = null)
    {
        m_volume = volume * SysOption.GetOptionVolumeVoice();
        m_atomSource.player.SetVoicePriority((int)Priority.Voice);
        return play(cueName, onFinish);
    }

	public void playVoice(string cueName, System.Action onFinish = null) {
		playVoice(cueName, 100, onFinish);
	}

	public void playVoice(string cueName, int priority, System.Action onFinish = null) {
        m_volume = SysOption.GetOptionVolumeVoice();
		m_atomSource.player.SetVoicePriority(priority);
		play(cueName, onFinish);
    }

	public CriAtomExPlayback play(string cueName, System.Action onFinish = null) {

        // Without a source, returns a default playback that is neither stored nor given a finish
        // callback.
        if (m_atomSource == null) {
            App.LogError("atomSource is null " + cueSheetName);
            return default(CriAtomExPlayback);
        }

        // Negative offsets become 0; the cast drops fractions of a millisecond, e.g. setSeek(1.25)
        // gives 1250.
        float startSeconds = (m_startSeconds > 0.0f) ? (m_startSeconds) : 0.0f;
        // The offset is not cleared here, so it also applies to later plays until stop, or a
        // handle-based pause or resume, calls resetSeek.
        m_atomSource.player.SetStartTime((int)startSeconds);
        m_atomSource.player.Loop(m_isLoop);
        m_atomSource.player.SetVolume(m_volume);
        m_atomSource.player.SetEnvelopeAttackTime(m_fadeInTime);
        m_atomSource.player.SetEnvelopeReleaseTime(m_fadeOutTime);
        CriAtomExPlayback b = m_atomSource.Play(cueName);

		// Overwrites any earlier entry, so name-based calls then target this newest playback.
		bool isContain = m_cuePlayDic.ContainsKey(cueName);
		if(!isContain)
		{
        	m_cuePlayDic.Add(cueName, b);
		}
		else
		{
			m_cuePlayDic[cueName] = b;
		}

		if(onFinish != null)
		{
			setPlayEndFunc(cueName, onFinish);
		}
		return b;
    }

    // 再生終了の処理を設定
    public void setPlayEndFunc(string cueName, System.Action onFinish) {
        // The coroutine runs on this component, so Unity stops it, and the callback never fires,
        // if the component is destroyed or its GameObject is deactivated.
        StartCoroutine(playEndFunc(cueName, onFinish));
    }

    private IEnumerator playEndFunc(string cueName, System.Action onFinish) {
        // Polls once per frame by name: a looping cue fires only after it is stopped, and a replay
        // before the end makes the wait follow the newer playback.
        while(getCueState(cueName) != CriAtomExPlayback.Status.Removed) {
            yield return 0;
        }
        if(onFinish != null)
        {
            onFinish();
        }
    }



	private IEnumerator errorEndFunc(string cueName)
	{
        while(getCueState(cueName) != CriAtomExPlayback.Status.Removed) {
            yield return 0;
        }

        m_checkFlg = false;
    }


	private IEnumerator soundErrorCheck(string cueSheetName)
	{
		m_checkFlg = true;
        // Each frame, logs and clears the first CRIWARE error message, then ends; clearing
        // m_checkFlg also ends the loop.
        while(m_checkFlg) {
			if(CriWareErrorHandler.errorMessage != null)
			{
                PrideRia.Sys.Log("soundError : "+cueSheetName+" : "+CriWareErrorHandler.errorMessage);
				CriWareErrorHandler.errorMessage = null;
				break;
			}
            yield return 0;
        }

        yield return 0;
    }

	/*********************************************
	// Cue停止、一時停止
	//********************************************/

	// cueの再生を停止
	public void stop(string cueName, bool forceFlag = false) {
		if(m_atomSource == null) {
			return;
		}
		// The seek offset is cleared even when the cue name is not in the table.
		resetSeek();
		CriAtomExPlayback value;
		if (m_cuePlayDic.TryGetValue(cueName, out value)) {
			// forceFlag is passed straight to Stop; forceStop is the shortcut that sets it.
			value.Stop(forceFlag);
		}
	}

	public void stop(CriAtomExPlayback playBack, bool forceFlag = false) {

		if(m_atomSource == null) {
			return;
		}
		resetSeek();
		playBack.Stop(forceFlag);
	}

	// cueの再生を停止 (強制停止)
	public void forceStop(string cueName) {
		stop(cueName, true);
	}

	// 再生中のcueを全て停止
	public void stop() {
		if(m_atomSource == null) {
			return;
		}
		
		resetSeek();
		// Stops every playback on the source; entries stay in the table and their state moves
		// toward Removed.
		m_atomSource.Stop();
	}

    // cueの再生を一時停止
    public void pause(string cueName) {
        if(m_atomSource == null) {
            return;
        }

		CriAtomExPlayback value;
		// Unknown cue names are ignored silently.
		if (m_cuePlayDic.TryGetValue(cueName, out value)) {
			value.Pause();
		}
    }

    public void pause(CriAtomExPlayback playBack) {
        if(m_atomSource == null) {
            return;
        }
		resetSeek();
		playBack.Pause();
    }

    // cueの再生を再開
    public void resume(string cueName) {
        if(m_atomSource == null) {
            return;
        }

		CriAtomExPlayback value;
		if (m_cuePlayDic.TryGetValue(cueName, out value)) {
			// PausedPlayback resumes only playbacks that were paused.
			value.Resume(CriAtomEx.ResumeMode.PausedPlayback);
		}
    }

    public void resume(CriAtomExPlayback playBack) {
        if(m_atomSource == null) {
            return;
        }

		resetSeek();
		playBack.Resume(CriAtomEx.ResumeMode.PausedPlayback);
    }

    // 再生中のcueを全て一時停止
    public void pause() {
        if(m_atomSource == null) {
            return;
        }

        // Pauses at source level, separately from per-playback pause; resume() without arguments
        // undoes only this.
        m_atomSource.Pause(true);
    }

    // 一時停止中のcueを全て再開
    public void resume() {
        if(m_atomSource == null) {
            return;
        }

        if(m_atomSource.IsPaused()) {
            m_atomSource.Pause(false);
        }
    }

    // 指定秒からCueを再生できるようにする
    public void setSeek(float startSeconds) {
		// Converts seconds to milliseconds for the next play, e.g. 2.5 becomes 2500.
		m_startSeconds = (startSeconds * 1000.0f);
	}
	
	// 指定したCueの再生時間を取得
	public long getTime(string cueName){
		// Stays 0 when there is no source or the cue has never been played.
		long value = 0;

		CriAtomExPlayback p;

		if(m_atomSource != null && m_cuePlayDic.TryGetValue(cueName, out p))
		{
			value = p.GetTime();
		}

		return value;

	}
	

	private void resetSeek() {
		m_startSeconds = 0.0f;
	}

    /*********************************************
	// Cue再生オプション設定
	//********************************************/
	
    // ループ設定
	public void setLoopFlg(bool isLoop) {
		m_isLoop = isLoop;
	}
	
    // フェードイン設定
	public void setFadeInTime(float fadeInTime) {
		// E.g. 3 seconds gives 3000, which is capped to 2000.
		m_fadeInTime = (fadeInTime * 1000.0f);
        if(m_fadeInTime >= 2000.0f) {
            m_fadeInTime = 2000.0f;
        }
	}

    // フェードアウト設定
	public void setFadeOutTime(float fadeOutTime) {
		m_fadeOutTime = (fadeOutTime * 1000.0f);
        // Fade-out allows longer values than fade-in, up to 10 seconds.
        if(m_fadeOutTime >= 10000.0f) {
            m_fadeOutTime = 10000.0f;
        }
	}
    
    /*********************************************
	// その他
	//********************************************/
	
	/// <summary>
    /// 指定したCueが一時停止中かどうか
    /// </summary>
    /// <param name="cueName"></param>
    /// <returns></returns>
    public bool isPaused(string cueName) {
        // False for a cue that has never been played.
        bool value = false;

		CriAtomExPlayback c;

        if(m_atomSource != null && m_cuePlayDic.TryGetValue(cueName, out c)) {
            value = c.IsPaused();
        }
        return value;
    }

    /// <summary>
    /// 指定したCueの再生状態を取得する
    /// </summary>
    /// <param name="cueName"></param>
    /// <returns></returns>
	public CriAtomExPlayback.Status getCueState(string cueName) {

        CriAtomExPlayback playBack;
        if(m_cuePlayDic.TryGetValue(cueName, out playBack))
        {
            return m_cuePlayDic[cueName].GetStatus();
        }

        // A cue that was never played counts as Removed, so a finish wait on it ends at once.
        return CriAtomExPlayback.Status.Removed;
	}

	/// <summary>
    /// 指定したキューシートのキュー情報をすべて取得。
    /// </summary>
    /// <returns></returns>
	public List<string> GetCueNameList() {

        // The cached list is returned even if the source's cue sheet changes later.
        if(m_cueNameList != null)
        {
            return m_cueNameList;
        }

		if (m_atomSource == null) {
            return null;
        }
        CriAtomExAcb atomExAcb = CriAtom.GetAcb(m_atomSource.cueSheet);
        // Returns null without caching if the cue sheet has not been loaded yet.
        if (atomExAcb == null) {
            return null;
        }
        m_cueNameList = new List<string>();
        CriAtomEx.CueInfo[] cueInfo = atomExAcb.GetCueInfoList();
        for (int i = 0, max = cueInfo.Length; i < max; i++) {
            string cueName = cueInfo[i].name;
            m_cueNameList.Add(cueName);
        }

        return m_cueNameList;
    }

    // 指定したキュー名があるかどうか
    public bool IsCueName(string cueName) {
        if (m_atomSource == null) {
            return false;
        }

        // Not cached: every call looks up the loaded sheet again and returns false if it is not
        // loaded.
        CriAtomExAcb atomExAcb = CriAtom.GetAcb(m_atomSource.cueSheet);

        if(atomExAcb == null) {
            return false;
        }

        CriAtomEx.CueInfo dmoCueInfo;
        bool isContain = atomExAcb.GetCueInfo(cueName, out dmoCueInfo);
        return isContain;
    }

	/// <summary>
    /// 音量を指定して再生
    /// </summary>
    /// <param name="cueName"></param>
    /// <param name="volume"></param>
    /// <param name="onFinish"></param>
    public void playSeOption(string cueName, float volume, System.Action onFinish = null) {
        // The volume is used as given, not scaled by the option volume as in the Flux variants.
        m_volume = volume;
        m_atomSource.player.SetVoicePriority((int)Priority.SE);
        play(cueName, onFinish);
    }

    public void playVoiceOption(string cueName, float volume, System.Action onFinish = null) {
        m_volume = volume;
        m_atomSource.player.SetVoicePriority((int)Priority.Voice);
        play(cueName, onFinish);
    }
}
