/*
 * Shortcut that gives a GameObject the basic Close cue as its click sound.
 */
using UnityEngine;

public static class AppClickSoundEventClose {
	public static UIEventListener Get(GameObject go) {
		return AppClickSoundEvent.Get(go, AppSound.BasicSeCue.Close);
	}
}
