/*
 * Order player that plays cues as sound effects and offers public play and stop methods that take
 * a sheet@cue code.
 */
using UnityEngine;

public class SoundOrderPlayerSe : SoundOrderPlayer
{
	public void PlayOrderSe(string cueSheetCode)
	{
		base.play(cueSheetCode);
	}

	public void StopOrderSe(string cueSheetCode)
	{
		base.stop(cueSheetCode);
	}

	protected override void play(AppCueSheet cueSheet, string cueName) {
		cueSheet.playSe(cueName, null);
	}
}
