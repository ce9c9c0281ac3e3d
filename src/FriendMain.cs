/*
 * Drives the friend screen. It owns the four tab items, shows the one whose type matches and hides
 * the rest, and runs the shared sort bar and count bar for whichever item is current. Play records
 * whether chat should open, then asks AppSceneFriend.RequestInfo to call setup. setup shows the
 * type chosen earlier through Setup or SetItemType and plays the intro animations. Items call back
 * into it for tab switches, sort binding and count display. After any sort change, the sort bar
 * re-filters the current item's scroll view.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 友達画面操作
/// </summary>
public class FriendMain : LoadingRequestObject {
	//============================================================================
	[SerializeField, Header("ソートボタン")]
	private Sort m_sort;
	[SerializeField, Header("所持枚数情報")]
	private Info m_info;
	[SerializeField, Header("タブ")]
	private Tab m_tab;
	//============================================================================
	private FriendItem m_item;
	public FriendItem Item {
		get {return(m_item);}
	}
	//============================================================================
	private List<FriendItem> m_items = new List<FriendItem>();
	private FriendDialogInfo m_dialogInfo;
	/// <summary>
	/// Set on the first selection so that one plays In and every later switch plays On; it is not
	/// cleared here.
	/// </summary>
	private bool m_isIn;
	/// <summary>
	/// Whether chat opens once the tab intro finishes.
	/// </summary>
	private bool m_isChat;
	private AppSceneFriend.ItemType m_type;
	//============================================================================
	private void Awake() {
		//
		m_tab.friend.Parent = this;
		m_tab.ask.Parent = this;
		m_tab.wait.Parent = this;
		m_tab.search.Parent = this;
		//
		m_items.Add(m_tab.friend);
		m_items.Add(m_tab.ask);
		m_items.Add(m_tab.wait);
		m_items.Add(m_tab.search);
		//
		AppClickSoundEventClick.Get(m_tab.buttonChat).onClick += delegate (GameObject go) {onChat();};
	}
	//============================================================================
	public void Play(bool isChat) {
		//
		m_isChat = isChat;
		// setup runs only from RequestInfo's callback, so the type must be chosen through Setup or
		// SetItemType beforehand; otherwise m_type keeps its default.
		AppSceneFriend.RequestInfo(setup);
	}
	//============================================================================
	/// <summary>
	/// セットアップ
	/// </summary>
	public void Setup(AppSceneFriend.ItemType type) {
		SetItemType(type);
	}
	/// <summary>
	/// セットアップ
	/// </summary>
	private void setup() {
		SetItem(m_type);
		// SetItem runs first, so the chosen item's Show has already bound the sort bar to its type
		// before Init wires the buttons.
		m_sort.Init();
		onIn();
	}
	public void SetItemType(AppSceneFriend.ItemType type) {
		m_type = type;
	}
	//============================================================================
	/// <summary>
	/// イン
	/// </summary>
	private void onIn() {
		//
		m_tab.In(delegate() {
			// When the tab intro finishes, the UI collider is switched off and chat opens if Play
			// asked for it.
			AppUICollider.Off();
			if(m_isChat) {
				m_isChat = true;
				onChat();
			}
		});
		//
		m_sort.In();
		m_info.In();
	}
	/// <summary>
	/// アウト
	/// </summary>
	public void Out(System.Action finishDel) {
		// finishDel fires only when the tab out animation finishes. m_item must be set by an
		// earlier SetItem.
		AppUICollider.On();
		//
		m_tab.Out(delegate() {
			finishDel();
		});
		m_info.Out();
		m_sort.Out();
		//
		m_item.Out();
	}
	//============================================================================
	/// <summary>
	/// 各画面
	/// </summary>
	public void SetItem(AppSceneFriend.ItemType type) {
		// For example, choosing search after setup calls On on search and Hide on friend, ask and
		// wait.
		for(int i=0, imax=m_items.Count; i<imax; i++) {
			var item = m_items[i];
			//
			if(item.GetType() == type) {
				//
				if(!m_isIn) {
					m_isIn = true;
					item.In();
				} else {
					item.On();
				}
				//
				m_item = item;
			} else {
				item.Hide();
			}
		}
	}
	/// <summary>
	/// 各画面更新
	/// </summary>
	public void RefreshItem() {
		if(m_item != null) {
			m_item.Refresh();
		}
	}
	//============================================================================
	/// <summary>
	/// ソートダイアログ
	/// </summary>
	public void SetDialogSort(AppSceneFriend.ItemType type, System.Action finishDel) {
		// The callback re-filters the current item's scroll view and then calls finishDel, which
		// the item passes as its refresh.
		m_sort.Setup(type, delegate() {
			if(m_item != null) {
				m_item.ResetScrollView();
			}
			finishDel();
		});
	}
	//============================================================================
	/// <summary>
	/// 数リスト
	/// </summary>
	public void SetListNumber(string str, int num, int numMax, bool enable, bool playOn) {
		// enable false hides the count bar. The animation replays only when both enable and playOn
		// are true.
		m_info.Anime.gameObject.SetActive(enable);
		m_info.SetNumber(str, num, numMax);
		if(enable && playOn) {
			m_info.Anime.Stop();
			m_info.On();
		}
	}
	//============================================================================
	/// <summary>
	/// チャット
	/// </summary>
	private void onChat() {
		// Opening the Lobi chat waits until no download is in progress.
		Proc.Func = delegate() {
			if(AppResourceManager.IsDownload) {return;}
			Proc.Func = null;
			//
			LobiManager.OpenChat();
		};
	}
	//============================================================================
	/// <summary>
	/// ソート
	/// </summary>
	[System.Serializable]
	public class Sort : AppSceneFriend.AnimatorObject {
		[SerializeField]
		private BoxCollider m_titleCol;
		[SerializeField]
		private UILabel m_title;
		[SerializeField]
		private BoxCollider m_iconCol;
		[SerializeField]
		private UISprite m_icon;
		private AppSceneFriend.ItemType m_type;
		private FriendDialogSort m_dialogSort;
		private System.Action m_finishDel;
		//
		public void Init() {
			// Handlers are assigned with =, so a repeated Init replaces them instead of stacking
			// them.
			AppClickSoundEventClick.Get(m_titleCol.gameObject).onClick = delegate (GameObject go) {onTitle(); MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();};
			AppClickSoundEventClick.Get(m_iconCol.gameObject).onClick = delegate (GameObject go) {onIcon(); MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();};
			//
			m_title.text = FriendDialogSort.SortName;
		}
		public void Setup(AppSceneFriend.ItemType type, System.Action finishDel) {
			// Stores the type and finishDel for onTitle and onFinish and refreshes the title to
			// the new type's sort name.
			FriendDialogSort.SetSortType(type);
			m_type = type;
			m_title.text = FriendDialogSort.SortName;
			m_finishDel = finishDel;
		}
		private void onTitle() {
			if(m_dialogSort == null) {
				// The dialog is created once and set up for the current type; later taps reuse it
				// after setting it up again.
				FriendDialogSort.CreateInSync(delegate (FriendDialogSort ui) {m_dialogSort = ui; m_dialogSort.Setup(m_type);}, onFinish);
			} else {
				m_dialogSort.Setup(m_type);
				m_dialogSort.Dialog.In();
			}
		}
		private void onIcon() {
			// Toggles the order: Descending becomes Ascending with the up icon, and anything else
			// becomes Descending with the down icon. The change is saved, then onFinish runs.
			FriendDialogSort.ScendingType sort = FriendDialogSort.GetScendingType();
			if(sort == FriendDialogSort.ScendingType.Descending) {
				sort = FriendDialogSort.ScendingType.Ascending;
				up();
			} else {
				sort = FriendDialogSort.ScendingType.Descending;
				down();
			}
			FriendDialogSort.SetScendingType(sort);
			//
			onFinish();
		}
		private void onFinish() {
			// Requires Setup to have stored m_finishDel; the title is re-read after the callback
			// runs.
			m_finishDel();
			//
			m_title.text = FriendDialogSort.SortName;
		}
		private void up() {
			m_icon.spriteName = "SortBtn_Up";
		}
		private void down() {
			m_icon.spriteName = "SortBtn_Dw";
		}
	}
	/// <summary>
	/// 数
	/// </summary>
	[System.Serializable]
	public class Info : AppSceneFriend.AnimatorObject {
		[SerializeField]
		private UILabel m_num;
		[SerializeField]
		private UILabel m_name;
		//
		public void SetNumber(string str, int num, int numMax) {
			Sys.GetFixedString(m_name);
			m_name.text = str;
			// A count of 12 with a maximum of 50 shows "12/50".
			m_num.text = num+"/"+numMax;
		}
	}
	/// <summary>
	/// 仲間管理
	/// </summary>
	[System.Serializable]
	private class Tab : AppSceneFriend.AnimatorObject {
		[Header("リスト")]
		public FriendFriend friend;
		[Header("申請中")]
		public FriendAsk ask;
		[Header("承認待ち")]
		public FriendWait wait;
		[Header("検索")]
		public FriendSearch search;
		public GameObject buttonChat;
	}
}
