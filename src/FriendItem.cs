/*
 * Abstract base for each friend-screen tab. Subclasses supply their type, row prefab path, data
 * list, and the refresh and label hooks. The base wires the tab button and the scroll view in
 * Awake and builds every row in setupItem. Refresh, FlowerOKRefresh and RefreshInit each start a
 * download through the data manager, then poll through Proc.FuncUpdate until AppResourceManager
 * stops downloading before they redraw. Show, Hide, In, On and Out toggle the panel, tab sprite,
 * notice and window animation. Parent must be set before Show or a tab click is used.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 友達画面 各アイテム親
/// </summary>
public abstract class FriendItem : LoadingRequestObject {

	[SerializeField]
	protected Animator m_animeWindow;
	//
	[SerializeField]
	protected UIScrollViewCamera m_scrollView;
	//
	[SerializeField]
	private TabButton m_tab;
	[SerializeField]
	private Notice m_notice;
	//
	[SerializeField]
	private UILabel m_labelBlank;
	private string m_iconTitleText;

	public abstract AppSceneFriend.ItemType GetType();
	public abstract string GetPath();
	public abstract List<FriendData> GetFriendData();
	protected abstract void refresh();
	protected abstract void resetLabel(bool playOn);
	//============================================================================
	protected FriendData Data {get; set;}
	public FriendMain Parent {get; set;}

	/// <summary>
	/// Disables the flower button on every child of the scroll view's LinkItem; children without a
	/// FriendScrollItem are skipped.
	/// </summary>
	protected void resetFlowerButton() {
		Transform self = m_scrollView.LinkItem.transform;
		for(int i=0, imax=self.childCount; i<imax; i++) {
			Transform child = self.GetChild(i);
			FriendScrollItem item = child.GetComponent<FriendScrollItem>();
			if(item != null) {
				item.EnableButtonSub(false);
			}
		}
	}

	public void ResetScrollView() {
		// A null list counts as 0, so the view is filtered to no rows and the blank label appears.
		int num = getItemLength();
		m_scrollView.OnFilter(num, false);
		//
		m_labelBlank.gameObject.SetActive(num == 0);
	}
	private int getItemLength() {
		var friendData = GetFriendData();
		return(friendData != null ? friendData.Count : 0);
	}
	//============================================================================
	private void Awake() {
		// Switches tabs through Parent only when this tab is not already on, so tapping the
		// current tab does nothing.
		AppClickSoundEventTab.Get(m_tab.button.gameObject).onClick += delegate(GameObject go) {
			if(!m_tab.IsOn) {
				Parent.SetItem(this.GetType());
			}
		};
		//
		m_scrollView.OnStart(GetPath(), 0, "Friend", setupItem);
		onAwake();
	}
	protected virtual void onAwake() {}
	private void Start() {}
	//============================================================================
	/// <summary>
	/// タブ
	/// </summary>
	protected virtual void onTab() {
	}
	/// <summary>
	/// お知らせ
	/// </summary>
	protected void SetNotice(bool ret) {
		m_tab.notice.SetActive(ret);
	}
	//============================================================================
	/// <summary>
	/// リフレッシュ
	/// </summary>
	public void Refresh() {
		//
		AppSceneFriend.DataManager.Download(GetType());
		//
		Proc.FuncUpdate = delegate() {
			// Returns early while a download is running, so the redraw happens on the first update
			// after it ends; Proc.Func is cleared at that point.
			if(AppResourceManager.IsDownload) {return;}
			Proc.Func = null;
			//
			ResetScrollView();
			//
			refresh();
			// true replays the count animation; RefreshInit passes false here.
			resetLabel(true);
		};
	}
	/// <summary>
	/// 花はスクリ－nビューを更新しない
	/// </summary>
	public void FlowerOKRefresh() {
		//
		AppSceneFriend.DataManager.Download(GetType());
		//
		Proc.FuncUpdate = delegate() {
			// Same as Refresh but without ResetScrollView, so existing rows and their button
			// states survive a flower send.
			if(AppResourceManager.IsDownload) {return;}
			Proc.Func = null;
			//
			refresh();
			resetLabel(true);
		};
	}
	/// <summary>
	/// 初期化
	/// </summary>
	public void RefreshInit() {
		//
		AppSceneFriend.DataManager.Download(GetType());
		//
		Proc.FuncUpdate = delegate() {
			if(AppResourceManager.IsDownload) {return;}
			Proc.Func = null;
			//
			ResetScrollView();
			//
			refresh();
			resetLabel(false);
		};
	}
	/// <summary>
	/// 表示
	/// </summary>
	public void Show(bool init) {
		//
		Parent.SetDialogSort(GetType(), refresh);
		//
		gameObject.SetActive(true);
		// In passes true and uses RefreshInit; On passes false and uses Refresh. The two differ
		// only in whether the count animation replays.
		if(init) {
			RefreshInit();
		} else {
			Refresh();
		}
		// The sort bar is bound to this tab's type above, with refresh as its finish callback,
		// before the panel is activated.
		m_tab.Select(true);
		if(m_notice != null) {
			m_notice.SetActive(true);
		}
		//
		show();
	}
	protected virtual void show() {}
	/// <summary>
	/// 非表示
	/// </summary>
	public void Hide() {
		gameObject.SetActive(false);
		m_tab.Select(false);
		if(m_notice != null) {
			m_notice.SetActive(false);
		}
		//
		hide();
	}
	protected virtual void hide() {}
	//============================================================================
	/// <summary>
	/// イン
	/// </summary>
	public void In() {
		Show(true);
		AnimatorHelper.Get(m_animeWindow).Stop();
		AnimatorHelper.Get(m_animeWindow).Play("In");
		//
		if(m_notice != null) {
			m_notice.In();
		}
	}
	/// <summary>
	/// オン
	/// </summary>
	public void On() {
		Show(false);
		AnimatorHelper.Get(m_animeWindow).Stop();
		AnimatorHelper.Get(m_animeWindow).Play("On");
		if(m_notice != null) {
			m_notice.On();
		}
	}
	/// <summary>
	/// アウト
	/// </summary>
	public void Out() {
		AnimatorHelper.Get(m_animeWindow).Stop();
		AnimatorHelper.Get(m_animeWindow).Play("Out");
		if(m_notice != null) {
			m_notice.Out();
		}
	}
	//============================================================================
	/// <summary>
	/// アイテムセットアップ
	/// </summary>
	private void setupItem(int index, GameObject gameObject) {
		var friendData = GetFriendData();
		// Sorts the list in place on every row build, so index refers to sorted order; the assert
		// rejects indexes outside the list.
		FriendDialogSort.Sort(ref friendData);
		App.Assert(0<=index && index<friendData.Count, "スクロールビューのindexの値が不正です");
		FriendData data = friendData[index];
		FriendScrollItem item = gameObject.GetComponent<FriendScrollItem>();
		// Row clicks are routed back to this item's virtual hooks so each subclass decides what
		// they do.
		item.SetItemDelegate(onItemSelf, onItemDetail, onItemMain, onItemSub);
		item.Profile.Init(item.OnItemSelf, item.OnItemDetail);
		item.Interface.Init(item.OnItemMain, item.OnItemSub);
		item.Setup(data);
		// Only the friend tab sets the flower button from data: flag 0 enables it, any other value
		// disables it.
		if(GetType() == AppSceneFriend.ItemType.Friend) {
			item.EnableButtonSub(data.flower_active_flag == 0);
		}
	}
	protected virtual void onItemSelf(FriendData data, FriendScrollItem item) {
	}
	protected virtual void onItemMain(FriendData data, FriendScrollItem item) {
	}
	protected virtual void onItemSub(FriendData data, FriendScrollItem item) {
	}
	/// <summary>
	/// The detail action opens the info dialog for this tab's type; the other row hooks do nothing
	/// unless overridden.
	/// </summary>
	protected virtual void onItemDetail(FriendData data, FriendScrollItem item) {
		AppSceneFriend.OpenDialogInfo(data, GetType());
	}
	//============================================================================
	/// <summary>
	/// タブボタン
	/// </summary>
	[System.Serializable]
	private class TabButton {
		[SerializeField]
		public BoxCollider button;
		[SerializeField]
		public UISprite ui;
		[SerializeField]
		public GameObject notice;
		//
		public bool IsOn {get; private set;}
		public void Select(bool ret, bool isInfo = false) {
			IsOn = ret;
			if(ret) {
				// IsOn is recorded first, then the sprite shows TabBtn_1 when on and TabBtn_0 when
				// off.
				ui.spriteName = "TabBtn_1";
			} else {
				ui.spriteName = "TabBtn_0";
			}
		}
	}
	/// <summary>
	/// お知らせ
	/// </summary>
	[System.Serializable]
	private class Notice : AppSceneFriend.AnimatorObject {
		[SerializeField]
		private GameObject m_self;
		[SerializeField]
		private UILabel m_label;
		[SerializeField]
		private UISprite m_notice;
		//
		public void SetActive(bool ret) {
			// An unassigned m_self leaves nothing to toggle.
			if(m_self != null) {
				m_self.SetActive(ret);
			}
		}
	}
}
