/*
 * Builds the first-level list of main story acts as fixed scroll items under LinkItem, one per
 * entry of the scene's act table. Items are created once, cached by name in
 * m_mainScrollViewItemList and reused on later SetList calls. OnAwake must run first so each new
 * item gets the delegates it needs.
 */
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using Comm.Api;

public class StoryCtrlMain01 : StoryPanel01Base
{

	// ストーリー関係
	//----------------------------------------

	private Dictionary<string, UIScrollViewItem> m_mainScrollViewItemList = new Dictionary<string, UIScrollViewItem> ();

	private int m_filterBtn3MainValue;
	private StorySelectMain.SetMain02Delegate m_setMain02;
	private StoryCtrlSortBtnMain01 m_storyCtrlSortBtnMain01;
	private UIDialogSortBtn3Item m_dialogSortBtn3Item;
	private Dictionary<int, string> m_stringListMain;
	private StorySelectMain.inDialogSimpleDelegate m_inDialogSimple;

	public void OnAwake (
		StoryCtrlSortBtnMain01 storyCtrlSortBtnMain01,
		StorySelectMain.SetMain02Delegate setMain02_,
		StorySelectMain.inDialogSimpleDelegate inDialogSimple
	)
	{
		m_filterBtn3MainValue = 1;
		m_setMain02 = setMain02_;
		m_storyCtrlSortBtnMain01 = storyCtrlSortBtnMain01;
		m_inDialogSimple = inDialogSimple;
		// Hands the main button the scene's storyUtil.InCompany handler.
		m_storyCtrlSortBtnMain01.main.SetDelegate (AppScene<AppSceneStory>.Instance.storyUtil.InCompany);
	}

	public void SetList ()
	{
		var keys = new List<int> (AppScene<AppSceneStory>.Instance.mStoryActIdList.Keys);
		int loopCount = keys.Count;
		for (int i = 0; i < loopCount; i++) {

			int setAct = AppScene<AppSceneStory>.Instance.mStoryActIdList [keys [i]].actId;
			int setSectionId = AppScene<AppSceneStory>.Instance.mStoryActIdList [keys [i]].sectionid;

			string objectName = "Main" + setAct;
			UIScrollViewItem item;
			// Only acts not yet cached get a new prefab instance, named Main plus the act id, for
			// example Main4.
			if (!m_mainScrollViewItemList.TryGetValue (objectName, out item)) {
				GameObject wk = AppUIManager.CreateInstance ("Prefab/UI/Story/Story_Main01_Item.prefab", LinkItem, "Story");
				wk.GetComponent<StoryMain01ItemMain> ().SetMainItem01 (m_setMain02, setAct, m_inDialogSimple);
				wk.name = objectName;
				item = wk.GetComponent<UIScrollViewItem> ();
				m_mainScrollViewItemList.Add (objectName, item);
			}
			item.Hide = false;
			if( item != null )
			{
				// Sibling order follows the order in which the act table lists its keys, so a
				// reused item moves to its new slot.
				item.gameObject.transform.SetSiblingIndex( i );
			}
		}

		ScrollViewCamera.Reposition();

		// ストーリー見たときのチャットレイヤー調整
		SetLayerChildren ();
	}
}
