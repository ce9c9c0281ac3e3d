/*
 * Loads a texture under the login bonus tag and shows it on this UITexture.
 */
using UnityEngine;
using Comm.Core.Api.Mypage;

public class LoginBonusNormalCharactor : MonoBehaviour
{
	[SerializeField]
	private UITexture m_texture;

	public void SetTexture(string path)
	{
		m_texture.mainTexture = AppResourceManager.Load<Texture>(path, AppSceneLoginBonus.TagName);
	}
}
