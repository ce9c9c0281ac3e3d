using UnityEngine;

/// <summary>
/// A UITexture with SpriteAlphaTransition's fade: Cutoff and AddColor go to its material.
/// </summary>
public class UITextureAlphaTransition : UITexture
{
	[SerializeField]
	private float m_cutoff;

	[SerializeField]
	private Color m_addColor;

	public float Cutoff
	{
		get { return m_cutoff; }
		set
		{
			m_cutoff = value;
			if (material != null) material.SetFloat("_Cutoff", m_cutoff);
		}
	}

	public Color AddColor
	{
		get { return m_addColor; }
		set
		{
			m_addColor = value;
			if (material != null) material.SetColor("_AddColor", m_addColor);
		}
	}
}
