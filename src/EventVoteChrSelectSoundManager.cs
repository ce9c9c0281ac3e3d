/*
 * Registers and plays the sound effects of the vote character-select screen through the shared cue
 * sheet manager. Regist creates a VoiceData and adds its cue sheet, Voice exposes it for playback,
 * and Remove takes the sheet out again. DownloadPaths gives the asset files to fetch beforehand.
 */
using System.Collections.Generic;
using UnityEngine;

public class EventVoteChrSelectSoundManager : MonoSingleton<EventVoteChrSelectSoundManager> {
	public class BGMData {
		public static string[] DownloadPaths = new string[] {
			"Sound/Sound012/Sound012_013_001.acb",
			"Sound/Sound012/Sound012_013_001.awb",
		};

		public const string Sheet = "Sound012_013_001";
		public const string SheetPath = "Sound012/" + Sheet;
		public const string AcbPath = "Sound/Sound012/Sound012_013_001.acb";
		public const string AwbPath = "Sound/Sound012/Sound012_013_001.awb";
	}

	public class VoiceData {
		public static string[] DownloadPaths = new string[] {
			"Sound/Sound012/Sound012_013_001.acb",
			"Sound/Sound012/Sound012_013_001.awb",
		};

		public const string Sheet = "Sound012_013_001";
		public const string SheetPath = "Sound012/" + Sheet;
		public const string AcbPath = "Sound/Sound012/Sound012_013_001.acb";
		public const string AwbPath = "Sound/Sound012/Sound012_013_001.awb";

		public void Regist() {
			MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(Sheet, false, SheetPath);
		}
		public void Remove() {
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(Sheet);
		}

		/// <summary>
		/// Each of these three methods plays one fixed cue from the same sheet.
		/// </summary>
		public void CardMove() {
			play(Sheet, "se_Etude14");
		}

		public void CardOpen() {
			play(Sheet, "se_Etude15");
		}

		public void Point() {
			play(Sheet, "se_Etude05");
		}

		/// <summary>
		/// Looks the sheet up by name, so Regist must have run first; plays the cue as a sound
		/// effect with priority 0 and no fades.
		/// </summary>
		private void play(string cueSheet_, string cueName_, int priority_=0, float fadeInTime=0, float fadeOutTime=0) {
			var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			cueSheet.setFadeInTime	(fadeInTime);
			cueSheet.setFadeOutTime	(fadeOutTime);
			cueSheet.playSe(cueName_, priority_);
		}

		private void stop(string cueSheet_, string cueName_) {
			var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(cueSheet_);
			cueSheet.stop(cueName_, false);
		}
	}

	private VoiceData m_voice;
	public VoiceData Voice { get { return m_voice; } }

	/// <summary>
	/// Lists the BGM paths and then the voice paths, four entries in all; both classes name the
	/// same two files.
	/// </summary>
	public static string[] DownloadPaths() {
		var ret = new List<string>();
		ret.AddRange(BGMData.DownloadPaths);
		ret.AddRange(VoiceData.DownloadPaths);
		return ret.ToArray();
	}

	public void Regist(EventVoteChrSelectData data_) {
		m_voice = new VoiceData();
		m_voice.Regist();
	}

    public void Remove() {
		m_voice.Remove();
    }
}
