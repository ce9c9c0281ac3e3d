using UnityEngine;

/// <summary>
/// UITexture 版のアルファトランジション: SpriteAlphaTransition と同じくマテリアルの _Cutoff と _AddColor を持つ
/// </summary>
public class UITextureAlphaTransition : UITexture
{
	[SerializeField] float m_cutoff;
	[SerializeField] Color m_addColor;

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
