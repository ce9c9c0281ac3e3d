/*
 * Plays or stops cues from a single cue sheet set on each component. The sheet is cached once the
 * manager finds it, and subclasses choose how a cue is played.
 */
using UnityEngine;

public abstract class SoundPlayer : MonoBehaviour {

	public string CueSheetName{
		set {
			// Setting "Sound012" stores "012", because checkCueSheet adds the prefix back.
			// Clearing the cache forces a new lookup.
			m_cueSheetName = value.Replace("Sound", string.Empty); 
			m_cueSheet = null;
		}
	}

	[SerializeField]
	string m_cueSheetName;
	AppCueSheet m_cueSheet;

	void Start() {
		checkCueSheet();
	}

	protected void play(string cueName) {
		if (checkCueSheet()) {
			play(m_cueSheet, cueName);
		}
	}

	protected void stop(string cueName) {
		if (checkCueSheet()) {
			m_cueSheet.stop(cueName, false);
		}
	}
	 
	protected abstract void play(AppCueSheet cueSheet, string cueName);
	
	/// <summary>
	/// A failed lookup is not cached, so every later call retries until the manager and the sheet
	/// exist.
	/// </summary>
	bool checkCueSheet() {
		if (m_cueSheet != null) {
			return true;
		}
		
		var mgr = MonoSingleton<AppCueSheetManager>.Instance;
		if (mgr == null) {
			return false;
		}
		
		var cueSheetName = "Sound" + m_cueSheetName;
		m_cueSheet = mgr.getCueSheet(cueSheetName);
		return m_cueSheet != null;
	}
}
