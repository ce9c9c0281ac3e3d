/*
 * Holds the UI parts of one character cut-in and builds its SD character children under linkSdChr
 * in the OnAwake coroutine. OnAwake creates the SdChr01 prefab, steps the caller's setup coroutine
 * on it, and only then adds the triangle SD prefab and a tornado effect loaded from the caller's
 * path. SdScript stays null until the first prefab exists, and SdScriptSankaku stays null until
 * the caller's coroutine has finished.
 */
using System.Collections;
using UnityEngine;
public class ScoutCutIn : MonoBehaviour {
	public SpriteAlphaTransition imgChrSpriteAlphaTransition;
	public GameObject linkSdChr;
	public UILabel labelName;
	public UILabel labelMessage;
	private CharactorSdScript m_sdScript;
	private CharactorSdScript m_sdScriptSankaku;
	public CharactorSdScript SdScript {
		get {
			return m_sdScript;
		}
	}
	public CharactorSdScript SdScriptSankaku {
		get {
			return m_sdScriptSankaku;
		}
	}
	public IEnumerator OnAwake(System.Func<GameObject, IEnumerator> coCreateSdChr, string pathEffTornado){
		GameObject m_sdChr01 = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", linkSdChr, "ScoutMainCutin");
		m_sdChr01.name = "SdChr01";
		m_sdScript = m_sdChr01.GetComponent<CharactorSdScript>();
		IEnumerator m_iEnumerator = coCreateSdChr(m_sdChr01.gameObject);
		// Passes on every value the inner coroutine yields, so whoever drives OnAwake waits on the
		// same steps.
		while (m_iEnumerator.MoveNext()) {
			yield return m_iEnumerator.Current;
		}
		GameObject m_sdChrSankaku = AppUIManager.CreateInstance("Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", linkSdChr, "ScoutMainCutin");
		m_sdScriptSankaku = m_sdChrSankaku.GetComponent<CharactorSdScript>();
		AppUIManager.CreateInstance(pathEffTornado, linkSdChr, "ScoutMainCutin");
		yield return true;
	}
}
