using UnityEngine;

/// <summary>
/// クリック時に共通SEを鳴らす (AppClickSoundEvent が UIEventListener.onClick に登録する)
/// </summary>
public class AppClickSoundHelper : MonoBehaviour {

	AppSound.BasicSeCue m_cueName;

	/// <summary>
	/// One helper per object; a later call changes the cue the existing helper plays.
	/// </summary>
	public static AppClickSoundHelper Get(GameObject go, AppSound.BasicSeCue cueName) {
		AppClickSoundHelper h = go.GetComponent<AppClickSoundHelper>();
		if (h == null) {
			h = go.AddComponent<AppClickSoundHelper>();
		}
		h.m_cueName = cueName;
		return h;
	}

	public void OnClickSound(GameObject go) {
		switch (m_cueName) {
		case AppSound.BasicSeCue.Click:	MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();	break;
		case AppSound.BasicSeCue.Ok:	MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();		break;
		case AppSound.BasicSeCue.Close:	MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();	break;
		case AppSound.BasicSeCue.Tab:	MonoSingleton<AppBasicCueSheet>.Instance.TabPlay();		break;
		}
	}
}
