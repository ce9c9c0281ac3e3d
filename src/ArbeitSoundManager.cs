/*
 * Loads, registers and plays the sound for the arbeit mode: sound effects, background music and
 * per-character voices, all through cue sheets held by AppCueSheetManager. The calls have an
 * order. DownloadPaths creates the voice data from the character ids and returns every file to
 * fetch. Regist then creates the SE and BGM data and registers all cue sheets over several frames,
 * and Remove unregisters them. SE and BGM return null until Regist has run, and Voice returns null
 * until DownloadPaths has.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ArbeitSoundManager : MonoSingleton<ArbeitSoundManager>
{
	#region Class

	/// <summary>
	/// Holds one VoiceData per character id, in the order given.
	/// </summary>
	public class VoiceManager
	{
		/// <summary>
		/// The three voice cues of one character, all on that character's in-game voice cue sheet.
		/// </summary>
		public class VoiceData
		{
			public VoiceData(int charaId_)
			{
				m_charaId = charaId_;

				CueSheetPath = SysSound.GetInGameVoice(charaId_).cueSheetPath;
				CueSheetName = SysSound.GetInGameVoice(charaId_).cueSheetName;

				soundStart = new SoundData(CueSheetName, "arbeit01");
				soundTime = new SoundData(CueSheetName, "arbeit03");
				soundEnd = new SoundData(CueSheetName, "arbeit02");
			}

			public SoundData soundStart = null;
			public SoundData soundTime = null;
			public SoundData soundEnd = null;

			public string CueSheetPath { get; private set; }
			public string CueSheetName { get; private set; }

			private int m_charaId = 0;

			/// <summary>
			/// Two files per character: the awb first, then the acb.
			/// </summary>
			public string[] DownloadPaths()
			{
				List<string> paths = new List<string>();

				paths.Add(SysSound.GetInGameVoice(m_charaId).cueSheetAwbDownloadPath);
				paths.Add(SysSound.GetInGameVoice(m_charaId).cueSheetAcbDownloadPath);

				return paths.ToArray();
			}

			public void PlayStart()
			{
				soundStart.PlayVoice();
			}

			public void PlayTime()
			{
				soundTime.PlayVoice();
			}

			public void PlayEnd()
			{
				soundEnd.PlayVoice();
			}

			public void Reset()
			{
				soundStart.Reset();
				soundTime.Reset();
				soundEnd.Reset();
			}

			/// <summary>
			/// All three SoundData objects pass the same sheet name to removeCueSheet.
			/// </summary>
			public void Clear()
			{
				soundStart.Clear();
				soundTime.Clear();
				soundEnd.Clear();
			}
		}

		private List<VoiceData> m_voiceList = null;

		public VoiceManager(int[] charaIds_)
		{
			m_voiceList = new List<VoiceData>();

			for (int i = 0, max = charaIds_.Length; i < max; ++i)
			{
				VoiceData voiceData = new VoiceData(charaIds_[i]);

				m_voiceList.Add(voiceData);
			}
		}

		public string[] DownloadPaths()
		{
			List<string> paths = new List<string>();

			if (m_voiceList == null)
			{
				return paths.ToArray();
			}

			for (int i = 0, max = m_voiceList.Count; i < max; ++i)
			{
				VoiceData voice = m_voiceList[i];
				paths.AddRange(voice.DownloadPaths());
			}

			return paths.ToArray();
		}

		/// <summary>
		/// Only the first character speaks the start line; an empty list does nothing.
		/// </summary>
		public void PlayStart()
		{
			if (m_voiceList.Count < 1)
			{
				return;
			}
			m_voiceList[0].PlayStart();
		}

		/// <summary>
		/// Every character plays its countdown line, not only the first.
		/// </summary>
		public void PlayCountDown()
		{
			for(int i= 0, max=m_voiceList.Count; i<max; ++i)
			{
				m_voiceList[i].PlayTime();
			}
		}

		/// <summary>
		/// Only the first character speaks the end line; an empty list does nothing.
		/// </summary>
		public void PlayEnd()
		{
			if(m_voiceList.Count < 1)
			{
				return;
			}
			m_voiceList[0].PlayEnd();
		}

		public void Regist()
		{
			for (int i = 0, max = m_voiceList.Count; i < max; ++i)
			{
				VoiceData voiceData = m_voiceList[i];
				MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voiceData.CueSheetName, false, voiceData.CueSheetPath, null);
			}
		}

		/// <summary>
		/// Unregisters each character's sheet and empties the list, after which the play methods do
		/// nothing.
		/// </summary>
		public void Remove()
		{
			for (int i = 0, max = m_voiceList.Count; i < max; ++i)
			{
				VoiceData voiceData = m_voiceList[i];
				MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(voiceData.CueSheetName);
			}

			m_voiceList.Clear();
		}
	}

	/// <summary>
	/// One cue on a named cue sheet. The sheet is looked up by name at each play, so it must be
	/// registered by then.
	/// </summary>
	public class SoundData
	{
		public string cueSheetName;
		public string cueName;

		public SoundData(string cueSheetName_, string cueName_)
		{
			cueSheetName = cueSheetName_;
			cueName = cueName_;
		}

		/// <summary>
		/// 再生
		/// </summary>
		public void Play()
		{
			var sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheetName);
			sheet.play(cueName, null);
		}

		/// <summary>
		/// Same as Play, but through the sheet's voice playback.
		/// </summary>
		public void PlayVoice()
		{
			var sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheetName);
			sheet.playVoice(cueName, null);
		}

		public void Reset()
		{
		}

		/// <summary>
		/// Removes the whole cue sheet by name, not only this cue, and returns quietly when the
		/// manager instance is gone.
		/// </summary>
		public void Clear()
		{
			if (MonoSingleton<AppCueSheetManager>.Instance == null)
			{
				return;
			}

			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(cueSheetName);
		}
	}

	/// <summary>
	/// Sound effects of the mode on its SE sheet, plus the coin sound on the result sheet.
	/// </summary>
	public class SEData
	{
		/// <summary>
		/// Filled once, when the type is first used. The last two entries are the result sheet's
		/// files, which ArbeitResultMain also plays its coin sound from.
		/// </summary>
		public static string[] DownloadPaths = new string[]
		{
			"Sound/Sound012/Sound012_001_001.acb",              // シーンSE
			"Sound/Sound012/Sound012_001_001.awb",              // シーンSE
			SysSound.GeResultSe().cueSheetAcbDownloadPath,
			SysSound.GeResultSe().cueSheetAwbDownloadPath,
		};


		/// <summary>
		/// Read from SysSound each time an SEData is created.
		/// </summary>
		readonly string ArbeitSheet = SysSound.GetInGameSeArbeitSe().cueSheetName;
		readonly string ArbeitSheetPath = SysSound.GetInGameSeArbeitSe().cueSheetPath;

		readonly string ResultSheet = SysSound.GeResultSe().cueSheetName;
		readonly string ResultSheetPath = SysSound.GeResultSe().cueSheetPath;

		public SEData()
		{

		}

		/// <summary>
		/// Exposes only the arbeit sheet, not the result sheet.
		/// </summary>
		public string CueSheet
		{
			get
			{
				return ArbeitSheet;
			}
		}

		public string CueSheetPath
		{
			get
			{
				return ArbeitSheetPath;
			}
		}

		/// <summary>
		/// Registers both the arbeit sheet and the result sheet; Remove takes both off again.
		/// </summary>
		public void Regist()
		{
			MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(ArbeitSheet, false, ArbeitSheetPath, null);
			MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(ResultSheet, false, ResultSheetPath, null);
		}

		public void Remove()
		{
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(ArbeitSheet);
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(ResultSheet);
		}

		/// <summary>
		/// Cue 1 on the result sheet, the same cue ArbeitResultMain plays for its coin count-up.
		/// </summary>
		public void PlayCoin()
		{
			play(ResultSheet, 1.ToString(), 0, 0.0f, 0.0f);
		}

		public void PlayCountDown()
		{
			play(ArbeitSheet, "se_d01", 40, 0.0f, 0.0f);
		}

		public void PlayGameStart()
		{
			play(ArbeitSheet, "se_d02", 50, 0.0f, 0.0f);
		}

		public void PlayGameEnd()
		{
			play(ArbeitSheet, "se_d03", 50, 0.0f, 0.0f);
		}

		public void PlayPopHeart()
		{
			play(ArbeitSheet, "se_d04", -10, 0.0f, 0.0f);
		}

		public void PlayGetCoin()
		{
			play(ArbeitSheet, "se_d05", 10, 0.0f, 0.0f);
		}

		public void PlayGetItem()
		{
			play(ArbeitSheet, "se_d06", 10, 0.0f, 0.0f);
		}

		public void PlayWarp()
		{
			play(ArbeitSheet, "se_d07", 10, 0.0f, 0.0f);
		}

		public void PlayDispSpot()
		{
			play(ArbeitSheet, "se_d08", 10, 0.0f, 0.0f);
		}

		public void PlayWalk()
		{
			play(ArbeitSheet, "se_d09", -10, 0.0f, 0.0f);
		}

		/// <summary>
		/// Sets the fade times on the sheet before every play, so each call starts from the fade
		/// times it passes; every caller here passes zero. The sheet is looked up by name, so
		/// Regist must have run.
		/// </summary>
		private void play(string cueSheet_, string cueName_, int priority_, float fadeInTime = 0.0f, float fadeOutTime = 0.0f)
		{
			var sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			sheet.setFadeInTime(fadeInTime);
			sheet.setFadeOutTime(fadeOutTime);
			sheet.playSe(cueName_, priority_, null);
		}

		private void stop(string cueSheet_, string cueName_)
		{
			var sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			sheet.stop(cueName_, false);
		}
	}

	/// <summary>
	/// The mode's game music and result jingle on its BGM sheet, plus cue 1 of the basic BGM sheet,
	/// which this class does not register.
	/// </summary>
	public class BGMData
	{
		/// <summary>
		/// The two files of the mode's BGM sheet.
		/// </summary>
		public static string[] DownloadPaths = new string[]
		{
			"Sound/Sound012/Sound012_001_002.acb",
			"Sound/Sound012/Sound012_001_002.awb",

		};

		readonly string ArbeitSheet = SysSound.GetInGameSeArbeitBgm().cueSheetName;
		readonly string ArbeitSheetPath = SysSound.GetInGameSeArbeitBgm().cueSheetPath;

		public BGMData()
		{
		}

		public void Regist()
		{
			MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(ArbeitSheet, false, ArbeitSheetPath, null);
		}

		public void Remove()
		{
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(ArbeitSheet);
		}

		public string CueSheet
		{
			get
			{
				return ArbeitSheet;
			}
		}

		public string CueSheetPath
		{
			get
			{
				return ArbeitSheetPath;
			}
		}

		/// <summary>
		/// Plays cue 1 of the basic BGM sheet, not the mode's sheet.
		/// </summary>
		public void PlayBGM()
		{
			play(SysSound.GetBasicBgm().cueSheetName, 1.ToString(), 50);
		}

		public void StopBGM()
		{
			stop(SysSound.GetBasicBgm().cueSheetName, 1.ToString());
		}

		public bool IsPlayBGM()
		{
			return isPlaying(SysSound.GetBasicBgm().cueSheetName, 1.ToString());
		}

		/// <summary>
		/// The game music and the result jingle both use priority 100, above the 50 passed for the
		/// basic BGM.
		/// </summary>
		public void PlayGameBGM()
		{
			play(ArbeitSheet, "bgm_d01", 100);
		}

		public void PlayResult()
		{
			play(ArbeitSheet, "jgl_d01", 100);
		}

		public void StopResult()
		{
			stop(ArbeitSheet, "jgl_d01");
		}

		public void StopGameBGM()
		{
			stop(ArbeitSheet, "bgm_d01");
		}

		public void PauseGameBGM()
		{
			pause(ArbeitSheet, "bgm_d01");
		}

		public void ResumeGameBGM()
		{
			resume(ArbeitSheet, "bgm_d01");
		}

		/// <summary>
		/// Each helper looks up the sheet by name and does nothing when it is not found; isPlaying
		/// then reports false.
		/// </summary>
		private void play(string cueSheet_, string cueName_, int priority_ = 0)
		{
			AppCueSheet sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			if (sheet != null)
			{
				sheet.playBgm(cueName_, priority_, null);
			}
		}

		private void stop(string cueSheet_, string cueName_)
		{
			AppCueSheet sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			if (sheet != null)
			{
				sheet.stop(cueName_, false);
			}
		}

		private void pause(string cueSheet_, string cueName_)
		{
			AppCueSheet sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			if (sheet != null)
			{
				sheet.pause(cueName_);
			}
		}

		private void resume(string cueSheet_, string cueName_)
		{
			AppCueSheet sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			if (sheet != null)
			{
				sheet.resume(cueName_);
			}
		}

		private bool isPlaying(string cueSheet_, string cueName_)
		{
			AppCueSheet sheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);

			if (sheet != null)
			{
				// True only while the cue's playback state is Playing.
				return sheet.getCueState(cueName_) == CriAtomExPlayback.Status.Playing;
			}

			return false;
 		}
	}

	#endregion Class

	#region Work

	/// <summary>
	/// Created in DownloadPaths and replaced on each call to it.
	/// </summary>
	VoiceManager m_voice = null;

	SEData m_seData = null;
	BGMData m_bgmData = null;

	#endregion Work

	#region Function

	public SEData SE
	{
		get
		{
			return m_seData;
		}
	}

	public BGMData BGM
	{
		get
		{
			return m_bgmData;
		}
	}

	public VoiceManager Voice
	{
		get
		{
			return m_voice;
		}
	}

	protected override void onAwake()
	{
	}

	/// <summary>
	/// Returns SE files, then BGM files, then two files per character. Replaces the voice manager
	/// with one for charaIds_, which Regist later registers.
	/// </summary>
	public string[] DownloadPaths(int[] charaIds_)
	{
		List<string> paths = new List<string>();

		paths.AddRange(SEData.DownloadPaths);
		paths.AddRange(BGMData.DownloadPaths);

		m_voice = new VoiceManager(charaIds_);
		paths.AddRange(m_voice.DownloadPaths());

		return paths.ToArray();
	}

	protected override void onDestroy()
	{
	}

	/// <summary>
	/// Coroutine that creates the SE and BGM data and registers the SE sheets, then the BGM sheet,
	/// then the voice sheets, yielding a frame between each. DownloadPaths must have run first so
	/// that the voice manager exists.
	/// </summary>
	public IEnumerator Regist()
	{
		m_seData = new SEData();
		m_bgmData = new BGMData();

		m_seData.Regist();
		yield return null;
		m_bgmData.Regist();
		yield return null;
		m_voice.Regist();
	}

	/// <summary>
	/// Unregisters in the same order as Regist; all three data objects must exist, so Regist must
	/// have run.
	/// </summary>
	public void Remove()
	{
		m_seData.Remove();
		m_bgmData.Remove();
		m_voice.Remove();
	}

	#endregion Function
}
