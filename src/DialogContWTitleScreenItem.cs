/*
 * Represents one title screen entry in a scrolling list. It shows the entry's texture, reports
 * itself to an init callback once set up, forwards taps to a click callback, and toggles an
 * indicator and a selection frame on request.
 */
using UnityEngine;

public class DialogContWTitleScreenItem : MonoBehaviour {

	[SerializeField] private GameObject m_indicator = null;
	[SerializeField] private GameObject m_selectFrame = null;
	[SerializeField] private UITexture m_texture = null;

	public void SetIndicator(bool enable) {
		m_indicator.SetActive(enable);
	}

	public void SetSelectFrame(bool enable) {
		if(enable == true) {
			if(m_selectFrame.activeSelf == false) {
				m_selectFrame.SetActive(true);
			}
			// GameObject の自身がアクティブであるため、ここはscaleの変化で非表示にする
			m_selectFrame.transform.localScale = Vector3.one;
		} else {
			// Once activated, the frame GameObject stays active; hiding is done through zero scale
			// only.
			m_selectFrame.transform.localScale = Vector3.zero;
		}
	}

	public void OnAwake(int titleScreenId, DialogContWTitleScreenScroll.DelegateTitleScreen onInit, DialogContWTitleScreenScroll.DelegateTitleScreen onClick) {
		string titleScreenPath = SysPath.GetTitleScreen(titleScreenId);
		Texture titleScreenTexture = AppResourceManager.Load<Texture>(titleScreenPath, "Menu");
		m_texture.mainTexture = titleScreenTexture;

		// Runs before the click handler is attached, so the owner can mark this entry as selected
		// as soon as it is created.
		onInit(titleScreenId, this);

		UIEventListener.Get(this.gameObject).onClick = delegate (GameObject go) {
			// The closure captures this entry's id. Assigning onClick replaces any handler set by
			// an earlier OnAwake on the same object.
			onClick(titleScreenId, this);
		};
	}

}
