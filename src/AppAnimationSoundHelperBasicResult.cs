/*
 * Turns a BasicResult cue into its cue name and, when that name is not empty, asks
 * AppAnimationSoundManager to play it from one fixed cue sheet.
 */
using UnityEngine;

public class AppAnimationSoundHelperBasicResult : MonoBehaviour {

    private void PlaySeBasicResult(AppSound.BasicResultCue enum_) {
        string cueName = AppSound.GetCueNameBasicResult(enum_);
        if (cueName != string.Empty) {
            MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe("Sound001_001_002", "Sound001/Sound001_001_002", cueName);
        }
    }
}
