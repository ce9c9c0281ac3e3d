/*
 * Resolves a BasicSe cue to its name and, skipping empty names, plays it through the
 * AppAnimationSoundManager singleton from a fixed cue sheet.
 */
using UnityEngine;

public class AppAnimationSoundHelperBasicSe : MonoBehaviour {

    private void PlaySeBasicSe(AppSound.BasicSeCue enum_) {
        string cueName = AppSound.GetCueNameBasicSe(enum_);
        if (cueName != string.Empty) {
            MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe("Sound001_001_001", "Sound001/Sound001_001_001", cueName);
        }
    }
}
