using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// スクロールビューカメラ
/// After OnStart the list shows count entries through a few rows copied from one template (the
/// template is the first): a row that leaves the view is handed back (outside callback) and
/// reused for an entry coming in (inside callback with the entry's index). Without OnStart it
/// shows the rows already under LinkItem (Reposition).
/// </summary>
public class UIScrollViewCamera : UIScrollViewCameraBase
{
	GameObject m_template;
	string m_tagName;
	int m_count;
	Action<int, GameObject> m_insideCallBack;
	Action<int, GameObject> m_outsideCallBack;
	bool m_isFast;

	/// <summary>
	/// Called after the inside callback each time a row is bound to an entry.
	/// </summary>
	public Action<int, GameObject> InsideCallBackRecycle { get; set; }

	public void OnStart(string path, int count, string tagName, Action<int, GameObject> insideCallBack = null, Action<int, GameObject> outsideCallBack = null)
	{
		OnStart(AppUIManager.CreateInstance(path, m_linkItem, tagName), count, tagName, insideCallBack, outsideCallBack);
	}

	public void OnStart(GameObject item, int count, string tagName, Action<int, GameObject> insideCallBack = null, Action<int, GameObject> outsideCallBack = null)
	{
		start(item, tagName, insideCallBack, outsideCallBack);
		OnFilter(count, true);
	}

	/// <summary>
	/// As OnStart, but the rows are made one a frame (all at once after FastScrollView), and
	/// finishDel runs when the view is full. itemScale is the rows' scale (a hidden template has
	/// none).
	/// </summary>
	public void OnStartAsync(GameObject item, int count, string tagName, Action<int, GameObject> insideCallBack, Action<int, GameObject> outsideCallBack, Action finishDel, Vector2? itemScale = null)
	{
		start(item, tagName, insideCallBack, outsideCallBack);
		if (itemScale.HasValue) item.transform.localScale = new Vector3(itemScale.Value.x, itemScale.Value.y, 1f);
		m_count = count;
		layout();
		StartCoroutine(startAsync(finishDel));
	}

	IEnumerator startAsync(Action finishDel)
	{
		m_offset = startOffset;
		while (bindNext(viewSize))
		{
			if (!m_isFast) yield return null;
		}
		setOffset(m_offset);
		if (finishDel != null) finishDel();
	}

	public void FastScrollView()
	{
		m_isFast = true;
	}

	/// <summary>
	/// Shows createNum entries (the data behind them may have changed: every row is bound again);
	/// resetPos goes back to the start.
	/// </summary>
	public void OnFilter(int createNum, bool resetPos = true)
	{
		m_count = createNum;
		layout();
		Refresh(resetPos);
	}

	/// <summary>
	/// Binds the rows in view again, where the view stands.
	/// </summary>
	public void OnRefresh()
	{
		Refresh(false);
	}

	/// <summary>
	/// Hands every row in view back (outside callback).
	/// </summary>
	public void OnEnd()
	{
		foreach (UIScrollViewItem row in m_items)
		{
			if (row.IsInside) release(row, true);
		}
	}

	void start(GameObject item, string tagName, Action<int, GameObject> insideCallBack, Action<int, GameObject> outsideCallBack)
	{
		m_template = item;
		m_tagName = tagName;
		m_insideCallBack = insideCallBack;
		m_outsideCallBack = outsideCallBack;
		m_items.Clear();
	}

	void layout()
	{
		m_virtualItems.Clear();
		float size = sizeOf(m_template);
		for (int i = 0; i < m_count; ++i) addVirtualItem(size);
	}

	protected override void resetItems()
	{
		if (m_template == null)
		{
			base.resetItems();
			return;
		}
		foreach (UIScrollViewItem row in m_items)
		{
			if (row.IsInside) release(row, false);
		}
	}

	protected override void updateView()
	{
		if (m_template == null)
		{
			base.updateView();
			return;
		}
		float view = viewSize;
		foreach (UIScrollViewItem row in m_items)
		{
			if (row.IsInside && (row.Index >= m_count || !isInView(m_virtualItems[row.Index], view))) release(row, true);
		}
		while (bindNext(view)) { }
	}

	/// <summary>
	/// Binds one entry in view that has no row yet, to a free row or a new copy of the template;
	/// false when there is none. view is the view's length (viewSize).
	/// </summary>
	bool bindNext(float view)
	{
		for (int i = 0; i < m_count && m_virtualItems[i].Offset < m_offset + view; ++i)
		{
			if (!isInView(m_virtualItems[i], view) || m_items.Exists(r => r.IsInside && r.Index == i)) continue;
			UIScrollViewItem row = m_items.Find(r => !r.IsInside);
			if (row == null)
			{
				GameObject go = m_items.Count == 0 ? m_template : AppUIManager.CreateInstance(m_template, m_template.transform.parent.gameObject, m_tagName);
				row = go.GetComponent<UIScrollViewItem>();
				if (row == null) row = go.AddComponent<UIScrollViewItem>();
				row.Init();
				m_items.Add(row);
			}
			row.Index = i;
			row.VirtualItem = m_virtualItems[i];
			row.IsInside = true;
			place(row);
			row.gameObject.SetActive(!row.Hide);
			if (m_insideCallBack != null) m_insideCallBack(i, row.gameObject);
			if (InsideCallBackRecycle != null) InsideCallBackRecycle(i, row.gameObject);
			return true;
		}
		return false;
	}

	void release(UIScrollViewItem row, bool notify)
	{
		row.IsInside = false;
		if (notify && m_outsideCallBack != null) m_outsideCallBack(row.Index, row.gameObject);
		row.gameObject.SetActive(false);
	}
}
