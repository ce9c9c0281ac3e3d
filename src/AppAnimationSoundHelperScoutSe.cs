/*
 * Looks up the name of a scout sound-effect cue and plays it from one fixed cue sheet; an empty
 * name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperScoutSe : MonoBehaviour
{
	void PlaySeScoutSe( AppSound.ScoutSeCue enum_){
		string enumStr = AppSound.GetCueNameScoutSe (enum_);
		if (enumStr != string.Empty) {
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe ("Sound012_009_001", "Sound012/Sound012_009_001", enumStr);
		}
	}
}
