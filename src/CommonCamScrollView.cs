/*
 * Shows a list of int values through a UIScrollViewCamera, which is given only the item count. The
 * camera calls back with a row index and its prefab; the index is looked up in m_REFList, and the
 * value is passed to the prefab's CommonCamScrollViewItem. A blank label appears when the count is
 * zero. The first OnStart initialises the camera, and later calls only refilter.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// カメラスクロールビュー
/// </summary>
public class CommonCamScrollView : MonoAutoHierarchy
{
	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_camera")]
	[SerializeField]
	private UIScrollViewCamera m_camera;

	[UnityEngine.Serialization.FormerlySerializedAsAttribute("m_blankText")]
	[SerializeField]
	private CommonLabelObject m_blankText;

	/// <summary>
	/// Stored by reference; OnFilter uses its Count when no count is given.
	/// </summary>
	protected List<int> m_REFList;

	protected bool m_started;

	protected override void Reset()
	{
		base.Reset();
		this.setHierarchy<UIScrollViewCamera>(out m_camera);
		this.setHierarchy<CommonLabelObject>(out m_blankText);
	}

	/// <summary>
	/// Uses activeInHierarchy, so it is false while a parent is hidden.
	/// </summary>
	public bool IsBlank
	{
		get
		{
			return m_blankText.gameObject.activeInHierarchy;
		}
	}

	/// <summary>
	/// Only the first call passes path and tagName to the camera; later calls swap the list and
	/// refilter with its full count.
	/// </summary>
	public virtual void OnStart(string path, List<int> list, string tagName)
	{
		if (!m_started)
		{
			m_started = true;
			m_REFList = list;
			m_camera.OnStart(path, list.Count, tagName, insideCallBack, outsideCallBack);
			if (m_blankText != null)
			{
				m_blankText.SetActive(list.Count == 0);
			}
		}
		else
		{
			m_REFList = list;
			OnFilter(list.Count, true);
		}
	}

	/// <summary>
	/// Has no effect before OnStart. For example, createNum 3 with a 10-item list shows 3 rows, and
	/// 0 shows the blank text.
	/// </summary>
	public virtual void OnFilter(int? createNum = default(int?), bool refreshPos = true)
	{
		if (!m_started)
		{
			return;
		}
		if (!createNum.HasValue)
		{
			createNum = m_REFList.Count;
		}
		m_camera.OnFilter(createNum.Value, refreshPos);
		if (m_blankText != null)
		{
			m_blankText.SetActive(createNum.Value == 0);
		}
	}

	public void OnSetPos(int pageNum)
	{
		m_camera.OnSetPos(pageNum);
	}

	public void EnabledDraggableCamera()
	{
		m_camera.EnabledDraggableCamera();
	}

	public void DisabledDraggableCamera()
	{
		m_camera.DisabledDraggableCamera();
	}

	public void OnRefresh()
	{
		if (m_started)
		{
			m_camera.OnRefresh();
		}
	}

	public void OnEnd()
	{
		m_camera.OnEnd();
	}

	/// <summary>
	/// The index must be within m_REFList, and the prefab must carry a CommonCamScrollViewItem.
	/// </summary>
	protected virtual void insideCallBack(int index, GameObject prefab)
	{
		CommonCamScrollViewItem component = prefab.GetComponent<CommonCamScrollViewItem>();
		component.InsideCallBack(m_REFList[index]);
	}

	protected virtual void outsideCallBack(int index, GameObject prefab)
	{
		CommonCamScrollViewItem component = prefab.GetComponent<CommonCamScrollViewItem>();
		component.OutsideCallBack(m_REFList[index]);
	}
}
