/*
 * Shortcut that gives a GameObject the basic Click cue as its click sound.
 */
using UnityEngine;

public static class AppClickSoundEventClick {
	public static UIEventListener Get(GameObject go) {
		return AppClickSoundEvent.Get(go, AppSound.BasicSeCue.Click);
	}
}
