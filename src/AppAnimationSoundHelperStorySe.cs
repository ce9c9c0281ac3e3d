/*
 * Looks up the name of a story sound-effect cue and plays it from one fixed cue sheet; an empty
 * name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperStorySe : MonoBehaviour
{
	void PlaySeStorySe( AppSound.StorySeCue enum_){
		string enumStr = AppSound.GetCueNameStorySe (enum_);
		if (enumStr != string.Empty) {
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe ("Sound012_010_001", "Sound012/Sound012_010_001", enumStr);
		}
	}
}
