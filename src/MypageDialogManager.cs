/*
 * Builds and shows the Mypage scene's pop-up dialogs through UIDialogManager, one public Create
 * method per dialog. Each method stores its dialog in its own field so the button handlers, which
 * run later, can call Out on it. Most methods follow the same order: create the dialog with title,
 * content prefab, button layout and handlers, then fill the content component (UIDialogText label,
 * DialogChangeLetter or UIDialogEventPtRewardMain), then call In to show it. Many buttons first
 * send a SysRequestAnnounce call and close only after an OK status, opening DialogNetworkError
 * otherwise. The web view and the plain reward dialog are created once and reused.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using PrideRia;
using static Sys;
using System;
using UnityEngine;

/// <summary>
/// マイページ用ダイアログ管理
/// </summary>
public class MypageDialogManager : MonoSingleton<MypageDialogManager> {
	/// <summary>
	/// Each field holds the dialog last built by its Create method; the button handlers read the
	/// field at press time instead of capturing a local.
	/// </summary>
	private UIDialog m_btnMissionDialog;
	private UIDialog m_eventFinishDialogToPresent;
	private UIDialog m_eventFinishDialogToClose;
	private UIDialog m_changeItemDialog;
	private UIDialog m_rookieGetDialog;
	private UIDialog m_tutorialSecondDialog;
	/// <summary>
	/// Replaced on every CreateInformationDialog call, so the web view's close callback, which is
	/// built only once, still runs the action passed by the most recent call.
	/// </summary>
	private System.Action m_webviewAction = null;
	/// <summary>
	/// Created on the first CreateInformationDialog call and kept for the calls after it.
	/// </summary>
	private UIDialogWebView m_webViewDialog;
	private UIDialog m_tutorialSecondFinishDialog;
	private UIDialog m_blogConditionsDialog;
	private UIDialog m_dialogRewardItemDialog;
	private UIDialog m_rewardItemDialogToPresent;
	private UIDialog m_storyOpenDialog;
    private UIDialog m_rankReplaceDialog;

	/// <summary>
	/// Caution dialog with a close button and a ROOKIE CHALLENGE button; neither sends a server
	/// request, each just calls Out and then runs its action if it is non-null.
	/// </summary>
	public void CreateBtnMissionDialog(Action closeAction_, Action toRookieChallengeAction_) {

		this.m_btnMissionDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 3821),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Ne_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Neボタン(閉じる) 
				// The caller's action runs inside the Out completion callback, so whatever it
				// opens starts after this dialog has finished closing.
				this.m_btnMissionDialog.Out(obj_2 => {
					if (closeAction_ != null) {
						closeAction_();
					}
				});
			},
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2616), (obj) => {// Poボタン(ROOKIECHALLENGEさせる) 
				this.m_btnMissionDialog.Out(obj_2 => {
					if ( toRookieChallengeAction_ != null ) {
						toRookieChallengeAction_();
					}
				});
			},
			App.UI.Overlay, "Mypage");

		//文言
		this.m_btnMissionDialog.ui.GetComponent<UIDialogText>().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 3822);

		// In is called only after the label text is set, so the dialog is filled before it
		// appears.
		this.m_btnMissionDialog.In(obj => { });
	}

	/// <summary>
	/// Reward dialog with a close button and a present-box button; both first report the
	/// event-finish notice as seen through EventFinishAnnounceDown.
	/// </summary>
	public void CreateEventFinishDialogToPresent(Action closeAction_, Action toPresentAction_) {
		this.m_eventFinishDialogToPresent = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 3937),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.L_Mi_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Miボタン(閉じる) 
				SysRequestAnnounce.EventFinishAnnounceDown((statusCode_) => {
					// On a failed status the network error dialog opens and this dialog stays on
					// screen, so a second press sends the request again.
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
				this.m_eventFinishDialogToPresent.Out(obj_2 => {
						if ( closeAction_ != null ) {
							closeAction_();
						}
					});
				});
			},
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1825), (obj) => {// Poボタン(プレゼント) 
				SysRequestAnnounce.EventFinishAnnounceDown((statusCode_) =>{
					if ( statusCode_ != enStatusCode.OK ){
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
				
				this.m_eventFinishDialogToPresent.Out(obj_2 => {
					if ( toPresentAction_ != null ) {
						toPresentAction_();
					}
				});
				});
			},
			App.UI.Overlay, "Mypage");

		//文言
		this.m_eventFinishDialogToPresent.ui.GetComponent<UIDialogText>().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 3938);

		this.m_eventFinishDialogToPresent.In(obj => { });
	}

	/// <summary>
	/// Single-button form of the event-finish dialog for callers with no present-box destination;
	/// the close still waits for an OK status from EventFinishAnnounceDown.
	/// </summary>
	public void CreateEventFinishDialogToClose(Action closeAction_) {
		this.m_eventFinishDialogToClose = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 3937),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.L_Mi,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Miボタン(閉じる) 
				SysRequestAnnounce.EventFinishAnnounceDown((statusCode_) => {
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
					this.m_eventFinishDialogToClose.Out(obj_2 => {
						if ( closeAction_ != null ) {
							closeAction_();
						}
					});
				});
			},
			App.UI.Overlay, "Mypage");

		//文言
		this.m_eventFinishDialogToClose.ui.GetComponent<UIDialogText>().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 3938);

		this.m_eventFinishDialogToClose.In(obj => { });
	}

	/// <summary>
	/// Middle-size dialog whose content prefab carries a DialogChangeLetter component; both buttons
	/// acknowledge through ChangeItemAnnounceDown before closing.
	/// </summary>
	public void CreateChangeItemDialog(int itemId_, int changeItemId_, uint num_, Action closeAction_, Action toPresentAction_) {
		this.m_changeItemDialog = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Reward,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 8217),
			"Prefab/UI/Mypage/DialogContM_ChangeLetter.prefab", UIDialog.Button.L_Mi_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Miボタン(閉じる) 
				SysRequestAnnounce.ChangeItemAnnounceDown((statusCode_) =>{ 
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
					this.m_changeItemDialog.Out(obj_2 => {
						if ( closeAction_ != null ){
							closeAction_();
						}
					});
				});
			},
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1825), (obj) => {// Poボタン(プレゼント) 
				SysRequestAnnounce.ChangeItemAnnounceDown((statusCode_) => {
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
				this.m_changeItemDialog.Out(obj_2 => {
						if ( toPresentAction_ != null ) {
							toPresentAction_();
						}
					});
				});
			},
			App.UI.Overlay, "Mypage");

		// The item ids and count go straight to DialogChangeLetter.Initialize, which fills the
		// prefab content in place of the text label the other dialogs use.
		this.m_changeItemDialog.ui.GetComponent<DialogChangeLetter>().Initialize(itemId_, changeItemId_, num_);

		this.m_changeItemDialog.In(obj => { });
	}

	/// <summary>
	/// Reward-style counterpart of CreateBtnMissionDialog with the same two button targets, but
	/// each press first reports through RookieAnnounceDown and closes only on an OK status.
	/// </summary>
	public void CreateRookieGetDialog(Action closeAction_, Action toRookieChallengeAction_) {
		this.m_rookieGetDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2614),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Ne_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Neボタン(閉じる) 
				SysRequestAnnounce.RookieAnnounceDown((statusCode_) => {
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
					this.m_rookieGetDialog.Out(obj_2 => {
						if ( closeAction_ != null ) {
							closeAction_();
						}
					});
				});
			},
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2616), (obj) => {// Poボタン(ROOKIECHALLENGEさせる) 
				SysRequestAnnounce.RookieAnnounceDown((statusCode_) => {
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
					this.m_rookieGetDialog.Out(obj_2 => {
						if ( toRookieChallengeAction_ != null) {
							toRookieChallengeAction_();
						}
					});
				});
			},
			App.UI.Overlay, "Mypage");

		//文言
		this.m_rookieGetDialog.ui.GetComponent<UIDialogText>().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2615);
		
		this.m_rookieGetDialog.In(obj => { });
	}

	/// <summary>
	/// The only button sets the main tutorial id to 20 on the server before closing, so the dialog
	/// can leave the screen only after that request succeeds.
	/// </summary>
	public void CreateTutorialSecondDialog(Action okAction_) {
		this.m_tutorialSecondDialog = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Reward,
			SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Title05),
			"Prefab/UI/Dialog/DialogContM_Text", UIDialog.Button.S_Po,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok), (obj) => {// Poボタン(OK) 
				SysRequestTutorial.SetMainTutorialID(20, (statusCode) =>{ 
					if ( statusCode != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode);
						return;
					}
					this.m_tutorialSecondDialog.Out(obj_2 => {
						if ( okAction_ != null) {
							okAction_();
						}
					});
				});
			},
			App.UI.Overlay, "Mypage");

		//文言
		this.m_tutorialSecondDialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Text05);

		this.m_tutorialSecondDialog.In(obj => { });
	}

	/// <summary>
	/// An empty url_ skips Additional; any other value is handed to the web view before it is
	/// shown. setBeginDelegate_ is forwarded to ParamSceneNext when a page button requests a scene
	/// change.
	/// </summary>
	public void CreateInformationDialog(System.Action action_, System.Action<System.Action> setBeginDelegate_, string url_ = "") {
		this.m_webviewAction = action_;
		// The callbacks are built only when the dialog is first created, so the setBeginDelegate_
		// captured in them is the one from that first call; later calls update only
		// m_webviewAction.
		if (this.m_webViewDialog == null) {
			this.m_webViewDialog = UIDialogManager.CreateWebView(()=> {
				if ( m_webviewAction != null ) {
					m_webviewAction();
				}
			}, 2, "Mypage");

			// If AppWebViewManager.Instance is null, no press callback is registered here and page
			// buttons do not lead to a scene change through this method.
			if (AppWebViewManager.Instance != null) {
				System.Action<ulong, string, object> action;
				// Page press handler: requests Out and, in its completion, finishes StaticMenu and
				// asks the Mypage scene to move on with the id, type and param cast to string;
				// WebViewHide is called right after Out is requested rather than inside its
				// callback.
				action = (id, type, param) => {
					this.m_webViewDialog.Out(obj => {
						StaticMenu.Instance.Finish();
						AppScene<AppSceneMypage>.Instance.ParamSceneNext(id, type, setBeginDelegate_,
							(string)param);
					});
					AppWebViewManager.WebViewHide();
				};

				AppWebViewManager.SetOnPressCallBack(action);
			}
		}

		if (url_ != string.Empty) {
			this.m_webViewDialog.Additional(url_);
		}
		
		if (this.m_webViewDialog != null) {
			this.m_webViewDialog.In();
		}
	}

	/// <summary>
	/// The OK button sends a FoxManager tracking event and an AppsFlyer tutorial-completion event,
	/// then closes with no server request, so there is no network error path.
	/// </summary>
	public void CreateTutorialSecondFinishDialog(Action okAction_) {
		this.m_tutorialSecondFinishDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.None,
			SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Title06),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Po,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok), (obj) => {// Poボタン(OK) 
				FoxManager.Instance.FoxTrackEvent(0, 0);
				AppsFlyerManager.Instance.TrackEvent(AppsFlyerManager.EventType.TutorialComp, 0);
				this.m_tutorialSecondFinishDialog.Out(obj_2 => {
					if ( okAction_ != null ) {
						okAction_();
					}
				});
			},
			App.UI.Overlay, "Mypage");

		//文言
		this.m_tutorialSecondFinishDialog.ui.GetComponent<UIDialogText>().label.text = SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Dialog_Text06);
		
		this.m_tutorialSecondFinishDialog.In(obj => { });
	}
	
	/// <summary>
	/// Caution dialog naming what opens the blog; its one button only closes it, and it is placed
	/// on App.UI.Front rather than Overlay.
	/// </summary>
	public void CreateBlogConditionsDialog( AppSceneMypage.BlogOpenType blogOpenType_ ) {
		this.m_blogConditionsDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 8289),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.L_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919), (obj) => {// Poボタン 
				this.m_blogConditionsDialog.Out();
			},
			App.UI.Front, "Mypage");
		// The first argDataList entry's text fills placeholder {0} in both condition templates;
		// while argDataList is null it stays an empty string.
		string mypage_brother_text = string.Empty;
		MypageBlogDataScriptableObject blogScObj = AppScene<AppSceneMypage>.Instance.blogScriptableObject;
		if( blogScObj.argDataList != null ) {
			mypage_brother_text = blogScObj.argDataList[0].text;
		}
		string conditionText = string.Empty;
		// BlogOpenType values other than these two cases leave conditionText empty, so the dialog
		// body is blank.
		switch( blogOpenType_ ) {
			case AppSceneMypage.BlogOpenType.ReadMainStory:
				conditionText = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 8290);
				// The episode id is split on underscores, so "3_12" gives buff[0] "3" and buff[1]
				// "12" for {1} and {2}; when the id is empty the template is shown without
				// formatting.
				if( AppScene<AppSceneMypage>.Instance.readBlogMainStoryActEpisodeId != string.Empty ) {
					string[] buff = AppScene<AppSceneMypage>.Instance.readBlogMainStoryActEpisodeId.Split(new[] {"_"}, StringSplitOptions.None);
					conditionText = string.Format(conditionText, mypage_brother_text, buff[0], buff[1] );
				}
				break;
			case AppSceneMypage.BlogOpenType.ClearMissionRookie:
				conditionText = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 8291);
				conditionText = string.Format(conditionText, mypage_brother_text );
				break;
		}

		//文言
		this.m_blogConditionsDialog.ui.GetComponent<UIDialogText>().label.text = conditionText;

		this.m_blogConditionsDialog.In();
	}

	/// <summary>
	/// Created once and reused: later calls skip Create and only refill the content and call In
	/// again, so the close handler keeps the closeAction_ from the first call.
	/// </summary>
	public void CreateGetRewardItemDialog(Action closeAction_, int? optionId_) {
		if( this.m_dialogRewardItemDialog == null ) {
			this.m_dialogRewardItemDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward,
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 9435 ),
				"Prefab/UI/Event/DialogContS_NextReward.prefab", UIDialog.Button.L_Mi,
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Miボタン(閉じる)
					SysRequestAnnounce.EventRewardReceiptAnnounceDown( ( statusCode_ ) =>{ 
						if ( statusCode_ != enStatusCode.OK ) {
							DialogNetworkError.OpenTop(statusCode_);
							return;
						}
						this.m_dialogRewardItemDialog.Out(obj_2 => {
							if ( closeAction_ != null ) {
								closeAction_();
							}
						});
					});
				},
				App.UI.Overlay, "Mypage");
		}
		// Sets the content up as a card item identified by optionId_, which may be null, with the
		// string 9436 and the Mypage tag.
		string str1 = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 9436);
		UIDialogEventPtRewardMain rewardResultItem = this.m_dialogRewardItemDialog.ui.GetComponent<UIDialogEventPtRewardMain>();
		rewardResultItem.SetupItem(ItemType.Card, optionId_, str1, tagName: "Mypage");

		this.m_dialogRewardItemDialog.In();
	}

	/// <summary>
	/// Unlike CreateGetRewardItemDialog, this one is rebuilt on every call and adds a present-box
	/// button; both buttons acknowledge through EventRewardReceiptAnnounceDown before closing.
	/// </summary>
	public void CreateGetRewardItemDialogToPresent(Action closeAction_, Action toPresentAction_, int? optionId_) {
		this.m_rewardItemDialogToPresent = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Reward,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 9435 ),
			"Prefab/UI/Event/DialogContS_NextReward.prefab", UIDialog.Button.L_Mi_Po,
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {// Miボタン(閉じる)
				SysRequestAnnounce.EventRewardReceiptAnnounceDown((statusCode_) => {
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
					this.m_rewardItemDialogToPresent.Out(obj_2 => {
						if ( closeAction_ != null ) {
							closeAction_();
						}
					});
				});
			},
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1825), (obj) => {// Poボタン(プレゼント)
				SysRequestAnnounce.EventRewardReceiptAnnounceDown((statusCode_) => {
					if ( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
				this.m_rewardItemDialogToPresent.Out(obj_2 => {
						if ( toPresentAction_ != null ) {
							toPresentAction_();
						}
					});
				});
			},
			App.UI.Overlay, "Mypage");
		string buf = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 9436);
		UIDialogEventPtRewardMain returnDialog = this.m_rewardItemDialogToPresent.ui.GetComponent<UIDialogEventPtRewardMain>();
		returnDialog.SetupItem(ItemType.Card, optionId_, buf, tagName:"Mypage");

		this.m_rewardItemDialogToPresent.In();
	}

	/// <summary>
	/// Single-button notice whose close button reports through StoryOpenAnnounceDown and closes
	/// only on an OK status.
	/// </summary>
	public void CreateStoryOpenDialog(System.Action closeAction_) {
		this.m_storyOpenDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.None,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Title01),"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Mi, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) => {/* Miボタン(閉じる) */
				SysRequestAnnounce.StoryOpenAnnounceDown( (statusCode_) => {
					if( statusCode_ != enStatusCode.OK ) {
						DialogNetworkError.OpenTop( statusCode_ );
						return;
					}
					this.m_storyOpenDialog.Out(obj_2 => {
						if( closeAction_ != null ) {
							closeAction_( );
						}
					});
				});
			},
			App.UI.Overlay, "Mypage" );

		//文言
		this.m_storyOpenDialog.ui.GetComponent<UIDialogText>( ).label.text = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_RankUp_Text01 );

		this.m_storyOpenDialog.In(obj => { });

	}

    /// <summary>
    /// Shows the caller's old rank next to the current one, adding reward totals when
    /// item_event_info has entries; the close button reports through RankReplaceAnnounceDown first.
    /// </summary>
    public void CreateRankReplaceDialog(ItemEventInfoRootObject ItemEventInfoRootObject_, int oldPlyerRank_,System.Action closeAction_)
    {
        this.m_rankReplaceDialog = UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.None,
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 11371), "Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Mi, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (obj) =>
            {/* Miボタン(閉じる) */
                SysRequestAnnounce.RankReplaceAnnounceDown((statusCode_) =>
                {
                    if (statusCode_ != enStatusCode.OK)
                    {
                        DialogNetworkError.OpenTop(statusCode_);
                        return;
                    }
                    this.m_rankReplaceDialog.Out(obj_2 =>
                    {
                        if (closeAction_ != null)
                        {
                            closeAction_();
                        }
                    });
                });
            },
            App.UI.Overlay, "Mypage");

        // The current rank is read from SysUser when the dialog is built, while the old rank comes
        // from the caller.
        int nowPlyerRank = SysUser.Instance.u_status.player_rank;

        string txt = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 11372);
        // Default text with {0} old rank and {1} current rank; it stays when the reward info is
        // null or the list is empty.
        string str = string.Format(txt, oldPlyerRank_, nowPlyerRank);
        // 報酬があったら表示する
        if (ItemEventInfoRootObject_ != null && ItemEventInfoRootObject_.item_event_info != null )
        {
            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] items = ItemEventInfoRootObject_.item_event_info;
            int len = items.Length;

            if (len != 0)
            {
                bool isDiamond = false;
                bool isUnit = false; 
                int diamondNum = 0;
                int unitNum = 0;
                // Only entries of type 1 and type 102 are counted, each adding its num to its own
                // total; other types are ignored. For example, two type-1 entries with num 50 and
                // 10 give diamondNum 60 and isDiamond true.
                for (int i = 0; i < len; i++)
                {
                    if (items[i].type == 1)
                    {
                        isDiamond = true;
                        diamondNum += items[i].num; 
                    }
                    if (items[i].type == 102)
                    {
                        isUnit = true;
                        unitNum += items[i].num; 
                    }
                }

                // With both kinds present, template 11374 gets eight arguments: the two ranks,
                // then the Diamond label, diamond total and UnitPiece label, then the PremiumMedal
                // label, unit total and UnitSheet label.
                if (isDiamond && isUnit)
                {
                    string txt2 = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 11374);
                    str = string.Format(txt2,
                        oldPlyerRank_, nowPlyerRank, SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond),diamondNum,
                        SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece),SysString.GetCommon(FixedStringAppStringCmn.ID.PremiumMedal), unitNum, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet) );
                }
                else if (isDiamond || isUnit)
                {
                    // With one kind present, template 11373 gets five arguments: both ranks, an
                    // item label, its total and a second label; following the example, diamonds
                    // alone give Diamond, 60 and UnitPiece.
                    string itemName=string.Empty,  item_ = string.Empty;
                    int itemNum = 0;
                    if (isDiamond)
                    {
                        itemName= SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
                        itemNum = diamondNum;
                        item_ = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece);
                    }
                    else if (isUnit)
                    {
                        itemName= SysString.GetCommon(FixedStringAppStringCmn.ID.PremiumMedal);
                        itemNum = unitNum;
                        item_ = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet);
                    }
                    else
                    {
                        App.Assert("ダイアログタイプ例外 1 ");
                    }

                    string txt3 = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 11373);
                    str = string.Format(txt3,
                        oldPlyerRank_, nowPlyerRank, itemName, itemNum, item_);
                }
                else
                {
                    // Reached when the list has entries but none of type 1 or 102; App.Assert is
                    // called and str keeps the rank-only text.
                    App.Assert("ダイアログタイプ例外 2 ");
                }
            }
        }
        

        //文言
        this.m_rankReplaceDialog.ui.GetComponent<UIDialogText>().label.text = str;

        this.m_rankReplaceDialog.In(obj => { });

    }
}
