// Stands in for NGUI's widgets, panels, atlases and fonts: they keep the values set on them; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public int absolute;
	}

	public AnchorPoint topAnchor = new AnchorPoint();
	public AnchorPoint bottomAnchor = new AnchorPoint();
	float m_alpha = 1f;

	public virtual float alpha
	{
		get { return m_alpha; }
		set { m_alpha = value; }
	}

	// Own alpha times that of every rect above.
	public float finalAlpha
	{
		get
		{
			UIRect parent = transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent.gameObject) : null;
			return parent != null ? parent.finalAlpha * alpha : alpha;
		}
	}

	// Anchors keep their values; with no screen to follow there is nothing to update.
	public void ResetAnchors() { }
	public void UpdateAnchors() { }
	public void ResetAndUpdateAnchors() { }
	// The per-frame refresh that callers also run by hand after a change: nothing is drawn, so nothing to rebuild.
	public void Update() { }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public delegate bool HitCheck(Vector3 worldPos);

	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;
	public HitCheck hitCheck;

	// Where the pivot sits in the rectangle: (0, 0) bottom left, (1, 1) top right.
	public Vector2 pivotOffset
	{
		get { return NGUIMath.GetPivotOffset(pivot); }
	}

	public override float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public bool isVisible
	{
		get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; }
	}

	// Fits the box collider to the widget's rectangle (an inactive widget's only when considerInactive).
	public void ResizeCollider(bool considerInactive)
	{
		BoxCollider box = GetComponent<BoxCollider>();
		if (box == null || (!considerInactive && !gameObject.activeInHierarchy)) return;
		Vector2 po = pivotOffset;
		box.center = new Vector3((0.5f - po.x) * width, (0.5f - po.y) * height, box.center.z);
		box.size = new Vector3(width, height, box.size.z);
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 16;
	public int maxLineCount;
	public NGUIText.Alignment alignment;
	public Color gradientTop = Color.white;
	public Color gradientBottom = Color.white;
	public Color effectColor = Color.black;
}

public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Material material;
}

public class UI2DSprite : UIWidget
{
	public Sprite sprite2D;
}

public class UIPanel : UIRect
{
	// Clip region: centre x, y and width, height in the panel's own space.
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;
	public Vector2 clipSoftness;

	// Bottom-left, top-left, top-right, bottom-right of the clip region, in world space.
	public Vector3[] worldCorners
	{
		get
		{
			float x = baseClipRegion.x + clipOffset.x, y = baseClipRegion.y + clipOffset.y;
			float w = baseClipRegion.z * 0.5f, h = baseClipRegion.w * 0.5f;
			return new Vector3[] {
				transform.TransformPoint(new Vector3(x - w, y - h, 0f)),
				transform.TransformPoint(new Vector3(x - w, y + h, 0f)),
				transform.TransformPoint(new Vector3(x + w, y + h, 0f)),
				transform.TransformPoint(new Vector3(x + w, y - h, 0f)) };
		}
	}
}

public class UIRoot : MonoBehaviour
{
	// The game's design size (1136 x 640, see ArbeitDisplaySize).
	public int manualWidth = 1136;
	public int manualHeight = 640;
}

public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Side side = Side.Center;
	public Camera uiCamera;
	public GameObject container;
}

public class UISpriteData
{
	public string name;
	public int x;
	public int y;
	public int width;
	public int height;
	public int paddingRight;
	public int paddingBottom;
}

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;
	public List<UISpriteData> spriteList = new List<UISpriteData>();

	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(s => s.name == name);
	}
}

public class UIFont : MonoBehaviour
{
	public Font dynamicFont;
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }
}
