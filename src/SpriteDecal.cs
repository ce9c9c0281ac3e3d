/*
 * Draws a texture through a SpriteRenderer using a decal material that overlays one sprite from a
 * UIAtlas. When there is no main texture, the atlas sprite itself is drawn. Awake makes sure a
 * renderer exists and a material using the "Sprites/SpriteDecal" shader is in place. The Atlas,
 * SpriteName, SpriteData and Texture setters push values into the material properties and rebuild
 * through three helpers: setCell sets the sprite's UV rectangle in the atlas, setPos sets where
 * the decal sits on the texture, and setSprite rebuilds the displayed Sprite.
 */
using System;
using UnityEngine;

/// <summary>
/// スプライト表示とUIAtlasのスプライトを繋げるユーティリティー
/// </summary>
[ExecuteInEditMode]
public class SpriteDecal : MonoBehaviour
{
	public const string SpriteObjectName = "sprite";

	private const string ShaderName = "Sprites/SpriteDecal";

	[HideInInspector, SerializeField]
	private Texture m_texture;

	[HideInInspector, SerializeField]
	private UIAtlas m_atlas;

	[HideInInspector, SerializeField]
	private string m_spriteName;

	[HideInInspector, SerializeField]
	private GameObject m_spriteLink;

	[NonSerialized]
	private UISpriteData m_sprite;

	[NonSerialized]
	private Texture2D m_texture2D;

	[NonSerialized]
	private Texture2D m_atlasTexture2D;

	[NonSerialized]
	private Material m_material;

	[NonSerialized]
	private bool m_ownsMaterial;

	[NonSerialized]
	private SpriteRenderer m_spriteRenderer;

	[NonSerialized]
	private string m_spriteNameBackup;

	/// <summary>
	/// Clears the shader only on a material this component created; a material that was already on
	/// the renderer keeps its shader. Relies on Awake having set m_spriteRenderer.
	/// </summary>
	private void OnDestroy()
	{
		if (m_material != null)
		{
			if (m_ownsMaterial)
			{
				m_material.shader = null;
			}
			m_material = null;
			m_spriteRenderer.sharedMaterial = null;
		}
	}

	/// <summary>
	/// Does nothing if the atlas is unchanged. Otherwise the cached sprite is cleared, and setCell
	/// resolves it again through the SpriteData getter. An empty sprite name falls back to the
	/// atlas's first sprite; otherwise the name is looked up again in the new atlas.
	/// </summary>
	public UIAtlas Atlas
	{
		set
		{
			if (m_atlas != value)
			{
				m_atlas = value;
				m_sprite = null;
				if (m_atlas != null)
				{
					m_atlasTexture2D = (m_atlas.spriteMaterial.mainTexture as Texture2D);
					if (m_material != null)
					{
						m_material.SetTexture("_DecalTex", m_atlasTexture2D);
					}
					setCell();
				}
				if (string.IsNullOrEmpty(m_spriteName))
				{
					if (m_atlas != null && m_atlas.spriteList.Count > 0)
					{
						UISpriteData uISpriteData = m_atlas.spriteList[0];
						if (uISpriteData != null)
						{
							this.SpriteData = uISpriteData;
						}
					}
				}
				else
				{
					this.SpriteName = m_spriteName;
				}
			}
		}
		get
		{
			return m_atlas;
		}
	}

	/// <summary>
	/// An unknown name is kept while m_sprite stays null, so no decal cell or position is applied.
	/// </summary>
	public string SpriteName
	{
		set
		{
			m_spriteName = value;
			m_spriteNameBackup = m_spriteName;
			m_sprite = null;
			if (m_atlas != null && !string.IsNullOrEmpty(m_spriteName))
			{
				UISpriteData sprite = m_atlas.GetSprite(m_spriteName);
				if (sprite != null)
				{
					this.SpriteData = sprite;
				}
			}
		}
		get
		{
			return m_spriteName;
		}
	}

	/// <summary>
	/// A non-null value applies it to the material and renderer. Null clears the cache but keeps
	/// the previous sprite's name, so the getter can resolve it again. The getter looks sprites up
	/// lazily, through the setter and its side effects. A name not found in the atlas returns null
	/// with no fallback; only an empty name falls back to the first sprite.
	/// </summary>
	public UISpriteData SpriteData
	{
		set
		{
			if (value != null)
			{
				m_sprite = value;
				m_spriteName = m_sprite.name;
				setCell();
				setPos();
				setSprite();
			}
			else
			{
				m_spriteName = ((m_sprite != null) ? m_sprite.name : string.Empty);
				m_sprite = null;
			}
		}
		get
		{
			if (m_sprite == null && m_atlas != null)
			{
				if (!string.IsNullOrEmpty(m_spriteName))
				{
					UISpriteData sprite = m_atlas.GetSprite(m_spriteName);
					if (sprite == null)
					{
						return null;
					}
					this.SpriteData = sprite;
				}
				if (m_sprite == null && m_atlas.spriteList.Count > 0)
				{
					UISpriteData uISpriteData = m_atlas.spriteList[0];
					if (uISpriteData != null)
					{
						this.SpriteData = uISpriteData;
					}
				}
			}
			return m_sprite;
		}
	}

	/// <summary>
	/// A value that is not a Texture2D leaves m_texture2D null, so setSprite draws the atlas sprite
	/// instead.
	/// </summary>
	public Texture Texture
	{
		set
		{
			m_texture = value;
			m_texture2D = (m_texture as Texture2D);
			if (m_material != null)
			{
				m_material.SetTexture("_MainTex", m_texture2D);
			}
			setSprite();
			setPos();
		}
		get
		{
			return m_texture;
		}
	}

	public GameObject SpriteLink
	{
		set
		{
			m_spriteLink = value;
		}
		get
		{
			return m_spriteLink;
		}
	}

	/// <summary>
	/// A material is reused only if its shader is named "Sprites/SpriteDecal"; otherwise the shader
	/// is loaded under the parent's tag and a new material is created and owned.
	/// </summary>
	private void Awake()
	{
		m_spriteRenderer = base.gameObject.GetComponent<SpriteRenderer>();
		if (m_spriteRenderer == null)
		{
			m_spriteRenderer = base.gameObject.AddComponent<SpriteRenderer>();
		}
		m_material = m_spriteRenderer.sharedMaterial;
		if (m_material == null || m_material.shader == null || m_material.shader.name != "Sprites/SpriteDecal")
		{
			string parentTagName = AppTag.GetParentTagName(gameObject);
			Shader shader = AppResourceManager.Load<Shader>("Shader/SpriteDecal.shader", parentTagName);
			m_material = new Material(shader);
			m_ownsMaterial = true;
			m_spriteRenderer.sharedMaterial = m_material;
		}
		if (m_texture != null)
		{
			m_texture2D = (m_texture as Texture2D);
		}
		if (m_atlas != null)
		{
			m_atlasTexture2D = (m_atlas.spriteMaterial.mainTexture as Texture2D);
			m_material.SetTexture("_DecalTex", m_atlasTexture2D);
		}
		setSprite();
		setCell();
		setPos();
	}

	/// <summary>
	/// Converts the sprite's rectangle from a top-left origin to normalised bottom-left UVs. For
	/// example, atlas 512x256 with sprite x64 y32 w128 h64 gives (0.125, 0.625, 0.25, 0.25).
	/// </summary>
	private void setCell()
	{
		if (m_atlasTexture2D == null || this.SpriteData == null || m_material == null)
		{
			return;
		}
		float num = (float)m_atlasTexture2D.width;
		float num2 = (float)m_atlasTexture2D.height;
		float width = (float)m_sprite.width;
		float height = (float)m_sprite.height;
		m_material.SetVector("_DecalCell", new Vector4((float)m_sprite.x / num, (num2 - (float)m_sprite.y - height) / num2, width / num, height / num2));
	}

	/// <summary>
	/// Places the decal's centre so its right and bottom edges sit at the sprite padding inside the
	/// texture. For example, texture 200x100 with sprite 40x20, padding right 10 and padding bottom
	/// 5 gives (70, -35, 20, 10). SpriteLink gets the same offset multiplied by this object's local
	/// scale and added to its local position.
	/// </summary>
	private void setPos()
	{
		Texture2D texture2D = this.m_texture2D;
		if (texture2D == null)
		{
			texture2D = this.m_atlasTexture2D;
		}
		if (texture2D == null || this.SpriteData == null || this.m_material == null)
		{
			return;
		}
		float num = (float)texture2D.width / 2f;
		float num2 = (float)texture2D.height / 2f;
		float num3 = (float)this.m_sprite.width / 2f;
		float num4 = (float)this.m_sprite.height / 2f;
		this.m_material.SetVector("_DecalPos", new Vector4(num - (float)this.m_sprite.paddingRight - num3, -(num2 - (float)this.m_sprite.paddingBottom - num4), num3, num4));
		if (this.m_spriteLink != null)
		{
			this.m_spriteLink.transform.localPosition = new Vector3((num - (float)this.m_sprite.paddingRight - num3) * base.transform.localScale.x, -(num2 - (float)this.m_sprite.paddingBottom - num4) * base.transform.localScale.y, 0f) + base.transform.localPosition;
		}
	}

	/// <summary>
	/// With pixelsPerUnit 1, one texture pixel is one world unit. The main texture takes priority
	/// over the atlas sprite, and _NormalAtlas tells the shader which of the two is being drawn.
	/// The atlas rectangle is flipped vertically in the same way as in setCell.
	/// </summary>
	private void setSprite()
	{
		if (this.m_spriteRenderer == null || this.m_material == null)
		{
			return;
		}
		float pixelsPerUnit = 1f;
		Vector2 pivot = new Vector2(0.5f, 0.5f);
		if (this.m_texture2D != null)
		{
			this.m_material.SetFloat("_NormalAtlas", 0f);
			Rect rect = new Rect(0f, 0f, (float)this.m_texture2D.width, (float)this.m_texture2D.height);
			this.m_spriteRenderer.sprite = Sprite.Create(this.m_texture2D, rect, pivot, pixelsPerUnit);
		}
		else if (this.SpriteData != null)
		{
			this.m_material.SetFloat("_NormalAtlas", 1f);
			Rect rect2 = new Rect((float)this.m_sprite.x, (float)(this.m_atlasTexture2D.height - this.m_sprite.y - this.m_sprite.height), (float)this.m_sprite.width, (float)this.m_sprite.height);
			this.m_spriteRenderer.sprite = Sprite.Create(this.m_atlasTexture2D, rect2, pivot, pixelsPerUnit);
		}
		if (this.m_spriteRenderer.sprite != null)
		{
			// Matches SpriteObjectName.
			this.m_spriteRenderer.sprite.name = "sprite";
		}
	}
}
