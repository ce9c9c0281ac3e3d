using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// スクロールビューカメラの基本
/// The camera on this object moves over the rows under LinkItem, which stand one after another
/// down the list (to the right for a side scroll). Offsets are in LinkItem's space, from where the
/// camera stood at Awake; rows outside the camera's view are inactive.
/// </summary>
public class UIScrollViewCameraBase : MonoBehaviour
{
	/// <summary>
	/// One place in the list: the entry's index, where it starts along the scroll axis, its length.
	/// </summary>
	public class VirtualItem
	{
		public int Index;
		public float Offset;
		public float Size;
	}

	[Header("アイテムの親")][SerializeField]
	protected GameObject m_linkItem;

	[Header("横スクロール")][SerializeField]
	protected bool m_isSideScroll;

	[Header("Widgetのないアイテムの大きさ")][SerializeField]
	protected float m_itemSize = 100f;

	[Header("スクロールバー")][SerializeField]
	protected UIScrollViewCameraBar m_scrollBar;

	protected List<VirtualItem> m_virtualItems = new List<VirtualItem>();
	protected List<UIScrollViewItem> m_items = new List<UIScrollViewItem>();
	protected float m_offset;
	Vector3 m_startPos;
	int m_setPos;
	int m_page;

	/// <summary>
	/// Told the 1-based page each time Refresh(pageNum) brings another page to the centre.
	/// </summary>
	public Action<int> pageChangeCallBack;

	public GameObject LinkItem { get { return m_linkItem; } }

	/// <summary>
	/// A position reset goes to the list's end instead of its start.
	/// </summary>
	public bool IsReverse { get; set; }

	protected float viewSize
	{
		get
		{
			Camera cam = GetComponent<Camera>();
			if (cam == null) return 0f;
			Vector3 lo = m_linkItem.transform.InverseTransformPoint(cam.ViewportToWorldPoint(Vector3.zero));
			Vector3 hi = m_linkItem.transform.InverseTransformPoint(cam.ViewportToWorldPoint(Vector3.one));
			return m_isSideScroll ? hi.x - lo.x : hi.y - lo.y;
		}
	}

	protected float contentSize
	{
		get
		{
			VirtualItem last = m_virtualItems.Count > 0 ? m_virtualItems[m_virtualItems.Count - 1] : null;
			return last != null ? last.Offset + last.Size : 0f;
		}
	}

	/// <summary>
	/// Where a reset goes: the entry given to OnSetPos (0 at first), or the end when IsReverse.
	/// </summary>
	protected float startOffset
	{
		get { return IsReverse ? contentSize : m_setPos < m_virtualItems.Count ? m_virtualItems[m_setPos].Offset : 0f; }
	}

	protected virtual void Awake()
	{
		m_startPos = transform.position;
	}

	/// <summary>
	/// Lays the rows out again where the view stands.
	/// </summary>
	public void Reposition()
	{
		Refresh(false);
	}

	public void RepositionNow()
	{
		Reposition();
	}

	/// <summary>
	/// Shows the view again where it stands; with center, from the start (see startOffset).
	/// </summary>
	public void Refresh(bool center = false)
	{
		resetItems();
		setOffset(center ? startOffset : m_offset);
	}

	/// <summary>
	/// Brings the 1-based page (row) to the centre of the view.
	/// </summary>
	public void Refresh(int pageNum)
	{
		resetItems();
		if (m_virtualItems.Count == 0) return;
		VirtualItem v = m_virtualItems[Mathf.Clamp(pageNum, 1, m_virtualItems.Count) - 1];
		setOffset(v.Offset + (v.Size - viewSize) * 0.5f);
		if (m_page != v.Index + 1)
		{
			m_page = v.Index + 1;
			if (pageChangeCallBack != null) pageChangeCallBack(m_page);
		}
	}

	/// <summary>
	/// The entry (0-based) that the next position reset shows first.
	/// </summary>
	public void OnSetPos(int pageNum)
	{
		m_setPos = pageNum;
	}

	public void EnabledDraggableCamera()
	{
		GetComponent<UIDraggableCamera>().enabled = true;
	}

	public void DisabledDraggableCamera()
	{
		GetComponent<UIDraggableCamera>().enabled = false;
	}

	/// <summary>
	/// Lets the rows' drag colliders move the camera, or not.
	/// </summary>
	public void SetTouchEnable(bool enable)
	{
		foreach (UIScrollViewItem item in m_items)
		{
			if (item.dragCamera != null) item.dragCamera.enabled = enable;
		}
	}

	protected VirtualItem addVirtualItem(float size)
	{
		VirtualItem v = new VirtualItem { Index = m_virtualItems.Count, Offset = contentSize, Size = size };
		m_virtualItems.Add(v);
		return v;
	}

	/// <summary>
	/// The row's length along the axis: its widget's (UIScrollViewItem.widget, else its own).
	/// </summary>
	protected float sizeOf(GameObject go)
	{
		UIScrollViewItem item = go.GetComponent<UIScrollViewItem>();
		UIWidget widget = item != null && item.widget != null ? item.widget : go.GetComponent<UIWidget>();
		return widget == null ? m_itemSize : m_isSideScroll ? widget.width : widget.height;
	}

	protected void place(UIScrollViewItem item)
	{
		Vector3 pos = item.transform.localPosition;
		if (m_isSideScroll) pos.x = item.VirtualItem.Offset; else pos.y = -item.VirtualItem.Offset;
		item.transform.localPosition = pos;
	}

	/// <summary>
	/// view is the view's length (viewSize), read once by the caller for a whole pass.
	/// </summary>
	protected bool isInView(VirtualItem v, float view)
	{
		return v.Offset < m_offset + view && m_offset < v.Offset + v.Size;
	}

	/// <summary>
	/// Moves the camera to the offset (kept within the list) and shows what it sees there.
	/// </summary>
	protected void setOffset(float offset)
	{
		m_offset = Mathf.Clamp(offset, 0f, Mathf.Max(0f, contentSize - viewSize));
		Vector3 axis = m_isSideScroll ? Vector3.right : -Vector3.up;
		transform.position = m_startPos + m_linkItem.transform.TransformPoint(axis * m_offset) - m_linkItem.transform.TransformPoint(Vector3.zero);
		updateView();
		if (m_scrollBar != null)
		{
			Vector3 unit = m_isSideScroll ? Vector3.right : Vector3.up;
			float view = viewSize;
			m_scrollBar.Refresh(new Bounds(Vector3.zero, unit * contentSize), new Bounds(Vector3.zero, unit * view), m_isSideScroll);
			float max = contentSize - view;
			m_scrollBar.BarValue = max > 0f ? m_offset / max : 0f;
		}
	}

	/// <summary>
	/// Takes the rows under LinkItem in child order; rows with Hide set, or without a
	/// UIScrollViewItem, take no place.
	/// </summary>
	protected virtual void resetItems()
	{
		m_items.Clear();
		m_virtualItems.Clear();
		for (int i = 0; i < m_linkItem.transform.childCount; ++i)
		{
			Transform child = m_linkItem.transform.GetChild(i);
			UIScrollViewItem item = child.GetComponent<UIScrollViewItem>();
			if (item == null || item.Hide) continue;
			if (item.VirtualItem == null) item.Init();
			item.VirtualItem = addVirtualItem(sizeOf(child.gameObject));
			item.Index = item.VirtualItem.Index;
			place(item);
			m_items.Add(item);
		}
	}

	/// <summary>
	/// Rows in view are active, the others not; each row's own callbacks hear of the change.
	/// </summary>
	protected virtual void updateView()
	{
		float view = viewSize;
		foreach (UIScrollViewItem item in m_items)
		{
			bool inside = isInView(item.VirtualItem, view);
			if (inside != item.IsInside)
			{
				Action<int> del = inside ? item.insideItemCallBack : item.outsideItemCallBack;
				if (del != null) del(item.Index);
			}
			item.IsInside = inside;
			item.gameObject.SetActive(inside);
		}
	}
}
