// Stands in for CRI ADX2 (CriAtom, CriAtomServer, CriWareErrorHandler, CriFsBinder, CriAtomEx, CriAtomExAcb, CriAtomExPlayback,
// CriAtomExPlayer, CriAtomSource): plays nothing, keeps the playback state.
using System.Collections.Generic;
using UnityEngine;

public class CriAtom : MonoBehaviour
{
	static readonly Dictionary<string, CriAtomExAcb> s_acbs = new Dictionary<string, CriAtomExAcb>();

	public string acfFile;
	public bool dontDestroyOnLoad;

	void Awake()
	{
		if (CriAtomServer.instance == null)
			new GameObject("CriAtomServer").AddComponent<CriAtomServer>();
	}

	void OnDestroy() => s_acbs.Clear();

	public static void AddCueSheet(string name, string acbFile, string awbFile, CriFsBinder binder = null) => s_acbs[name] = new CriAtomExAcb();
	public static void RemoveCueSheet(string name) => s_acbs.Remove(name);
	public static CriAtomExAcb GetAcb(string cueSheetName) => cueSheetName != null && s_acbs.TryGetValue(cueSheetName, out var acb) ? acb : null;
}

public class CriAtomServer : MonoBehaviour
{
	public static CriAtomServer instance { get; private set; }
	void Awake() => instance = this;
	void OnDestroy() { if (instance == this) instance = null; }
}

public class CriWareErrorHandler : MonoBehaviour
{
	public static string errorMessage;
}

public class CriFsBinder
{
}

public static class CriAtomEx
{
	public struct CueInfo
	{
		public string name;
		public long length;
	}

	public enum ResumeMode { PausedPlayback }
}

/// <summary>The cue list of a loaded sheet; the sheet's data is not read, so it names no cues.</summary>
public class CriAtomExAcb
{
	readonly CriAtomEx.CueInfo[] m_cues = new CriAtomEx.CueInfo[0];

	public CriAtomEx.CueInfo[] GetCueInfoList() => m_cues;

	public bool GetCueInfo(string cueName, out CriAtomEx.CueInfo info)
	{
		info = System.Array.Find(m_cues, c => c.name == cueName);
		return info.name != null;
	}
}

/// <summary>A started cue: Playing until stopped (its data has no end), its time running with the engine's clock while not paused.</summary>
public struct CriAtomExPlayback
{
	public enum Status { Playing, Removed }

	internal sealed class Voice
	{
		public bool removed, paused;
		public long startMs;
		public float playedSince, played;

		public float Played => paused ? played : played + Time.unscaledTime - playedSince;
	}

	internal Voice m_voice;

	public Status GetStatus() => m_voice == null || m_voice.removed ? Status.Removed : Status.Playing;
	public bool IsPaused() => m_voice != null && !m_voice.removed && m_voice.paused;
	public long GetTime() => m_voice == null ? -1 : m_voice.startMs + (long)(m_voice.Played * 1000f);

	public void Stop(bool ignoresReleaseTime)
	{
		if (m_voice != null)
			m_voice.removed = true;
	}

	public void Pause() => SetPaused(true);
	public void Resume(CriAtomEx.ResumeMode mode) => SetPaused(false);

	internal void SetPaused(bool paused)
	{
		if (m_voice == null || m_voice.removed || m_voice.paused == paused)
			return;
		m_voice.played = m_voice.Played;
		m_voice.playedSince = Time.unscaledTime;
		m_voice.paused = paused;
	}
}

/// <summary>Holds the settings the next Start uses and the playbacks it started.</summary>
public class CriAtomExPlayer
{
	internal readonly List<CriAtomExPlayback> m_playbacks = new List<CriAtomExPlayback>();
	long m_startTime;

	public void SetVolume(float volume) { }
	public void SetStartTime(long startTimeMs) => m_startTime = startTimeMs;
	public void Loop(bool sw) { }
	public void SetVoicePriority(int priority) { }
	public void SetEnvelopeAttackTime(float ms) { }
	public void SetEnvelopeReleaseTime(float ms) { }

	public void Update(CriAtomExPlayback playback) { }

	internal CriAtomExPlayback Start()
	{
		m_playbacks.RemoveAll(p => p.GetStatus() == CriAtomExPlayback.Status.Removed);
		var playback = new CriAtomExPlayback { m_voice = new CriAtomExPlayback.Voice { startMs = m_startTime, playedSince = Time.unscaledTime } };
		m_playbacks.Add(playback);
		return playback;
	}
}

public class CriAtomSource : MonoBehaviour
{
	public string cueSheet;
	public float volume = 1f;
	public bool androidUseLowLatencyVoicePool;
	public CriAtomExPlayer player { get; } = new CriAtomExPlayer();
	bool m_paused;

	/// <summary>A cue of a sheet that is not loaded does not start (its playback reads Removed).</summary>
	public CriAtomExPlayback Play(string cueName) => CriAtom.GetAcb(cueSheet) == null ? default(CriAtomExPlayback) : player.Start();

	public void Stop() => player.m_playbacks.ForEach(p => p.Stop(false));
	void OnDestroy() => Stop();
	public bool IsPaused() => m_paused;

	public void Pause(bool sw)
	{
		m_paused = sw;
		player.m_playbacks.ForEach(p => p.SetPaused(sw));
	}
}
