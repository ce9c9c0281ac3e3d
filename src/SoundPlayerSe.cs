/*
 * Sound player whose public play and stop take a cue name and play it as a sound effect from the
 * component's sheet.
 */
using UnityEngine;

public class SoundPlayerSe : SoundPlayer {
	public void PlaySe(string cueSheetCode) {
		base.play(cueSheetCode);
	}

	public void StopSe(string cueSheetCode) {
		base.stop(cueSheetCode);
	}

	protected override void play(AppCueSheet cueSheet, string cueName) {
		cueSheet.playSe(cueName, null);
	}
}
