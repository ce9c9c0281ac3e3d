/*
 * Drives a mask-based alpha transition on a sprite. onAwake checks that the renderer's shared
 * material uses the SpriteAlphaTransition shader; if not, it creates and owns a new material, then
 * pushes the serialized values into it. The setters write to the material once it exists, and
 * LateUpdate sends every parameter again each frame while m_mask2D and m_texture2D are set.
 * OnDestroy detaches the material and clears the shader only on a material this component created.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class SpriteAlphaTransition : SpriteTexture {
	private const string ShaderName = "Sprites/SpriteAlphaTransition";

	
	[HideInInspector]
	[SerializeField] 
	private Texture m_mask;
	
	[HideInInspector]
	[SerializeField] 
	private bool m_invert;

	[HideInInspector]
	[SerializeField] 
	private float m_cutoff;

	[HideInInspector]
	[SerializeField] 
	private Color m_addColor;

	[NonSerialized]
	private Texture2D m_mask2D;

	[NonSerialized]
	Material m_material;

	[NonSerialized]
	private bool m_ownsMaterial;
	
	public override bool IsSetting
	{
		get{
			// Counts as set up only when the base checks pass and a mask texture is assigned.
			return base.IsSetting && m_mask != null;
		}
	}


	#region	//! マテリアル開放
	void OnDestroy() {
		if (m_material != null) {
			if (m_ownsMaterial) m_material.shader = null;
			m_material = null;
			m_spriteRenderer.sharedMaterial = null;
		}
	}
#endregion
	
	public bool Invert
	{
		get {return m_invert;}
		set
		{
			m_invert = value;
			if (m_material != null) m_material.SetFloat("_Invert", m_invert ? 1f : 0f);
		}
	}
	
	public float Cutoff
	{
		get {return m_cutoff;}
		set
		{
			m_cutoff = value;
			if (m_material != null) m_material.SetFloat("_Cutoff", m_cutoff);
		}
	}

	public Color AddColor
	{
		get {return m_addColor;}
		set
		{
			m_addColor = value;
			if (m_material != null) m_material.SetColor("_AddColor", m_addColor);
		}
	}



	public Texture Mask
	{
		get {return m_mask;}
		set
		{
			 m_mask = value;
				// Only a Texture2D mask reaches the material; any other Texture type leaves
				// m_mask2D null, and both this setter and LateUpdate then skip the material.
				m_mask2D = m_mask as Texture2D;
			if (m_material != null && m_mask2D != null && m_texture2D != null) 
			{
				m_material.SetTexture("_MaskTex", m_mask);
				// The mask scale is the texture size divided by Width; for example, a 512-wide
				// texture with a Width of 256 gives 2.
				m_material.SetFloat ("_MaskScaleW", m_texture2D.width / (float)Width);
				m_material.SetFloat ("_MaskScaleH", m_texture2D.height / (float)Height);
			}
		}
	}


	protected override void onAwake(){
		m_material = m_spriteRenderer.sharedMaterial;
		if (m_material == null || m_material.shader == null || m_material.shader.name != ShaderName)
		{

			string tagName = AppTag.GetParentTagName (gameObject);
			Shader shader = AppResourceManager.Load<Shader>("Shader/SpriteAlphaTransition.shader" , tagName);
			m_material = new Material(shader);
			m_ownsMaterial = true;
			m_spriteRenderer.sharedMaterial = m_material;
		}
		Mask = m_mask;
		Cutoff = m_cutoff;
		Invert = m_invert;
	}

	private void LateUpdate()
	{
		if (m_material != null && m_mask2D != null && m_texture2D != null)
		{
			m_material.SetFloat("_Invert", m_invert ? 1f : 0f);
			m_material.SetFloat("_Cutoff", m_cutoff);
			m_material.SetColor("_AddColor", m_addColor);
			m_material.SetTexture("_MaskTex", m_mask);
			m_material.SetFloat ("_MaskScaleW", m_texture2D.width / (float)Width);
			m_material.SetFloat ("_MaskScaleH", m_texture2D.height / (float)Height);
		}
	}
}
