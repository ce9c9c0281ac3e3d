/*
 * Runs the friend-list scene. It downloads the scene's prefabs and assets, loads its fixed
 * strings, builds the main screen and wires the menu bar. It then offers static entry points that
 * other friend UI code reaches through the singleton Instance. Each Request method sends a friend
 * API call and maps the returned status code to a dialog. Closing that dialog either just
 * refreshes the shown items (Renew) or first refetches friend info from the server (RequestList).
 * The display type chosen in FromNext or FromJump is read by Init. Nested helpers cover card
 * icons, animation playback and a countdown timer ticked from Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm;
using Comm.Core.Api.GenericObjects.Others.FriendList;
using Comm.Api;

/// <summary>
/// 友達一覧
/// </summary>
public class AppSceneFriend : AppScene<AppSceneFriend>, IAppScene
{
	/// <summary>
	/// アセットバンドル用のタグ
	/// </summary>
	public const string TagName = "Friend";
	#region カスタムデリゲート
	public delegate void DataDelegate(FriendData data, FriendScrollItem item);
	#endregion

	#region 定数
	/// <summary>
	/// ログインからの経過が30を超えた場合はこの値で表示
	/// </summary>
	private const int LonginDayOver = 30;
	/// <summary>
	/// フレンドランクの表示とりの数
	/// </summary>
	public const int DigestCount = 3;
	/// <summary>
	/// フレンドのお気に入りカードの数
	/// </summary>
	public const int FavoriteCount = 6;
	/// <summary>
	/// 検索は2秒間はボタンを押せない
	/// </summary>
	private const float SearchWaitSec = 2;
	/// <summary>
	/// Number of ask data
	/// </summary>
	public const int AskMax = 99;
	/// <summary>
	/// Number of wait data
	/// </summary>
	public const int WaitMax = 99;
	#endregion

	#region 列挙型
	/// <summary>
	/// Decides what happens when a result dialog closes. Renew only refreshes the shown items.
	/// RequestList refetches friend info from the server and then refreshes. See getEventTypeDel.
	/// </summary>
	public enum EventType
	{
		Renew, RequestList,
	}
	/// <summary>
	/// Itemを表示するタイプ
	/// </summary>
	public enum ItemType
	{
		Friend, Ask, Wait, Search,
	}
	/// <summary>
	/// リクエストタイプ
	/// </summary>
	public enum RequestType
	{
		Delete, Cancel, Deny, Agree, Request,
	}
	#endregion

	#region privete
	/// <summary>
	/// SearchのWaiトタイマー
	/// </summary>
	private Timer m_timer = new Timer();
	/// <summary>
	/// 友達情報
	/// </summary>
	private FriendDataManager m_dataManager = new FriendDataManager();
	/// <summary>
	/// 表示タイプ
	/// </summary>
	private ItemType m_type = ItemType.Friend;
	/// <summary>
	/// Chat on start
	/// </summary>
	private bool m_isChat = false;
	/// <summary>
	/// メイン
	/// </summary>
	private FriendMain m_main = null;

	// Dialog
	private FriendDialog.DialogError m_dialogError = null;
	/// <summary>
	/// These dialog references, together with m_dialogError above, start null. Each open method
	/// creates its dialog on first use and reuses it afterwards.
	/// </summary>
	private FriendDialog.DialogCommon m_dialogCommon = null;
	private FriendDialogConfirm m_dialogConfirm = null;
	private FriendDialogInfo m_dialogInfo = null;
	#endregion

	#region Screen
	// Friend/Friend.prefab
	public const string MainPath = "Prefab/UI/Friend/Friend.prefab";

	// Friend/Friend_List_Item.prefab
	// Friend/Friend_Ask_Item.prefab
	// Friend/Friend_Wait_Item.prefab
	// Friend/Friend_Search_Item.prefab
	public const string FriendItemPath = "Prefab/UI/Friend/Friend_List_Item.prefab";
	public const string AskItemPath = "Prefab/UI/Friend/Friend_Ask_Item.prefab";
	public const string WaitItemPath = "Prefab/UI/Friend/Friend_Wait_Item.prefab";
	public const string SearchItemPath = "Prefab/UI/Friend/Friend_Search_Item.prefab";

	// Friend/DialogContM_ConfirmFriend.prefab
	// Friend/DialogContS_InputId.prefab
	// Friend/DialogContW_FriendInfo.prefab
	// Friend/DialogContW_FriendInfo_Item.prefab
	public const string DialogConfirmPath = "Prefab/UI/Friend/DialogContM_ConfirmFriend.prefab";
	public const string DialogInputPath = "Prefab/UI/Friend/DialogContS_InputId.prefab";
	public const string DialogInfoPath = "Prefab/UI/Friend/DialogContW_FriendInfo.prefab";
	public const string DegreeItemPath = "Prefab/UI/Friend/DialogContW_FriendInfo_Item.prefab";

	// Dialog/DialogContM_FilterBtn6.prefab
	public const string DialogSortPath = "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab";

	/// <summary>
	/// DownloadResource fetches every asset listed here under TagName in one batch. SkillAssetPath
	/// is declared further down, but as a const it can already be used here.
	/// </summary>
	public static string[] Path = new string[]
	{
		MainPath,
		FriendItemPath,
		AskItemPath,
		WaitItemPath,
		SearchItemPath,
		DialogConfirmPath,
		DialogInputPath,
		DialogInfoPath,
		DegreeItemPath,
		DialogSortPath,
		SkillAssetPath,
	};

	#endregion

	#region Resource
	// ScriptableObject/Skill/SkillStar.asset
	public const string SkillAssetPath = "ScriptableObject/Skill/SkillStar.asset";
	#endregion

	#region プロパティ
	/// <summary>
	/// Created in Init as a child object. LoadingRequest depends on it, so it is null until Init
	/// has run.
	/// </summary>
	public LoadingRequestObject LoadingRequestObj { get; private set; }
	/// <summary>
	/// タイマー設定
	/// </summary>
	public void SetTimer(System.Action finishDel)
	{
		// Setting FinishDel also restarts the countdown. A second call before the time runs out
		// replaces the pending callback and starts the wait over.
		m_timer.FinishDel = finishDel;
	}
	/// <summary>
	/// DataManager
	/// </summary>
	public static FriendDataManager DataManager { get { return Instance.m_dataManager; } }
	#endregion

	#region カスタム関数

	/// <summary>
	/// Picks the largest unit that is above zero. For example, 2 days 5 hours shows 2 with
	/// DayBefore, 0 days 3 hours shows 3 with HourBefore, and 45 days is capped to 30 with DayOver.
	/// Below one hour it falls back to minutes, which can be 0.
	/// </summary>
	public static void SetLoginTimeLabel(UILabel label, DateTime date)
	{
		// A login date later than AppUser.Date gives a negative span. Its Days and Hours are then
		// not above zero, so it ends in the minutes branch with a negative value.
		TimeSpan span = AppUser.Date - date;

		int value;
		string text;
		if (span.Days >= LonginDayOver)
		{
			value = LonginDayOver;
			text = SysString.GetFriend(FixedStringAppStringFriend.ID.DayOver);
		}
		else if (span.Days > 0)
		{
			value = span.Days;
			text = SysString.GetFriend(FixedStringAppStringFriend.ID.DayBefore);
		}
		else if (span.Hours > 0)
		{
			value = span.Hours;
			text = SysString.GetFriend(FixedStringAppStringFriend.ID.HourBefore);
		}
		else
		{
			value = span.Minutes;
			text = SysString.GetFriend(FixedStringAppStringFriend.ID.MinuteBefore);
		}

		// The label's own fixed-string format receives the number and the unit text as arguments.
		// If the result is blank, the plain concatenation is used instead, such as "3" followed by
		// the hour text.
		label.text = Sys.GetFixedString(label, new object[] { value, text });
		if (CommonExtensions.IsNullOrWhiteSpace(label.text))
		{
			label.text = value.ToString() + text;
		}
	}
	#endregion

	#region 初期化関数
	protected override void onAwake() { }
	#endregion

	#region 更新関数
	/// <summary>
	/// Nothing counts down until SetTimer has supplied a callback.
	/// </summary>
	private void Update()
	{
		m_timer.Update();
	}
	#endregion

	#region Interfaceのカスタム初期化関数
	/// <summary>
	/// Normal forward navigation always opens the friend list, whatever args contains.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		m_type = ItemType.Friend;
	}

	/// <summary>
	/// Maps the jump target to the starting display type. Only the chat target also sets m_isChat,
	/// which UpdateStart later passes to FriendMain.Play. Any other screen type trips the assert
	/// and leaves m_type unchanged.
	/// </summary>
	public void FromJump(AppScreen.ScreenType screen)
	{
		switch (screen)
		{
		case AppScreen.ScreenType.Mypage_Friend_List: m_type = ItemType.Friend; break;
		case AppScreen.ScreenType.Mypage_Friend_Search: m_type = ItemType.Search; break;
		case AppScreen.ScreenType.Mypage_Friend_Request: m_type = ItemType.Ask; break;
		case AppScreen.ScreenType.Mypage_Friend_Approval: m_type = ItemType.Wait; break;
		case AppScreen.ScreenType.Mypage_Friend_Chat: m_type = ItemType.Friend; m_isChat = true; break;
		default: App.Assert(false, "FromJumpが未設定"); break;
		}
	}

	/// <summary>
	/// Coming back from another screen keeps m_type and m_isChat as they were.
	/// </summary>
	public void FromBack(int enumId)
	{
	}
	#endregion

	#region Interfaceのリソースの読み込み関数
	/// <summary>
	/// Every asset is requested under TagName, so UnloadResource can release them all together by
	/// that tag.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		// Screens
		SysDownload.Download(Path, TagName);

		// The lobi icon is fetched only when the lobi manager and the user both exist and the user
		// has at least one favorite deck. It uses the card in the first slot of the first favorite
		// deck.
		if ((LobiManager.Instance != null) && (SysUser.Instance != null) && (SysUser.Instance.u_deck_favorite.Length > 0))
		{
			// Favorite card icon for lobi image
			int cardId = SysUser.GetCardObject(SysUser.Instance.u_deck_favorite[0].card_no_1).card_id;
			SysDownload.Download(SysPath.GetCardLobiIcon(cardId), TagName);
		}

		// スキルアドリブ
		SysDownload.Download("ScriptableObject/Skill/SkillAdlib.asset", TagName);

		yield return null;
	}

	/// <summary>
	/// Releasing by tag also frees the lobi icon and the SkillAdlib asset that DownloadResource
	/// fetched outside Path.
	/// </summary>
	public void UnloadResource()
	{
		// Unload category
		AppTagManager.ReleaseTags(TagName);
		SysString.UnloadCategory(SysString.Category_AppSceneFriend);
	}
	#endregion

	#region Interfaceの初期化と再開始関数
	public IEnumerator Init()
	{
		AppUICollider.On();

		// メニューバーの設定
		MonoSingleton<StaticMenu>.Instance.AddBack();

		// Fixed strings
		foreach (var category in SysString.Category_AppSceneFriend)
		{
			// Categories load one at a time, and each must report loaded before the next one
			// starts. Init therefore waits here until every string is ready, so the
			// SysString.GetFriend calls in initMenu can find their text.
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(category);
			while (PrideRia.FixedStringManager.Instance.IsLoaded(category) == false)
			{
				yield return null;
			}
		}

		// LoadRequest
		GameObject loadObj = new GameObject("LoadingRequest");
		// Making the loader a child of the scene object ties its lifetime to the scene in Unity's
		// hierarchy.
		loadObj.transform.parent = transform;
		LoadingRequestObj = loadObj.AddComponent<LoadingRequestObject>();

		// Main
		var main = AppUIManager.CreateInstance(MainPath, App.UI.Main, TagName);
		m_main = main.GetComponent<FriendMain>();
		// Passes the display type that FromNext or FromJump set earlier.
		m_main.Setup(m_type);

		// メニューの設定
		initMenu();

		yield return null;
	}

	/// <summary>
	/// Both the back button and the page-top button first play the main screen's Out animation.
	/// They act only in its finish callback, so the screen has left before the menu finishes or the
	/// next scene starts.
	/// </summary>
	private void initMenu()
	{
		var staticMenu = MonoSingleton<StaticMenu>.Instance;

		// タイトルの設定
		staticMenu.SetTitleBarText(
			SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Title01)
			, SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Title01_FlowText01)
			, SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Title01_FlowText02)
			, SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Title01_FlowText03)
			);

		// Back
		staticMenu.SetBeginDelegate(() =>
		{
			m_main.Out(() =>
			{
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});

		// MyPage
		staticMenu.SetPageTop(() =>
		{
			m_main.Out(() =>
			{
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
			});
		});
	}

	/// <summary>
	/// 更新の再開始
	/// </summary>
	public void UpdateStart()
	{
		// m_isChat is true only after a jump to the chat screen type.
		m_main.Play(m_isChat);
	}
	#endregion
	/// <summary>
	/// 処理が行われていることをプレイヤーにわからせるためにラッパー呼び出しにします
	/// </summary>
	/// <param name="enumerator"></param>
	public static void LoadingRequest(System.Collections.IEnumerator enumerator)
	{
		// Must not be called before Init, because LoadingRequestObj is created there.
		Instance.LoadingRequestObj.LoadRequest(new LoadingRequest(enumerator));
	}

	public static void OpenDialogProfile(FriendData.Card data)
	{
		Instance.openDialogProfile(data);
	}
	private void openDialogProfile(FriendData.Card data)
	{
		// Shows another player's card detail using only the values stored in data, with no server
		// request here.
		StaticDialog.CardDetail_InOtherCard(
			data.id,
			data.lv,
			data.intimacy,
			data.training,
			data.skillLvStar,
			data.skillLvAdlib
			);
	}

	public static void OpenDialogError(string title, string text, System.Action finishDel = null)
	{
		Instance.openDialogError(title, text, finishDel);
	}
	/// <summary>
	/// On first use the dialog is created asynchronously and set up inside the creation callback.
	/// Later calls reuse it, set it up again and replay its In transition.
	/// </summary>
	private void openDialogError(string title, string text, System.Action finishDel)
	{
		if (m_dialogError == null)
		{
			FriendDialog.DialogError.CreateIn((ui) =>
			{
				m_dialogError = ui;
				m_dialogError.Setup(title, text, finishDel);
			});
		}
		else
		{
			m_dialogError.Setup(title, text, finishDel);
			m_dialogError.Dialog.In();
		}
	}

	public static void OpenDialogCommom(string title, string text, System.Action finishDel = null)
	{
		Instance.openDialogCommom(title, text, finishDel);
	}
	/// <summary>
	/// Follows the same create-once, reuse-later pattern as openDialogError, but for the common
	/// (non-error) dialog.
	/// </summary>
	private void openDialogCommom(string title, string text, System.Action finishDel)
	{
		if (m_dialogCommon == null)
		{
			FriendDialog.DialogCommon.CreateIn((ui) =>
			{
				m_dialogCommon = ui;
				m_dialogCommon.Setup(title, text, finishDel);
			});
		}
		else
		{
			m_dialogCommon.Setup(title, text, finishDel);
			m_dialogCommon.Dialog.In();
		}
	}

	public static void OpenDialogConfirm(FriendData data, RequestType type)
	{
		Instance.openDialogConfirm(data, type);
	}
	/// <summary>
	/// Creates the confirm dialog once and reuses it, passing the request type it should confirm.
	/// </summary>
	private void openDialogConfirm(FriendData data, RequestType type)
	{
		if (m_dialogConfirm == null)
		{
			FriendDialogConfirm.CreateIn((ui) =>
			{
				m_dialogConfirm = ui;
				m_dialogConfirm.Setup(data, type);
			});
		}
		else
		{
			m_dialogConfirm.Setup(data, type);
			m_dialogConfirm.Dialog.In();
		}
	}

	public static void OpenDialogInfo(FriendData data, ItemType type)
	{
		Instance.openDialogInfo(data, type);
	}
	/// <summary>
	/// Creates the info dialog once and reuses it, passing which list the friend was shown from.
	/// </summary>
	private void openDialogInfo(FriendData data, ItemType type)
	{
		if (m_dialogInfo == null)
		{
			FriendDialogInfo.CreateIn((ui) =>
			{
				m_dialogInfo = ui;
				m_dialogInfo.Setup(data, type);
			});
		}
		else
		{
			m_dialogInfo.Setup(data, type);
			m_dialogInfo.Dialog.In();
		}
	}

	#region Event
	/// <summary>
	/// Used by the Request handlers to turn an EventType into the close callback of the error
	/// dialog.
	/// </summary>
	private static void openDialogError(string title, string text, EventType type)
	{
		OpenDialogError(title, text, getEventTypeDel(type));
	}
	private static void openDialogCommon(string title, string text, EventType type)
	{
		OpenDialogCommom(title, text, getEventTypeDel(type));
	}

	/// <summary>
	/// イベントタイプ別処理を実行
	/// </summary>
	/// <param name="type"></param>
	private static void finishEvent(EventType type)
	{
		// Runs the event action at once instead of waiting for a dialog to close.
		System.Action del = getEventTypeDel(type);
		del();
	}

	/// <summary>
	/// イベントタイプ別処理の取得
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	private static System.Action getEventTypeDel(EventType type)
	{
		// 画面のリフレッシュのみ
		System.Action refreshDel = () =>
		{
			Instance.m_main.RefreshItem();
		};

		// Stays null for any EventType other than Renew and RequestList.
		System.Action del = null;
		switch (type)
		{
		case EventType.Renew: del = refreshDel; break;
		// RequestList waits to refresh until the friend info request succeeds. If that request
		// fails, RequestInfo shows a network error and no refresh happens.
		case EventType.RequestList: del = () => { RequestInfo(refreshDel); }; break;
		}

		return del;
	}
	#endregion

	#region Info
	/// <summary>
	/// 情報の更新
	/// </summary>
	/// <param name="finishDel"></param>
	public static void RequestInfo(System.Action finishDel)
	{
		// On OK, RenewAll rebuilds the local data before finishDel runs, so the refresh sees the
		// new data. The lobi icon and friends-list updates follow. Any other status opens the
		// network error dialog, and finishDel is never called.
		SysRequestInfo.Friend(true, (statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				{
					// 情報の更新
					DataManager.RenewAll();
					finishDel();
					LobiManager.UpdateLobiIcon();
					LobiManager.UpdateFriendsList();
					break;
				}
			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		});
	}

	public static void ResetAll()
	{
		Instance.resetAll();
	}
	private void resetAll()
	{
		// Item may be null, in which case nothing is reset.
		FriendItem item = m_main.Item;
		if (item != null)
		{
			item.ResetScrollView();
		}
	}
	#endregion

	#region  Request
	/// <summary>
	/// 削除
	/// </summary>
	/// <param name="playerId"></param>
	public static void RequestDelete(uint playerId)
	{
		// On OK, the local data is updated at once and closing the dialog only refreshes. On
		// AlreadyNotFriend the same success text is shown, but ResponseDelete is not called and
		// closing the dialog refetches the list instead.
		SysRequestFriend.Delete(playerId, (statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				DataManager.ResponseDelete();
				openDialogCommon(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title02),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text02),
					EventType.Renew);
				LobiManager.UpdateFriendsList();
				break;

			case enStatusCode.AlreadyNotFriend:
				openDialogCommon(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title02),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text02),
					EventType.RequestList);
				break;

			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		});
	}

	/// <summary>
	/// 申請の取り下げ
	/// </summary>
	/// <param name="playerId"></param>
	public static void RequestCancel(uint playerId)
	{
		// PlayerNotFound is handled exactly like OK: ResponseCancel runs and the list refreshes
		// straight away, with no dialog shown.
		SysRequestFriend.Cancel(playerId, (statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.PlayerNotFound:
			case enStatusCode.OK:
				DataManager.ResponseCancel();
				finishEvent(EventType.Renew);
				break;

			case enStatusCode.AlreadyFriend:	// 相手がすでにフレンドになっている
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title06),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text06),
					EventType.RequestList);
				break;

			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		});
	}

	/// <summary>
	/// 申請した全員を取り下げる。
	/// </summary>
	public static void RequestCancelAll()
	{
		// Unlike a single cancel, no DataManager update happens here. Closing the success dialog
		// refetches the whole list from the server instead.
		SysRequestFriend.CancelAll(((statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.PlayerNotFound:
			case enStatusCode.OK:
				openDialogCommon(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title20),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text22),
					EventType.RequestList);
				break;

			case enStatusCode.AlreadyFriend:
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title06),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text06),
					EventType.RequestList);
				break;

			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		}));
	}

	/// <summary>
	/// 申請の拒否
	/// </summary>
	/// <param name="playerId"></param>
	public static void RequestDeny(uint playerId)
	{
		// Only OK updates the local data. Both error cases refetch the list when their dialog
		// closes.
		SysRequestFriend.Deny(playerId, (statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				DataManager.ResponseDeny();
				openDialogCommon(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title10),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text10),
					EventType.Renew);
				break;

			case enStatusCode.AlreadyFriend:	// 相手がすでにフレンドになっている
				openDialogError(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_017),
					EventType.RequestList);
				break;

			case enStatusCode.PlayerNotFound:	// 相手が自分に申請していない
				openDialogError(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_016),
					EventType.RequestList);
				break;

			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		});
	}

	/// <summary>
	/// 申請されたものを全員拒否する。
	/// </summary>
	public static void RequestDenyAll()
	{
		// Uses ResponseDeny, the same local update as a single deny, and then refreshes when the
		// dialog closes. PlayerNotFound refetches instead.
		SysRequestFriend.DenyAll(((statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				DataManager.ResponseDeny();
				openDialogCommon(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title22),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text24),
					EventType.Renew);
				break;
			case enStatusCode.PlayerNotFound:
				openDialogError(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_016),
					EventType.RequestList);
				break;
			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		}));
	}

	/// <summary>
	/// お互いにフレンドになっている場合はAlreadyFriend
	/// </summary>
	/// <param name="playerId"></param>
	public static void RequestAgree(uint playerId)
	{
		// AlreadyFriend opens the common dialog with Renew, so closing it only refreshes without
		// refetching. Every other error opens the error dialog and refetches when it closes.
		SysRequestFriend.Agree(playerId, (statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				DataManager.ResponseAgree();
				openDialogCommon(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title08),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text08),
					EventType.Renew);
				LobiManager.UpdateFriendsList();
				break;

			case enStatusCode.AlreadyFriend:	// 相手がすでにフレンドになっている
				openDialogCommon(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_017),
					EventType.Renew);
				break;

			case enStatusCode.FullMyFriendList:	// 自分のフレンド枠オーバー
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text11),
					EventType.RequestList);
				break;

			case enStatusCode.FullTargetFriendList:	// 相手のフレンド枠オーバー
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text12),
					EventType.RequestList);
				break;

			case enStatusCode.PlayerNotFound:	// 相手が申請していない
				openDialogError(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_016),
					EventType.RequestList);
				break;

			case enStatusCode.Conflict:	// 交換相手はフレンド申請出来る設定になっていません。
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title12),
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_067),
					EventType.RequestList);
				break;

			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		});
	}

	/// <summary>
	/// 申請された全員を一括で承認する。
	/// </summary>
	public static void RequestAgreeAll()
	{
		SysRequestFriend.AgreeAll(((statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				DataManager.ResponseAgree();
				string text = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text27);

				// Waits is read after ResponseAgree has run. If any entries remain, a second line
				// is added to the message, giving Text27, a newline, then Text28.
				var waits = DataManager.Waits;
				if (waits.Count != 0)
				{
					text += "\n" + SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text28);
				}

				openDialogCommon(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title24),
					text,
					EventType.Renew);
				LobiManager.UpdateFriendsList();
				break;
			case enStatusCode.AlreadyFriend:	// 相手がすでにフレンドになっている
				openDialogCommon(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_017),
					EventType.Renew);
				break;
			case enStatusCode.FullMyFriendList:	// 自分のフレンド枠オーバー
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text11),
					EventType.RequestList);
				break;
			case enStatusCode.FullTargetFriendList:
				// 相手のフレンド枠オーバー
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text12),
					EventType.RequestList);
				break;
			case enStatusCode.PlayerNotFound:
				openDialogError(
					SysString.Error,
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_016),
					EventType.RequestList);
				break;
			case enStatusCode.Conflict:	// 交換相手はフレンド申請出来る設定になっていません。
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title12),
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_067),
					EventType.RequestList);
				break;
			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		}));
	}

	/// <summary>
	/// 申請する
	/// </summary>
	/// <param name="playerId"></param>
	public static void RequestRequest(uint playerId)
	{
		// On OK, ResponseRequest records playerId in the local data, and the scroll view is reset
		// before the dialog opens.
		SysRequestFriend.Request(playerId, (statusCode) =>
		{
			switch (statusCode)
			{
			case enStatusCode.OK:
				DataManager.ResponseRequest(playerId);
				ResetAll();
				// Reads the stored friend request response, so its body must not be null. A null
				// list selects the Title19/Text20 pair; any list, even an empty one, selects
				// Title14/Text15.
				FriendListObject[] waitList = ApiCommManager.Instance.DataStoreReader.FriendRequest.body.friend_request_list;
				if(waitList==null)
				{
					openDialogCommon(
						SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title19),
						SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text20),
						EventType.Renew);
				}
				else
				{
					openDialogCommon(
						SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title14),
						SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text15),
						EventType.Renew);
				}
				break;

			case enStatusCode.FullMyFriendList:	// 自分のフレンド枠オーバー
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text11),
					EventType.RequestList);
				break;

			case enStatusCode.FullTargetFriendList:	// 相手のフレンド枠オーバー
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text12),
					EventType.RequestList);
				break;

			case enStatusCode.PlayerNotFound:	// 申請相手が無効
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title16),
					SysString.GetD_Error(FixedStringAppStringD_Error.ID.Error_016),
					EventType.RequestList);
				break;

			case enStatusCode.AlreadyFriend:	// 相手がすでにフレンドになっている
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title17),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text17),
					EventType.RequestList);
				break;

			// Shares its title with the AlreadyFriend case but shows its own text.
			case enStatusCode.AlreadyFriendRequest:
				openDialogError(
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title17),
					SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text18),
					EventType.RequestList);
				break;

			default: DialogNetworkError.OpenTop(statusCode); break;
			}
		});
	}
	#endregion
	/// <summary>
	/// カードアイコン
	/// </summary>
	[Serializable]
	public class CardIcon
	{
		/// <summary>
		/// The card icon prefab is created as a child of this object in Init.
		/// </summary>
		[SerializeField]
		private GameObject m_linkIcon = null;

		public UICardIcon Icon { get; private set; }
		public Action LongTapDel { get; set; }

		private FriendData.Card m_data;

		/// <summary>
		/// This asset tag is used both when creating the icon and when loading its texture in
		/// Setup.
		/// </summary>
		private string m_tagName;
		private Action<FriendData.Card> m_openProfileDel;


		/// <summary>
		/// Can be called more than once. The icon is created only on the first call, but the tag
		/// and profile callback are replaced on every call. With no callback given, a long tap
		/// opens this scene's profile dialog. The leader ribbon is only ever switched on here; a
		/// later call with isLeader false does not remove it.
		/// </summary>
		public void Init(bool isLeader = false, string tagName = AppSceneFriend.TagName, Action<FriendData.Card> openProfileDel = null)
		{
			m_tagName = tagName;
			m_openProfileDel = openProfileDel;

			if(m_openProfileDel == null)
			{
				m_openProfileDel = openProfile;
			}

			if (Icon == null)
			{
				Icon = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon, m_tagName).GetComponent<UICardIcon>();
				// Moves the new icon and all its children onto the main scroll view's layer.
				CommonExtensions.SetLayerChildren(Icon.gameObject, AppUIManager.GetLayer(App.UI.MainScrollView), true);
			}

			if (isLeader)
			{
				Icon.EnableRibbon(true);
				Icon.SetRibbon(UICardIcon.Ribbon.Lead);
			}
		}

		/// <summary>
		/// Init must run first because Icon is created there. A null card clears the texture, hides
		/// every part and removes the long-tap handler. Otherwise the attribute, team and level
		/// come from data, and rarity and bloom come from the master card record.
		/// </summary>
		public void Setup(FriendData.Card data, bool isLv = true)
		{
			m_data = data;

			if (data != null)
			{
				// 初期情報の取得
				var chara = SysMaster.GetCardObject(m_data.id);

				// テクスチャ-の設定
				Icon.SetTexture(m_data.id, true, m_tagName);
				Icon.EnableGroup(true);
				Icon.SetGroup((Sys.AttrType)m_data.attr);

				Icon.EnableClass(true);
				Icon.SetClass((Sys.TeamType)m_data.team);

				Icon.EnableRarity(true);
				Icon.SetRarity((Sys.Rarity)chara.rarity, chara.bloom);

				// レベルの設定
				if (isLv)
				{
					Icon.EnableLevel(true);
					Icon.SetLevel(m_data.lv);
					// マックスレベル判定
					int max = SysMaster.GetCardMaxLevel(m_data.id);
					// The max badge appears when the level reaches or passes the master maximum.
					// For example, level 80 with a maximum of 80 shows it, and level 79 does not.
					Icon.EnableLevelMax(m_data.lv >= max);
				}

				// LongTap
				LongTapHelper.Get(Icon.gameObject).OnLongTap = onLongTap;
			}
			else
			{
				Icon.SetTexture(-1, true, m_tagName);
				Icon.DisableAll();
				LongTapHelper.Get(Icon.gameObject).OnLongTap = null;
			}
		}

		private void onLongTap()
		{
			// Passes the card stored by the most recent Setup. The handler is attached only when
			// that card was not null.
			m_openProfileDel(m_data);
		}

		private void openProfile(FriendData.Card data)
		{
			AppSceneFriend.OpenDialogProfile(data);
		}
	}

	/// <summary>
	/// カード情報
	/// </summary>
	[Serializable]
	public class CardInfo : CardIcon
	{
		[SerializeField]
		private UILabel m_labelName = null;
		[SerializeField]
		private UILabel m_labelRank = null;
		[SerializeField]
		private UILabel m_labelTime = null;

		/// <summary>
		/// Shows the leader card of the friend's favorite deck, then the name, rank and time since
		/// last login. Both data.favorite and the Icon created in Init must exist.
		/// </summary>
		public virtual void Setup(FriendData data)
		{
			Setup(data.favorite.CardLeader);

			m_labelName.text = data.name;
			m_labelRank.text = data.rank.ToString();

			AppSceneFriend.SetLoginTimeLabel(m_labelTime, data.dateLogin);
		}
	}

	/// <summary>
	/// Animation structure
	/// </summary>
	[Serializable]
	public class AnimatorObject
	{
		[SerializeField]
		private Animator m_anime = null;

		private AnimatorHelper m_animeHelper = null;
		private Action m_finishDel = null;

		/// <summary>
		/// The helper is looked up from m_anime on first access and cached for later calls.
		/// </summary>
		public AnimatorHelper Anime
		{
			get
			{
				if (m_animeHelper == null)
				{
					m_animeHelper = AnimatorHelper.Get(m_anime);
				}
				return m_animeHelper;
			}
		}


		/// <summary>
		/// All four play methods store their callback in one shared field. A later call overwrites
		/// that field before any earlier callback has run, and Stop is called before the new clip
		/// starts.
		/// </summary>
		public void In(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("In", (go) => { onFinish(); });
		}

		public void Out(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("Out", (go) => { onFinish(); });
		}

		public void On(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("On", (go) => { onFinish(); });
		}

		public void Off(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("Off", (go) => { onFinish(); });
		}

		/// <summary>
		/// Callbacks are optional, so a null one is simply skipped.
		/// </summary>
		private void onFinish()
		{
			if (m_finishDel != null)
			{
				m_finishDel();
			}
		}
	}

	/// <summary>
	/// 時間
	/// </summary>
	private class Timer
	{
		/// <summary>
		/// Seconds left before the callback fires; it is only counted down while a callback is set.
		/// </summary>
		private float m_sec = 0;
		private Action m_finishDel = null;

		/// <summary>
		/// Write-only. Assigning any value restarts the countdown at SearchWaitSec, and assigning
		/// null stops it.
		/// </summary>
		public Action FinishDel
		{
			set
			{
				m_sec = SearchWaitSec;
				m_finishDel = value;
			}
		}

		/// <summary>
		/// Subtracts the frame time only while a callback is pending. When m_sec reaches zero or
		/// below, the callback runs once. At 60 frames per second that is about 120 frames after
		/// SetTimer.
		/// </summary>
		public void Update()
		{
			if (m_finishDel == null)
			{
				return;
			}

			m_sec -= AppTime.deltaTime;
			if (m_sec <= 0)
			{
				m_finishDel();
				// The field is cleared after the call, so a new callback assigned from inside this
				// callback is also discarded.
				m_finishDel = null;
			}
		}
	}
}
