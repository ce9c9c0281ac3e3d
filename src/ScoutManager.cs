/*
 * Drives the scout screens: it keeps the player's medal counts and diamond balances, builds
 * card-selection lists grouped by rarity, shows a confirmation dialog that compares what the
 * player holds with what a draw costs, and sends the draw request whose success moves the app to
 * the Scout_Game scene. The first component to wake is published through the static instance
 * field, and ScoutDialog reads its medal counts from there, so OnStart must have refreshed those
 * counts before a confirmation opens. The list, history, detail and error dialogs are built once
 * and cached in fields. The confirmation dialog in _appDialog is rebuilt on each call and is
 * closed by ScoutResultCommunication on most successful replies. Touching a card in a list leads
 * through selectChoiceScout to ScoutDialog and then to ScoutResultCommunication.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UItem;

public class ScoutManager :MonoBehaviour {

	/// <summary>
	/// Error dialog for a NotEnoughItem reply to either request in ScoutResultCommunication; it is
	/// created on first need and reopened afterwards rather than rebuilt.
	/// </summary>
	private UIDialogSimple m_uiDialogSimple;		// シンプルメッセージダイアログ
	
	/// <summary>
	/// Confirmation dialog rebuilt by each ScoutDialog or ScoutFreeDialog call.
	/// ScoutResultCommunication calls Out on it without a null check on the ticket and bonus-notice
	/// paths, so those paths expect it to be set.
	/// </summary>
	private UIDialog _appDialog;                     // 重複扱いの時に使用する
	/// <summary>
	/// Notice dialog shown after _appDialog is dismissed; on those paths its button is what finally
	/// moves to the Scout_Game scene.
	/// </summary>
	private UIDialog _app2ndDialog;                    // カードの重複表示に出た後で表示する用
	
	/// <summary>
	/// Only the first Awake sets this. Later ScoutManager components leave it unchanged and are not
	/// destroyed, so all static access reaches that first one.
	/// </summary>
	public static ScoutManager instance= null;
	/// <summary>
	/// The counts below are copied from the user's item list by OnStart and read through instance
	/// by ScoutDialog; they keep their last copied value until OnStart runs again.
	/// </summary>
	public int premiumMedal;			// プレミアムメダルの持ち数
	public int  choiceMedal;           //選択メダルの持ち数
	
	// カード再起メダル
	public int 	revaivalMedalSSR;				// カード再起メダルSSR
	public int 	revaivalMedalSR;				// カード再起メダルSR
	public int 	revaivalMedalR;					// カード再起メダルR
	/// <summary>
	/// The four seasonal counts come from item ids 51 to 54 in OnStart, and the RevivalBD branch of
	/// ScoutDialog picks among them with a switch on those same ids.
	/// </summary>
	public int 	springBdRevaivalMedal;			// 春の幻再起メダル
	public int 	summerBdRevaivalMedal;          // 夏の幻再起メダル
	public int 	autumnBdRevaivalMedal;          // 秋の幻再起メダル
	public int 	winterBdRevaivalMedal;          // 冬の幻再起メダル
	
	/// <summary>
	/// Cached history entries. A non-null value makes ScoutHistory skip the downloads and the
	/// dialog build and only reopen the dialog.
	/// </summary>
	public Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[] scoutHistoryObject;
	
	/// <summary>
	/// Passed on as an int, both to the server request and to the next scene under the key
	/// scoutBtnType; okOnly is 1 and all is 2.
	/// </summary>
	public enum ResultBtnType{
		okOnly	= 1,
		all	,
	};
	
	// 選択用 card_id list 
	public 	int[]	_scoutCardIdList;
	/// <summary>
	/// Each list is stored only when its dialog is first built. _scoutCardIdList is written by both
	/// choiceScoutDialogOpen and bdRevivalScoutDialogOpen, so it holds the list from whichever of
	/// the two was built last.
	/// </summary>
	public	int[]	_startDashScoutCardIdList;

	//パープルダイヤ購入ダイアログ
	UIDialogBuy m_uiDialogBuyJewel;
	
	public int scoutIdPremiumScout;
	public int scoutIdFriendScout;
	public int scoutIdStartdashScout;
	public int scoutIdEventScout;
	public int scoutIdSpecialScout;
	public int scoutIdChoiceScout;
	
	/// <summary>
	/// The list dialogs are kept here. Their open methods build and fill a dialog only while its
	/// field is null; later calls just set the title and show it again.
	/// </summary>
	private UIDialog _scoutHistoryDialog;
	private UIDialog _scoutChangeListDialog;
	private UIDialog _choiceScoutChangeListDialog;
	private UIDialog _bdRevivalScoutDialog;
	private UIDialogWebView _scoutDetailDialog;
	/// <summary>
	/// Last URL given to ScoutDetailDialogOpen; each call builds the parameterised address from it.
	/// </summary>
	private string _url;
	
	/// <summary>
	/// Labels that show the paid diamond count. purchaseDiaLabelUpdate rewrites every entry after a
	/// purchase, so each object needs a UILabel component.
	/// </summary>
	public List<GameObject> _labelObjList = new List<GameObject>();
	
	//ダイヤ計算
	public int DiamondPurchase {
		get{ return SysUser.Instance.u_status.diamond_purchase; }
	}
	public int DiamondFree {
		get{ return SysUser.Instance.u_status.diamond_free; }
	}
	/// <summary>
	/// Paid plus free diamonds. Example: 30 paid and 100 free give 130. ScoutDialog compares this
	/// total with consume_once or consume_continuously, but compares purchase_consume with the paid
	/// balance alone.
	/// </summary>
	public int	DiamondAll {
		get{
			return SysUser.Instance.u_status.diamond_purchase + SysUser.Instance.u_status.diamond_free;
		}
	}
	
	//仲間ポイント
	public int	FriendPoint {
		get{ return SysUser.Instance.u_status.friend_point; }
	}
	void
	Awake(){
		if(instance == null) {
			instance = this;
		}
	}
	
	void
	Start()
	{
	}
	
	/// <summary>
	/// Unity does not call this method the way it calls Start; callers run it to refresh the medal
	/// fields. When the user has no such item, the lookup leaves the field untouched, so a count
	/// from an earlier call stays in place instead of falling to zero.
	/// </summary>
	public void
	OnStart()
	{
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject userItemObject;
		
		userItemObject = SysUser.GetItemObject(11);
		if(userItemObject!=null) premiumMedal = userItemObject.num;
		
		userItemObject = SysUser.GetItemObject(12);
		if(userItemObject!= null) choiceMedal = userItemObject.num;
		
		userItemObject = SysUser.GetItemObject(40);
		if(userItemObject!= null) revaivalMedalSSR = userItemObject.num;

		userItemObject = SysUser.GetItemObject(39);
		if(userItemObject!= null) revaivalMedalSR = userItemObject.num;

		userItemObject = SysUser.GetItemObject(38);
		if(userItemObject!= null) revaivalMedalR = userItemObject.num;

		userItemObject = SysUser.GetItemObject(51);
		if(userItemObject!= null) springBdRevaivalMedal = userItemObject.num;

		userItemObject = SysUser.GetItemObject(52);
		if(userItemObject!= null) summerBdRevaivalMedal = userItemObject.num;

		userItemObject = SysUser.GetItemObject(53);
		if(userItemObject!= null) autumnBdRevaivalMedal = userItemObject.num;

		userItemObject = SysUser.GetItemObject(54);
		if(userItemObject!= null) winterBdRevaivalMedal = userItemObject.num;
	}
	
	
	/// <summary>
	/// Swaps the last character of a sprite name for the given digit. The tab handlers use it so
	/// that the clicked tab's sprite ends in 1 and the others end in 0. Example: "Tab_0" with 1
	/// becomes "Tab_1". An empty string throws, because Substring would get a length of -1.
	/// </summary>
	private string
	endStringRemove(string str_, int color_)
	{
		str_ = str_.Substring(0 , str_.Length-1);
		str_ = str_.Insert( str_.Length , color_.ToString());
		return str_;
	}
		
	/// <summary>
	/// Coroutine that shows the scout history list. The first call stores the entries, downloads
	/// every card icon and waits for the downloads to finish before it builds the dialog. A later
	/// call ignores its argument and reopens the dialog built from the first entries.
	/// </summary>
	public IEnumerator
	ScoutHistory(Comm.Core.Api.GenericObjects.User.UScoutHistory.UScoutHistoryObject[] scoutHistoryObject_)
	{
		if(scoutHistoryObject == null)
		{
			AppLoading.On();
			scoutHistoryObject = scoutHistoryObject_;
			
			int		length = scoutHistoryObject.Length;
			for(int i = 0; i < length; i++) {
				// All icon downloads are queued before the wait so they run together; the loop
				// below checks the shared IsDownload flag once per frame.
				AppResourceManager.Download(SysPath.GetCardIcon(scoutHistoryObject[i].card_id), "Scout");
			}
			
			while(AppResourceManager.IsDownload) {
				yield return 0;
			}
			
			AppLoading.Off();
	
			_scoutHistoryDialog	= UIDialogManager.Create(
										UIDialog.Window.Large,
										UIDialog.Icon.Caution,
										PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2157),
										"Prefab/UI/Dialog/DialogContL_Scroll_V",
										UIDialog.Button.S_Mi,
										PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
										delegate(GameObject obj) {
				
											_scoutHistoryDialog.Out(delegate(GameObject obj_2) {});
										},
										App.UI.Fore,
										"Scout"
									);
									
			length	= scoutHistoryObject.Length;
									
			// The scroll view asks for rows by index, so each row item is filled from the cached
			// entry at the same index.
			_scoutHistoryDialog.ui.GetComponent<UIDialogScrollView>().scrollViewCamera.OnStart(
																			   "Prefab/UI/Scout/DialogContL_History_Item",  
																			   length,
																			   "Scout", 
																			   delegate( int num ,GameObject obj  )   {
																				   
												obj.GetComponent<DialogContLHistoryItem>().CardSetting(scoutHistoryObject[num]);
			});
		}

		// Runs on every call, the first included, so the history dialog opens on both paths.
		_scoutHistoryDialog.In(delegate(GameObject go) {});

		yield return null;
	}
	
	//スタートダッシュガチャのガチャ一覧
	public IEnumerator
	startDashChoiceScoutDialogOpen(int[] scoutCardIdList_ ,int scoutId_)
	{
		// Opens the start-dash selection list. On first use it builds the dialog, waits for
		// choiceScoutDialogCommon to sort and fill it, and keeps it for reuse, since its close
		// button only plays the out animation. The title is worked out again on each call from
		// whether the user holds any of the scout's first ticket item.
		if(_scoutChangeListDialog== null) {


			_startDashScoutCardIdList = scoutCardIdList_;

			//データがまだだったら作る

			
			_scoutChangeListDialog	= UIDialogManager.Create(
			                                                	UIDialog.Window.Wide,
			                                                	UIDialog.Icon.Info,
			                                                	string.Empty,
			                                                	"Prefab/UI/Scout/DialogContW_Scout_Scroll",
			                                                	UIDialog.Button.S_Mi,
			                                                	PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
			                                                	delegate( GameObject obj ) {
																_scoutChangeListDialog.Out(delegate(GameObject obj_2) {
																});
			                                                },
			                                                App.UI.Front,
			                                                 "Scout"
			                                                );
			// The dialog stays inactive while it is filled; the In() call at the end of this
			// method is what shows it.
			_scoutChangeListDialog.gameObject.SetActive(false);

			yield return StartCoroutine(choiceScoutDialogCommon(_scoutChangeListDialog ,scoutCardIdList_ ,scoutId_, false));
		}

		//ダイアログのタイトルをここで作る
		string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2155);
		
		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);
		// ticket_item_id1 must have a value, because .Value on an empty nullable throws. A missing
		// user item and a held count of zero both keep the default title; one or more held
		// switches to the other string.
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject	Item01 = SysUser.GetItemObject(masterScoutData.ticket_item_id1.Value);

		//アイテム持ちダイアログタイトル変更
		if(Item01 != null && Item01.num > 0) {
			title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2154);
		}
		
		_scoutChangeListDialog.title.label.text = title;
		_scoutChangeListDialog.In();
		
	}





	//ジェムガチャの一覧表示
	public IEnumerator
	choiceScoutDialogOpen(int[] scoutCardIdList_ ,int scoutId_)
	{
		// Same flow as the start-dash list, with two differences: the card ids go to
		// _scoutCardIdList, and the close button destroys the dialog's object after its out
		// animation.
		if(_choiceScoutChangeListDialog== null) {
			
			_scoutCardIdList = scoutCardIdList_;
			
			//データがまだだったら作る
			
			
			_choiceScoutChangeListDialog	= UIDialogManager.Create(
			                                                	UIDialog.Window.Wide,
			                                                	UIDialog.Icon.Info,
			                                                	string.Empty,
			                                                	"Prefab/UI/Scout/DialogContW_Scout_Scroll",
			                                                	UIDialog.Button.S_Mi,
			                                                	PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
			                                                	delegate( GameObject obj ) {
				
				_choiceScoutChangeListDialog.Out(delegate(GameObject obj_2) {
					Destroy(_choiceScoutChangeListDialog.gameObject);
				});
			                                                },
			                                                App.UI.Front,
			                                                 "Scout"
			                                                );
			_choiceScoutChangeListDialog.gameObject.SetActive(false);
			
			yield return StartCoroutine(choiceScoutDialogCommon(_choiceScoutChangeListDialog ,scoutCardIdList_ ,scoutId_, false));
		}

		//ダイアログのタイトルをここで作る
		string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2155);

		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject	Item01 = SysUser.GetItemObject(masterScoutData.ticket_item_id1.Value);


		
		//アイテム持ちダイアログタイトル変更
		if(Item01 != null && Item01.num> 0) {
			title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2154);
		}

		_choiceScoutChangeListDialog.title.label.text = title;
		_choiceScoutChangeListDialog.In();
		
	}
	
	public IEnumerator
	bdRevivalScoutDialogOpen(int[] scoutCardIdList_ ,int scoutId_)
	{
		// Same flow again, with bdRevival_ set to true so that choiceScoutDialogCommon uses the
		// revival tab layout. The nested branches below give the same titles as the other two
		// methods: the item title only when one or more of the first ticket item is held.
		if(_bdRevivalScoutDialog== null) {
			
			_scoutCardIdList = scoutCardIdList_;
			
			//データがまだだったら作る
			
			
			_bdRevivalScoutDialog	= UIDialogManager.Create(
			                                                	UIDialog.Window.Wide,
			                                                	UIDialog.Icon.Info,
			                                                	string.Empty,
			                                                	"Prefab/UI/Scout/DialogContW_Scout_Scroll",
			                                                	UIDialog.Button.S_Mi,
			                                                	PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
			                                                	delegate( GameObject obj ) {
				
				_bdRevivalScoutDialog.Out(delegate(GameObject obj_2) {
					Destroy(_bdRevivalScoutDialog.gameObject);
				});
			                                                },
			                                                App.UI.Front,
			                                                 "Scout"
			                                                );
			_bdRevivalScoutDialog.gameObject.SetActive(false);
			
			yield return StartCoroutine(choiceScoutDialogCommon(_bdRevivalScoutDialog ,scoutCardIdList_ ,scoutId_, true));
		}

		//ダイアログのタイトルをここで作る
		string title = string.Empty;
		
		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject	Item01 = SysUser.GetItemObject(masterScoutData.ticket_item_id1.Value);
		
		//アイテム持ちダイアログタイトル変更
		if(Item01 != null) {
			if(Item01.num > 0) {
				title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2154);
			} else {
				title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2155);
			}
		} else {
			title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2155);
		}
		
		_bdRevivalScoutDialog.title.label.text = title;
		_bdRevivalScoutDialog.In();
		
	}
	
	
	
	/// ガチャ一覧の表示
	private IEnumerator
	choiceScoutDialogCommon(UIDialog uiDialog_ ,int [] scoutCardIdList_ , int scoutId_, bool bdRevival_)
	{
		// Fills a list dialog. It sorts the card ids by character id, splits them into SSR, SR and
		// R lists, downloads their icons, starts a scroll view for each list and wires the rarity
		// tabs. Each list entry gets a touch handler through selectChoiceScout that opens the
		// confirmation for that card. The loading overlay stays on until every scroll view has
		// been set up.
		AppLoading.On();
		
		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScout = SysMaster.GetScoutObject(scoutId_);
		
		string	title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2155);;
		string	name = SysString.GetCommon(FixedStringAppStringCmn.ID.ChoiceMedal);
		string	icon = "IconJewel";
		
		List<int>	cardIdSSRList = new List<int>();
		List<int>	cardIdSRList = new List<int>();
		List<int>	cardidRList = new List<int>();
		
		// ソート用キー pair
		Dictionary<int ,int> dict = new Dictionary<int ,int>();
		
		// Each card id must appear only once, because Dictionary.Add throws on a repeated key. The
		// second loop also relies on the dictionary having as many entries as the input array.
		for(int i = 0 ; i < scoutCardIdList_.Length ; i ++)
		{
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject masterCard	= SysMaster.GetCardObject(scoutCardIdList_[i]);
			dict.Add(masterCard.card_id ,masterCard.chara_id);
		}
		// 参照用配列
		int[] sortedKeys = new int[dict.Count];
		int[] sortedValues = new int[dict.Count];
		
		// 値をコピー
		dict.Keys.CopyTo(sortedKeys, 0);
		// A Dictionary lists Keys and Values in matching order, so before sorting, index i of both
		// arrays still refers to the same card.
		dict.Values.CopyTo(sortedValues, 0);
		
		// charaId順にソート
		System.Array.Sort(sortedValues, sortedKeys);
		
		
		// The Array.Sort(values, keys) call above reorders the card ids by character id. For card
		// 101 with chara 3 and card 102 with chara 1 it gives sortedValues [1,3] and sortedKeys
		// [102,101]. Cards that share a character id have no guaranteed order, because the sort is
		// not stable. Each card then goes into one rarity list; rarities other than SSR, SR and R
		// are left out.
		for(int i = 0 ; i < scoutCardIdList_.Length ; i ++)
		{
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject masterCard	= SysMaster.GetCardObject(sortedKeys[i]);
			
			
			switch(masterCard.rarity)
			{
			// SSR
			case (int)Sys.Rarity.SSR:
				// An SSR card whose character has chara_type 5 goes into the R list rather than
				// the SSR list.
				int	type =  SysMaster.GetCharaObject(sortedValues[i]).chara_type;
				if(type == 5) 	cardidRList.Add(sortedKeys[i]);
				else					cardIdSSRList.Add(sortedKeys[i]);
				break;
			// SR
			case (int)Sys.Rarity.SR:	cardIdSRList.Add(sortedKeys[i]);				break;
				case (int)Sys.Rarity.R:		cardidRList.Add(sortedKeys[i]);				break;
			}
		}	
		
		// Icons are downloaded in the original input order, and the wait below holds back every
		// scroll view until all of them are done.
		for(int i = 0; i < scoutCardIdList_.Length; i++) {
			AppResourceManager.Download(SysPath.GetCardIcon(scoutCardIdList_[i]), "Scout");
		}
		
		while(AppResourceManager.IsDownload) {
			yield return 0;
		}
			
		
		// Revival layout. When there are no SR cards, the SSR cards move into the SR scroll view
		// and the SR tab is relabelled for SSR, which leaves two tabs: that one and R. Otherwise
		// all three tabs are used.
		if(bdRevival_ == true) {
			
			// BD、S特殊限定ガチャのみ３列表示
			// SSR
			int cardIdSSRListnum =	cardIdSSRList.Count;
			// SR
			int cardIdSRListnum =	cardIdSRList.Count;
			// R
			int cardIdRListnum =	cardidRList.Count;

			if(cardIdSRListnum == 0) {
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewSR.OnStart(
																					  "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																					  cardIdSSRListnum, "Scout",
																					   delegate( int num, GameObject obj) { 
					
					obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardIdSSRList[num] , scoutId_);
					
							selectChoiceScout( obj, title, icon, scoutId_, Sys.ScoutType.RevivalBD );
				});
			
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewR.OnStart(
																					 "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																					 cardIdRListnum, "Scout",
																					 delegate( int num, GameObject obj) { 
					
					obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardidRList[num] , scoutId_);
					
							selectChoiceScout( obj, title, icon, scoutId_, Sys.ScoutType.RevivalBD );
				});


			} else {
				
			uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewSSR.OnStart(
																					  "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																					  cardIdSSRListnum, "Scout",
																					   delegate( int num, GameObject obj) { 
				
					obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardIdSSRList[num] , scoutId_);
					
							selectChoiceScout( obj, title, icon, scoutId_, Sys.ScoutType.RevivalBD );
				});
			
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewSR.OnStart(
																					  "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																					  cardIdSRListnum, "Scout",
																				   delegate( int num, GameObject obj) { 
				
					obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardIdSRList[num] , scoutId_);
					
							selectChoiceScout( obj, title, icon, scoutId_, Sys.ScoutType.RevivalBD );
				});
			
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewR.OnStart(
																					 "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																					 cardIdRListnum, "Scout",
																					 delegate( int num, GameObject obj) { 
				
					obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardidRList[num] , scoutId_);
					
							selectChoiceScout( obj, title, icon, scoutId_, Sys.ScoutType.RevivalBD );
				});
			}
			
			
			// Each tab click shows its own scroll view, hides the other two, and sets the last
			// digit of the three tab sprites so that only the clicked tab ends in 1. The handlers
			// are added with +=, and this method runs only when the dialog is first built, so each
			// tab gets one handler per dialog.
			AppClickSoundEventTab.Get(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSR).onClick += delegate(GameObject go)
			{
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(true);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);

				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName, 1);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName   = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName, 0);
			};
			
			AppClickSoundEventTab.Get(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSR).onClick += delegate(GameObject go)
			{
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(true);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 1);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName   = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName, 0);

			};
			
			AppClickSoundEventTab.Get(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabR).onClick += delegate(GameObject go)
			{
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(true);
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName   = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName, 1);

			};
			
			// Starting state for the two-tab layout: the SSR tab is hidden, the SR view (which now
			// holds the SSR cards) is visible and its tab sprite is set to the selected digit.
			if(cardIdSRListnum == 0) {
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSR.SetActive(false);

				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(true);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);
				
				Sys.GetFixedString(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRLabel.GetComponent<UILabel>());
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRLabel.text		=	SysString.GetCommon(FixedStringAppStringCmn.ID.Rarity_SSR);
				
				Sys.GetFixedString(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRLabel.GetComponent<UILabel>());
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRLabel.text		=	SysString.GetCommon(FixedStringAppStringCmn.ID.Sankakukun);
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 1);
			} else {
				// The three-tab layout starts on SSR: the other two views are hidden, and the SSR
				// view keeps the active state the prefab gave it.
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);
				
				Sys.GetFixedString(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRLabel.GetComponent<UILabel>());
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRLabel.text		=	SysString.GetCommon(FixedStringAppStringCmn.ID.Sankakukun);
			}
			
		} else {
			
			// The non-revival layout always starts all three scroll views, even one whose list is
			// empty.
			int cardIdSSRListnum =	cardIdSSRList.Count;
			
			uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewSSR.OnStart(
																				  "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																				  cardIdSSRListnum, "Scout",
																				  delegate( int num, GameObject obj) { 
				
				obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardIdSSRList[num] , scoutId_);
				
						selectChoiceScout( obj, title, icon, scoutId_ );
			});
			
			// SR
			int cardIdSRListnum =	cardIdSRList.Count;
			
			uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewSR.OnStart(
																				  "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																				  cardIdSRListnum, "Scout",
																				  delegate( int num, GameObject obj) { 
				
				obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardIdSRList[num] , scoutId_);
				
						selectChoiceScout( obj, title, icon, scoutId_ );
			});
			
			// R
			int cardIdRListnum =	cardidRList.Count;
			
			uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewR.OnStart(
																				 "Prefab/UI/Scout/DialogContW_Scout_Item" , 
																				 cardIdRListnum, "Scout",
																				 delegate( int num, GameObject obj) { 
				
				obj.GetComponent<DialogContWScoutItem>().CardSettingChoice( cardidRList[num] , scoutId_);
				
						selectChoiceScout( obj, title, icon, scoutId_ );
			});
			
			AppClickSoundEventTab.Get(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSR).onClick += delegate(GameObject go)
			{
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(true);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName, 1);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName   = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName, 0);
			};
			
			AppClickSoundEventTab.Get(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSR).onClick += delegate(GameObject go)
			{
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(true);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 1);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName   = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName, 0);
			};
			
			AppClickSoundEventTab.Get(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabR).onClick += delegate(GameObject go)
			{
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(true);
				
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName  = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSRBase.spriteName, 0);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName   = endStringRemove(uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabRBase.spriteName, 1);
			};
			
				
				// Starts on the SSR view by hiding the other two. The block below replaces this
				// state when any rarity has no cards.
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
				uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);	

				// Despite the ActiveFlag names, each flag is true when that rarity's list is
				// empty.
				bool camScrollViewTabSRActiveFlag = false;
				bool camScrollViewTabRActiveFlag  = false;
				bool camScrollViewTabSSRActiveFlag  = false;
				if (cardIdRListnum == 0) {
					camScrollViewTabRActiveFlag  = true;
				}
				if (cardIdSRListnum == 0) {
					camScrollViewTabSRActiveFlag = true;
				}
				if (cardIdSSRListnum == 0) {
					camScrollViewTabSSRActiveFlag = true;
				}

				// When any list is empty, every tab button and view is hidden and only the first
				// non-empty view in SSR, SR, R order is shown again, with no tabs. Example: SSR 4,
				// SR 0, R 2 hides all tabs and shows only the SSR view. When all three lists are
				// empty, no view is shown.
				if (camScrollViewTabRActiveFlag   ||
					camScrollViewTabSRActiveFlag  ||
					camScrollViewTabSSRActiveFlag )
				{
					uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(false);
					uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSSR.gameObject.SetActive(false);
					
					uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(false);
					uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabSR.gameObject.SetActive(false);	
					
					uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(false);
					uiDialog_.ui.GetComponent<DialogContWScoutScroll>().tabR.gameObject.SetActive(false);	

					if (!camScrollViewTabSSRActiveFlag){
						uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSSR.SetActive(true);

					} else if (!camScrollViewTabSRActiveFlag){
						uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabSR.SetActive(true);

					} else if (!camScrollViewTabRActiveFlag){
						uiDialog_.ui.GetComponent<DialogContWScoutScroll>().camScrollViewTabR.SetActive(true);

					}
					
				}
			
			}
		
		AppLoading.Off();
		
		yield return null;
	}
	
	
	/// <summary>
	/// Opens the web-view detail page for a scout. The dialog is created on the first call and
	/// reused after that. Each call resets its title and passes to Additional the address that
	/// GetUrlParameter builds from the given URL and scout id.
	/// </summary>
	public void
	ScoutDetailDialogOpen(string url_ ,int scoudId_)
	{
		_url = url_;

		if(_scoutDetailDialog == null)
		{
			_scoutDetailDialog = UIDialogManager.CreateWebViewParameter(null, UIDialog.ParameterType.Scout, _url, scoudId_, "Scout");	
		}
		_scoutDetailDialog.title.label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2394);
		string url = _scoutDetailDialog.GetUrlParameter(UIDialog.ParameterType.Scout, _url, scoudId_);
		_scoutDetailDialog.Additional( url );

		_scoutDetailDialog.In();
	}
	
	
	//選択ガチャダイアログに表示するカードタッチイベント
	private void
	selectChoiceScout(GameObject obj_ ,string title_ , string icon_ ,int scoutId_, Sys.ScoutType scoutType_ = Sys.ScoutType.Choice  )
	{
		// Binds the card's scout button. The handler is assigned with =, not +=, so binding the
		// same item object again replaces its earlier handler instead of adding a second one. On
		// click it plays the click sound and formats the confirmation text from the name of the
		// scout's first ticket item, its consume count, the unit word, the card's displayed name
		// and 1.
		UIEventListener.Get( obj_.GetComponent<DialogContWScoutItem>().btnScout ).onClick = delegate( GameObject go )
		{
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			
			Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScout = SysMaster.GetScoutObject( scoutId_ );

			string	text = string.Format(
									PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2173) ,
									SysString.GetItemName(masterScout.ticket_item_id1.Value) , // ガチャメダル
									masterScout.ticket_consume_num1 , //1 
									SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet) , // 枚
									obj_.GetComponent<DialogContWScoutItem>().labelName.text  ,
									1
									);
			
			// The card id read from the item is non-zero, so ScoutDialog uses a medal confirmation
			// layout and the request later goes out as Change instead of Play. This is an
			// item-paid draw with the scout type given by the caller, Choice by default.
			ScoutDialog( title_ , text , scoutId_ ,scoutType_ , Sys.ScoutConsumeType.Item, ScoutManager.ResultBtnType.okOnly, obj_.GetComponent<DialogContWScoutItem>().cardId  );
		};
	}
	
	/// <summary>
	/// スカウトダイアログ（確認）
	/// </summary>
	/// <param name="title_">Title_.</param>
	public void
	ScoutDialog(string title_ ,string text_ , int scoutId_ ,Sys.ScoutType scoutType_, Sys.ScoutConsumeType consumeType_ ,
	            ScoutManager.ResultBtnType scoutBtnType_ ,int choiceScoutCardId_ = 0 )
	{
		// Works out what the chosen payment means for this scout: have (what the user holds),
		// consPurchase (what one request costs), stringName (the currency label) and, for
		// card-specific requests, itemId. These values drive the prefab choice, the shortage check
		// and the before and after numbers shown. FreeContinuous, and any consume type without a
		// case, leave have and cost at 0, so they never count as short.
		int			have			= 0;
		int			consPurchase	= 0;
		string		stringName		= "";
		int			itemId			= 0;

		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScout = SysMaster.GetScoutObject( scoutId_ );
		
		switch(consumeType_)
		{
		// Paid-only draws compare purchase_consume with the paid balance. The two cases below
		// compare their costs with the paid plus free total.
		case	Sys.ScoutConsumeType.DiamondPurchase:
			
			// 持ち数を代入
			have = instance.DiamondPurchase;

			// ガチャ消費数を代入
			consPurchase = (int)masterScout.purchase_consume;
			
			// 名称を代入
			stringName = SysString.GetCommon(FixedStringAppStringCmn.ID.PaidDiamomd);
			break;
		case	Sys.ScoutConsumeType.DiamondSingle:
			
			// 持ち数を代入
			have = instance.DiamondAll;
			
			// ガチャ消費数を代入
			consPurchase = (int)masterScout.consume_once;
			
			// 名称を代入
			stringName = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
			break;
			
		case	Sys.ScoutConsumeType.DiamondContinuous:
			
			// 持ち数を代入
			have = instance.DiamondAll;
			
			// ガチャ消費数を代入
			consPurchase = (int)masterScout.consume_continuously;
			
			// 名称を代入
			stringName = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
			break;
		case	Sys.ScoutConsumeType.Item:
			// For item payment the source depends on scoutType_. Premium uses the cached
			// premiumMedal, Choice and FreeMedal read the live item count, Revival picks a ticket
			// slot by card rarity, and RevivalBD picks a seasonal count by item id. Other scout
			// types keep have and cost at 0.
			if(scoutType_ == Sys.ScoutType.Premium) {
				// 持ち数を代入
				have = instance.premiumMedal;
				
				// ガチャ消費数を代入
				consPurchase = (int)masterScout.ticket_consume_num1;
				
				// 名称を代入
				stringName = SysString.GetCommon(FixedStringAppStringCmn.ID.PremiumMedal);
				
			} else if(scoutType_ == Sys.ScoutType.Choice) {
				// 持ち数を代入
				Comm.Core.Api.GenericObjects.User.UItem.UItemObject consumeItem = SysUser.GetItemObject( masterScout.ticket_item_id1.Value );
				have = consumeItem != null ? consumeItem.num : 0;
				
				// ガチャ消費数を代入
				consPurchase = (int)masterScout.ticket_consume_num1;
				
				
				//名称を代入
				itemId = masterScout.ticket_item_id1.Value;
				stringName = SysString.GetItemName(itemId);
				
			} else if(scoutType_ == Sys.ScoutType.Revival) {
				// 再起用メダル数を代入
				
				switch(SysMaster.GetCardObject(choiceScoutCardId_).rarity) {
				case (int)Sys.Rarity.SSR: 
					have = instance.revaivalMedalSSR;
					consPurchase = (int)masterScout.ticket_consume_num3;
					itemId = (int)masterScout.ticket_item_id3;
					break;
				case (int)Sys.Rarity.SR: 
					have = instance.revaivalMedalSR;
					consPurchase = (int)masterScout.ticket_consume_num2;
					itemId = (int)masterScout.ticket_item_id2;
					break;
				case (int)Sys.Rarity.R: 
					have = instance.revaivalMedalR;
					consPurchase = (int)masterScout.ticket_consume_num1;
					itemId = (int)masterScout.ticket_item_id1;
					break;
				default: 
					break;
				}
				
				
				//名称を代入
				stringName = SysString.GetCommon(FixedStringAppStringCmn.ID.RevivalMedal);
			} else if(scoutType_ == Sys.ScoutType.RevivalBD) {
				
				
				// Ids 51 to 54 are the ones OnStart reads into the seasonal fields, so have comes
				// from the cached count. Any other id keeps have at 0 while the cost is still
				// read. stringName is not set on this path and stays empty.
				int	? itemID1 = masterScout.ticket_item_id1;
				
				if(itemID1.HasValue) {
					switch(itemID1.Value) {
					case 51: 		have = instance.springBdRevaivalMedal;		break;
						
					case 52:		have = instance.summerBdRevaivalMedal;		break;
						
					case 53 : 		have = instance.autumnBdRevaivalMedal;		break;
						
					case 54 :		have = instance.winterBdRevaivalMedal;		break;
					}
				}
				
				consPurchase = (int)masterScout.ticket_consume_num1;
				
				itemId = (int)masterScout.ticket_item_id1;
			} else if(scoutType_ == Sys.ScoutType.FreeMedal) {
				// Applies only when the scout has a first ticket item; otherwise have, cost and
				// the label all keep their defaults.
				int	? itemID1 = masterScout.ticket_item_id1;

				if(itemID1.HasValue) {

					// 持ち数を代入
					Comm.Core.Api.GenericObjects.User.UItem.UItemObject consumeItem = SysUser.GetItemObject( itemID1.Value );
					if(consumeItem != null) {
						have = consumeItem.num;
					}
					
					// ガチャ消費数を代入
					consPurchase = (int)masterScout.ticket_consume_num1;
					
					// 名称を代入
					stringName = SysString.GetItemName(SysMaster.GetItemObject(itemID1.Value).item_id);
				}
			}

			break;
			
		case	Sys.ScoutConsumeType.FreeContinuous:

			break;
		}
		
		string	appDialogPath		= string.Empty;
		
		bool	diamondPurchaseFlag = false;
		
		// Revival kinds use the second medal prefab. Other kinds use the medal prefab when a card
		// was chosen and the scout prefab when none was. The component read further down must
		// match this choice.
		switch(scoutType_) {
		case Sys.ScoutType.Revival:
		case Sys.ScoutType.RevivalBD:
			appDialogPath 		= "Prefab/UI/Scout/DialogContM_ConfirmMedal2.prefab";
			break;
		default:
			if(choiceScoutCardId_ != 0) {
				appDialogPath		= "Prefab/UI/Scout/DialogContM_ConfirmMedal";
			} else {
				appDialogPath		= "Prefab/UI/Scout/DialogContM_ConfirmScout";
			}
			break;
		}

		
		// A negative balance after the draw marks a shortage. Example: have 50 and cost 60 give
		// -10, so the positive button shows the buy-diamond label and opens the purchase dialog
		// instead of sending the request. This test applies to medal payments as well as to
		// diamonds.
		if( have - consPurchase < 0)
		{
			diamondPurchaseFlag = true;
		}
		
		string btnText = string.Empty;
		
		if(diamondPurchaseFlag)
		{
			btnText = SysString.GetCommon(FixedStringAppStringCmn.ID.BuyDiamond);
		}
		else
		{
			btnText = SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok);
		}
		
		
		// The negative button closes and destroys this dialog. The positive button either sends
		// the request and leaves the dialog for ScoutResultCommunication to close, or, on a
		// shortage, closes it and opens the shared purchase dialog.
		_appDialog	= UIDialogManager.Create(
												UIDialog.Window.Middle,
												UIDialog.Icon.Caution,
												title_,
												appDialogPath,
												UIDialog.Button.S_Ne_Po,
												PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),
												delegate( GameObject obj ) {
													
													_appDialog.Out(delegate(GameObject obj_2) {
														Destroy(_appDialog.gameObject);
													});
												},
												btnText,
												delegate( GameObject obj ) {
			
			if(!diamondPurchaseFlag)
			{
										// A non-zero card id sends the request with that card and
										// the item id worked out above; otherwise only the scout,
										// consume type and button type go out.
										if(choiceScoutCardId_ != 0) {
											ScoutResultCommunication( scoutId_ , (int)consumeType_, (int)scoutBtnType_ , choiceScoutCardId_, itemId);
										} else {
											ScoutResultCommunication( scoutId_ , (int)consumeType_, (int)scoutBtnType_ );
										}
					
			} else {
							_appDialog.Out(delegate(GameObject obj_2) {
				
								// The purchase dialog is built once and reused. After a purchase,
								// its callback refreshes the static menu and the paid-diamond
								// labels.
								if(m_uiDialogBuyJewel == null) {
									//パープルダイヤ購入ボタンを渡す
									m_uiDialogBuyJewel = UIDialogManager.CreateBuy(

                                        // 受け渡すアクションにstaticMenu更新とdialog更新追加
                                        delegate {
											MonoSingleton<StaticMenu>.Instance.Refresh();
											purchaseDiaLabelUpdate();
			
											diamondPurchaseFlag = false;

                                        }, 
										App.UI.Front,
										 "Scout"
			                         	);
        								}

										m_uiDialogBuyJewel.In();
										// The confirmation is destroyed here, so after buying the
										// user has to open a new one.
										Destroy(_appDialog.gameObject);
								});
								

			}
		} ,
		App.UI.Fore,
		 "Scout"
										);
		

		// Fills the prefab chosen above. With a card id, the medal layouts are filled according to
		// scout type. Without one, item payments show the medal rows and diamond payments show the
		// jewel rows of the scout prefab. Each layout shows have and have minus cost, and the
		// second number is negative on a shortage.
		if(choiceScoutCardId_ != 0) {
			switch(scoutType_) {
			case Sys.ScoutType.Revival:
				
				Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardObject	= SysMaster.GetCardObject(choiceScoutCardId_);
				string rarityName = string.Empty;
				// Revival icon names end in a rarity digit: SSR gives "IconMedal05", SR
				// "IconMedal04" and R "IconMedal03". Any other rarity leaves "IconMedal0".
				string icon = "IconMedal0";
				switch(cardObject.rarity) {
				case (int)Sys.Rarity.SSR: 
					rarityName = SysString.GetRarityName((int)Sys.Rarity.SSR);
					icon	+=	"5";
					break;
				case (int)Sys.Rarity.SR: 
					rarityName = SysString.GetRarityName((int)Sys.Rarity.SR);
					icon	+=	"4";
					break;
				case (int)Sys.Rarity.R: 
					rarityName = SysString.GetRarityName((int)Sys.Rarity.R);
					icon	+=	"3";
					break;
				default: 
					break;
				}
				DialogContMConfirmMedal2	ctrl = _appDialog.ui.GetComponent<DialogContMConfirmMedal2>();
				ctrl.labelText.text	= text_;
				ctrl.ctrlLabelSMedal.text = Sys.GetFixedString(ctrl.ctrlLabelSMedal,rarityName ,stringName);
				ctrl.ctrlMedalNum.text			= Sys.GetFixedString(ctrl.ctrlMedalNum ,have.ToString());
				ctrl.ctrlMedalAfterNum.text	= Sys.GetFixedString(ctrl.ctrlMedalAfterNum, (have - consPurchase).ToString());
				ctrl.icon.spriteName	= icon;
				break;
			case Sys.ScoutType.RevivalBD:
				string	iconPath	= string.Empty;
				string revivalName = string.Empty;
				
				// The seasonal name and icon are chosen by the first ticket item id, the same ids
				// as in the cost switch; any other id leaves both empty.
				int? itemId1 = masterScout.ticket_item_id1;
				if(itemId1.HasValue) {
					switch(itemId1.Value) {
					case 51: 			
						revivalName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 177);
						iconPath = "IconMedal06";
						break;
						
					case 52:			
						revivalName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 178);
						iconPath  = "IconMedal07";
						break;
						
					case 53 : 				
						revivalName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 179);
						iconPath  = "IconMedal08";
						break;
						
					case 54 :				
						revivalName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 177);
						iconPath =  "IconMedal09";
						break;
					}
				}
				
				
				DialogContMConfirmMedal2 ctrl2 = _appDialog.ui.GetComponent<DialogContMConfirmMedal2>();
				ctrl2.labelText.text			= text_;
				string medalText = Sys.GetFixedString(ctrl2.ctrlLabelSMedal);
				ctrl2.ctrlLabelSMedal.text = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.ClassBdRevivalMedal2), revivalName, stringName);
				ctrl2.ctrlMedalNum.text			= Sys.GetFixedString(ctrl2.ctrlMedalNum ,have.ToString());
				ctrl2.ctrlMedalAfterNum.text	= Sys.GetFixedString(ctrl2.ctrlMedalAfterNum, (have - consPurchase).ToString());
				ctrl2.icon.spriteName			= iconPath;
				break;
			default:
				_appDialog.ui.GetComponent<DialogContMConfirmMedal>().labelText.text			= text_;
				_appDialog.ui.GetComponent<DialogContMConfirmMedal>().ctrlLabelSMedal.text	= stringName;
				_appDialog.ui.GetComponent<DialogContMConfirmMedal>().ctrlMedalNum.text			= Sys.GetFixedString(_appDialog.ui.GetComponent<DialogContMConfirmMedal>().ctrlMedalNum ,have.ToString());
				_appDialog.ui.GetComponent<DialogContMConfirmMedal>().ctrlMedalAfterNum.text	= Sys.GetFixedString(_appDialog.ui.GetComponent<DialogContMConfirmMedal>().ctrlMedalAfterNum, (have - consPurchase).ToString());
				break;
			}
		} else if(consumeType_ == Sys.ScoutConsumeType.Item) {
			// FreeMedal changes the scout prefab's medal icon. The jewel rows are hidden so that
			// only the medal before and after counts show.
			if(scoutType_ == Sys.ScoutType.FreeMedal) {
				_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedalIcon.spriteName = "IconMedal10";
			}
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlJewel.SetActive(false);
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlJewelAfter.SetActive(false);
			
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedal.SetActive(true);
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedalAfter.SetActive(true);
			
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().labelText.text			= text_;
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlLabelSMedal.text	= stringName;
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedalNum.text			= Sys.GetFixedString(_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedalNum ,have.ToString());
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedalAfterNum.text	= Sys.GetFixedString(_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlMedalAfterNum, (have - consPurchase).ToString());				
		} else {
			
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().labelText.text			= text_;
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlLabelSJewel.text	= stringName;
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlLabelNum.text			= Sys.GetFixedString(_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlLabelNum ,have.ToString());
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlAfterLabelNum.text	= Sys.GetFixedString(_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlAfterLabelNum, (have - consPurchase).ToString());
		}
		
		// On a shortage the arrow and the after-count row are replaced by a caution line. Its text
		// is one string for paid-only diamond draws and another for every other payment.
		if(diamondPurchaseFlag)
		{
			string  cationText;
			
			if(consumeType_ == Sys.ScoutConsumeType.DiamondPurchase)
			{
				cationText = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2388);
			}
			else
			{
				cationText = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2389);
			}

			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlArrow.SetActive(false);
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlJewelAfter.SetActive(false);
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlCaution.SetActive(true);
			_appDialog.ui.GetComponent<DialogContMConfirmScout>().ctrlCautionLabelCaution.text	= cationText;
		}
		
		_appDialog.In(delegate(GameObject obj) {});
	}
	
	
	//フリーガチャなど確認なしののガチャの結果表示ダイアログ
	public void ScoutFreeDialog(string title_ , string text_ , int scoutId_ ,Sys.ScoutType scoutType_, Sys.ScoutConsumeType consumeType_ , ScoutManager.ResultBtnType scoutBtnType_,int choiceScoutCardId_ = 0 ) 
	{
		//チュートリアル時に普通に撮影するガチャのダイアログ
		if(consumeType_ == Sys.ScoutConsumeType.FreeContinuous) {
			// Only the FreeContinuous consume type builds a dialog; for any other type this method
			// does nothing. The positive button sends the request with no card id. The body text
			// is written to the dialog's UIDialogText after In() has started.
			_appDialog	= UIDialogManager.Create(
			                                        UIDialog.Window.Middle,
			                                        UIDialog.Icon.Caution,
			                                         title_,
			                                         "Prefab/UI/Dialog/DialogContM_Text",
			                                         UIDialog.Button.S_Ne_Po,
			                                         PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),
			                                        delegate( GameObject obj ) {
				
				_appDialog.Out(delegate(GameObject obj_2) {
					Destroy(_appDialog.gameObject);
				});
			},
			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919), //実行
			delegate( GameObject obj ) {
				ScoutResultCommunication( scoutId_ , (int)consumeType_, (int)scoutBtnType_ );
			},
			App.UI.Fore,
			 "Scout"
			);
			
			_appDialog.In(delegate(GameObject obj2){});
			_appDialog.ui.GetComponent<UIDialogText>().label.text = text_;
			
		}
	}
	/// <summary>
	/// ウィンドウ
	/// </summary>
	/// <param name="cardList_"> cardList </param>
	/// <param name="wrap_"> gameObject </param>
	/// <param name="scoutId_"> scoutId</param>
	/// <returns>
	/// カード作成
	/// </returns>
	public GameObject[]
	ScrollViewInScrollViewCardCreate(GameObject[] cardList_ , GameObject wrap_ , int scoutId_)
	{	
		// シーンでガチャの順番にカードを並べる
		
		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject  masterScoutList = SysMaster.GetScoutObject(scoutId_);	
		
		// Builds one card item for each entry in the scout's card_resources, in that order, into
		// cardList_, which needs at least that many slots. Every card starts at 0.75 scale and the
		// first one is then set back to full size, so at least one card resource is expected. Card
		// textures are taken with Load; nothing is downloaded here.
		int scoutCardlimit = masterScoutList.card_resources.Length;

		for(int i = 0 ; i < scoutCardlimit ; i ++) {
			cardList_[i]	
				= AppUIManager.CreateInstance("Prefab/UI/Scout/Scout_NGUI_Item", wrap_ , "Scout");
			
			cardList_[i].transform.GetComponent<ScoutNGUIItem>().ctrlCard.transform.localScale = new Vector3(0.75f,0.75f);
			
			int	cardId = masterScoutList.card_resources[i];
			
			
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject masterCard	= SysMaster.GetCardObject(cardId);
			
			// カードの凸数で＋が変わる処理
			GameObject	plusMark			= cardList_[i].GetComponent<ScoutNGUIItem>().plusMark;
			
			// The plus mark appears only when bloom is 2 or more. N, R, SR and SSR each get their
			// own sprite; any other rarity still shows the mark but keeps the prefab's sprite.
			if(masterCard.bloom >=2) {				
				switch(masterCard.rarity) {
				case (int)Sys.Rarity.N:		plusMark.GetComponent<UISprite>().spriteName	= "Plus02_Rarity01";		break;
				case (int)Sys.Rarity.R:		plusMark.GetComponent<UISprite>().spriteName	= "Plus02_Rarity02";		break;
				case (int)Sys.Rarity.SR:	plusMark.GetComponent<UISprite>().spriteName	= "Plus02_Rarity03";		break;
				case (int)Sys.Rarity.SSR:	plusMark.GetComponent<UISprite>().spriteName	= "Plus02_Rarity04";		break;
				}
				plusMark.SetActive(true);
			} else {
				plusMark.SetActive(false);
			}
			
			string imgName = SysPath.GetCard02(cardId);
			
			cardList_[i].transform.GetComponent<ScoutNGUIItem>().imgCard.GetComponent<UITexture>().mainTexture =
				AppResourceManager.Load<Texture>(imgName, "Scout");
			

		}
		cardList_[0].transform.GetComponent<ScoutNGUIItem>().ctrlCard.transform.localScale = new Vector3(1f,1f);
		return cardList_;
	}
	
	/// <summary>
	/// Coroutine that moves focus between two cards. Each frame it shrinks card listNumber_ by 0.02
	/// and grows card scrollCount_ by 0.02, and it stops once the shrinking card is at or below
	/// 0.75. Starting from 1.0 and 0.75, this takes 13 frames and ends near 0.74 and 1.01. Only the
	/// shrinking card's scale controls the loop.
	/// </summary>
	public IEnumerator
	ScrollViewInScrollViewCardScaleChange(GameObject[] cardList_ , int scrollCount_ , int listNumber_)
	{
		Vector3	scale = cardList_[listNumber_].GetComponent<ScoutNGUIItem>().ctrlCard.transform.localScale;
		
		while(scale.x > 0.75f) {
			scale = cardList_[listNumber_].GetComponent<ScoutNGUIItem>().ctrlCard.transform.localScale-=new Vector3(0.02f,0.02f);
			cardList_[scrollCount_].GetComponent<ScoutNGUIItem>().ctrlCard.transform.localScale+=new Vector3(0.02f,0.02f);
			
			yield return 0;
		}
	}
	
	// ここがガチャリザルトへ移行するクライアントサーバー通信部分
	public void
	ScoutResultCommunication(int id_ , int type_ , int btnType_ ,int cardId_ = 0 ,int itemId_ = 0)
	{
		// 通常ガチャ、メダル、フリー、ジェム
		if(cardId_ == 0) {
			
			// Sends the draw to the server: a zero cardId_ sends Play, and any other value sends
			// Change with the card and item ids. Every success path ends in AppSceneManager.Next
			// to Scout_Game with four arguments: scoutId, scoutConsumeType, scoutBtnType and the
			// scout body from the reply. NotEnoughItem opens the shared error dialog, and every
			// other status opens the network error dialog.
			SysRequestScout.Play(id_,type_,(statusCode)=>{
				
				if(statusCode == Comm.Api.enStatusCode.OK) {
					KeyValuePair<string,object>[] args ;
					
					// At tutorial step 6 the step is first set to 7 on the server, and the scene
					// changes only if that second request succeeds. This path does not close
					// _appDialog.
					int	tutorialFlow = SysUser.Instance.main_tutorial_id;
					
					// 回した時、次のシーンへの値渡しを変える処理
					if(tutorialFlow == 6) {
						SysRequestTutorial.SetMainTutorialID( 7 ,(statusCode2) => {
							if(statusCode2 == Comm.Api.enStatusCode.OK) {
								args = new KeyValuePair<string,object>[4] {
									new KeyValuePair<string,object>( "scoutId", id_ ), 
									new KeyValuePair<string,object>( "scoutConsumeType", type_ ) ,
									new KeyValuePair<string,object>( "scoutBtnType", btnType_ ) ,
									new KeyValuePair<string,object>( "itemEventInfo", Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout )
								};
								
								AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, args); 
							} else {
								DialogNetworkError.OpenTop(statusCode2);
							}
						});
					}
					else if(Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.ticket != null) {
						_appDialog.Out(delegate(GameObject obj_2) {
							Destroy(_appDialog.gameObject);
							
				_app2ndDialog = UIDialogManager.Create(
					                                       			UIDialog.Window.Middle,
					                                       			UIDialog.Icon.Reward,
					                                       			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2153),
					                                       			"Prefab/UI/Dialog/DialogContM_Reward_Msg",
					                                       			UIDialog.Button.L_Po,
					                                       			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),
					                                       			delegate( GameObject obj ) {
									_app2ndDialog.Out(delegate(GameObject obj_3) {
										
										KeyValuePair<string,object>[] args_2 ;
										
										args_2 = new KeyValuePair<string,object>[4] {
											new KeyValuePair<string,object>( "scoutId", id_ ), 
											new KeyValuePair<string,object>( "scoutConsumeType", type_ ) ,
											new KeyValuePair<string,object>( "scoutBtnType", btnType_ ) ,
											new KeyValuePair<string,object>( "itemEventInfo", Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout )
										};
										AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, args_2);

										Destroy(_app2ndDialog.gameObject);

					});
					                                       			},
					                                       			App.UI.Front,
					                                        "Scout"
					                                       			);					
					
									Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScout = SysMaster.GetScoutObject( id_ );
									
									_app2ndDialog.ui.GetComponent<UIDialogRewardItem>().label.text	= string.Format(
								                                                                               PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2171),
								                                                                               SysString.GetItemName(masterScout.ticket_item_id1.Value));
									
									_app2ndDialog.ui.GetComponent<UIDialogRewardItem>().labelItem.text = "[323232FF]" + SysString.GetItemName(masterScout.ticket_item_id1.Value)
											+ "[FF0099FF]" + 
										     string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumSheet), 1); // 枚
									
									
									_app2ndDialog.ui.GetComponent<UIDialogRewardItem>().textureItem.mainTexture	= AppResourceManager.Load<Texture>("Img/Item01/Item01_012.png", "Scout");
									
									_app2ndDialog.In(delegate( GameObject obj ) {});
									
								} , null);

				} else if(Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.bonus != null) {
						// 経験値系をイベント情報で処理
						bool isExpItem = false;
						// The bonus is scanned for any item_event_info entry of type 24; one match
						// is enough to show an extra notice before the scene change. A null
						// item_event_info counts as no match.
						Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject itemEventInfoRootObject = Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.bonus;
						
						if(itemEventInfoRootObject.item_event_info!= null) {
							int itemEventInfoNum = itemEventInfoRootObject.item_event_info.Length;
							
							for(int i = 0; i < itemEventInfoNum; i++) { 
								if(itemEventInfoRootObject.item_event_info[i].type == 24) {
									isExpItem = true;
								}
							}
						}
						
						// 経験値が入っていたら特殊なポップアップを挟んであげる。
						if(isExpItem) {
							_appDialog.Out(delegate(GameObject obj_2) {
								Destroy(_appDialog.gameObject);
								
								_app2ndDialog = UIDialogManager.Create(
									UIDialog.Window.Small,
									UIDialog.Icon.Reward,
									PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 8012),
									"Prefab/UI/Dialog/DialogContS_Text",
									UIDialog.Button.L_Mi,
									PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
									delegate( GameObject obj ) {
										_app2ndDialog.Out(delegate(GameObject obj_3) {
											
											KeyValuePair<string,object>[] args_2 ;
											
											args_2 = new KeyValuePair<string,object>[4] {
												new KeyValuePair<string,object>( "scoutId", id_ ), 
												new KeyValuePair<string,object>( "scoutConsumeType", type_ ) ,
												new KeyValuePair<string,object>( "scoutBtnType", btnType_ ) ,
												new KeyValuePair<string,object>( "itemEventInfo", Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout )
											};
											
											AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, args_2);
											
											Destroy(_app2ndDialog.gameObject);
										});
									},
									App.UI.Front,
									 "Scout"
								);
								
								// The count shown in the notice is num from entry 0 of
								// item_event_info.
								string	text2not = string.Format(
									PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 8013),
									SysString.GetCommon(FixedStringAppStringCmn.ID.YellPt_01), // スカウトＰｔ
									Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.bonus.item_event_info[ 0 ].num
								);
								_app2ndDialog.ui.GetComponent<UIDialogText>().label.text = text2not;
								
								_app2ndDialog.In(delegate( GameObject obj ) {});
								
							} , null);
						} else {
							KeyValuePair<string,object>[] _args = new KeyValuePair<string,object>[4] {
								new KeyValuePair<string,object>( "scoutId", id_ ),
								new KeyValuePair<string,object>( "scoutConsumeType", type_ ),
								new KeyValuePair<string,object>( "scoutBtnType", btnType_ ),
								new KeyValuePair<string,object>( "itemEventInfo", Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout ) 
							};
							
							// With no confirmation dialog the scene changes at once; otherwise the
							// change waits until the dialog's out animation ends.
							if(_appDialog != null) {
				_appDialog.Out(delegate(GameObject obj_2) {
					AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, _args);
					Destroy(_appDialog.gameObject);
				});
							} else {
								AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, _args);
							}
						}
					} else {
						KeyValuePair<string,object>[] _args = new KeyValuePair<string,object>[4] {
							new KeyValuePair<string,object>( "scoutId", id_ ), 
							new KeyValuePair<string,object>( "scoutConsumeType", type_ ) ,
							new KeyValuePair<string,object>( "scoutBtnType", btnType_ ) ,
							new KeyValuePair<string,object>( "itemEventInfo", Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout )
						};

						if(_appDialog != null) {
							_appDialog.Out(delegate(GameObject obj_2) {
								AppSceneManager.Next(AppScreen.ScreenType.Scout_Game,_args);
								Destroy(_appDialog.gameObject);
							});
						} else {
							AppSceneManager.Next(AppScreen.ScreenType.Scout_Game,_args);
						}
					}
				} else if(statusCode == Comm.Api.enStatusCode.NotEnoughItem) {
					// Built once and reused; its button only plays the out animation, so the same
					// dialog serves the next NotEnoughItem reply.
					if( m_uiDialogSimple == null )
					{
						m_uiDialogSimple = UIDialogManager.CreateSimple_Mi(
							UIDialog.Icon.Caution
							,SysString.GetCommon(FixedStringAppStringCmn.ID.Error)
							,PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2538)
							,PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921)
							, delegate(GameObject obj){
								m_uiDialogSimple.Out();
							}
							, App.UI.Overlay
							, "Scout"
							);
					}
					m_uiDialogSimple.In(delegate(GameObject obj) {});
				} else {
					DialogNetworkError.OpenTop(statusCode);
				}
			});
		} else {
			
			SysRequestScout.Change(
				                                                       	id_, 
				                                                       	cardId_, 
				                                                       	itemId_ ,
				                                                       	(statusCode)=>
			{
				// On success the scene gets the scout body from the Change reply rather than from
				// the Play reply. _appDialog is not closed on this path.
				switch(statusCode)
				{
				case Comm.Api.enStatusCode.OK:
				{
					KeyValuePair<string,object>[] args ;
					
					args = new KeyValuePair<string,object>[4] {
								new KeyValuePair<string,object>( "scoutId", id_ ), 
								new KeyValuePair<string,object>( "scoutConsumeType", type_ ) ,
								new KeyValuePair<string,object>( "scoutBtnType", btnType_ ) ,
								new KeyValuePair<string,object>( "itemEventInfo", Comm.ApiCommManager.Instance.DataStoreReader.ScoutChange.body.scout )
							};
					AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, args);
					break;
				}
				
					case Comm.Api.enStatusCode.NotEnoughItem:
				{       
					if( m_uiDialogSimple == null )
					{
						m_uiDialogSimple = UIDialogManager.CreateSimple_Mi(
		UIDialog.Icon.Caution
							,SysString.GetCommon(FixedStringAppStringCmn.ID.Error)
							,PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2538)
							,PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921)
							, delegate(GameObject obj){
								m_uiDialogSimple.Out();
							}
								, App.UI.Overlay
								, "Scout"
								);
							}
					m_uiDialogSimple.In();
					break;
					
				}
				default:
				{
					DialogNetworkError.OpenTop(statusCode);
					break;
				}
				}
			});
		}
	}
	
	/// <summary>
	/// Coroutine that shows a scout banner. It sets a placeholder texture and turns the indicator
	/// on, downloads the image from the configured base image URL plus url_ into a cache file, then
	/// reads that file into a new texture. Nothing happens if either target is null. A failed
	/// download, or any exception while reading, leaves the placeholder and the indicator showing.
	/// </summary>
	public IEnumerator
	BannerResorceDownload(string url_ , string pathName_ ,UITexture objTexture_ ,GameObject indicator_)
	{
		if(objTexture_ != null && indicator_ != null) {
			
			objTexture_.mainTexture =	AppResourceManager.Load<Texture>("Img/ScoutBnr01/ScoutBnr01_00_000.png", "Scout");
			indicator_.gameObject.SetActive(true);
			
			url_ = Comm.ApiCommManager.Instance.DataStoreReader.InfoConfig.body.base_url_image +  url_ ;
			// Example: a pathName_ of "s1" is cached as banner/s1.png.
			string path = "banner/" +  pathName_  + ".png";

			AppFileInfoCache fileInfo = new AppFileInfoCache(path);
			AppResourceManager.Request request = AppResourceManager.DownloadUrlNoUI(url_, fileInfo.FullName, "Scout");
			
			
		while(!request.IsDone)
			{
				yield return null;
			}
			if(request.IsError) {
				yield break;
			}
		
				try{
				fileInfo = new AppFileInfoCache(path);

				if(fileInfo.Exists)	{
					using(System.IO.FileStream bw = fileInfo.OpenRead()){
					if(bw != null) {
				    	int Length = (int)bw.Length;	// bufferのサイズとして指定
				    	if(Length > 0) {
				    		Byte[] buffer = new Byte[Length];
				    		bw.Read(buffer,0, Length);
				    		////テクスチャの作成
				    		Texture2D tex = new Texture2D(512, 256, TextureFormat.ARGB32, false,true);
				    		if(tex != null) {
				    			tex.mipMapBias = 0;
				    			tex.filterMode = FilterMode.Bilinear;
				    			tex.wrapMode = TextureWrapMode.Clamp;
				    			tex.LoadImage(buffer);
				    			objTexture_.mainTexture = tex;
								indicator_.gameObject.SetActive(false);
				    		}
				    	}
					}
				}
				}
			}catch(System.IO.IOException) {
				
			}catch( Exception ) {
				
			}
			yield return null;		
		}
	}
	
	// パープルダイヤ購入時にラベルを更新する
	void
	purchaseDiaLabelUpdate()
	{
		// Called from the purchase dialog's callback. It writes the paid diamond balance, not the
		// total, into every registered label.
		int labelCount = _labelObjList.Count;
		
		for(int i = 0 ; i < labelCount ; i ++)
		{
			_labelObjList[i].GetComponent<UILabel>().text = DiamondPurchase.ToString();
		}
	}

	// スカウトレターを持っていることを知らせるダイアログ
	UIDialog	m_haveScoutLetterDialog = null;

	/// <summary>
	/// Builds a new letter dialog on every call and replaces the field. The negative button only
	/// closes it. The positive button closes it and, once the out animation ends, runs action_ if
	/// one was given.
	/// </summary>
	public void
	HaveScoutLetterDialog(System.Action action_)
	{

		m_haveScoutLetterDialog =
			UIDialogManager.Create(
				UIDialog.Window.Middle
				, UIDialog.Icon.Caution
				, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 8177)
				, "Prefab/UI/Scout/DialogContM_ConfirmLetter"
				, UIDialog.Button.S_Mi_Po
				, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921)
				, delegate (GameObject obj)
				{
					m_haveScoutLetterDialog.Out(delegate (GameObject obj_2){
					});
				}
				, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 8507)
				, delegate(GameObject obj)
				{
					m_haveScoutLetterDialog.Out(delegate (GameObject obj_2){
						if (action_ != null) {
							action_();
						}
					});
				}
				, App.UI.Fore
				, "Scout"
			);

		// スカウトレターの持ち数とジャストスキップレターの持ち数を取得する

		Comm.Core.Api.GenericObjects.User.UItem.UItemObject scoutLetterItemObject = SysUser.GetItemObject(42);
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject justSkipLetterItemObject = SysUser.GetItemObject(41);
		// A missing user item counts as zero for both letter counts.
		int scoutLetterItemObjectNum =0;
		int justSkipLetterObjectNum =0;

		if( scoutLetterItemObject != null )
		{
			scoutLetterItemObjectNum = scoutLetterItemObject.num;
		}

		if( justSkipLetterItemObject != null )
		{
			justSkipLetterObjectNum = justSkipLetterItemObject.num;
		}

		Sys.GetFixedString(m_haveScoutLetterDialog.ui.GetComponent<DialogContMConfirmLetter>().letterSNum,scoutLetterItemObjectNum);
		Sys.GetFixedString(m_haveScoutLetterDialog.ui.GetComponent<DialogContMConfirmLetter>().letterNum,justSkipLetterObjectNum.ToString());
		
		// These assignments decide what the labels finally show: each count formatted with the
		// same common string.
		m_haveScoutLetterDialog.ui.GetComponent<DialogContMConfirmLetter>().letterSNum.text 	= string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1436),scoutLetterItemObjectNum);
		m_haveScoutLetterDialog.ui.GetComponent<DialogContMConfirmLetter>().letterNum.text 		= string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1436),justSkipLetterObjectNum);
		
		//ダイアログを開く
		m_haveScoutLetterDialog.In( delegate( GameObject go ) {});
		
	}
}
