/*
 * Shows the character image on the item-list screen: Init loads the picture downloaded under the
 * ItemList tag into the UITexture, and leaves the texture as it was if loading returns null.
 */
using UnityEngine;

public class ItemListChara : CommonAnimatorObject
{
	[SerializeField]
	private UITexture m_texture;

	protected override void Reset()
	{
		base.Reset();
		base.setHierarchy<UITexture>(out this.m_texture);
	}

	public void Init()
	{
		this.textureLoad();
	}

	private void textureLoad()
	{
		Texture texture = AppResourceManager.Load<Texture>("Img/Chr20/Chr20_041_001.png", "ItemList");
		if (texture == null)
		{
			return;
		}
		this.m_texture.mainTexture = texture;
	}
}
