/*
 * Sound player whose public play and stop take a cue name and play it as voice from the
 * component's cue sheet.
 */
using UnityEngine;

public class SoundPlayerVoice : SoundPlayer {

	public void PlayVoice(string cueSheetCode) {
		base.play(cueSheetCode);
	}

	public void StopVoice(string cueSheetCode) {
		base.stop(cueSheetCode);
	}

	protected override void play(AppCueSheet cueSheet, string cueName) {
		cueSheet.playVoice(cueName, null);
	}
}
