/*
 * Adds a click sound to a GameObject by subscribing a helper's handler to its UI listener's
 * onClick, and returns that listener.
 */
using UnityEngine;

public static class AppClickSoundEvent {
	public static UIEventListener Get(GameObject go, AppSound.BasicSeCue cueName) {

		AppClickSoundHelper h = AppClickSoundHelper.Get(go, cueName);

		UIEventListener listener = UIEventListener.Get(go);
		listener.onClick += h.OnClickSound;
		return listener;
	}
}
