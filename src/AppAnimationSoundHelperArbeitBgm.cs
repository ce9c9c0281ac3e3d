/*
 * Looks up the name of an ArbeitBgm cue and, unless it is empty, has the shared
 * AppAnimationSoundManager play it from one fixed cue sheet.
 */
using UnityEngine;

public class AppAnimationSoundHelperArbeitBgm : MonoBehaviour {

    private void PlaySeArbeitBgm(AppSound.ArbeitBgmCue enum_) {
        string cueName = AppSound.GetCueNameArbeitBgm(enum_);
        if (cueName != string.Empty) {
            MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe("Sound012_001_002", "Sound012/Sound012_001_002", cueName);
        }
    }
}
