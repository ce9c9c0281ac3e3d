/// <summary>
/// ストーリー音声再生クラス.
/// </summary>
public class StorySoundPlayer
{
	/// <summary>
	/// Stays 1 unless the scenario supplies a volume in mArg2.
	/// </summary>
	private float m_volume = 1.0f;
	private string m_waitType;
	private AppCueSheet m_cueSheet;
	private System.Action<StorySoundPlayer> m_callbackComplete;
	private bool m_isLoop;
	private string m_label;
	private string m_soundType;
	private bool m_isPlaying;
	private float m_fadeOutTime;
	private float m_fadeInTime;
	private string m_cueName;
	private string m_cueSheetName;

	public bool isLoop
	{
		get { return m_isLoop; }
	}

	public string label
	{
		get { return m_label; }
	}

	public string soundType
	{
		get { return m_soundType; }
	}

	public bool isPlaying
	{
		get { return m_isPlaying; }
	}

	public float fadeOutTime
	{
		get { return m_fadeOutTime; }
	}

	public float fadeInTime
	{
		get { return m_fadeInTime; }
	}

	public float volume
	{
		get { return m_volume; }
	}

    public string cueName
    {
        get { return m_cueName; }
    }

    public string cueSheetName
    {
        get { return m_cueSheetName; }
    }

    public StorySoundPlayer(AppCueSheet cueSheet, string cueName, string soundType, StoryScenarioData scenarioData, System.Action<StorySoundPlayer> callbackComplete)
    {
        m_cueSheet = cueSheet;
        m_cueName = cueName;
        m_soundType = soundType;
        // The wait type comes from the page control field and can be changed later with
        // setWaitType.
        m_waitType = scenarioData.mPageCtrl;
        m_callbackComplete = callbackComplete;
        // cueSheet is dereferenced here and in every playback call, so it must not be null.
        m_cueSheetName = this.m_cueSheet.name;

        if (m_soundType == "voice")
		{
			// Voice entries take only their label from mVoice; volume, loop and fades keep their
			// defaults.
			m_label = scenarioData.mVoice;
		}
        else
        {
            m_label = scenarioData.mArg1;
            // Other sounds read mArg1 as the label, mArg2 as the volume, mArg3 "On" for looping,
            // mArg5 as the fade-in time and mArg6 as the fade-out time. Example: mArg2 "0.5" with
            // mArg3 "On" gives a looping sound at half volume.
            if (scenarioData.mArg2 != string.Empty)
            {
                m_volume = float.Parse(scenarioData.mArg2, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (scenarioData.mArg3 == "On")
            {
                m_isLoop = true;
            }
            if (scenarioData.mArg5 != string.Empty)
            {
                m_fadeInTime = float.Parse(scenarioData.mArg5, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (scenarioData.mArg6 != string.Empty)
            {
                m_fadeOutTime = float.Parse(scenarioData.mArg6, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
	}

    /// <summary>
    /// キー取得.
    /// </summary>
    /// <returns></returns>
    public string GetKey()
    {
        // Example: cue sheet "S" with cue "c" gives "S_cue_c".
        return this.m_cueSheet.name + "_cue_" + this.m_cueName;
    }

    /// <summary>
    /// 音声ステータス判定.
    /// 音声終了待ちならtrue.
    /// </summary>
    public bool IsSoundStatus()
    {
        if (!isPlaying)
        {
            return false;
        }

        // While playing, only the wait type "Wait" makes the caller wait; every other value,
        // including empty, returns false.
        switch (m_waitType)
        {
            case "Wait":
                return true;
            case "":
                return false;
        }

        return false;
    }

    /// <summary>
    /// 音声の消しステータス判定.
    /// オフならtrue.
    /// </summary>
    public bool IsSoundOffStatus()
    {
        if (!isPlaying)
        {
            return false;
        }

        // Unlike IsSoundStatus, this ignores the wait type and reports playback alone.
        return true;
    }

    public void SoundPlay(string soundType, float startSeconds = 0)
    {
        // Types other than voice, se and bgm are ignored without playing anything.
        switch (soundType)
        {
            case "voice":
                soundPlayVoice(startSeconds);
                break;
            case "se":
                soundPlaySe(startSeconds);
                break;
            case "bgm":
                soundPlayBgm(startSeconds);
                break;
        }
    }

    private void soundPlayVoice(float startSeconds_ = 0)
    {
        // Final volume is the sound's own volume scaled by the user option, for example 0.5 × 0.8
        // = 0.4.
        var volume_ = m_volume * SysOption.GetOptionVolumeVoice();

        // Status and seek position are applied before Play starts the cue.
        m_cueSheet.SetStatus(volume_, isLoop, fadeInTime, fadeOutTime);
        m_cueSheet.setSeek(startSeconds_);
        Play();
    }

    private void soundPlaySe(float startSeconds_ = 0)
    {
        var volume_ = m_volume * SysOption.GetOptionVolumeSe();

        m_cueSheet.SetStatus(volume_, isLoop, fadeInTime, fadeOutTime);
        m_cueSheet.setSeek(startSeconds_);
        Play();
    }

    private void soundPlayBgm(float startSeconds_ = 0)
    {
        var volume_ = m_volume * SysOption.GetOptionVolumeBgm();

        m_cueSheet.SetStatus(volume_, isLoop, fadeInTime, fadeOutTime);
        m_cueSheet.setSeek(startSeconds_);
        Play();
    }

    /// <summary>
    /// 音声を実際に再生するための関数.
    /// </summary>
    public void Play()
	{
		// The flag is raised before playback starts, so status checks see it at once. The end
		// handler is registered after the play call.
		m_isPlaying = true;
		m_cueSheet.play(m_cueName, null);
		m_cueSheet.InitStatus();
		m_cueSheet.setPlayEndFunc(m_cueName, onComplete);
	}

    /// <summary>
    /// 音声の再生時間を取得.
    /// </summary>
    /// <returns></returns>
    public long getTime()
    {
        return m_cueSheet.getTime(m_cueName);
    }

    /// <summary>
    /// 音声停止処理
    /// </summary>
    public void soundForceStop()
    {
		m_isPlaying = false;
		m_cueSheet.forceStop(m_cueName);
		// Both stop paths clear the flag and notify the owner through the callback, which must not
		// be null.
		m_callbackComplete(this);
	}

    /// <summary>
    /// 音声を終わらせる処理.
    /// 次のボイスを再生するタイミングで呼ばれる事が多いが、処理をしっかり止めるためにもう一度書き込む.
    /// </summary>
    public void soundStop()
	{
		m_isPlaying = false;
		m_cueSheet.stop(m_cueName, false);
		m_callbackComplete(this);
	}

	/// <summary>
	/// Registered in Play as the cue's end handler, so natural completion also notifies the owner.
	/// </summary>
	private void onComplete()
	{
		m_isPlaying = false;
		m_callbackComplete(this);
	}

	/// <summary>
	/// 音声再生時の待機タイプのセット.
	/// </summary>
	/// <param name="waitType">Wait type.</param>
	public void setWaitType(string waitType)
	{
		this.m_waitType = waitType;
	}
}
