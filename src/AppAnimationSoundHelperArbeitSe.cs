/*
 * Looks up the name of an ArbeitSe cue and, unless it is empty, has the AppAnimationSoundManager
 * singleton play it from a fixed cue sheet and path.
 */
using UnityEngine;

public class AppAnimationSoundHelperArbeitSe : MonoBehaviour {

    private void PlaySeArbeitSe(AppSound.ArbeitSeCue enum_) {
        string cueName = AppSound.GetCueNameArbeitSe(enum_);
        if (cueName != string.Empty) {
            MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe("Sound012_001_001", "Sound012/Sound012_001_001", cueName);
        }
    }
}
