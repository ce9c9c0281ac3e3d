/*
 * Shows flyer images by loading a texture by path onto the serialized UITexture.
 */
using UnityEngine;

public class ActingFlyer : CommonAnimatorObject
{
	[SerializeField]
	private UITexture m_uiTexture;

	public ActingFlyer()
	{
	}

	public void OnAwake()
	{
		LoadTexture("Img/Flyer01/Flyer01_000.png");
	}

	public void LoadTexture(string path)
	{
		// m_uiTexture must be assigned in the inspector before this runs.
		m_uiTexture.mainTexture = AppResourceManager.Load<Texture>(path, "Acting");
	}
}
