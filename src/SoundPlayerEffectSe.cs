/*
 * Plays or stops sound effects chosen by index from a list of sheet-and-cue pairs. The list is set
 * in the inspector or through SetcueSheet. The index arrives as a string and is parsed first. A
 * non-numeric string, a missing manager, or an index past the end of the list does nothing.
 */
using UnityEngine;

public class SoundPlayerEffectSe : MonoBehaviour {


	[SerializeField]
	CueSheetSet[] m_cueSheetSet;
	public void SetcueSheet(CueSheetSet[] cueSheetSet){
		m_cueSheetSet = cueSheetSet;
	}

	AppCueSheet[] m_cueSheet;

	[System.Serializable]
	public class CueSheetSet{
		public string cueSheetName;
		public string cueName;
	}

	void Start() {
		checkCueSheet();
	}

	protected void play(string index_str) {
		if (m_cueSheetSet == null) {
			return;
		}

		int index = 0;
		// For example, "1" selects the second pair and "abc" returns without doing anything.
		bool ret = int.TryParse (index_str, out index);
		if (ret == false) {
			return;
		}

		var mgr = MonoSingleton<AppCueSheetManager>.Instance;
		if (mgr == null) {
			return;
		}

		if (m_cueSheetSet.Length <= index) {
			return;
		}

		CueSheetSet cueSheetSet = m_cueSheetSet[index];
		string cueSheetName = cueSheetSet.cueSheetName;
		string cueName = cueSheetSet.cueName;

		// A blank sheet name or cue name skips playback.
		if (CommonExtensions.IsNullOrWhiteSpace(cueSheetName) || CommonExtensions.IsNullOrWhiteSpace(cueName)) {
			return;
		}

		// The sheet name is used exactly as stored, without the "Sound" prefix that SoundPlayer
		// adds.
		AppCueSheet cueSheet = mgr.getCueSheet(cueSheetName);

		if (checkCueSheet() && cueSheet != null) {
			cueSheet.playSe(cueName, null);
		}
	}

	protected void stop(string index_str) {
		if (m_cueSheetSet == null) {
			return;
		}

		int index = 0;
		bool ret = int.TryParse (index_str, out index);
		if (ret == false) {
			return;
		}

		var mgr = MonoSingleton<AppCueSheetManager>.Instance;
		if (mgr == null) {
			return;
		}

		if (m_cueSheetSet.Length <= index) {
			return;
		}
		
		CueSheetSet cueSheetSet = m_cueSheetSet[index];
		string cueSheetName = cueSheetSet.cueSheetName;
		string cueName = cueSheetSet.cueName;
		
		AppCueSheet cueSheet = mgr.getCueSheet(cueSheetName);
		if (cueSheet != null) {
			cueSheet.stop(cueName, false);
		}
	}

	/// <summary>
	/// Always returns true, so playback depends only on whether the sheet lookup succeeds.
	/// </summary>
	bool checkCueSheet() {
		return true;
	}

}
