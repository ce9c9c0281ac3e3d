// Stands in for NGUI's layout (UIGrid, UITable, UIScrollView, UICenterOnChild, UIWrapContent): positions are set at once;
// there are no springs (SpringPanel only lends its callback type).
using UnityEngine;

public class UIGrid : MonoBehaviour
{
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

	// How many cells a row holds is the prefab's, which is not here; callers only read the rows' height. So each child
	// (an inactive one skipped when hideInactive) takes a row of its own, cellHeight below the one before.
	public void Reposition()
	{
		float y = 0f;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (hideInactive && !t.gameObject.activeSelf) continue;
			t.localPosition = new Vector3(0f, y, t.localPosition.z);
			y -= cellHeight;
		}
	}
}

public class UITable : MonoBehaviour
{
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

	// The table's columns are the prefab's, which is not here; callers fill tables with a number's digits and commas.
	// So the active children stand in one row, left to right, each as wide as its widgets, their tops on the table's.
	public void Reposition()
	{
		float x = 0f;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeSelf) continue;
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, t);
			t.localPosition += new Vector3(x - b.min.x, -b.max.y, 0f);
			x += b.size.x;
		}
	}
}

// Which way a view scrolls is the prefab's, which is not here: a view here moves both ways.
public class UIScrollView : MonoBehaviour
{
	// Set by the callers that reset a view by it; for the others, the prefab's value, which is not here: Top.
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.Top;

	public UIPanel panel
	{
		get { return GetComponent<UIPanel>(); }
	}

	public bool shouldMoveVertically
	{
		get { return true; }
	}

	// Scrolls so that the content's contentPivot point (the middle of its top or bottom edge) meets the clip region,
	// which has no size here (see UIPanel).
	public void ResetPosition()
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, transform);
		MoveBy(this, p.clipOffset - new Vector2(b.center.x, contentPivot == UIWidget.Pivot.Top ? b.max.y : b.min.y));
	}

	// Moves the content by delta in the panel's space while the clip region stays where it is.
	internal static void MoveBy(UIScrollView view, Vector2 delta)
	{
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

	// Kept as set: there is no spring, a jump lands at once.
	public float springStrength;
	public OnCenterCallback onCenter;
	public SpringPanel.OnFinished onFinished;
	public System.Action onStart;

	void Start()
	{
		if (onStart != null) onStart();
		Recenter();
	}

	public void SetSaveLastTarget(bool save) { }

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
		UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (view != null && view.panel != null)
		{
			Vector3 delta = view.transform.InverseTransformPoint(pos) - view.transform.InverseTransformPoint(target.position);
			UIScrollView.MoveBy(view, delta);
		}
		if (onCenter != null) onCenter(target.gameObject);
		if (onFinished != null) onFinished();
	}
}

public class UIWrapContent : MonoBehaviour
{
	public int itemSize = 100;
	public int minIndex;
	public int maxIndex;
	bool m_initPosDisable;

	// Unless the caller places the children itself (the birthday drums, a column), they stand in a row, itemSize apart
	// (the banner carousel).
	void Start()
	{
		if (!m_initPosDisable)
		{
			for (int i = 0; i < transform.childCount; ++i)
			{
				transform.GetChild(i).localPosition = new Vector3(i * itemSize, 0f, 0f);
				UpdateItem(transform.GetChild(i), i);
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

	// The children take itemSize each. One more than half their span away from the panel's middle, across or down (a
	// view here moves both ways), moves by whole spans to within half a span of it, unless its place there (position /
	// itemSize) falls outside minIndex..maxIndex (the two equal: no bounds); then it is told its new place.
	public void WrapContent()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null) return;
		Vector3 middle = transform.InverseTransformPoint(panel.worldCorners[0]);
		float span = itemSize * transform.childCount;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			Vector3 p = t.localPosition;
			float x = p.x + span * Mathf.Round((middle.x - p.x) / span), y = p.y + span * Mathf.Round((middle.y - p.y) / span);
			if ((x == p.x && y == p.y) || (x != p.x && !inBounds(x)) || (y != p.y && !inBounds(y))) continue;
			t.localPosition = new Vector3(x, y, p.z);
			UpdateItem(t, i);
		}
	}

	bool inBounds(float position)
	{
		int place = Mathf.RoundToInt(position / itemSize);
		return minIndex == maxIndex || (minIndex <= place && place <= maxIndex);
	}

	public void ResetItem(Transform item, int index)
	{
		UpdateItem(item, index);
	}

	protected virtual void UpdateItem(Transform item, int index) { }
}
