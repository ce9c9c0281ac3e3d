/*
 * Order player that plays cues as voice and offers public play and stop methods that take a
 * sheet@cue code.
 */
using UnityEngine;

public class SoundOrderPlayerVoice : SoundOrderPlayer
{
	public void PlayOrderVoice(string cueSheetCode)
	{
		base.play(cueSheetCode);
	}

	public void StopOrderVoice(string cueSheetCode)
	{
		base.stop(cueSheetCode);
	}

	protected override void play(AppCueSheet cueSheet, string cueName) {
		cueSheet.playVoice(cueName, null);
	}
}
