/*
 * Runs the my page screen. It wires up the character, the speech balloon, the banners and the menu
 * buttons, plays their entrance animations, works through a chain of start notices one at a time,
 * and then runs a per-frame loop that rotates the banner and the balloon. Initialize must be
 * called first, because it loads the announce object that the badge setup and the notices read,
 * and its button setup then starts the entrance animation. Button, menu and notice transitions go
 * through SetBeginDelegate, which stops the loop, plays the exit animations and only then runs the
 * given finish step.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// マイページメイン
/// </summary>
public class MypageMain : MonoAutoHierarchy {

	/// <summary>情報</summary>
	enum Information {
		/// <summary>お知らせ</summary>
		Information = 1,
		/// <summary>ストーリー開放</summary>
		StoryOpen,
		/// <summary>ランク入れ替え</summary>
		RankReplace,
		/// <summary>フラワーポイント</summary>
		FlowerPoint,
		/// <summary>プレゼントボックス満員</summary>
		PresentBox,
		/// <summary>イベント終了</summary>
		EventFinish,
		/// <summary>イベント報酬受取</summary>
		EventReward,
		/// <summary>報酬変換対象アイテム</summary>
		ChangeItem,
		/// <summary>ダイヤ所持数アラート</summary>
		DiamondAlert,
		/// <summary>称号GET</summary>
		TitleGet,
		/// <summary>報酬GET</summary>
		RewardGet,
		/// <summary>ルーキー報酬GET</summary>
		RookieGet,
		/// <summary>ポイント付与時間到達のお知らせ</summary>
		ReceiptCheck,
	};

	//キャラとフキダシ
	/// <summary>表示のみ</summary>
	[SerializeField]
	GameObject m_ctrlPartsLAnimation = null;
	/// <summary>ブログ</summary>
	[SerializeField]
	BoxCollider m_btnBlog = null;
	/// <summary>ブログNewバナー</summary>
	[SerializeField]
	GameObject m_blogDisp = null;
	/// <summary>メッセージ</summary>
	[SerializeField]
	BoxCollider m_btnMessage = null;
	/// <summary>メッセージ毎日新着バナー</summary>
	[SerializeField]
	GameObject m_messageDisp = null;
	/// <summary>プレゼント</summary>
	[SerializeField]
	BoxCollider m_btnPresent = null;
	/// <summary>プレゼント毎日新着バナー</summary>
	[SerializeField]
	GameObject m_presentDisp = null;
	/// <summary>プレゼント数表示</summary>
	[SerializeField]
	UILabel m_presentLabelNum = null;
	/// <summary>表示のみ</summary>
	[SerializeField]
	GameObject m_ctrlPartsRAnimation = null;

	//下
	/// <summary>ミッション</summary>
	[SerializeField]
	BoxCollider m_btnMission = null;
	/// <summary>ミッションボタンの背景カラー</summary>
	[SerializeField]
	PrideRia.WidgetColorContainer m_missionBtnBase = null;
	/// <summary>ミッション新着通知バナー</summary>
	[SerializeField]
	GameObject m_missionDisp = null;
	/// <summary>ミッション未クリヤ数表示</summary>
	[SerializeField]
	UILabel m_missionLabelNum = null;
	/// <summary>フレンド</summary>
	[SerializeField]
	BoxCollider m_btnFriend = null;
	/// <summary>フレンド新着バナー</summary>
	[SerializeField]
	GameObject m_friendDisp = null;


	//メイン
	/// <summary>マイページキャラ</summary>
	[SerializeField]
	MypageCharacter m_mypageCharacter = null;
	/// <summary>マイページ吹き出し</summary>
	[SerializeField]
	MypageBalloon m_mypageBalloon = null;
	/// <summary>キャラ切り替えボタン</summary>
	[SerializeField]
	MypageChangeBtn m_mypageChangeBtn = null;

	//スクロールバナー//
	/// <summary>メインバナー</summary>
	[SerializeField]
	MypageMainBanner m_mypageMainBanner = null;
	/// <summary>サブバナー</summary>
	[SerializeField]
	MypageSubBanner m_mypageSubBanner = null;

	/// <summary>マイページを動してるかどうかのフラグ</summary>
	private bool m_autoFlag;
	/// <summary>バナー自動移動間隔</summary>
	private const float m_bannerAutoScrollTime = 5.0f;
	/// <summary>キャラの吹き出し変更までの時間</summary>
	private const float m_ballonAutoChangeTime = 20.0f;
	/// <summary>バナー自動移動用時間カウント用</summary>
	private float m_bannerAutoScrollCount;
	/// <summary>キャラの吹き出し変更用時間カウント用</summary>
	private float m_ballonAutoChangeTimeCount;

	/// <summary>メッセージ用</summary>
	private Comm.Core.Api.GenericObjects.User.UMypageAnnounce.UMypageAnnounceObject _mypageAnnounce;

	/// <summary>INFORMATION_KEY</summary>
	private const string INFORMATION_KEY = "Mypage_Information_Key";
	/// <summary>NOTIFICATION_KEY</summary>
	private const string NOTIFICATION_KEY = "Mypage_Notification_Key";
	/// <summary>通知表示済チェック用リスト</summary>
	private List<int> _informationCheckList;

	//ブログ
	private MypageBlog m_mypageBlog;
	private UIDialogWebView m_webViewDialog;

	//ベルト
	private UIDialogBelt m_belt;

	//------------------------------------------------------------------------------
	// Reset() : RefReset関数群
	//------------------------------------------------------------------------------
	void Reset() {
		// Reset fills the five serialized sub-component references through the base class's
		// setHierarchy.
		setHierarchy(out m_mypageCharacter);
		setHierarchy(out m_mypageBalloon);
		setHierarchy(out m_mypageChangeBtn);
		setHierarchy(out m_mypageMainBanner);
		setHierarchy(out m_mypageSubBanner);
	}

	/// <summary>
	/// The announce object is read once here and shared by the badge setup and the notice chain.
	/// setSceneDelegate, at the end, wires the buttons and starts the entrance animation.
	/// </summary>
	public void Initialize() {
		_mypageAnnounce = SysUser.Instance.u_mypage_announce;

		// The chosen character index comes from AppGlobalManager under this key, and defaults to 0
		// when nothing is stored.
		AppScene<AppSceneMypage>.Instance.selectCharaNumber = AppGlobalManager.GetInt("MypageMain_SelectCharaNumber", 0);
		// The callback changes the balloon text through TapChangeMessage and zeroes the balloon
		// timer, so autoLooping waits a full 20 seconds before its next automatic change.
		m_mypageCharacter.Initialize(AppScene<AppSceneMypage>.Instance.selectCharaNumber, () => {
			//吹き出しテキストが二度飛んでこないようにするため
			m_mypageBalloon.TapChangeMessage(AppScene<AppSceneMypage>.Instance.selectCharaNumber);
			m_ballonAutoChangeTimeCount = 0f;
		});

		//切り替えボタン
		m_mypageChangeBtn.Initialize(() => {
			// Switching characters gives chrChangeAnimation three callbacks: one re-enables the
			// switch button when the animation ends, one moves the balloon to the new character,
			// and one hides the balloon and restarts its 20-second timer.
			m_mypageCharacter.chrChangeAnimation(AppScene<AppSceneMypage>.Instance.selectCharaNumber, () => {
				//アニメーションが終了したら押せるようにする
				m_mypageChangeBtn.Enable(true);
			}, () => {
				//キャラと吹き出しのテキストを変える
				m_mypageBalloon.ChangeCharacter(AppScene<AppSceneMypage>.Instance.selectCharaNumber);
			}, () => {
				m_mypageBalloon.Out();
				m_ballonAutoChangeTimeCount = 0f;
			});
		});

		//バナー
		m_mypageMainBanner.Initialize(() => {
			// The tapped banner's type, link and URL are handed to TapBannerSceneNext, with
			// SetBeginDelegate as the exit step, an id of 0 and the "Mypage" tag.
			var tapBannerTransitionType = m_mypageMainBanner.GetTapBannerTransitionType();
			var tapBannerTransitionLink = m_mypageMainBanner.GetTapBannerTransitionLink();
			var tapBannerUrl = m_mypageMainBanner.GetTapBannerUrl();
			m_mypageMainBanner.TapBannerSceneNext(
				tapBannerTransitionType,
				tapBannerTransitionLink,
				tapBannerUrl,
				SetBeginDelegate,
				0, null, "Mypage"
			);
		}, () => {
			// The second callback zeroes the auto-scroll counter, so after it runs the next
			// automatic move is a full 5 seconds away.
			m_bannerAutoScrollCount = 0f;
		});

		m_mypageSubBanner.Initialize(()=> {
			// Unlike the main banner, the sub banner passes its event id and an empty tag instead
			// of 0 and "Mypage".
			var bannerId = m_mypageSubBanner.GetBannerEventId();
			var tapBannerTransitionType = m_mypageSubBanner.GetTapBannerTransitionType();
			var tapBannerTransitionLink = m_mypageSubBanner.GetTapBannerTransitionLink();
			var tapBannerUrl = m_mypageSubBanner.GetTapBannerUrl();
			m_mypageSubBanner.TapBannerSceneNext(
				tapBannerTransitionType,
				tapBannerTransitionLink,
				tapBannerUrl,
				SetBeginDelegate,
				bannerId, null, string.Empty
			);
		});

		//シーンの画面遷移
		setSceneDelegate();
	}

	/// <summary>
	/// シーンの画面遷移
	/// </summary>
	private void setSceneDelegate() {

		//別の場所に行くボタン(下のメニュー、ガチャ、アイテム一覧等)
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => {
			// Leaving through the static menu first plays this page's exit animation, and only
			// then calls StaticMenu.Finish, which is passed in as the finish delegate.
			SetBeginDelegate(MonoSingleton<StaticMenu>.Instance.Finish);
		});

		//メニューコールバック
		MonoSingleton<StaticMenu>.Instance.SetPageTop(() => {

		});

		//マイページボタンの遷移先の設定
		setMypageBtnDelegate();
	}

	/// <summary>
	/// マイページ退場アニメーションと戻ってきた時に呼ぶメソッド
	/// </summary>
	public void SetBeginDelegate(Action finishDel) {
		// This pairs with AppUICollider.Off in startAnimation, where the code's own comment marks
		// the point at which the buttons first become clickable.
		AppUICollider.On();
		// Clearing m_autoFlag ends the autoLooping coroutine on its next frame, so the banner and
		// the balloon stop changing during the exit.
		m_autoFlag = false;

		if( MonoSingleton<AppUser>.Instance.IsReview ){
			MonoSingleton<TutorialMainManager>.Instance.OffCursor();
			MonoSingleton<TutorialMainManager>.Instance.OffFilter();
		}


		//表示のみのアニメーション
		AnimatorHelper.Get(m_ctrlPartsLAnimation).Play("Out");
		AnimatorHelper.Get(m_ctrlPartsRAnimation).Play("Out");

		//クリックできるやつ
		m_mypageMainBanner.Out();
		m_mypageChangeBtn.Out();
		m_mypageBalloon.Out();
		// finishDel runs only from the character's Out callback, after the voice cue sheet is
		// removed. A null finishDel just plays the exit.
		m_mypageCharacter.Out(() => {
			//キャラの台詞のCueを消す
			MonoSingleton<MypageVoiceManager>.Instance.RemoveCueSheet();

			if (finishDel != null) {
				finishDel();
			}
		});
	}

	#region マイページボタンの遷移先の設定

	/// <summary>
	/// マイページボタンの遷移先の設定
	/// </summary>
	private void setMypageBtnDelegate() {
		// A main_tutorial_clear_flag of 0 hides the message, present, mission and friend badges
		// and the blog button, and wires none of the five button handlers.
		if (SysUser.Instance.main_tutorial_clear_flag == 0) {
			//マイチュートリアルが終了してない場合とれるミッションはブログだけである
			m_messageDisp.SetActive(false);
			m_presentDisp.SetActive(false);
			m_missionDisp.SetActive(false);
			m_friendDisp.SetActive(false);
			m_btnBlog.gameObject.SetActive(false);
			m_blogDisp.SetActive(false);
		} else {
			//とれるミッションすべて表示する。
			setBlogDelegate();
			setMessageDelegate();
			setPresentDelegate();
			setMissionDelegate();
			setFriendDelegate();
		}

		// In review mode the entrance waits for the review tutorial announce download. A non-OK
		// status opens the network error dialog and returns, so startAnimation is not reached.
		if( MonoSingleton<AppUser>.Instance.IsReview ){
			//レビューチュートリアル用のお知らせだけ再DLする
			SysRequestAnnounce.ReviewTutorialnnounceDown( (statusCode_) => {
				if( statusCode_ != Comm.Api.enStatusCode.OK ){
					DialogNetworkError.OpenTop( statusCode_ );
					return;
				}
				startAnimation();
			});
		}else{
			startAnimation();
		}
	}
	#endregion

	#region ブログボタン
	private void setBlogDelegate() {
		// Both blog elements start hidden and are then switched on by open type. NewOpen shows the
		// button and its New badge. ReadedOpen, ReadMainStory and ClearMissionRookie show the
		// button only. Close leaves both hidden.
		m_btnBlog.gameObject.SetActive(false);
		m_blogDisp.SetActive(false);

		switch( AppScene<AppSceneMypage>.Instance.GetBlogOpenType() ){
		case AppSceneMypage.BlogOpenType.NewOpen:
			m_btnBlog.gameObject.SetActive(true);
			m_blogDisp.SetActive(true);
			break;
		case AppSceneMypage.BlogOpenType.ReadedOpen:
		case AppSceneMypage.BlogOpenType.ReadMainStory:
		case AppSceneMypage.BlogOpenType.ClearMissionRookie:
			m_btnBlog.gameObject.SetActive(true);
			break;
		case AppSceneMypage.BlogOpenType.Close:
			break;
		}

		blogOpenAction();
	}

	private void blogOpenAction() {
		// The open type is read again at tap time, so the current type decides what a tap does.
		// The handler is added with +=, so it stacks with any handler already on the button.
		AppClickSoundEventClick.Get( m_btnBlog.gameObject ).onClick += delegate (GameObject go) {
			var openType = AppScene<AppSceneMypage>.Instance.GetBlogOpenType();
			switch( openType ){
			case AppSceneMypage.BlogOpenType.NewOpen:
			case AppSceneMypage.BlogOpenType.ReadedOpen:
                
				//最終ブログのID保存
				int blog_len = SysMaster.Instance.m_blog.Length;
				// Before opening, the blog_id of the last entry in m_blog is saved. An empty
				// m_blog saves nothing.
				if (blog_len > 0) {
					AppSaveDataManager.SetInt("MypageMain_SAVEDATA_BLODID", SysMaster.Instance.m_blog[blog_len - 1].blog_id);
					AppSaveDataManager.Save();
				}

				// The blog dialog is created on the first tap and then reused. Its Initialize
				// callback, which hides the New badge, is set only at that creation, and each
				// later tap just calls In.
				if (m_mypageBlog == null){
					m_mypageBlog = createMypageBlog();
					m_mypageBlog.Initialize(() => {
						//インしたら閉じるようにする
						m_blogDisp.SetActive(false);
					});
				}
				m_mypageBlog.In();
				break;
			case AppSceneMypage.BlogOpenType.ReadMainStory:
			case AppSceneMypage.BlogOpenType.ClearMissionRookie:
				// These two types open a conditions dialog instead of the blog, and the dialog is
				// given the open type.
				MonoSingleton<MypageDialogManager>.Instance.CreateBlogConditionsDialog(openType);
				break;
			case AppSceneMypage.BlogOpenType.Close:
				break;
			}
		};
	}

	private MypageBlog createMypageBlog(){
		// Instantiates the blog prefab under App.UI.Front with the "Mypage" tag and returns its
		// MypageBlog component.
		var clone = AppUIManager.CreateInstance("Prefab/UI/Dialog/Blog.prefab", App.UI.Front, "Mypage");
		return clone.GetComponent<MypageBlog>();
	}
	#endregion

	#region メッセージボタン
	private void setMessageDelegate() {
		// INFORMATION_KEY holds the RevBasic value that myPageStartInformation stored after it
		// auto-opened the notice dialog. The New badge shows only when news_flag is 1 and the
		// stored value differs from the current RevBasic. For example, stored revision A against
		// current B shows the badge, while A against A hides it.
		var check = AppSaveDataManager.GetString(INFORMATION_KEY, string.Empty);

		var read = Comm.ApiCommManager.Instance.RevBasic;
		if (_mypageAnnounce.news_flag == 1 && check != read) {
			m_messageDisp.SetActive(true);
		} else {
			m_messageDisp.SetActive(false);
		}

		//メッセージボタンタップイベント設定
		AppClickSoundEventClick.Get(m_btnMessage.gameObject).onClick += delegate (GameObject go) {
			// A tap always opens the dialog. Whether closing it continues the notice chain is
			// decided inside informationDialog.
			informationDialog();
		};
    }
	#endregion

	#region プレゼントボタン
	private void setPresentDelegate() {
		// The badge shows for any positive box_count, with the label capped at 99. A count of 150
		// reads "99", and 0 or less hides the badge.
		if (_mypageAnnounce.box_count > 0) {
			m_presentDisp.SetActive(true);
			var num = _mypageAnnounce.box_count;
			if (_mypageAnnounce.box_count > 99) {
				num = 99;
			}
			m_presentLabelNum.text = num.ToString();
		} else {
			m_presentDisp.SetActive(false);
		}

		//プレゼントボタンタップイベント設定
		AppClickSoundEventClick.Get (m_btnPresent.gameObject).onClick += delegate(GameObject go) {
			// The present list opens only after the exit animation, through SetBeginDelegate.
			SetBeginDelegate (() => {
				AppSceneManager.Next (AppScreen.ScreenType.Mypage_Pressent_List);
			});
		};
	}
	#endregion

	#region ミッションボタン

	/// <summary>
	/// 期間限定ミッションの残り数
	/// </summary>
	private int getTaskLimitedCount() {
		// The remaining count is the number of user entries with clear_flag 0, plus the number of
		// master entries beyond the user array's length. For example, master 10 and user 7 with 2
		// uncleared gives 2 + 3 = 5. A null user array gives all 10, and a null master array gives
		// 0 whatever the user data holds.
		if (SysMaster.Instance.m_task_limited != null) {
			var count = 0;
			var m_task_limited_len = SysMaster.Instance.m_task_limited.Length;
			if (SysUser.Instance.u_task_limited != null) {
				var u_task_limited_len = SysUser.Instance.u_task_limited.Length;
				for (int i = 0; i < u_task_limited_len; i++) {
					if (SysUser.Instance.u_task_limited[i].clear_flag == 0) {
						count++;
					}
				}

				// The extra is added only when the master array is longer. A user array longer
				// than the master array adds nothing beyond its uncleared entries.
				if (m_task_limited_len > u_task_limited_len) {
					count = count + (m_task_limited_len - u_task_limited_len);
				}
			} else {
				count = count + m_task_limited_len;
			}

			return count;
		}

		return 0;
	}

	/// <summary>
	/// デイリーミッションの残り数
	/// </summary>
	private int getTaskDailyCount() {
		// Uses the same counting as getTaskLimitedCount, applied to the daily master and user
		// arrays.
		if (SysMaster.Instance.m_task_daily != null) {
			var count = 0;
			var m_task_daily_len = SysMaster.Instance.m_task_daily.Length;
			if (SysUser.Instance.u_task_daily != null) {
				var u_task_daily_len = SysUser.Instance.u_task_daily.Length;
				for (int i = 0; i < u_task_daily_len; i++) {
					if (SysUser.Instance.u_task_daily[i].clear_flag == 0) {
						count++;
					}
				}

				if (m_task_daily_len > u_task_daily_len) {
					count = count + (m_task_daily_len - u_task_daily_len);
				}
			} else {
				count = count + m_task_daily_len;
			}

			return count;
		}

		return 0;
	}

	/// <summary>
	/// ウィークリーミッションの残り数
	/// </summary>
	private int getTaskWeeklyCount() {
		// Uses the same counting as getTaskLimitedCount, applied to the weekly master and user
		// arrays.
		if (SysMaster.Instance.m_task_weekly != null) {
			var count = 0;
			var m_task_weekly_len = SysMaster.Instance.m_task_weekly.Length;
			if (SysUser.Instance.u_task_weekly != null) {
				var u_task_weekly_len = SysUser.Instance.u_task_weekly.Length;
				for (int i = 0; i < u_task_weekly_len; i++) {
					if (SysUser.Instance.u_task_weekly[i].clear_flag == 0) {
						count++;
					}
				}

				if (m_task_weekly_len > u_task_weekly_len) {
					count = count + (m_task_weekly_len - u_task_weekly_len);
				}
			} else {
				count = count + m_task_weekly_len;
			}

			return count;
		}

		return 0;
	}

	private void setMissionDelegate() {
		// Once every rookie task is cleared, the badge count is the sum of the limited, daily and
		// weekly remaining counts. For example, 1 + 2 + 0 shows "3". At 0 the label is still set,
		// but the badge is hidden. ApplyColorIndex is 0 after the rookie tasks are cleared and 1
		// before.
		if (AppScene<AppSceneMypage>.Instance.TaskRookieAllClear()) {
			var fin = 0;
			fin += getTaskLimitedCount();
			fin += getTaskDailyCount();
			fin += getTaskWeeklyCount();
			if (fin > 0) {
				m_missionDisp.SetActive(true);
				m_missionLabelNum.text = fin.ToString();
			} else {
				m_missionDisp.SetActive(false);
				m_missionLabelNum.text = fin.ToString();
			}

			m_missionBtnBase.ApplyColorIndex = 0;
		} else {
			m_missionDisp.SetActive(false);
			m_missionBtnBase.ApplyColorIndex = 1;
		}

		AppClickSoundEventClick.Get(m_btnMission.gameObject).onClick += delegate (GameObject go) {
			// Rookie state is checked again at tap time. If it is cleared, the tap goes to the
			// daily mission screen. Otherwise a dialog opens whose second callback goes to the
			// rookie mission screen and whose first callback does nothing.
			if (AppScene<AppSceneMypage>.Instance.TaskRookieAllClear()){
				SetBeginDelegate (() => {
					AppSceneManager.Next (AppScreen.ScreenType.Mypage_Mission_Daily);
				});
			}else{
				MonoSingleton<MypageDialogManager>.Instance.CreateBtnMissionDialog(() => {

				}, () => {
					SetBeginDelegate (() => {
						AppSceneManager.Next (AppScreen.ScreenType.Mypage_Mission_Rookie);
					});
				});
			}
		};
	}
	#endregion

	#region フレンドボタン
	private void setFriendDelegate() {
		// The friend badge shows when either friend_flag or friend_accept_flag is 1.
		if (_mypageAnnounce.friend_flag == 1 || _mypageAnnounce.friend_accept_flag == 1) {
			m_friendDisp.SetActive(true);
		} else {
			m_friendDisp.SetActive(false);
		}

		AppClickSoundEventClick.Get(m_btnFriend.gameObject).onClick += delegate (GameObject go) {
			SetBeginDelegate(() => {
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Friend_List);
			});
		};
	}
	#endregion

	/// <summary>
	/// 最初の画面アニメーション開始
	/// </summary>
	private void startAnimation() {
		//表示のみのアニメーション
		AnimatorHelper.Get(m_ctrlPartsRAnimation).Play("In");
		AnimatorHelper.Get(m_ctrlPartsLAnimation).Play("In");

		//クリックできるやつ
		m_mypageMainBanner.In();
		m_mypageChangeBtn.In();
		// Everything after the entrance waits for the character's In callback. The first matching
		// case wins: stage Myroom_2, then Myroom_3, then a pending MyPage sub-tutorial, then
		// review mode. Only otherwise does the notice chain start at once.
		m_mypageCharacter.In(() => {
			//ここで初めてボタンがクリックできるようになる。

			AppUICollider.Off();

			// A Myroom_2 stage shows its navigation and then tutorialDialogFirst, which moves the
			// stage on to Myroom_3.
			int stage = SysUser.Instance.main_tutorial_id;
			if (stage == (int)TutorialStage.Myroom_2) {
				MonoSingleton<TutorialMainManager>.Instance.InNavi(stage, tutorialDialogFirst);
			}else if (stage == (int)TutorialStage.Myroom_3) {
				inNavi19();
			} else if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.MyPage)) {
				// With a pending MyPage sub-tutorial, the notice chain starts only after the sub
				// manager's In finishes.
				AppScene<AppSceneMypage>.Instance.subManager.In(()=> {
					myPageStartInformation();
				}, true);
			} else if( MonoSingleton<AppUser>.Instance.IsReview ){
				// Review mode shows the Review_Mypage_1 navigation and then puts the cursor on the
				// footer. The notice chain is not started on this path.
				var call1 = new System.Action( ()=>{
					MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.FooterActing, null);
				});
				MonoSingleton<TutorialMainManager>.Instance.InNavi(TutorialMainDef.ID.Review_Mypage_1, call1);
			} else {
				myPageStartInformation();
			}
		});
	}

	/// <summary>
	/// チュートリアル第一ダイアログ
	/// </summary>
	private void tutorialDialogFirst() {
		// The server gets the new stage Myroom_3 only after the sub manager's In finishes. A
		// non-OK status opens the network error dialog and stops, so the second navigation is not
		// shown.
		AppScene<AppSceneMypage>.Instance.subManager.In(() => {
			SysRequestTutorial.SetMainTutorialID((int)TutorialStage.Myroom_3, statusCode => {
				if (statusCode != Comm.Api.enStatusCode.OK) {
					DialogNetworkError.OpenTop(statusCode);
					return;
				}
				inNavi19();
			});
		}, true);
	}

	private void inNavi19() {
		// Both the Myroom_3 start case and the end of tutorialDialogFirst come here, so both reach
		// tutorialDialogSecond after the same navigation.
		MonoSingleton<TutorialMainManager>.Instance.InNavi((int)TutorialStage.Myroom_3, tutorialDialogSecond);
	}

	/// <summary>
	/// チュートリアル第二ダイアログ
	/// </summary>
	private void tutorialDialogSecond() {
		MonoSingleton<MypageDialogManager>.Instance.CreateTutorialSecondDialog(() => {
			tutorialDialogSecondFinish();
		});
	}

	/// <summary>
	/// チュートリアル第二ダイアログ終了
	/// </summary>
	private void tutorialDialogSecondFinish() {
		// When the finish dialog's callback runs, the exit animation starts with JumpTop as its
		// finish step. The cursor and filter are switched off right away, without waiting for the
		// exit to end.
		MonoSingleton<MypageDialogManager>.Instance.CreateTutorialSecondFinishDialog(() => {
			SetBeginDelegate(()=> {
				AppSceneManager.JumpTop();
			});
			MonoSingleton<TutorialMainManager>.Instance.OffCursor();
			MonoSingleton<TutorialMainManager>.Instance.OffFilter();
		});
	}

	/// <summary>
	/// マイページスタート時通知
	/// </summary>
	private void myPageStartInformation() {

		//初期化
		if (_informationCheckList == null) {
			// The list of tried notice kinds belongs to this object and is created on the first
			// call. Each later call in the chain shares it and skips what was already tried.
			_informationCheckList = new List<int>();
		}

		// Set when any of the limited, weekly or daily last-get task ids is non-null. The
		// RewardGet step uses it.
		var rookeGetFlag = false;
		if (_mypageAnnounce != null) {
			if ((_mypageAnnounce.last_get_task_limited_id != null)
				|| (_mypageAnnounce.last_get_task_weekly_id != null)
				|| (_mypageAnnounce.last_get_task_daily_id != null)) {
				rookeGetFlag = true;
			}
		}

		// The Information step auto-opens only when the stored revision differs from RevBasic. The
		// new revision is then stored, so the same revision is not auto-opened again.
		var check = AppSaveDataManager.GetString(INFORMATION_KEY, string.Empty);
		var read = Comm.ApiCommManager.Instance.RevBasic;

		// This is the Information value that informationOverlapCheck last wrote, read before this
		// call records any. Steps guarded by notification < X are skipped when the stored value is
		// X or later, which relies on the enum's numeric order starting at 1. It is kept in
		// AppGlobalManager rather than in this object's list, so it can come from an earlier
		// chain.
		var notification = AppGlobalManager.GetInt(NOTIFICATION_KEY, 0);

		// Each call shows at most one notice. The chain moves on because each notice's close
		// callback, or the branch itself when it has nothing to show, calls this method again.
		// Where informationOverlapCheck comes first in a condition, it records its kind even if
		// the rest of the condition fails. Where the notification guard comes first, && skips the
		// check when the guard fails.
		var nextFlag = true;
		//お知らせ
		if (informationOverlapCheck((int)Information.Information) && check != read) {
			//メッセージのインフォメーションダイアログ
			informationDialog();
			nextFlag = false;

			//インフォメーションを読んだ
			AppSaveDataManager.SetString(INFORMATION_KEY, read);
			AppSaveDataManager.Save();

		//ストーリー開放
		} else if (informationOverlapCheck((int)Information.StoryOpen)
			&& _mypageAnnounce != null
			&& _mypageAnnounce.story_open_flag == 1) {
			//ストーリー解放
			storyOpenDialog();
			nextFlag = false;

		//ランク入れ替え
		} else if (informationOverlapCheck((int)Information.RankReplace)
			&& _mypageAnnounce != null
			&& _mypageAnnounce.rank_replace_reward != null) {
			//ランク入れ替え
			rankReplaceDialog(_mypageAnnounce.rank_replace_reward, _mypageAnnounce.rank_replace_old_rank);
			nextFlag = false;

		//フレンドお知らせ
		} else if (notification < (int)Information.FlowerPoint && informationOverlapCheck((int)Information.FlowerPoint)
			&& Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.total_friend_point > 0) {
			//show flower point on mypage
			flowerPointBeltWindow();
			nextFlag = false;

		//プレゼントボックス
		} else if (notification < (int)Information.PresentBox && informationOverlapCheck((int)Information.PresentBox)
			&& Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.box_alert_flag == 1){
			//プレゼントが受け取れない
			presentBoxWarningBeltWindow();
			nextFlag = false;

		//イベント終了
		} else if (informationOverlapCheck((int)Information.EventFinish)
			&& _mypageAnnounce != null
			&& _mypageAnnounce.event_finish_flag == 1) {
			//イベント終了ダイアログ
			eventFinishDialog(_mypageAnnounce.change_item);
			nextFlag = false;

		//イベント報酬受取
		} else if (informationOverlapCheck((int)Information.EventReward)
			&& _mypageAnnounce != null
			&& _mypageAnnounce.event_reward_receipt_flag == 1) {
			//イベント報酬受取とイベント終了ダイアログ
			//一番イベントIDが最新のカードを探す
			if (SysUser.Instance.u_event_training_card != null) {
				// Among cards with get_flag 1, the highest event_id wins, and ties keep the first
				// card. For example, cards (event 3, card 10), (event 5, flag 0, card 20) and
				// (event 4, card 30) give card 30. The search starts from event 0, so a card with
				// event_id 0 or less is never picked.
				var card_len = SysUser.Instance.u_event_training_card.Length;
				var i_event_id = 0;
				var card_id = 0;
				for (int i = 0; i < card_len; i++) {
					if (i_event_id < SysUser.Instance.u_event_training_card[i].event_id 
						&& SysUser.Instance.u_event_training_card[i].get_flag == 1) {
						i_event_id = SysUser.Instance.u_event_training_card[i].event_id;
						card_id = SysUser.Instance.u_event_training_card[i].card_id;
					}
				}
				
				// A card_id of 0 means no card qualified, so the chain moves to the next notice
				// without a dialog. A null card array does the same.
				if (card_id != 0) {
					createGetRewardItemDialog(_mypageAnnounce.change_item, card_id);
					nextFlag = false;
				} else {
					nextFlag = false;
					myPageStartInformation();
				}
			} else {
				nextFlag = false;
				myPageStartInformation();
			}
		
		//アイテム変換対象アイテムの保持アラート
		} else if (informationOverlapCheck((int)Information.ChangeItem)
			&& _mypageAnnounce != null
			&& _mypageAnnounce.change_item != null) {
			//アイテム変換
			var max = _mypageAnnounce.change_item.Length;
			// Only the first item with change_type 1 gets a dialog. Its first callback continues
			// the chain, and its second leaves for the present list. When no item has change_type
			// 1, the chain simply moves on.
			var check_flag = false;
			for (int i = 0; i < max; i++) {
				if (_mypageAnnounce.change_item[i].change_type == 1) {
					//変換対象のものが入ったら飛ばす
					nextFlag = false;
					check_flag = true;
					MonoSingleton<MypageDialogManager>.Instance.CreateChangeItemDialog(
						_mypageAnnounce.change_item[i].item_id, _mypageAnnounce.change_item[i].change_item_id, _mypageAnnounce.change_item[i].num, () => {
							myPageStartInformation();
						}, () => {
							SetBeginDelegate(()=> {
								AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
							});
						}
					);
					break;
				}
			}

			//超えたら飛ばす
			if (!check_flag) {
				nextFlag = false;
				myPageStartInformation();
			}

		//ダイヤ所持数アラート
		} else if (notification < (int)Information.DiamondAlert && informationOverlapCheck((int)Information.DiamondAlert) 
			&& Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.diamond_alert_flag == 1){
			diamondAlertBeltWindow();
			nextFlag = false;

		//称号GET
		} else if (informationOverlapCheck((int)Information.TitleGet)
			&& _mypageAnnounce != null 
			&& _mypageAnnounce.last_get_title_id!=null) {
			//インフォメーションで称号をゲットしたダイアログ
			//ゲットしたらtrueになったままになるので、ゲットしたらニューオープンを閉じるフラグを立てる必要あり
			titleGetWindow();
			nextFlag = false;

		//報酬GET
		} else if (informationOverlapCheck((int)Information.RewardGet)
			&& _mypageAnnounce != null
			&& rookeGetFlag) {
			//達成/期間限定ミッション、デイリーミッション、ウィークリーミッション、ガンバリング報酬受け取り誘導ウィンドウ
			rewardGetWindow();
			nextFlag = false;

		//ルーキー報酬GET
		} else if (informationOverlapCheck((int)Information.RookieGet)
			&& _mypageAnnounce != null
			&& _mypageAnnounce.last_get_task_rookie_id!=null) {
			rookieGetWindow();
			nextFlag = false;

		//購入報酬の配布漏れ対策
		} else if (notification < (int)Information.ReceiptCheck && informationOverlapCheck((int)Information.ReceiptCheck)) {
			// A set exceptionFlag shows the retry dialog. Otherwise a pending product runs receipt
			// verification with the Refresh type, and with neither the chain moves on. Each path
			// calls this method again when done.
			if(MonoSingleton<InAppPurchaseManager>.Instance.exceptionFlag){
				//内部DBの保存に失敗しているので再試行を促す
				MonoSingleton<InAppPurchaseManager>.Instance.ExceptionDialog("Mypage", ()=> {
					myPageStartInformation();
				}
				);
			}else if(MonoSingleton<InAppPurchaseManager>.Instance.product != null){
				//レシートチェックをして報酬Dialogを表示する
				var type = InAppPurchaseManager.ReceiptCheckType.Refresh;
				MonoSingleton<InAppPurchaseManager>.Instance.VerifyCheckDialog("Mypage", ()=> {
					myPageStartInformation();
				}, type);
			}else{
				//該当レシートが存在しない
				myPageStartInformation();
			}
			nextFlag = false;
			notification = (int)Information.ReceiptCheck;
		} else {
			//終了
			informationFinish();
			nextFlag = false;
		}

		//次へ行く
		if (nextFlag) {
			myPageStartInformation();
		}
	}

	/// <summary>
	/// 重複通知チェック
	/// </summary>
	/// <param name="information_">定義してある表示用の数字の中から対応しているものを入れる</param>
	/// <returns>TRUE以内ならFALSEが返ってくる</returns>
	private bool informationOverlapCheck(int information_) {
		// This is a linear search, and calling it changes state. A kind already in the list
		// returns false and changes nothing. A new kind is appended, written to NOTIFICATION_KEY,
		// and returns true.
		var max = _informationCheckList.Count;
		for (int i = 0; i < max; i++) {
			if (_informationCheckList[i] == information_) {
				return false;
			}
		}

		_informationCheckList.Add(information_);
		AppGlobalManager.SetInt(NOTIFICATION_KEY, information_);
		return true;
	}

	/// <summary>
	/// 情報を見るダイアログをOPENする
	/// </summary>
	private void informationDialog() {
		//Informationで表示する情報を取得する
		var m_info = Comm.ApiCommManager.Instance.DataStoreReader.InfoConfig.body;

		// The dialog gets the all-news URL from InfoConfig, with SetBeginDelegate as its exit
		// step.
		var url = m_info.url_news_all;

		MonoSingleton<MypageDialogManager>.Instance.CreateInformationDialog(() => {
			// When the chain's first step opened the dialog, the key is Information and closing it
			// continues the chain. Once the chain has tried a later kind, the key holds that kind,
			// and closing only clears the message badge.
			int notification = AppGlobalManager.GetInt(NOTIFICATION_KEY, 0);
			if (notification == (int)Information.Information) {
				myPageStartInformation();
			}

			//そしてメッセージボタンのNewを消す
			m_messageDisp.SetActive(false);
		}, SetBeginDelegate, url);
	}

	/// <summary>
	/// ストーリー解放ダイアログ
	/// </summary>
	private void storyOpenDialog() {
		MonoSingleton<MypageDialogManager>.Instance.CreateStoryOpenDialog(() => {
			myPageStartInformation();
		});
	}

	/// <summary>
	/// ランクが入れ変わったので報酬をやるダイアログ
	/// </summary>
	private void rankReplaceDialog(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject ItemEventInfoRootObject_, int oldPlyerRank_) {
		// The caller passes rank_replace_reward only when it is non-null. The old rank goes to the
		// dialog along with it.
		if (ItemEventInfoRootObject_ != null) {
			MonoSingleton<MypageDialogManager>.Instance.CreateRankReplaceDialog(ItemEventInfoRootObject_, oldPlyerRank_, () => {
				myPageStartInformation();
			});
		}
	}

	/// <summary>
	/// 保持しているフラワーポイント通知
	/// </summary>
	private void flowerPointBeltWindow() {
		// One belt is created lazily and shared by the flower point, present box and diamond
		// notices. Each In call gives it new text and a close callback that continues the chain.
		if (m_belt == null) {
			//BELT
			m_belt = UIDialogManager.CreateBelt(App.UI.Front, "Mypage");
		}

		// The text is built from dialog string 1576 with three arguments: string 1577 filled with
		// friend_support_count, string 1578 filled with friend_flower_count, and
		// total_friend_point.
		var reward1 = string.Format(
			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 1576),
			string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 1577), Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.friend_support_count),
			string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 1578), Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.friend_flower_count),
			Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body.total_friend_point
		);
		m_belt.In(reward1, (GameObject obj) => {
			myPageStartInformation();
		});
	}

	/// <summary>
	/// ギフトボックスの空きが無い通知
	/// </summary>
	private void presentBoxWarningBeltWindow() {
		if (m_belt == null) {
			//BELT
			m_belt = UIDialogManager.CreateBelt(App.UI.Front, "Mypage");
		}

		// Shows dialog string 1579 as is, with no format arguments.
		var npFlame = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 1579);
		m_belt.In(npFlame, (GameObject obj) => {
			myPageStartInformation();
		});
	}

	/// <summary>
	/// イベント終了
	/// </summary>
	private void eventFinishDialog(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[] ChangeItemObject_) {
		// With change items present, the finish dialog opens only if one of them has change_type
		// 1. Otherwise nothing opens here, and since the caller has already set nextFlag to false,
		// the next notice is tried directly.
		if (ChangeItemObject_ != null) {
			var max = ChangeItemObject_.Length;
			var opened = false;
			for (int i = 0; i < max; i++) {
				if (ChangeItemObject_[i].change_type == 1) {
					opened = true;
					//変換対象アイテムがある場合
					//イベント終了画面を表示
					MonoSingleton<MypageDialogManager>.Instance.CreateEventFinishDialogToClose(() => {
						myPageStartInformation();
					});
					break;
				}
			}
			if (!opened) {
				myPageStartInformation();
			}
		} else {
			// With no change items, the reward receipt flag picks the dialog. A value of 1 shows
			// the finish-to-close dialog. Anything else shows the to-present dialog, whose second
			// callback leaves for the present list.
			if (_mypageAnnounce.event_reward_receipt_flag == 1) {
				//イベント報酬があった場合
				//イベント報酬受取画面を表示
				MonoSingleton<MypageDialogManager>.Instance.CreateEventFinishDialogToClose(() => {
					myPageStartInformation();
				});
			} else {
				//イベント報酬も無いし、アイテム変換もしていない場合
				//イベント報酬プレゼントボックス画面を表示
				MonoSingleton<MypageDialogManager>.Instance.CreateEventFinishDialogToPresent(() => {
					myPageStartInformation();
				}, () => {
					SetBeginDelegate(() => {
						AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
					});
				});
			}
		}
	}

	/// <summary>
	/// イベント報酬の獲得画面のみを表示する
	/// </summary>
	private void createGetRewardItemDialog(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject[] ChangeItemObject_,int? optionId_) {
		// optionId_ is the card id found by myPageStartInformation. If any item has change_type 1,
		// only the reward dialog is shown. If none does, the chain skips straight to the next
		// notice. A null array shows the to-present variant, whose second callback leaves for the
		// present list.
		if (ChangeItemObject_ != null) {
			var max = ChangeItemObject_.Length;
			var opened = false;
			for (int i = 0; i < max; i++) {
				if (ChangeItemObject_[i].change_type == 1) {
					opened = true;
					//変換対象アイテムがある場合
					//イベント報酬獲得画面のみを表示
					MonoSingleton<MypageDialogManager>.Instance.CreateGetRewardItemDialog(()=> {
						myPageStartInformation();
					}, optionId_);
					break;
				}
			}
			if (!opened) {
				myPageStartInformation();
			}
		} else {
			//イベント報酬プレゼントボックス画面を表示
			MonoSingleton<MypageDialogManager>.Instance.CreateGetRewardItemDialogToPresent(()=> {
				myPageStartInformation();
			},() => {
				SetBeginDelegate(() => {
					AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
				});
			}, optionId_);
		}
	}

	/// <summary>
	/// 持っているダイヤモンドの数がMAX値未満になりそうな通知
	/// </summary>
	private void diamondAlertBeltWindow() {
		if (m_belt == null) {
			//BELT
			m_belt = UIDialogManager.CreateBelt(App.UI.Front, "Mypage");
		}

		//3447:保有ダイヤがあと少しで、ガチャやアイテム購入に使用できるジェムの制限数に達してしまいます。\n不要なサポートを売却していただくか、常時サポートを変更してください。
		var title3 = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3447);
		// Closing the belt continues the chain.
		m_belt.In(title3, (GameObject obj) => {
			myPageStartInformation();
		});
	}

	/// <summary>
	/// 称号取得
	/// </summary>
	private void titleGetWindow() {
		// Closing the title announce continues the chain. Its second callback leaves for the title
		// menu through the exit animation.
		MenuTitleAnnounceManager.Instance.Announce(() => {
			myPageStartInformation();
		}, () => {
			SetBeginDelegate(() => {
				AppSceneManager.Next(AppScreen.ScreenType.Menu_Title);
			});
		},"Mypage");
	}

	/// <summary>
	/// 報酬受取
	/// </summary>
	private void rewardGetWindow() {
		// Mypage string 2146 is the window text. The first callback continues the chain, and the
		// third leaves for the daily mission screen through the exit animation.
		ChallengeUtil.InClearTask(() => {
			myPageStartInformation();
		},PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 2146), () => {
			SetBeginDelegate(() => {
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Mission_Daily);
	   		});
		},App.UI.Front,"Mypage");
	}

	/// <summary>
	/// ルーキー報酬受取
	/// </summary>
	private void rookieGetWindow() {
		// Closing continues the chain. The second callback leaves for the rookie mission screen
		// through the exit animation.
		MonoSingleton<MypageDialogManager>.Instance.CreateRookieGetDialog(() => {
			myPageStartInformation();
		}, () => {
			SetBeginDelegate(() => {
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Mission_Rookie);
			});
		});
	}

	private void informationFinish() {

		// This runs once the chain has nothing left to show. From then on, the Android back button
		// opens InAppKillDialog when CanInDialog allows it.
		AppAndroidBackManager.SetDelegate(() => {
			if (AppAndroidBackManager.CanInDialog()) {
				AppAndroidBackManager.InAppKillDialog();
			}
		});

		//吹き出し更新
		m_mypageBalloon.In(AppScene<AppSceneMypage>.Instance.selectCharaNumber);

		//キャラの自動吹出
		StartCoroutine(autoLooping());
	}

	/// <summary>
	/// オート切り替え
	/// </summary>
	IEnumerator autoLooping() {
		// The loop runs once per frame while m_autoFlag stays true. SetBeginDelegate clears it,
		// which ends the loop.
		m_autoFlag = true;

		//ブレーク用フラグ
		while (m_autoFlag == true) {
			// The counters are fields and are not zeroed here, so time from before this call, and
			// the zeroing done by the banner and character callbacks, carry over. A move needs
			// strictly more than 5 seconds. At 60 frames a second, each frame adds about 0.0167,
			// so the banner moves after just over 300 frames.
			m_bannerAutoScrollCount += AppTime.deltaTime;
			//5.0f秒に1回目動かす
			if (m_bannerAutoScrollCount > m_bannerAutoScrollTime) {
				//バナー自動移動
				m_mypageMainBanner.Auto();
				m_bannerAutoScrollCount = 0.0f;
			}

			// The balloon timer works the same way with a 20-second limit. The character tap and
			// character switch callbacks also zero it.
			m_ballonAutoChangeTimeCount += AppTime.deltaTime;
			//20.0f秒に1回変更する
			if (m_ballonAutoChangeTimeCount > m_ballonAutoChangeTime) {
				//吹き出し自動変更
				m_mypageBalloon.Auto();
				m_ballonAutoChangeTimeCount = 0.0f;
			}

			// Waits one frame before the next pass.
			yield return 0;
		}

		yield return 0;
	}
}
