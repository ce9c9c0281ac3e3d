/*
 * Turns a BasicBgm cue into its cue name and, when that name is not empty, plays it through
 * AppAnimationSoundManager using a fixed sheet name and path.
 */
using UnityEngine;

public class AppAnimationSoundHelperBasicBgm : MonoBehaviour {

    private void PlaySeBasicBgm(AppSound.BasicBgmCue enum_) {
        string cueName = AppSound.GetCueNameBasicBgm(enum_);
        if (cueName != string.Empty) {
            MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe("Sound003_001_001", "Sound003/Sound003_001_001", cueName);
        }
    }
}
