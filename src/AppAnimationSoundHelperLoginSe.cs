/*
 * Looks up the name of a login sound-effect cue and plays it from one fixed cue sheet; an empty
 * name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperLoginSe : MonoBehaviour
{
	void PlaySeLoginSe( AppSound.LoginSeCue enum_){
		string enumStr = AppSound.GetCueNameLoginSe (enum_);
		if (enumStr != string.Empty) {
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe ("Sound012_004_001", "Sound012/Sound012_004_001", enumStr);
		}
	}
}
