/*
 * Looks up the name of a digest sound-effect cue and plays it from one fixed cue sheet; an empty
 * name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperDigestSe : MonoBehaviour
{

	void PlaySeDigestSe( AppSound.DigestSeCue enum_){
		string enumStr = AppSound.GetCueNameDigestSe (enum_);
		if (enumStr != string.Empty) {
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe ("Sound012_007_001", "Sound012/Sound012_007_001", enumStr);
		}
	}
}
