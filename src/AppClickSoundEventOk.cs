/*
 * Shortcut that gives a GameObject the basic Ok cue as its click sound.
 */
using UnityEngine;

public static class AppClickSoundEventOk {
	public static UIEventListener Get(GameObject go) {
		return AppClickSoundEvent.Get(go, AppSound.BasicSeCue.Ok);
	}
}
