// Stands in for NGUI's layout (grid, table, scroll view, centring, wrapping): positions are set at once, no springs.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive;
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// One cell per child (inactive ones skipped when hideInactive), line by line from the top left.
	public void Reposition()
	{
		int n = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (hideInactive && !t.gameObject.activeSelf) continue;
			int x = maxPerLine > 0 ? n % maxPerLine : n, y = maxPerLine > 0 ? n / maxPerLine : 0;
			++n;
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
		}
	}
}

public class UITable : MonoBehaviour
{
	public enum Direction { Down, Up }

	public int columns;
	public Direction direction = Direction.Down;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	// Children by their widgets' bounds into columns (0: one row), each column as wide and each row as high as its largest child.
	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		if (list.Count == 0) return;
		int cols = columns > 0 ? columns : list.Count;
		int rows = (list.Count + cols - 1) / cols;
		Bounds[] bounds = new Bounds[list.Count];
		float[] xs = new float[cols + 1], ys = new float[rows + 1];
		for (int i = 0; i < list.Count; ++i)
		{
			bounds[i] = NGUIMath.CalculateRelativeWidgetBounds(transform, list[i]);
			xs[i % cols + 1] = Mathf.Max(xs[i % cols + 1], bounds[i].size.x + padding.x * 2f);
			ys[i / cols + 1] = Mathf.Max(ys[i / cols + 1], bounds[i].size.y + padding.y * 2f);
		}
		for (int c = 0; c < cols; ++c) xs[c + 1] += xs[c];
		for (int r = 0; r < rows; ++r) ys[r + 1] += ys[r];
		for (int i = 0; i < list.Count; ++i)
		{
			Vector3 p = list[i].localPosition;
			p.x += xs[i % cols] + padding.x - bounds[i].min.x;
			p.y += direction == Direction.Down ? -ys[i / cols] - padding.y - bounds[i].max.y : ys[i / cols] + padding.y - bounds[i].min.y;
			list[i].localPosition = p;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }

	public Movement movement = Movement.Horizontal;
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

	public UIPanel panel
	{
		get { return GetComponent<UIPanel>(); }
	}

	public bool shouldMoveVertically
	{
		get { return movement != Movement.Horizontal; }
	}

	// Scrolls so that the content's contentPivot point meets the same point of the clip region.
	public void ResetPosition()
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
		Vector4 r = p.baseClipRegion;
		Vector2 size = new Vector2(r.z, r.w);
		Vector2 clipMin = new Vector2(r.x, r.y) + p.clipOffset - size * 0.5f;
		Vector2 f = NGUIMath.GetPivotOffset(contentPivot);
		Vector2 content = new Vector2(b.min.x + b.size.x * f.x, b.min.y + b.size.y * f.y);
		Vector2 clip = clipMin + new Vector2(size.x * f.x, size.y * f.y);
		MoveBy(this, clip - content);
	}

	// Moves the content by delta in the panel's space while the clip region stays where it is.
	internal static void MoveBy(UIScrollView view, Vector2 delta)
	{
		if (view.movement == Movement.Horizontal) delta.y = 0f;
		if (view.movement == Movement.Vertical) delta.x = 0f;
		view.transform.localPosition += new Vector3(delta.x, delta.y, 0f);
		view.panel.clipOffset -= delta;
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public float springStrength = 8f;
	public OnCenterCallback onCenter;
	public SpringPanel.OnFinished onFinished;
	public System.Action onStart;
	bool m_saveLastTarget;

	public GameObject centeredObject { get; private set; }

	void Start()
	{
		if (onStart != null) onStart();
		Recenter();
	}

	public void SetSaveLastTarget(bool save)
	{
		m_saveLastTarget = save;
	}

	// Centres the active child nearest to the middle of the panel.
	public void Recenter()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null) return;
		Vector3[] corners = panel.worldCorners;
		Vector3 middle = (corners[0] + corners[2]) * 0.5f;
		Transform nearest = null;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (t.gameObject.activeInHierarchy && (nearest == null || (t.position - middle).sqrMagnitude < (nearest.position - middle).sqrMagnitude)) nearest = t;
		}
		if (nearest != null) CenterOn(nearest);
	}

	public void CenterOn(Transform target, bool immediate = false)
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		Vector3[] corners = panel != null ? panel.worldCorners : null;
		StartJump(springStrength, target, corners != null ? (corners[0] + corners[2]) * 0.5f : target.position, immediate);
	}

	// Scrolls the panel so that target lands on the world point pos, then reports the centred object.
	public void StartJump(float strength, Transform target, Vector3 pos, bool immediate)
	{
		springStrength = strength;
		UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (view != null && view.panel != null)
		{
			Vector3 delta = view.transform.InverseTransformPoint(pos) - view.transform.InverseTransformPoint(target.position);
			UIScrollView.MoveBy(view, delta);
		}
		centeredObject = target.gameObject;
		if (onCenter != null) onCenter(centeredObject);
		if (onFinished != null) onFinished();
	}
}

public class UIWrapContent : MonoBehaviour
{
	public int itemSize = 100;
	public int minIndex;
	public int maxIndex;
	bool m_initPosDisable;

	protected virtual void Start()
	{
		if (!m_initPosDisable)
		{
			bool horizontal = isHorizontal();
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform t = transform.GetChild(i);
				t.localPosition = horizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
				UpdateItem(t, i);
			}
		}
		WrapContent();
	}

	public void setInitPosDisable(bool disable)
	{
		m_initPosDisable = disable;
	}

	// Scrolls the view by move and wraps again.
	public void SetScrollMove(Vector3 move)
	{
		UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (view != null && view.panel != null) UIScrollView.MoveBy(view, move);
		WrapContent();
	}

	// A child further than half the row from the panel's middle moves to the other end (if its index stays within minIndex..maxIndex) and is updated.
	public void WrapContent()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null) return;
		bool horizontal = isHorizontal();
		Vector3[] corners = panel.worldCorners;
		Vector3 middle = transform.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
		float extents = itemSize * transform.childCount * 0.5f;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			Vector3 p = t.localPosition;
			float d = horizontal ? p.x - middle.x : p.y - middle.y;
			float shift = d < -extents ? extents * 2f : d > extents ? -extents * 2f : 0f;
			if (shift == 0f) continue;
			if (horizontal) p.x += shift; else p.y += shift;
			int index = Mathf.RoundToInt((horizontal ? p.x : p.y) / itemSize);
			if (minIndex != maxIndex && (index < minIndex || index > maxIndex)) continue;
			t.localPosition = p;
			UpdateItem(t, i);
		}
	}

	public void ResetItem(Transform item, int index)
	{
		UpdateItem(item, index);
	}

	protected virtual void UpdateItem(Transform item, int index) { }

	bool isHorizontal()
	{
		UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
		return view != null && view.movement == UIScrollView.Movement.Horizontal;
	}
}
