/*
 * Looks up the name of a voice-volume cue and plays it as a sound effect from one fixed cue sheet;
 * an empty name plays nothing.
 */
using UnityEngine;

public class AppAnimationSoundHelperVoiceVolume : MonoBehaviour
{
	void PlaySeVoiceVolume(AppSound.VoiceVolumeCue enum_)
	{
		string enumStr = AppSound.GetCueNameVoiceVolume(enum_);
		if (enumStr != string.Empty)
		{
			MonoSingleton<AppAnimationSoundManager>.Instance.PlaySe("Sound001_001_006", "Sound001/Sound001_001_006", enumStr);
		}
	}
}
