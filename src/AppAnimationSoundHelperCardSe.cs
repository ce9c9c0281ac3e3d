/*
 * Looks up the name of a card sound-effect cue and plays it from one fixed cue sheet; an empty
 * name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperCardSe : MonoBehaviour
{
	void PlaySeCardSe( AppSound.CardSeCue enum_){
		string enumStr = AppSound.GetCueNameCardSe (enum_);
		if (enumStr != string.Empty) {
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe ("Sound012_008_001", "Sound012/Sound012_008_001", enumStr);
		}
	}
}
