/*
 * Looks up the name of a rank-up sound-effect cue and plays it from one fixed cue sheet; an empty
 * name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperRankUpSe : MonoBehaviour
{
	void PlaySeRankUpSe( AppSound.RankUpSeCue enum_){
		string enumStr = AppSound.GetCueNameRankUpSe (enum_);
		if (enumStr != string.Empty) {
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe ("Sound012_005_001", "Sound012/Sound012_005_001", enumStr);
		}
	}
}
