/*
 * Shows a rectangular cell of a texture through a SpriteRenderer and scales the transform so the
 * cell appears at a chosen pixel size. The cell setters, Texture and Awake call setSprite, which
 * clamps the cell, rebuilds the Sprite and then calls resize. The size setters call resize alone.
 * Both methods return early until IsSetting holds, so values set earlier take effect once a
 * Texture2D and renderer exist.
 */
using System;
using UnityEngine;

/// <summary>
/// スプライト表示の汎用クラス
/// </summary>
[ExecuteInEditMode]
public class SpriteTexture : MonoBehaviour
{
	public const string SpriteName = "sprite";

	[SerializeField]
	public struct Cell
	{
		public int u;

		public int v;

		public int w;

		public int h;
	}

	[HideInInspector, SerializeField]
	private Texture m_texture;

	[HideInInspector, SerializeField]
	private int m_cellU;

	[HideInInspector, SerializeField]
	private int m_cellV;

	[HideInInspector, SerializeField]
	private int m_cellW;

	[HideInInspector, SerializeField]
	private int m_cellH;

	[HideInInspector, SerializeField]
	private int m_width;

	[HideInInspector, SerializeField]
	private int m_height;

	[NonSerialized]
	protected Texture2D m_texture2D;

	[NonSerialized]
	protected SpriteRenderer m_spriteRenderer;

	/// <summary>
	/// Setting an equal value skips the rescale; the SetSize method always rescales.
	/// </summary>
	public int Width
	{
		set
		{
			if (m_width != value)
			{
				m_width = value;
				resize();
			}
		}
		get
		{
			return m_width;
		}
	}

	public int Height
	{
		set
		{
			if (m_height != value)
			{
				m_height = value;
				resize();
			}
		}
		get
		{
			return m_height;
		}
	}

	public int CellU
	{
		set
		{
			if (m_cellU != value)
			{
				m_cellU = value;
				setSprite();
			}
		}
		get
		{
			return m_cellU;
		}
	}

	public int CellV
	{
		set
		{
			if (m_cellV != value)
			{
				m_cellV = value;
				setSprite();
			}
		}
		get
		{
			return m_cellV;
		}
	}

	public int CellWidth
	{
		set
		{
			if (m_cellW != value)
			{
				m_cellW = value;
				setSprite();
			}
		}
		get
		{
			return m_cellW;
		}
	}

	public int CellHeight
	{
		set
		{
			if (m_cellH != value)
			{
				m_cellH = value;
				setSprite();
			}
		}
		get
		{
			return m_cellH;
		}
	}

	/// <summary>
	/// Unlike the single-field properties, these methods always rebuild, even when the values are
	/// unchanged.
	/// </summary>
	public void SetCellUV(int u, int v)
	{
		m_cellU = u;
		m_cellV = v;
		setSprite();
	}

	public void SetCellSize(int w, int h)
	{
		m_cellW = w;
		m_cellH = h;
		setSprite();
	}

	public void SetCell(int u, int v, int w, int h)
	{
		m_cellU = u;
		m_cellV = v;
		m_cellW = w;
		m_cellH = h;
		setSprite();
	}

	public void SetSize(int w, int h)
	{
		m_width = w;
		m_height = h;
		this.resize();
	}

	/// <summary>
	/// Virtual so subclasses can add their own readiness conditions.
	/// </summary>
	public virtual bool IsSetting
	{
		get
		{
			return this.m_texture2D != null && this.m_spriteRenderer != null;
		}
	}

	public Texture Texture
	{
		set
		{
			if (m_texture != value)
			{
				m_texture = value;
				m_texture2D = (m_texture as Texture2D);
				setSprite();
			}
		}
		get
		{
			return m_texture;
		}
	}

	public SpriteRenderer Renderer
	{
		get
		{
			return m_spriteRenderer;
		}
	}

	/// <summary>
	/// onAwake runs before the first setSprite, so a subclass can prepare state or a texture
	/// beforehand.
	/// </summary>
	private void Awake()
	{
		m_spriteRenderer = base.gameObject.GetComponent<SpriteRenderer>();
		if (m_spriteRenderer == null)
		{
			m_spriteRenderer = base.gameObject.AddComponent<SpriteRenderer>();
		}
		if (m_texture != null)
		{
			m_texture2D = (m_texture as Texture2D);
		}
		onAwake();
		setSprite();
	}

	protected virtual void onAwake()
	{
	}

	/// <summary>
	/// A cell with zero width and height means the whole texture. Width and height are trimmed to
	/// the texture's edges and written back, so the properties then report the trimmed size. For
	/// example, a 256-wide texture with u 200 and w 100 gives w 56.
	/// </summary>
	private void setSprite()
	{
		if (!IsSetting)
		{
			return;
		}
		if (this.m_cellW == 0 && this.m_cellH == 0)
		{
			this.m_cellW = this.m_texture2D.width;
			this.m_cellH = this.m_texture2D.height;
		}
		if (this.m_texture2D.width < this.m_cellU + this.m_cellW)
		{
			this.m_cellW = this.m_texture2D.width - this.m_cellU;
		}
		if (this.m_texture2D.height < this.m_cellV + this.m_cellH)
		{
			this.m_cellH = this.m_texture2D.height - this.m_cellV;
		}
		float pixelsPerUnit = 1f;
		Vector2 pivot = new Vector2(0.5f, 0.5f);
		Rect rect = new Rect((float)this.m_cellU, (float)this.m_cellV, (float)this.m_cellW, (float)this.m_cellH);
		this.m_spriteRenderer.sprite = Sprite.Create(this.m_texture2D, rect, pivot, pixelsPerUnit);
		this.m_spriteRenderer.sprite.name = "sprite";
		resize();
	}

	/// <summary>
	/// Zero width and height default to the texture's size. Because one pixel is one unit, the
	/// scale is the target size divided by the cell size: a 64x32 cell shown at 128x32 gets scale
	/// (2, 1, 1).
	/// </summary>
	private void resize()
	{
		if (!IsSetting)
		{
			return;
		}
		if (this.m_width == 0 && this.m_height == 0)
		{
			this.m_width = this.m_texture2D.width;
			this.m_height = this.m_texture2D.height;
		}
		float x = (float)this.m_width / (float)this.m_cellW;
		float y = (float)this.m_height / (float)this.m_cellH;
		base.transform.localScale = new Vector3(x, y, 1f);
	}
}
