/*
 * Sets up a debug object under the System UI panel and keeps scroll view and item templates for
 * building list entries. Create makes a "Debug" object, parents it to the panel with unit scale
 * and the panel's layer, adds this component and passes the templates to init. addScrollItem
 * clones the item template under a given parent, sets its label and attaches a click handler.
 */
using Comm;
using MsgPack;
using UnityEngine;

/// <summary>
/// デバッグ用の処理
/// </summary>
public class AppDebugManager : MonoSingleton<AppDebugManager>
{
	private GameObject m_scrollView;
	private GameObject m_scrollItem;

	/// <summary>
	/// 生成
	/// </summary>
	/// <param name="scrollView"></param>
	/// <param name="scrollItem"></param>
	public static void Create( GameObject scrollView, GameObject scrollItem )
	{
		GameObject obj = new GameObject("Debug");
		UIPanel panel = AppUIManager.GetPanel( App.UI.System );
		obj.transform.parent = panel.gameObject.transform;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition= Vector3.one;
		obj.SetLayerChildren( panel.gameObject.layer, false );

		AppDebugManager debugMgr = obj.AddComponent<AppDebugManager>();
		debugMgr.init( scrollView, scrollItem );
	}

	//======================================================
	// プライベートメソッド
	//======================================================

	/// <summary>
	/// 初期化
	/// </summary>
	/// <param name="scrollView"></param>
	/// <param name="scrollItem"></param>
	private void init( GameObject scrollView, GameObject scrollItem )
	{
		// Places a dialog button prefab at the top-right of this object before the templates are
		// stored.
		GameObject btnDel = AppUIManager.CreateInstance( "Prefab/UI/Dialog/DialogBtnS_Po.prefab", this.gameObject, UIAnchor.Side.TopRight, "TagStatic" );
		m_scrollView = scrollView;
		m_scrollItem = scrollItem;
	}

	/// <summary>
	/// リストにアイテム追加
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="text"></param>
	private GameObject addScrollItem( GameObject parent, string text, UIEventListener.VoidDelegate del )
	{
		// The clone is activated whatever the template's active state, and it is returned so
		// callers can adjust it further.
		GameObject child = NGUITools.AddChild( parent, m_scrollItem );
		child.SetActive(true);
		child.GetComponent<UILabel>().text = text;
		// += adds to the listener's existing click handlers rather than replacing them.
		UIEventListener.Get(child).onClick += del;
		return child;
	}
}
