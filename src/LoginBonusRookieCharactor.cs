/*
 * Sets the rookie character's card texture, loaded with the "LoginBonus" key, and the text in its
 * speech balloon.
 */
using UnityEngine;

public class LoginBonusRookieCharactor : MonoBehaviour {
	
	[SerializeField]
	private UITextureAlphaTransition m_texture = null;

	[SerializeField]
	private UILabel m_balloonLabel = null;
	
	public void SetLabel(string str) {
		m_balloonLabel.text = str;
	}

	public void SetTexture(string path) {
		m_texture.mainTexture = AppResourceManager.Load<Texture> (path, "LoginBonus");
	}
}
