// Stands in for NGUI's widgets, panels, atlases and fonts (UIRect, UIWidget, UILabel, UISprite, UITexture, UI2DSprite, UIPanel,
// UIRoot, UIAnchor, UISpriteData, UIAtlas, UIFont, NGUIText): they keep the values set on them; nothing is drawn.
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

	// No caller sets a panel's alpha; a widget's is its colour's.
	public virtual float alpha
	{
		get { return 1f; }
		set { }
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
	// The points a scroll view's content can be aligned by (UIScrollView.contentPivot).
	public enum Pivot { Top, Bottom }
	public delegate bool HitCheck(Vector3 worldPos);

	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
	public HitCheck hitCheck;

	// Where the pivot sits in the rectangle, (0, 0) bottom left, (1, 1) top right: a widget's pivot is the prefab's,
	// which is not here, so it is the centre.
	public Vector2 pivotOffset
	{
		get { return new Vector2(0.5f, 0.5f); }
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
		box.center = new Vector3(0f, 0f, box.center.z);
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
	// The clip region's centre in the panel's own space; its size is the prefab's, which is not here.
	public Vector2 clipOffset;
	public Vector2 clipSoftness;

	// Bottom-left, top-left, top-right, bottom-right of the clip region, in world space: with no size, all at its centre.
	public Vector3[] worldCorners
	{
		get
		{
			Vector3 c = transform.TransformPoint(new Vector3(clipOffset.x, clipOffset.y, 0f));
			return new Vector3[] { c, c, c, c };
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
