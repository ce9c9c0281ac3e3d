/*
 * Builds the scout (gacha) selection screen from the master scout table and the user's scout
 * records, and hands off to the tutorial when one is running. OnStart holds back the row with id
 * 1, puts it in place of the Premium entries while the main tutorial is unfinished, and sorts by
 * sortNo. It then drops entries that the check* helpers reject and adds one list item per
 * remaining entry, one frame at a time, each with a banner download. It also wires the letter and
 * history buttons and the menu hooks, then starts the entry animation. startAnimation and
 * setBeginDelegate form the In/Out pair around every screen exit. The tutorial dialogs reuse the
 * shared _appDialog field.
 */
using UnityEngine;

using Comm;
using Comm.Api;
using System.Collections.Generic;
using System.Collections;
using Comm.Core.Api.GenericObjects.Master.MScout;

/// <summary>
/// Scout screen controller; the public anchor fields are scene references set on the component, and
/// every method below reaches them directly.
/// </summary>
public class ScoutMain : MonoBehaviour {
	public Animator anchorTCtrlLetterBtnAnimation;
	public BoxCollider anchorTCtrlLetterBtnBtn;
	public GameObject anchorTCtrlHistoryBtnAnimation;
	public GameObject anchorTCtrlHistoryBtnBtnHistory;
	public GameObject anchorCCtrlBaseAnimation;
	/// <summary>
	/// Parent of all generated scout items. It carries the UIGrid that OnStart repositions once
	/// every item has been added.
	/// </summary>
	public GameObject anchorCCtrlBaseCamScrollViewLinkItem;
	public GameObject anchorCCamera;

	/// <summary>
	/// Holds whichever tutorial dialog is open; both tutorial dialog methods overwrite it and
	/// destroy its GameObject inside their own button callbacks.
	/// </summary>
	UIDialog _appDialog = null;                   // チュートリアル用ダイアログ
	/// <summary>
	/// Scout id of the master row that OnStart keeps out of the list and puts in place of Premium
	/// entries during the tutorial.
	/// </summary>
	const int TutorialPremiumId = 1;				// プレミアム召喚のid
	/// <summary>
	/// Copy of the final, filtered list, kept so startAnimation can pick the initial scroll
	/// position after OnStart has built the items.
	/// </summary>
	List<ScoutList> _sortScoutTypeList = null;	// チュートリアル後のリスト

	// ===========================
	// Event
	// ===========================
	void Awake() {
		// Both managers are added at runtime rather than expected on the prefab;
		// ScoutManager.instance is used throughout OnStart.
		gameObject.AddComponent<UIDialogManager>();

		// マネージャー        	
		gameObject.AddComponent<ScoutManager>();

		// GetComponent returns the ScoutManager that was just added, so its OnStart runs in the
		// same Awake call.
		GetComponent<ScoutManager>().OnStart();
	}

	// 初期化
	public IEnumerator OnStart() {
		MonoSingleton<StaticMenu>.Instance.SetTitleBarText(
				PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.Sc_Title01),
				PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.Sc_Title01_FlowText01),
				PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.Sc_Title01_FlowText02),
				PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, (int)FixedStringAppStringScout.ID.Sc_Title01_FlowText03)
		                                    );

		// スクロールアイテムをscrollviewのレイヤーに設定
		anchorCCtrlBaseCamScrollViewLinkItem.SetLayerChildren(LayerMask.NameToLayer("MainScrollView"), false);

		//　キャンペーン情報獲得
		MScoutObject[] scoutMasterData = SysMaster.Instance.m_scout;
		// Each master row becomes one ScoutList except the row whose id equals TutorialPremiumId.
		// That row is copied into tutorialPremiumData and not listed; if no such row exists,
		// tutorialPremiumData keeps its default values.
		int scoutMasterDataLength = scoutMasterData.Length;

		List<ScoutList> sortScoutTypeList = new List<ScoutList>();// シート並び変え後のデータ
		var tutorialPremiumData = new ScoutList();								// PU召喚格納用

		for (int i = 0; i < scoutMasterDataLength; i++) {
			if (scoutMasterData[i].scout_id != TutorialPremiumId) {
				var scout = new ScoutList();
				scout.scoutId = scoutMasterData[i].scout_id;
				scout.scoutType = (int)scoutMasterData[i].scout_type;
				scout.sortNo = scoutMasterData[i].sort_no;
				sortScoutTypeList.Add(scout);
			} else {
				tutorialPremiumData.scoutId = scoutMasterData[i].scout_id;
				tutorialPremiumData.scoutType = (int)scoutMasterData[i].scout_type;
				tutorialPremiumData.sortNo = scoutMasterData[i].sort_no;
			}
		}

		// チュートリアルが終わっていない場合
		if (SysUser.Instance.main_tutorial_clear_flag == 0) {
			// While main_tutorial_clear_flag is 0, every Premium entry is overwritten in place
			// with the id 1 row's id, type and sortNo. This happens before sorting, so the
			// replaced entry sorts by the tutorial row's sortNo.
			for (int i = 0; i < sortScoutTypeList.Count; i++) {
				if (sortScoutTypeList[i].scoutType == (int)Sys.ScoutType.Premium) {
					sortScoutTypeList[i].scoutId = tutorialPremiumData.scoutId;
					sortScoutTypeList[i].scoutType = tutorialPremiumData.scoutType;
					sortScoutTypeList[i].sortNo = tutorialPremiumData.sortNo;
				}
			}
		}


		//　並び変え
		sortScoutTypeList.Sort(delegate (ScoutList x, ScoutList y) {
			// Ascending order by sortNo; for example, sortNo 3, 1, 2 become 1, 2, 3. List.Sort is
			// not stable, so entries with equal sortNo have no guaranteed order.
			if (x.sortNo > y.sortNo) {
				return 1;
			} else if (x.sortNo < y.sortNo) {
				return -1;
			} else {
				return 0;
			}
		});

		//　ダッシュガチャか確認
		int sortScoutTypeListCount = sortScoutTypeList.Count;
		// The break right after RemoveAt stops the scan before shifted indexes or the stale count
		// can be read. Each pass of this kind removes at most one entry of its type.
		for (int i = 0; i < sortScoutTypeListCount; i++) {
			if (sortScoutTypeList[i].scoutType == (int)Sys.ScoutType.StartDush) {
				if (!checkStartDashActive(sortScoutTypeList[i].scoutId)) {
					sortScoutTypeList.RemoveAt(i);
					break;
				}
			}
		}

		//　ガチャリストから削除するリスト
		List<int> removeList = new List<int>();

		//　選べるガチャか確認
		sortScoutTypeListCount = sortScoutTypeList.Count;
		// Choice entries are only marked here and removed later, so the list keeps its
		// positions during this pass.
		for (int i = 0; i < sortScoutTypeListCount; i++) {
			if (sortScoutTypeList[i].scoutType == (int)Sys.ScoutType.Choice) {
				if (!checkChoiceActive(sortScoutTypeList[i].scoutId)) {
					removeList.Add(i);
				}
			}
		}

		// Marked indexes are turned into object references now, because the RevivalBD and
		// FreeMedal passes below can remove items and shift the indexes before the marked entries
		// are removed.
		List<ScoutList> removeScoutList = removeList.ConvertAll(idx => sortScoutTypeList[idx]);

		//　ブレイブドラゴン限定復刻ガチャかをチェック
		sortScoutTypeListCount = sortScoutTypeList.Count;
		for (int i = 0; i < sortScoutTypeListCount; i++) {
			if (sortScoutTypeList[i].scoutType == (int)Sys.ScoutType.RevivalBD) {
				if (!checkBdRevivalActive(sortScoutTypeList[i].scoutId)) {
					sortScoutTypeList.RemoveAt(i);
					break;
				}
			}
		}

		//　限定無料メダルガチャかをチェック
		sortScoutTypeListCount = sortScoutTypeList.Count;
		for (int i = 0; i < sortScoutTypeListCount; i++) {
			if (sortScoutTypeList[i].scoutType == (int)Sys.ScoutType.FreeMedal) {
				if (!checkFreeMedalActive(sortScoutTypeList[i].scoutId)) {
					sortScoutTypeList.RemoveAt(i);
					break;
				}
			}
		}

		//　限定無料メダルガチャかをチェック
		sortScoutTypeListCount = sortScoutTypeList.Count;
		for (int i = 0; i < sortScoutTypeListCount; i++) {
			if (sortScoutTypeList[i].scoutType == (int)Sys.ScoutType.FreeMedal) {
				if (!checkFreeMedalActive(sortScoutTypeList[i].scoutId)) {
					sortScoutTypeList.RemoveAt(i);
					break;
				}
			}
		}

		//　リストから表示しないガチャを削除
		for (int i = 0; i < removeList.Count; i++) {
			// Each marked Choice entry is removed by reference, so earlier removals do not
			// change which item is removed.
			sortScoutTypeList.Remove(removeScoutList[i]);
		}

		sortScoutTypeListCount = sortScoutTypeList.Count;
		// The copy is taken after every removal, so jumpScrollNum sees the same order and count as
		// the items built below.
		_sortScoutTypeList = new List<ScoutList>(sortScoutTypeList);

		for (int i = 0; i < sortScoutTypeListCount; i++) {
			// Yielding once per entry spreads item creation over frames: one item is instantiated
			// per frame after the first wait.
			yield return null;

			var bannerData = new BannerData();

			// Each case adds its own prefab under the grid and passes the scout id to the item's
			// OnStart. It also reads the banner URL from the master row and collects the item's
			// texture and indicator into bannerData. Some cases also register the item's
			// ctrlDiaPayLabelNum in ScoutManager._labelObjList. A type that matches no case still
			// reaches the download call below with an empty bannerData.
			switch ((Sys.ScoutType)sortScoutTypeList[i].scoutType) {
				// プレミアム召喚
				case Sys.ScoutType.Premium:
					var normalItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemNormal);
					var normalNotation = normalItem.GetComponent<ScoutItemNormal>();
					normalNotation.OnStart(sortScoutTypeList[i].scoutId);
					ScoutManager.instance._labelObjList.Add(normalNotation.ctrlDiaPayLabelNum);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = normalNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = normalNotation.ctrlIndicator;
					break;

				// フレンド召喚
				case Sys.ScoutType.Friend:
					var friendItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemFriend);
					var friendNotation = friendItem.GetComponent<ScoutItemFriend>();

					friendNotation.OnStart(sortScoutTypeList[i].scoutId);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = friendNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = friendNotation.ctrlIndicator;

					break;

				// ダッシュ召喚
				case Sys.ScoutType.StartDush:
					var dushItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemStartDash);
					var dushNotation = dushItem.GetComponent<ScoutItemStartDash>();
					// The StartDash item also receives the deadline from getStarDashTermDate as
					// year, month, day. The filter above has already removed the entry when that
					// list is empty.
					dushNotation.OnStart(sortScoutTypeList[i].scoutId, getStarDashTermDate());
					ScoutManager.instance._labelObjList.Add(dushNotation.ctrlDiaPayLabelNum);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = dushNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = dushNotation.ctrlIndicator;
					break;

				// 季節限定召喚
				case Sys.ScoutType.Event:
					var eventItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemEvent);
					var eventNotation = eventItem.GetComponent<ScoutItemEvent>();
					eventNotation.OnStart(sortScoutTypeList[i].scoutId);
					ScoutManager.instance._labelObjList.Add(eventNotation.ctrlDiaPayLabelNum);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = eventNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = eventNotation.ctrlIndicator;

					break;

				// 連続召喚
				case Sys.ScoutType.Compensation:
					var ContItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemContinuity);
					var contNotation = ContItem.GetComponent<ScoutItemContinuity>();
					contNotation.OnStart(sortScoutTypeList[i].scoutId);
					ScoutManager.instance._labelObjList.Add(contNotation.ctrlDiaPayLabelNum);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = contNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = contNotation.ctrlIndicator;

					break;

				// 選べるピックアップガチャ
				case Sys.ScoutType.Choice:
					var choiceItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemChoice);
					var choiceNotation = choiceItem.GetComponent<ScoutItemChoice>();
					choiceNotation.OnStart(sortScoutTypeList[i].scoutId);
					ScoutManager.instance._labelObjList.Add(choiceNotation.ctrlDiaPayLabelNum);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = choiceNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = choiceNotation.ctrlIndicator;

					break;

				//　復刻ガチャ
				case Sys.ScoutType.Revival:
					var revivalItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemRevaival);
					var revivalNotation = revivalItem.GetComponent<ScoutItemRevival>();
					revivalNotation.OnStart(sortScoutTypeList[i].scoutId);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = revivalNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = revivalNotation.ctrlIndicator;

					break;

				// ブレイブドラゴン期間限定復刻ガチャ
				case Sys.ScoutType.RevivalBD:
					var revivalBDItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemRevaivalBD);
					var revivalBDNotation = revivalBDItem.GetComponent<ScoutItemRevivalBD>();
					revivalBDNotation.OnStart(sortScoutTypeList[i].scoutId);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = revivalBDNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = revivalBDNotation.ctrlIndicator;

					break;

				// 限定無料メダルガチャ
				case Sys.ScoutType.FreeMedal:
					var freeMedalItem = NGUITools.AddChild(anchorCCtrlBaseCamScrollViewLinkItem, AppScene<AppSceneScout>.Instance.itemFreeMedal);
					var freeMedalNotation = freeMedalItem.GetComponent<ScoutItemContinuityMedal>();
					freeMedalNotation.OnStart(sortScoutTypeList[i].scoutId);
					bannerData.bannerUrl = SysMaster.GetScoutObject(sortScoutTypeList[i].scoutId).banner_url;
					bannerData.uiTexture = freeMedalNotation.imgBnr.GetComponent<UITexture>();
					bannerData.indicator = freeMedalNotation.ctrlIndicator;
					break;
				default:
					break;
			}

			// The name comes from the position in the final list, so each banner on this screen
			// gets a distinct name, for example "scoutBanner0" for the first item.
			string pathName = "scoutBanner" + i;
			StartCoroutine(ScoutManager.instance.BannerResorceDownload(bannerData.bannerUrl, pathName, bannerData.uiTexture, bannerData.indicator));
		}


		// Reposition runs only after the loop, so the grid lays out all added children at once.
		anchorCCtrlBaseCamScrollViewLinkItem.GetComponent<UIGrid>().Reposition();

		// Letter button: ScoutManager first runs its letter dialog flow. Its callback plays the
		// Out animation, then closes the menu and switches to the exchange screen's Card tab.
		AppClickSoundEventClick.Get(anchorTCtrlLetterBtnBtn.gameObject).onClick += delegate (GameObject go) {
			ScoutManager.instance.HaveScoutLetterDialog(() => {
				setBeginDelegate(() => {
					MonoSingleton<StaticMenu>.Instance.Finish();
					AppSceneExchange.Next(AppSceneExchange.TabType_Ex.Card);
				});
			});
		};

		// 履歴ボタン
		AppClickSoundEventClick.Get(anchorTCtrlHistoryBtnBtnHistory).onClick += delegate (GameObject go) {
			// The history is requested from the server only when ScoutManager has no cached
			// scoutHistoryObject. On OK the response body is shown, and NotEnoughItem is ignored
			// without a dialog. Any other status opens the network error dialog.
			if (ScoutManager.instance.scoutHistoryObject == null) {
				SysRequestScout.History(statusCode => {
					switch (statusCode) {
						case enStatusCode.OK:
							StartCoroutine(ScoutManager.instance.ScoutHistory(ApiCommManager.Instance.DataStoreReader.ScoutHistory.body.u_scout_history));
							break;
						case enStatusCode.NotEnoughItem:
							break;
						default:
							DialogNetworkError.OpenTop(statusCode);
							break;
					}
				});
			} else {
				StartCoroutine(ScoutManager.instance.ScoutHistory(ScoutManager.instance.scoutHistoryObject));
			}
		};

		// Leaving through the menu's begin hook also plays the Out animation before
		// StaticMenu.Finish runs.
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => {
			setBeginDelegate(() => {
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});
		MonoSingleton<StaticMenu>.Instance.SetPageTop(() => {
		});

		// startAnimation is started after every item exists, so jumpScrollNum measures against the
		// final item set.
		StartCoroutine(startAnimation());

	}

	/// <summary>
	/// Sets the scroll position, waits one frame, then plays the In animation on the three animated
	/// groups. Only the base group's completion callback turns AppUICollider off and starts the
	/// tutorial navigation, so those steps wait for that animation.
	/// </summary>
	IEnumerator startAnimation() {
		// 画面位置を表示
		jumpScrollNum(_sortScoutTypeList);

		yield return null;


		AnimatorHelper.Get(anchorTCtrlLetterBtnAnimation).Play("In");
		AnimatorHelper.Get(anchorTCtrlHistoryBtnAnimation).Play("In");
		AnimatorHelper.Get(anchorCCtrlBaseAnimation).Play("In", (go) => {
			AppUICollider.Off();

			// チュートリアルか
			int tutorialChapterId = SysUser.Instance.main_tutorial_id;

			// Only tutorial chapters TutorialId1 and TutorialId1_1 open a dialog here; any other
			// main_tutorial_id shows the screen with no tutorial step.
			switch ((TutorialMainDef.TutorialId)tutorialChapterId) {
				case TutorialMainDef.TutorialId.TutorialId1:
					MonoSingleton<TutorialMainManager>.Instance.InNavi(tutorialChapterId, tutorialDialogFirst);
					break;
				case TutorialMainDef.TutorialId.TutorialId1_1:
					MonoSingleton<TutorialMainManager>.Instance.InNavi(tutorialChapterId, tutorialDialogSecond);
					break;
				default:
					break;
			}
		});
	}

	/// <summary>
	/// Tutorial step with one OK button. Pressing it stops camera dragging and plays the dialog's
	/// Out animation. When that ends, the scout cursor is shown and the dialog is destroyed. The
	/// body text is set after Create because Create only receives the content prefab path.
	/// </summary>
	void tutorialDialogFirst() {
		_appDialog = UIDialogManager.Create(
				UIDialog.Window.Small,
				UIDialog.Icon.Reward,
				SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Title02),
				"Prefab/UI/Dialog/DialogContS_Text",
				UIDialog.Button.S_Po, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
				delegate (GameObject obj) {
					// ダイアログ縮小
					anchorCCamera.GetComponent<UIDraggableCamera>().IsMove = false;
					// Out runs before Destroy so the dialog animates away before its GameObject is
					// removed.
					_appDialog.Out(delegate (GameObject obj_2) {
						// カーソル表示
						MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.Scout, null);
						// ダイアログ削除
						Destroy(_appDialog.gameObject);
					}, null);
				}, App.UI.Overlay, "Scout");

		// ダイアログのテキストを変更
		_appDialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Text02);

		// インアニメーション
		_appDialog.In(delegate (GameObject obj) {
		});

	}

	/// <summary>
	/// Tutorial branch dialog. The first callback belongs to the Skip label and moves the main
	/// tutorial to the last id, then goes to Acting_Main. The second belongs to the Read label,
	/// sets TutorialId2, and goes to Story_Main_Story. Each scene change waits for an OK status
	/// from the server, otherwise the network error dialog opens and the screen stays.
	/// </summary>
	void tutorialDialogSecond() {
		_appDialog = UIDialogManager.Create(
				UIDialog.Window.Middle,
				UIDialog.Icon.None,
				SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Title01),
				"Prefab/UI/Dialog/DialogContM_Text",
				UIDialog.Button.S_Ne_Po,
				SysString.GetCommon(FixedStringAppStringCmn.ID.Skip),
				delegate (GameObject obj) {
					_appDialog.Out(delegate (GameObject obj_2) {
						SysRequestTutorial.SetMainTutorialID((int)TutorialMainDef.TutorialId.last, statusCode => {
							if (statusCode == Comm.Api.enStatusCode.OK) {
								MonoSingleton<TutorialMainManager>.Instance.OffFilter();
								// The dialog is destroyed inside the Out-animation callback, so it
								// remains until the screen's exit animation finishes.
								setBeginDelegate(() => {
									MonoSingleton<StaticMenu>.Instance.Finish();
									Destroy(_appDialog.gameObject);
									AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
								});
							} else {
								DialogNetworkError.OpenTop(statusCode);
							}
						});
					}, null);
				}, 
				SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Read),
				delegate (GameObject obj) {
					_appDialog.Out(delegate (GameObject obj_2) {
						SysRequestTutorial.SetMainTutorialID((int)TutorialMainDef.TutorialId.TutorialId2, statusCode => {
							if (statusCode == Comm.Api.enStatusCode.OK) {
								MonoSingleton<TutorialMainManager>.Instance.OffFilter();
								setBeginDelegate(() => {
									MonoSingleton<StaticMenu>.Instance.Finish();
									Destroy(_appDialog.gameObject);
									AppSceneManager.Next(AppScreen.ScreenType.Story_Main_Story);
								});
							} else {
								DialogNetworkError.OpenTop(statusCode);
							}
						});
					}, null);
				}
				, App.UI.Overlay, "Scout");

		_appDialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Text03);
		// インアニメーション
		_appDialog.In(delegate (GameObject obj) {
		});
	}

	// タブを押したときの挙動
	void setBeginDelegate(System.Action finishDel) {
		AppUICollider.On();
		AnimatorHelper.Get(anchorTCtrlLetterBtnAnimation).Play("Out");
		AnimatorHelper.Get(anchorTCtrlHistoryBtnAnimation).Play("Out");
		AnimatorHelper.Get(anchorCCtrlBaseAnimation).Play("Out", (go) => {

			if (finishDel != null) {
				finishDel();
			}
		});

	}

	// 今日からスタートダッシュガチャの取得可能期限日を取得
	List<int> getStarDashTermDate() {
		// 期限日数を取得
		int starDashTermDay = 7;                                       // チュートリアル終了から7日間取得とのこと
		string starDashTermTime = "23:59";                                                  // とりあえず23:59で

		List<int> starDashTerm = new List<int>();
		string dateTutorialEnd = SysUser.Instance.in_date;
		System.DateTime tutorialEndDate = new System.DateTime(int.Parse(dateTutorialEnd.Substring(0, 4)), int.Parse(dateTutorialEnd.Substring(5, 2)), int.Parse(dateTutorialEnd.Substring(8, 2)));

		// 今日の日付を取得
		System.DateTime nowDate = AppUser.Date;
		// 経過した日数を取得
		int pastDay = (int)(nowDate - tutorialEndDate).TotalDays;

		// スタートダッシュ期限が今日を過ぎているのなら
		if (pastDay > starDashTermDay) {
			return starDashTerm;
		}

		// スタートダッシュの期限日を取得
		System.TimeSpan ts = new System.TimeSpan(starDashTermDay, 0, 0, 0);
		System.DateTime endDate = tutorialEndDate.Date.Add(ts);

		// 表示をスタートダッシュガチャ確定ガチャまでの残り日にちへ
		starDashTerm.Add(endDate.Year);
		starDashTerm.Add(endDate.Month);
		starDashTerm.Add(endDate.Day);

		return starDashTerm;
	}

	/// <summary>
	/// Sends a 1-based position to the scroll camera. It uses the index of the entry whose id
	/// matches _nextScoutId; for example, a match at index 2 gives pos 3. If _nextScoutId is 0 or
	/// matches no entry, pos stays 1.
	/// </summary>
	void jumpScrollNum(List<ScoutList> scoutList) {
		int nextScout = AppScene<AppSceneScout>.Instance._nextScoutId;
		int pos = 1; // プレミアムガチャの順番を初期値に設定

		bool isExist = false;
		// 次のスカウト番号が設定されてないならからなら中断
		if (nextScout != 0) {
			int length = scoutList.Count;
			for (int i = 0; i < length; i++) {
				if (scoutList[i].scoutId == nextScout) {
					pos = i + 1;
					isExist = true;
					break;
				} else {
					continue;
				}
			}
		}

		anchorCCamera.GetComponent<UIScrollViewCamera>().Refresh(pos);
	}

	// スタートダッシュガチャ取得可能かチェック
	bool checkStartDashActive(int scoutId_) {
		int activePeciod = getStarDashTermDate().Count;
		// 取得可能期間を過ぎているなら
		if (activePeciod == 0) {
			return false;
		}
		// u_scout_limitedに登録があるなら
		int u_scout_limitedLength = SysUser.Instance.u_scout_limited != null ? SysUser.Instance.u_scout_limited.Length : 0;

		for (int i = 0; i < u_scout_limitedLength; i++) {
			int limiteType = 0;
			if (scoutId_ == SysUser.Instance.u_scout_limited[i].scout_id) {
				limiteType = SysUser.Instance.u_scout_limited[i].limited_period_type;
				if (limiteType == (int)Sys.ScoutLimited_PeriodType.toScout) {
					return false;
				}
			}
		}
		return true;
	}

	// 選べるピックアップガチャ取得可能かチェック
	bool checkChoiceActive(int scoutId_) {
		bool isActive = true;
		if (SysUser.Instance.u_scout_limited != null) {

			int uScoutLimitedCount = SysUser.Instance.u_scout_limited.Length;
			List<int> limitedTypeList = new List<int>();

			for (int i = 0; i < uScoutLimitedCount; i++) {
				if (SysUser.Instance.u_scout_limited[i].scout_id == scoutId_) {
					limitedTypeList.Add(SysUser.Instance.u_scout_limited[i].limited_period_type);
				}
			}
			int limitedTypeListCount = limitedTypeList.Count;
			for (int i = 0; i < limitedTypeListCount; i++) {
				// 期間限定を含んでいたら表示する
				if (limitedTypeList[i] == (int)Sys.ScoutLimited_PeriodType.Limited) {
					isActive = true;
				}
				// 公式移行したガチャだったら非表示にする
				if (limitedTypeList[i] == (int)Sys.ScoutLimited_PeriodType.toScout) {
					isActive = false;
					break;
				}
			}
		}
		// u_scout_limitedがnullだったら表示する
		else {
			isActive = true;
		}

		return isActive;
	}

	/// <summary>
	/// Two stages. First, any toScout record for this id hides the entry. Then, if the master row
	/// exists and AppUser.Date is later than its early_ed_date, the entry stays visible only when
	/// u_scout_extend contains this id. Before early_ed_date, or with no master row, the first
	/// stage decides.
	/// </summary>
	bool checkBdRevivalActive(int scoutId_) {
		bool isActive = true;
		// 期間限定ガチャが登録されていたら
		if (SysUser.Instance.u_scout_limited != null) {

			int uScoutLimitedCount = SysUser.Instance.u_scout_limited.Length;
			List<int> limitedTypeList = new List<int>();

			for (int i = 0; i < uScoutLimitedCount; i++) {
				if (SysUser.Instance.u_scout_limited[i].scout_id == scoutId_) {
					limitedTypeList.Add(SysUser.Instance.u_scout_limited[i].limited_period_type);
				}
			}
			// 期間限定以外のガチャを持っていたら
			for (int i = 0; i < limitedTypeList.Count; i++) {
				// 公式移行したガチャだったら非表示にする
				if (limitedTypeList[i] == (int)Sys.ScoutLimited_PeriodType.toScout) {
					isActive = false;
					break;
				}
			}
		}

		if (isActive) {
			// 早期召喚期限過ぎてないか
			MScoutObject revivalBDData = SysMaster.GetScoutObject(scoutId_);

			if (revivalBDData != null) {
				// 通常表示終了
				if (AppUser.Date > System.DateTime.Parse(revivalBDData.early_ed_date)) {
					// 早期召喚期限終了時用
					if (SysUser.Instance.u_scout_extend != null) {
						int length = SysUser.Instance.u_scout_extend.Length;
						if (length > 0) {
							// Non-matching records set false and a match sets true and stops, so
							// the result is true exactly when any record matches. For example, ids
							// [5, 9] checked for 9 gives false then true.
							for (int i = 0; i < length; i++) {
								// 早期召喚権を持っている
								if (SysUser.Instance.u_scout_extend[i].scout_id == scoutId_) {
									isActive = true;
									break;
								} else {
									isActive = false;
								}
							}
						} else {
							isActive = false;
						}
					} else {
						isActive = false;
					}
				}
			}
		}

		return isActive;
	}

	/// <summary>
	/// Same date and extension rule as checkBdRevivalActive, but the first stage hides the entry
	/// when any record for this id has type Limited, not toScout. A null u_scout_limited skips that
	/// stage.
	/// </summary>
	bool checkFreeMedalActive(int scoutId_) {
		bool isActive = true;

		// 期間限定ガチャが登録されていたら
		if (SysUser.Instance.u_scout_limited != null) {

			int uScoutLimitedCount = SysUser.Instance.u_scout_limited.Length;
			List<int> limitedTypeList = new List<int>();

			for (int i = 0; i < uScoutLimitedCount; i++) {
				if (SysUser.Instance.u_scout_limited[i].scout_id == scoutId_) {
					limitedTypeList.Add(SysUser.Instance.u_scout_limited[i].limited_period_type);
				}
			}
			// 期間限定を含んでいたら非表示にする
			for (int i = 0; i < limitedTypeList.Count; i++) {
				if (limitedTypeList[i] == (int)Sys.ScoutLimited_PeriodType.Limited) {
					isActive = false;
					break;
				}
			}
		}

		if (isActive) {

			// 早期召喚期限過ぎてないか
			MScoutObject freeMedalData = SysMaster.GetScoutObject(scoutId_);
			if (freeMedalData != null) {

				// 通常表示終了
				if (AppUser.Date > System.DateTime.Parse(freeMedalData.early_ed_date)) {
					// 早期召喚期限終了時用
					if (SysUser.Instance.u_scout_extend != null) {
						int length = SysUser.Instance.u_scout_extend.Length;
						if (length > 0) {
							for (int i = 0; i < length; i++) {
								// 早期召喚権を持っている
								if (SysUser.Instance.u_scout_extend[i].scout_id == scoutId_) {
									isActive = true;
									break;
								} else {
									isActive = false;
								}
							}
						} else {
							isActive = false;
						}
					} else {
						isActive = false;
					}
				}
			}
		}

		return isActive;
	}
}
