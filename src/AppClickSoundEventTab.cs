/*
 * Shortcut that gives a GameObject the basic Tab cue as its click sound.
 */
using UnityEngine;

public static class AppClickSoundEventTab {
	public static UIEventListener Get(GameObject go) {
		return AppClickSoundEvent.Get(go, AppSound.BasicSeCue.Tab);
	}
}
