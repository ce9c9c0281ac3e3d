/*
 * Fills a title screen picker with one DialogContWTitleScreenItem per id and tracks which one is
 * selected. OnAwake hands the scroll camera the item prefab and the item count. The camera calls
 * back with each index, which insideCallBack maps to an id and wires to the init and click
 * handlers. A click updates the selected id and the framed item together, and OnRegist reports the
 * selected id to the caller.
 */
using System.Collections.Generic;
using UnityEngine;

public class DialogContWTitleScreenScroll : MonoBehaviour {

	[SerializeField] private GameObject m_linkItem = null;
	[SerializeField] private UIScrollViewCamera m_uIScrollViewCamera = null;

	public delegate void DelegateTitleScreen(int titleScreenId, DialogContWTitleScreenItem dialogContWTitleScreenItem);

	private List<int> m_titleScreenIdList;
	private int m_titleScreenId = 0;

	private DialogContWTitleScreenItem m_currentTitleScreenItem = null;

	/// <summary>
	/// ダイアログオープン時に呼んでください。
	/// </summary>
	/// <param name="titleScreenId"></param>
	public void OnAwake(int titleScreenId, List<int> titleScreenIdList) {
		m_titleScreenId = titleScreenId;
		m_titleScreenIdList = titleScreenIdList;

		// The scroll view creates the items and calls insideCallBack with each index, so
		// m_titleScreenIdList must be set before this call.
		m_uIScrollViewCamera.OnStart("Prefab/UI/Menu/DialogContW_TitleScreen_Item.prefab",
			m_titleScreenIdList.Count,
			"Menu",
			insideCallBack);
	}

	/// <summary>
	/// スクロールの位置を指定した物に移動させます。
	/// </summary>
	/// <param name="titleScreenId"></param>
	public void OnFilter(int titleScreenId) {
		// Only the id is stored here; items initialised after this point are framed against it by
		// onInitTitleScreen.
		m_titleScreenId = titleScreenId;

		m_uIScrollViewCamera.OnFilter(m_titleScreenIdList.Count, true);
	}

	public void OnRegist(System.Action<int> actionRegist) {
		actionRegist(m_titleScreenId);
	}

	private void insideCallBack(int index, GameObject prefab) {
		int titleScreenId = m_titleScreenIdList[index];

		DialogContWTitleScreenItem dialogContWTitleScreenItem = prefab.GetComponent<DialogContWTitleScreenItem>();
		// Names items by their zero-padded id; for example, id 7 becomes titleScreen_007.
		dialogContWTitleScreenItem.name = "titleScreen_" + string.Format("{0:000}", titleScreenId);

		DelegateTitleScreen delegateInit = onInitTitleScreen;
		DelegateTitleScreen delegateClick = onClickTitleScreen;
		dialogContWTitleScreenItem.OnAwake(titleScreenId, delegateInit, delegateClick);
	}

	private void onInitTitleScreen(int titleScreenId, DialogContWTitleScreenItem dialogContWTitleScreenItem) {
		if(m_titleScreenId == titleScreenId) {
			setCurrentTitleScreenItem(dialogContWTitleScreenItem);
		} else {
			// Items that are not selected have their frame hidden explicitly.
			dialogContWTitleScreenItem.SetSelectFrame(false);
		}
	}

	private void onClickTitleScreen(int titleScreenId, DialogContWTitleScreenItem dialogContWTitleScreenItem) {
		MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();

		// The previous item's frame is hidden before the new one is framed, so at most one frame
		// shows after a click.
		if(m_currentTitleScreenItem != null) {
			m_currentTitleScreenItem.SetSelectFrame(false);
		}

		m_titleScreenId = titleScreenId;

		setCurrentTitleScreenItem(dialogContWTitleScreenItem);
	}

	private void setCurrentTitleScreenItem(DialogContWTitleScreenItem dialogContWTitleScreenItem) {
		m_currentTitleScreenItem = dialogContWTitleScreenItem;
		m_currentTitleScreenItem.SetSelectFrame(true);
	}
}
