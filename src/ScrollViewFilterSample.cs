/*
 * Filters a scroll view's items by setting each item's Hide flag and then calling Reposition so
 * that the layout reflects the change.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// ScrollViewフィルターサンプル用のスクリプトファイル
/// </summary>
public class ScrollViewFilterSample : MonoBehaviour
{
	public UIScrollViewCamera scrollViewCamera;

	public GameObject linkItem;

	public List<UIScrollViewItem> itemList = new List<UIScrollViewItem>();

	private void Start()
	{
		for (int i = 0; i < linkItem.transform.childCount; ++i)
		{
			// Items are collected from each direct child of linkItem in order, and a child without
			// the component adds a null entry.
			itemList.Add(linkItem.transform.GetChild(i).gameObject.GetComponent<UIScrollViewItem>());
		}
	}

	// CreateDialogBox_default
	// 偶数番目の要素を非表示にする
	public void CreateDialogBox_default()
	{
		// 未ソート;
		int size = itemList.Count;
		for (int i = 0; i < size; ++i)
		{
			// Hide is only set on even indexes (0, 2, 4, ...), so items hidden by an earlier call
			// stay hidden.
			if (i % 2 == 0)
			{
				itemList[i].Hide = true;
			}
		}

		scrollViewCamera.Reposition();
	}

	// CreateDialogBox_useString
	// 全ての要素を表示する
	public void CreateDialogBox_useString()
	{
		// 未ソート;
		int size = itemList.Count;
		for (int i = 0; i < size; ++i)
		{
			itemList[i].Hide = false;
		}

		scrollViewCamera.Reposition();
	}

	// CreateDialogBox_simple
	// 末尾2つ以外の要素を非表示にする
	public void CreateDialogBox_simple()
	{
		// 未ソート;
		int size = itemList.Count;
		// With fewer than three items the loop bound is zero or negative, so nothing is hidden.
		for (int i = 0; i < size - 2; ++i)
		{
			itemList[i].Hide = true;
		}

		scrollViewCamera.Reposition();
	}
}
