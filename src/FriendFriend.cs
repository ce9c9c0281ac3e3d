/*
 * Runs the friend-list tab of the friend screen. It lights the tab notice when any friend entry is
 * new, and it clears those flags when the tab is hidden. It sends "flower" (Good) requests, either
 * for one tapped row or in bulk for every stored friend whose flower_active_flag is 0. After a
 * successful send it asks the base class to re-download and redraw without rebuilding the scroll
 * view. It then shows the gained points in a reusable DialogPoint, or an error dialog. The bulk
 * button's enabled look is recomputed from the stored friend list on every refresh.
 */
using Comm;
using Comm.Api;
using UnityEngine;

/// <summary>
/// 友達
/// </summary>
public class FriendFriend : FriendItem {

	/// <summary>
	/// Bulk flower button; its click is wired in onAwake and its enabled look is set by setupLump
	/// and openDialogPoint.
	/// </summary>
	[SerializeField]
	private Lump m_lump;
	/// <summary>
	/// Created on the first successful bulk send that yields points, then reused for later sends.
	/// </summary>
	private DialogPoint m_dialogPoint;
	/// <summary>
	/// Set by show and checked by hide, so the new flags are only cleared when this tab was
	/// actually shown.
	/// </summary>
	private bool m_isShow;
	//============================================================================
	/// <summary>
	/// 種類
	/// </summary>
	public override AppSceneFriend.ItemType GetType() {
		return AppSceneFriend.ItemType.Friend;
	}
	/// <summary>
	/// パス
	/// </summary>
	public override string GetPath() {
		return "Prefab/UI/Friend/Friend_List_Item.prefab";
	}
	/// <summary>
	/// 友達データ全て
	/// </summary>
	public override System.Collections.Generic.List<FriendData> GetFriendData() {
		return AppSceneFriend.DataManager.Friends;
	}
	/// <summary>
	/// 友達データ
	/// </summary>
	public static Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject GetFriendBody(int index) {
		// Indexes the stored friend list directly with no range check, so callers must pass an
		// index inside the array.
		var friendsData = ApiCommManager.Instance.DataStoreReader.friendBundleData.friendList;
		return(friendsData[index]);
	}
	//============================================================================
	protected override void onAwake() {
		m_lump.ClickDel = onLump;
		//
		AppSceneFriend.DataManager.FriendDel = onNotice;
	}
	/// <summary>
	/// Installed as the data manager's FriendDel; lights the tab notice if at least one entry has
	/// isNew set, stopping at the first match.
	/// </summary>
	private void onNotice() {
		System.Collections.Generic.List<FriendData> list = AppSceneFriend.DataManager.Friends;
		bool ret = false;
		for(int i=0, imax=list.Count; i<imax; i++) {
			if(list[i].isNew) {
				ret = true;
				break;
			}
		}
		SetNotice(ret);
	}
	//============================================================================
	/// <summary>
	/// 表示
	/// </summary>
	protected override void show() {
		m_isShow = true;
	}
	/// <summary>
	/// 非表示
	/// </summary>
	protected override void hide() {
		// FriendMain.SetItem calls Hide on every tab that is not selected, including the first
		// time; this guard keeps those calls from clearing flags on a tab never shown.
		if(!m_isShow) {return;}
		m_isShow = false;
		System.Collections.Generic.List<FriendData> list = AppSceneFriend.DataManager.Friends;
		// Leaving the tab counts as having seen every entry, so all isNew flags are cleared and
		// the notice is switched off.
		for(int i=0, imax=list.Count; i<imax; i++) {
			list[i].isNew = false;
		}
		SetNotice(false);
	}
	/// <summary>
	/// リフレッシュ
	/// </summary>
	protected override void refresh() {
		// The bulk button state comes from the data already stored before the list read below is
		// sent.
		setupLump();
		//
		SysRequestFriend.Listread(delegate (enStatusCode statusCode) {
			switch(statusCode) {
			case enStatusCode.OK:
				// A successful list read clears the friend flag on the user's my-page
				// announcement.
				SysUser.Instance.u_mypage_announce.friend_flag = 0;
				break;
			default:
				DialogNetworkError.OpenTop(statusCode);
				break;
			}
		});
	}
	/// <summary>
	/// リセットテキスト
	/// </summary>
	protected override void resetLabel(bool playOn) {
		System.Collections.Generic.List<FriendData> list = AppSceneFriend.DataManager.Friends;
		// Shows the current friend count against SysUser.FrinedCountMax; playOn decides whether
		// the count animation replays.
		Parent.SetListNumber(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Number), list.Count, SysUser.FrinedCountMax, true, playOn);
	}
	//============================================================================
	/// <summary>
	/// 一括花ボタン
	/// </summary>
	private void setupLump() {
		// Becomes true as soon as one friend has flower_active_flag 0. With a null list the loop
		// runs zero times, so the button is disabled.
		bool ret = false;
		var friendsData = ApiCommManager.Instance.DataStoreReader.friendBundleData.friendList;
		for(int i=0, imax=(friendsData != null ? friendsData.Length : 0); i<imax; i++) {
			var bodyData = friendsData[i];
			if(bodyData.flower_active_flag == 0) {
				ret = true;
				break;
			}
		}
		m_lump.Select(ret);
		if(!ret) {
			// When no flower can be sent, every row's flower button is turned off as well.
			resetFlowerButton();
		}
	}
	/// <summary>
	/// 花
	/// </summary>
	private void onLump() {
		// Ignores the click while Proc.Func is set.
		if(Proc.Func != null) {return;}
		//
		System.Collections.Generic.List<uint> items = new System.Collections.Generic.List<uint>();
		var friendsData = ApiCommManager.Instance.DataStoreReader.friendBundleData.friendList;
		for(int i=0, imax=(friendsData != null ? friendsData.Length : 0); i<imax; i++) {
			var bodyData = friendsData[i];
			if(bodyData.flower_active_flag == 0) {
				items.Add(bodyData.player_id);
			}
		}
		SysRequestFriend.Good(items, delegate (enStatusCode statusCode, int? point, bool isRemove) {
			switch(statusCode) {
			case enStatusCode.OK:
				AppSceneFriend.DataManager.ResponseGood();
				// Schedules a re-download and redraw that keeps the current scroll view rows,
				// unlike Refresh.
				FlowerOKRefresh();
				//
				openDialogPoint(point, isRemove);
				break;
			case enStatusCode.UpperLimit:
				//花を同課の制限
				AppSceneFriend.OpenDialogError(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title18), SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text19));
				break;
			default:
				DialogNetworkError.OpenTop(statusCode);
				break;
			}
		});
	}
	//============================================================================
	/// <summary>
	/// 花のダイアログ
	/// </summary>
	private void openDialogPoint(int? point, bool isRemove) {
		// A null or zero point shows the Title04/Text04 error and returns before the bulk button
		// is disabled.
		if(!point.HasValue || (point.Value == 0 && point.HasValue)) {
			AppSceneFriend.OpenDialogError(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title04), SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text04));
			return;
		}
		int pointTotal = SysUser.Instance.u_status.friend_point;
		if(m_dialogPoint == null) {
			// The first time, the dialog loads asynchronously and is stored through the callback.
			// Later calls only update its text and play In again.
			LoadRequest(DialogPoint.CreateIn(pointTotal, point.Value, delegate (DialogPoint ui) {m_dialogPoint = ui;}));
		} else {
			m_dialogPoint.SetPoint(pointTotal, point.Value);
			m_dialogPoint.Dialog.In();
		}
		//
		m_lump.Select(false);
	}
	//============================================================================
	/// <summary>
	/// アイテムクリック
	/// </summary>
	protected override void onItemMain(FriendData data, FriendScrollItem item) {
		// Stores the tapped friend in Data before opening the delete confirmation.
		Data = data;
		MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
		AppSceneFriend.OpenDialogConfirm(data, AppSceneFriend.RequestType.Delete);
	}
	/// <summary>
	/// 花クリック
	/// </summary>
	protected override void onItemSub(FriendData data, FriendScrollItem item) {
		//
		uint playerId = data.playerId;
		MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
		SysRequestFriend.Good(playerId, delegate (enStatusCode statusCode, int? point, bool isRemove) {
			switch(statusCode) {
			case enStatusCode.OK:
				AppSceneFriend.DataManager.ResponseGood();
				FlowerOKRefresh();
				//
				responsePoint(playerId, point, isRemove, item);
				break;
			case enStatusCode.UpperLimit:
				//花を同課の制限
				AppSceneFriend.OpenDialogError(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title18), SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text19));
				break;
			default:
				DialogNetworkError.OpenTop(statusCode);
				break;
			}
		});
	}
	private void responsePoint(uint playerId, int? point, bool isRemove, FriendScrollItem item) {
		// Unlike the bulk path, isRemove is handled like zero points here: the error shows and the
		// row is left unchanged.
		if(!point.HasValue || (point.Value == 0 && point.HasValue) || isRemove) {
			AppSceneFriend.OpenDialogError(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title04), SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text04));
			return;
		}
		// On success the row shows the gained points and its own flower button is disabled.
		item.SetPoint(true, point.Value);
		item.EnableButtonSub(false);
	}
	/// <summary>
	/// 花
	/// </summary>
	public class DialogPoint : FriendDialog {
		public static LoadingRequest CreateIn(int pointTotal, int point, System.Action<DialogPoint> del) {
			return(new LoadingRequest(create(pointTotal, point, del)));
		}
		/// <summary>
		/// Coroutine wrapped in a LoadingRequest. It builds a small reward dialog and waits one
		/// frame before reading request.Dialog. It then attaches this component, fills the text,
		/// hands the component to del, and plays In.
		/// </summary>
		private static System.Collections.IEnumerator create(int pointTotal, int point, System.Action<DialogPoint> del) {
			//
			var request = CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.Reward, UIDialog.Button.S_Po, SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title03), App.UI.Fore);
			yield return(null);
			var dialog = request.Dialog;
			//
			var ui = dialog.ui.AddComponent<DialogPoint>();
			ui.SetDialogClose(dialog, null);
			ui.SetPoint(pointTotal, point);
			del(ui);
			//
			dialog.In();
		}
		protected override bool onOk() {
			return(true);
		}
		public void SetPoint(int pointTotal, int point) {
			var dialogText = Dialog.ui.GetComponent<UIDialogText>();
			// Fr_Dialog_Text03 gets pointTotal as argument 0 and point as argument 1.
			dialogText.label.text = string.Format(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text03), pointTotal, point);
		}
	}
	//============================================================================
	[System.Serializable]
	private class Lump {
		[SerializeField]
		private BoxCollider m_collider;
		[SerializeField]
		private PrideRia.WidgetColorContainer m_spriteColor;
		[SerializeField]
		private PrideRia.UILabelColorContainer m_labelColor;
		//
		public void Select(bool ret) {
			if(ret) {
				m_spriteColor.ApplyColorIndex = 0;
				m_labelColor.ApplyColorIndex = 0;
				m_collider.enabled = true;
			} else {
				m_spriteColor.ApplyColorIndex = 1;
				m_labelColor.ApplyColorIndex = 1;
				m_collider.enabled = false;
			}
			// The colours are applied only after both indexes have been set.
			m_labelColor.ApplyColor();
			m_spriteColor.ApplyColor();
		}
		public System.Action ClickDel {
			// Each assignment adds another handler with +=, so setting ClickDel twice would make a
			// click call both delegates.
			set {AppClickSoundEventOk.Get(m_collider.gameObject).onClick += delegate(GameObject go) {value();};}
		}
	}
}
