/*
 * Plays or stops a cue given as one code of the form sheet@cue. setCue splits the code, adds
 * "Sound" in front of the first part to look up the sheet, and passes the sheet and the cue name
 * to a handler. Subclasses decide how play sounds the cue.
 */
using System;
using UnityEngine;

public abstract class SoundOrderPlayer : MonoBehaviour
{
	protected abstract void play(AppCueSheet cueSheet, string cueName);
	
	protected void setCue(string cueSheetCode, Action<AppCueSheet, string> del) {

		string[] cueInfo = cueSheetCode.Split('@');
		// "001@Click" gives the sheet Sound001 and the cue Click. A code without exactly one @
		// triggers the assert and does nothing.
		if (cueInfo.Length != 2) {
			App.Assert(false, "cueSheetCode error:" + cueSheetCode);
			return;
		}

		// A missing manager or an unknown sheet returns without calling the handler.
		var mgr = MonoSingleton<AppCueSheetManager>.Instance;
		if (mgr == null) {
			return;
		}

		var cueSheetName = "Sound" + cueInfo[0];
		var cue = mgr.getCueSheet(cueSheetName);
		if (cue == null) {
			return;
		}

		del(cue, cueInfo[1]);
		return;
	}


	protected void play(string cueSheetCode) {
		setCue(cueSheetCode, play);
	}

	protected void stop(string cueSheetCode) {
		setCue(cueSheetCode, stop);
	}

	void stop(AppCueSheet cueSheet, string cueName) {
		cueSheet.stop(cueName, false);
	}

}
