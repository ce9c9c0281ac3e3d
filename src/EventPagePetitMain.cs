/*
 * Drives the petit event page. Awake wires the button callbacks once, and Init builds an
 * EventPagePetitData snapshot and pushes it into the label, button, character and footer parts
 * before starting the banner download and the in-animation. Refresh rebuilds the snapshot but
 * updates only the story ids, buttons and labels. Page transitions go through
 * AnimationGroup.OutToNext or AnimAllOut, so the out-animation finishes before the next screen or
 * footer action proceeds. The nested voice button keeps an index into the character's voice list
 * and moves through it one entry per tap.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEvent;

/// <summary>
/// メインのプチEVページ.
/// </summary>
public class EventPagePetitMain : EventPageCommon
{
    #region Define

    /// <summary>
    /// Sentinel that getMainStoryState writes to both story ids when it has no episode to offer.
    /// </summary>
    private const int NumberHyphen = -1;

    /// <summary>
    /// Argument keys sent with the transition to a specific main-story episode.
    /// </summary>
    private const string StoryIdKey = "storyId";

    private const string StoryEpisodeId = "storyEpisodeId";
    #endregion Define

    #region Serialized Field

    /// <summary>
    /// アニメーショングループ.
    /// </summary>
    [Header("アニメーショングループ")]
    [SerializeField]
    private AnimationGroup m_animationGroup;

    /// <summary>
    /// ボタングループ.
    /// </summary>
    [Header("ボタングループ")]
    [SerializeField]
    private ButtonGroup m_buttonGroup;

    /// <summary>
    /// ラベルグループ.
    /// </summary>
    [Header("ラベルグループ")]
    [SerializeField]
    private LabelGroup m_labelGroup;

    /// <summary>
    /// 立ち絵.
    /// </summary>
    [Header("立ち絵")]
    [SerializeField]
    private CtrlChara m_ctrlChara;

    /// <summary>
    /// バナー.
    /// </summary>
    [Header("バナー")]
    [SerializeField]
    private EventPagePetitBanner m_banner;

    #endregion Serialized Field

    #region Field

    /// <summary>
    /// プチEVページデータ.
    /// </summary>
    private EventPagePetitData m_eventPagePetitData;

    /// <summary>
    /// ストーリーID.
    /// </summary>
    private int m_storyId = 1;

    /// <summary>
    /// ストーリーエピソードID.
    /// </summary>
    private int m_storyEpisodeId = 1;
    #endregion Field

    #region Unity

    /// <summary>
    /// Handlers are attached once here; Init and Refresh later change only the data those handlers
    /// read, such as m_storyId and the voice list.
    /// </summary>
    public void Awake()
    {
        this.m_buttonGroup.Awake(this.onMainStory, this.onActing, this.onEventScout);
        this.m_labelGroup.Awake();
    }
    #endregion Unity

    #region Public method

    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    public void Init(int eventId_)
    {
        // Each call builds a fresh snapshot. The story ids are copied into fields because
        // onMainStory reads them later, when the button is tapped.
        this.m_eventPagePetitData = new EventPagePetitData(eventId_);
        this.m_storyId = this.m_eventPagePetitData.StoryId;
        this.m_storyEpisodeId = this.m_eventPagePetitData.StoryEpisodeId;
        this.m_buttonGroup.Init(this.m_eventPagePetitData.BalloonEnable, this.m_eventPagePetitData.VoiceDataList);
        this.m_labelGroup.Init(this.m_eventPagePetitData.TotlaExp, this.m_eventPagePetitData.NextRewardExp, this.m_eventPagePetitData.EventLimit, this.m_eventPagePetitData);
        this.m_ctrlChara.Init(this.m_eventPagePetitData.CardId);
        // The footer is configured only here, not in Refresh.
        this.setStaticMenu(MonoSingleton<StaticMenu>.Instance, this.m_eventPagePetitData.TitleBar);
        this.m_banner.StartResourceDownload();
        // The end flag selects Mode02 for an ended event and Mode01 otherwise, before the shared
        // in-animations play.
        this.m_animationGroup.AnimAllIn(this.m_eventPagePetitData.EventEndFlag);
    }

    /// <summary>
    /// 再表示.
    /// </summary>
    /// <param name="eventId_">イベントID.</param>
    public void Refresh(int eventId_)
    {
        // Unlike Init, this leaves the character image, footer, banner and animations untouched
        // and updates only the story ids, buttons and labels.
        this.m_eventPagePetitData = new EventPagePetitData(eventId_);
        this.m_storyId = this.m_eventPagePetitData.StoryId;
        this.m_storyEpisodeId = this.m_eventPagePetitData.StoryEpisodeId;
        this.m_buttonGroup.Init(this.m_eventPagePetitData.BalloonEnable, this.m_eventPagePetitData.VoiceDataList);
        this.m_labelGroup.Init(this.m_eventPagePetitData.TotlaExp, this.m_eventPagePetitData.NextRewardExp, this.m_eventPagePetitData.EventLimit, this.m_eventPagePetitData);
    }

    /// <summary>
    /// フッターの設定.
    /// </summary>
    /// <param name="staticMenu_">フッター.</param>
    /// <param name="titleBar_">フッターのデータ.</param>
    public void setStaticMenu(StaticMenu staticMenu_, EventPagePetitData.StaticMenuTitleBar titleBar_)
    {
        staticMenu_.SetTitleBarText(titleBar_.title, titleBar_.firstInfoText, titleBar_.secondInfoText, titleBar_.thirdInfoText);
        // The footer's begin delegate first plays the page's out-animation and passes
        // staticMenu_.Finish as its completion, so Finish runs only after the character
        // out-animation ends.
        staticMenu_.SetBeginDelegate(() =>
        {
            this.m_animationGroup.AnimAllOut(staticMenu_.Finish);
        });
        staticMenu_.SetPageTop(this.onMypege);
        // The back entry takes the scene's EventId rather than the snapshot's EventId.
        staticMenu_.AddBack(AppScene<AppSceneEventPage>.Instance.EventId, null);
    }
    #endregion Public method

    #region Private method

    /// <summary>
    /// マイページ遷移.
    /// </summary>
    private void onMypege()
    {
        this.m_animationGroup.OutToNext(AppScreen.ScreenType.Mypage_Top);
    }

    /// <summary>
    /// メインストーリー遷移.
    /// </summary>
    private void onMainStory()
    {
        // Both ids equal -1 only when getMainStoryState found nothing to offer; that case opens
        // the main story top, and any other pair opens that episode. Example: ids 3 and 2 go to
        // Story_Main_Story with storyId 3 and storyEpisodeId 2.
        if (this.m_storyId == NumberHyphen && this.m_storyEpisodeId == NumberHyphen)
        {
            this.m_animationGroup.OutToNext(AppScreen.ScreenType.Story_Main_Top);
        }else
        {
            var storyId = this.m_storyId;
            var episodeId = this.m_storyEpisodeId;
            this.m_animationGroup.OutToNext(AppScreen.ScreenType.Story_Main_Story, new KeyValuePair<String,System.Object>(StoryIdKey, storyId), new KeyValuePair<String,System.Object>(StoryEpisodeId, episodeId));
        }
    }

    /// <summary>
    /// 演目リスト遷移.
    /// </summary>
    private void onActing()
    {
            this.m_animationGroup.OutToNext(AppScreen.ScreenType.Acting_Main);

    }


    /// <summary>
    /// バナーのボタンが押された時.
    /// </summary>
    private void onEventScout()
    {
        // Transition fields come from the scene's banner master object; AnimAllOut is handed to
        // TapBannerSceneNext as the out-animation it uses.
        m_banner.TapBannerSceneNext(
            AppScene<AppSceneEventPage>.Instance.MEventBannerObj.transition_type,
            AppScene<AppSceneEventPage>.Instance.MEventBannerObj.transition_link,
            AppScene<AppSceneEventPage>.Instance.MEventBannerObj.url,
            this.m_animationGroup.AnimAllOut);
    }

    /// <summary>
    /// ラベルのまとめ.
    /// </summary>
    [Serializable]
    private class LabelGroup
    {
        /// <summary>
        /// 累計EXPラベル.
        /// </summary>
        [Header("累計EXPラベル")]
        [SerializeField]
        private EventPageCommon.LabelBase m_ctrlPoint;

        /// <summary>
        /// 次の報酬までラベル.
        /// </summary>
        [Header("次の報酬までラベル")]
        [SerializeField]
        private EventPageCommon.ButtonLabel m_ctrlNext;

        /// <summary>
        /// 期間.
        /// </summary>
        [Header("期間")]
        [SerializeField]
        private EventPageCommon.LabelBase m_info;

        /// <summary>
        /// 次の報酬までのデータ.
        /// </summary>
        private EventPageNextRewardData m_nextRewardData;


        /// <summary>
        /// 初期化.
        /// </summary>
        public void Awake()
        {
            // Tapping the next-reward label opens the dialog built by onNextReward.
            this.m_ctrlNext.Set(this.onNextReward, true);
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        /// <param name="totalExp_">累計アピールポイント</param>
        /// <param name="nextRewardExp_">次回報酬アピールポイント</param>
        /// <param name="eventLimit_">期間終了日</param>
        public void Init(long totalExp_, int nextRewardExp_, DateTime eventLimit_,EventPagePetitData eventPageVoteData_)
        {
            // Zero or a negative value shows a hyphen; otherwise the number gets group separators,
            // and the unit text follows in either case. Example: 12345 becomes "12,345" followed
            // by UnitNameStr, and 0 becomes "- " followed by it.
            m_ctrlPoint.Label = (totalExp_ <= 0 ? "- " : totalExp_.ToString("#,0")) + eventPageVoteData_.UnitNameStr;
            // The next-reward label also uses UnitNameStr, not PointStr.
            m_ctrlNext.Label = (nextRewardExp_ <= 0 ? "- " : nextRewardExp_.ToString("#,0")) + eventPageVoteData_.UnitNameStr;

            var dateTimeMessage = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet05);
            // "M/d H:mm" prints the month and day without leading zeros and a 24-hour time with
            // two-digit minutes, inserted into the localized period message.
            m_info.Label = string.Format(dateTimeMessage, eventLimit_.ToString("M/d H:mm"));

            // onNextReward reads this field, so the dialog depends on Init having run at least
            // once.
            this.m_nextRewardData = eventPageVoteData_.NextRewardData;
        }

        /// <summary>
        /// 次の報酬ダイアログを開く.
        /// </summary>
        private void onNextReward()
        {
            string defTitleMessage = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title14);
            // A next-reward point of zero or below selects the text with the event maximum and the
            // loop interval, and opens the dialog without item info. Otherwise the text shows the
            // remaining points and the dialog receives the reward's item info.
            if (this.m_nextRewardData.NextRewardPoint <= 0)
            {
                string message = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text15);
                // A null loop interval is shown as 0.
                int loopInterval = this.m_nextRewardData.LoopIntervalPoint == null ? 0 : (int)this.m_nextRewardData.LoopIntervalPoint;
                string resultMessage = System.String.Format(message, this.m_nextRewardData.EventMaxPoint.ToString("#,0"), loopInterval.ToString("#,0"));
                AppScene<AppSceneEventPage>.Instance.NextRewardDialogOpenCommon(resultMessage, defTitleMessage, null);
            }
            else
            {
                string message = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text14);
                string resultMessage = System.String.Format(message, this.m_nextRewardData.NextRewardPoint.ToString("#,0"));
                AppScene<AppSceneEventPage>.Instance.NextRewardDialogOpenCommon(resultMessage, defTitleMessage, this.m_nextRewardData.ItemEventInfoObject);
            }
        }
    }


    /// <summary>
    /// ボタンをまとめる.
    /// </summary>
    [Serializable]
    private class ButtonGroup
    {
        /// <summary>
        /// 報酬リストボタン.
        /// </summary>
        [Header("報酬リストボタン")]
        [SerializeField]
        private EventPageCommon.ButtonBase m_btnReward;

        /// <summary>
        /// 遊び方ボタン.
        /// </summary>
        [Header("遊び方ボタン")]
        [SerializeField]
        private EventPageCommon.ButtonBase m_btnHowTo;

        /// <summary>
        /// 「メインストーリーへ」ボタン.
        /// </summary>
        [Header("「メインストーリーへ」ボタン")]
        [SerializeField]
        private AttachBalloonButton m_btnEvStory;

        /// <summary>
        /// 「演目選択へ」ボタン.
        /// </summary>
        [Header("「演目選択へ」ボタン")]
        [SerializeField]
        private EventPageCommon.ButtonBase m_evActing;

        /// <summary>
		/// ボイス再生ボタン.
		/// </summary>
		[Header("ボイス再生ボタン")]
        [SerializeField]
        private VoiceButton m_ctrlVoiceBtn;

        /// <summary>
		/// バナーのボタン.
		/// </summary>
		[Header("バナーボタン")]
        [SerializeField]
        private EventPageCommon.ButtonBase m_btnBanner;

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Awake(Action onMainStory_, Action onActing_, Action onBanner_)
        {
            // The reward list and how-to buttons open scene dialogs directly; the story, acting
            // and banner actions come from the owning page.
            this.m_btnReward.Set(this.onRewardList, true);
            this.m_btnHowTo.Set(this.onHowTo, true);
            this.m_btnEvStory.Set(onMainStory_, true);
            this.m_evActing.Set(onActing_, true);
            // Also attaches the voice button's own play handler.
            this.m_ctrlVoiceBtn.Awake();
            this.m_btnBanner.Set(onBanner_, true);
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Init(bool enamble_,List<VoiceData> voiceDataList_)
        {
            // The flag controls only the visibility of the new-episode balloon, not whether the
            // button responds.
            this.m_btnEvStory.Enable(enamble_);
            this.m_ctrlVoiceBtn.Init(voiceDataList_);
        }

      
        /// <summary>
        /// 報酬リスト遷移.
        /// </summary>
        private void onRewardList()
        {
            AppScene<AppSceneEventPage>.Instance.RewardListDialogOpen(UIDialogRewardListScrollMain.RewardTab.PointPetit);
        }

        /// <summary>
        /// 遊び方ダイアログ遷移.
        /// </summary>
        private void onHowTo()
        {
            AppScene<AppSceneEventPage>.Instance.HowToDialogOpen();
        }
    }

    /// <summary>
    /// バルーンをつけるボタン.
    /// </summary>
    [Serializable]
    private class AttachBalloonButton: EventPageCommon.ButtonBase
    {
        /// <summary>
        /// バルーン.
        /// </summary>
        [Header("バルーン")]
        [SerializeField]
        private GameObject m_ctrlPopInfo;

        /// <summary>
        /// バルーン文言.
        /// </summary>
        [Header("バルーン文言")]
        [SerializeField]
        private UILabel m_labelInfo;

        public void Enable(bool isActive_)
        {
            // The balloon text is set every time; only its visibility follows isActive_.
            this.m_labelInfo.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_MainStoryNew);
            this.m_ctrlPopInfo.SetActive(isActive_);
        }
    }

    /// <summary>
    /// 再生ボタン.
    /// </summary>
    [Serializable]
    private class VoiceButton : EventPageCommon.ButtonBase
    {

        /// <summary>
        /// ボイスボタン.
        /// </summary>
		[Header("ボイスボタン")]
        [SerializeField]
        private GameObject m_ctrlVoiceBtn;

        /// <summary>
        /// アニメーション.
        /// </summary>
		[Header("アニメーション")]
        [SerializeField]
        private Animator m_ctrlAudio;

        /// <summary>
        /// キューシートのパス書式.
        /// </summary>
        private const string cueSheetPath = "{0}/{1}";
        /// <summary>
        /// 現在の番号.
        /// </summary>
        private int m_currentNum = 0;

        /// <summary>
        /// アニメーターのヘルパー.
        /// </summary>
        AnimatorHelper m_animeHelper;

        /// <summary>
        /// 終了時に呼ばれるコールバック.
        /// </summary>
        protected Action m_finishDel;

        /// <summary>
        /// 再生リストのカウント.
        /// </summary>
        private int m_voiceDataListCount;

        /// <summary>
        /// 再生リスト.
        /// </summary>
        private List<VoiceData> m_voiceDataList;
      
        /// <summary>
        /// キューシート.
        /// </summary>
        private AppCueSheet m_cueSheet;

        /// <summary>
        /// 音声が再生中かどうか.
        /// </summary>
		private bool m_isPlayNow = false;

        /// <summary>
        /// 再生処理.
        /// </summary>
		private Action m_playNowDel = null;

        #region プロパティ

        /// <summary>
        /// カレント.
        /// </summary>
        private int CurrentNum {
            get{
                return this.m_currentNum;
            }
            // Setting a value equal to the list count wraps to 0, so stepping past the last entry
            // restarts the list. Example: with 3 voices the index runs 0, 1, 2, and then 3 is
            // stored as 0.
            set{
                // リストの数と同じなら次はゼロに戻す.
                if (value == m_voiceDataListCount){
                    this.m_currentNum = 0;
                }else{
                    this.m_currentNum = value;
                }
            }
        }
        #endregion プロパティ

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Awake()
        {
            // Registers the tap handler on the inherited button.
            this.Set(this.onVoicePlay, true);
        }

        /// <summary>
        /// 初期化.
        /// </summary>
        public void Init(List<VoiceData> voiceDataList_)
        {
			this.m_voiceDataListCount = voiceDataList_.Count;
            this.m_voiceDataList = voiceDataList_;
            // If the new list is shorter than the kept index, playback restarts at the first
            // entry; otherwise the position carries over across refreshes.
            if (this.m_currentNum >= this.m_voiceDataListCount)
            {
                this.m_currentNum = 0;
            }

            // The play button is shown only if at least one entry has a CueSheet different from
            // String.Empty.
            var isCueSheet = voiceDataList_.Find(x => x.CueSheet != String.Empty);
            m_ctrlVoiceBtn.SetActive(isCueSheet != null);
        }

        /// <summary>
        /// ボイス再生.
        /// </summary>
        private void onVoicePlay()
        {
			// While a voice plays, a tap queues the next entry and stops the current one. The
			// queued delegate runs from voicePlayFinishDel when the current voice's finish
			// callback fires, and it reads CurrentNum at that moment, not at the time of the tap.
			if (this.m_isPlayNow) {
				this.m_playNowDel = delegate(){
					var voiceData = this.m_voiceDataList[this.CurrentNum];
					this.voicePlay(voiceData.CueName.ToString());
					this.CurrentNum ++;
				};

				// ボイス再生中なら止める.
				voiceStop();
			}else{
				// Nothing is queued, so the finish callback of this play does not start another
				// voice.
				this.m_playNowDel = null;
				var voiceData = this.m_voiceDataList[this.CurrentNum];
				this.voicePlay(voiceData.CueName.ToString());
				this.CurrentNum ++;
			}
        }


		/// <summary>
		/// キューシートを利用した音声の読み込みと再生	
		/// </summary>
		private void voicePlay(string cueName_) {
			// Set before loading, so a tap during playback takes the queued path in onVoicePlay.
			this.m_isPlayNow = true;
            // CurrentNum is advanced only after this method returns, so this reads the same entry
            // whose cue name the caller passed.
            var voiceData = this.m_voiceDataList[this.CurrentNum];

			// The load path is Type and CueSheet joined by a slash; for example, Type "x" and
			// CueSheet "y" give "x/y".
			this.m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(
				voiceData.CueSheet,
				false,
				string.Format(
					cueSheetPath,
                    voiceData.Type,voiceData.CueSheet)
			);

			this.On();
			if (this.m_cueSheet != null) {
				// The finish callback clears the playing flag, plays the Off animation and runs
				// any queued voice.
				this.m_cueSheet.playVoice(cueName_, ()=>{voicePlayFinishDel(voiceData.CueName);});
			}
		}

		/// <summary>
		/// 再生終了時事項
		/// </summary>
		private void voicePlayFinishDel(int cueName_) {
			// The queued delegate runs once and is then cleared, so the voice it starts does not
			// trigger it again.
			this.m_isPlayNow = false;
			this.Off();
			if (this.m_playNowDel != null) {
				this.m_playNowDel();
				this.m_playNowDel = null;
			}
		}
		
		/// <summary>
		/// 再生停止
		/// </summary>
		private void voiceStop() {
			// Stops playback but leaves m_isPlayNow set; only the finish callback clears that
			// flag.
			this.Off();
			if (this.m_cueSheet != null) {
				this.m_cueSheet.stop();
			}
		}


        #region プロパティ

        /// <summary>
        /// アニメーター.
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                // Looks up the helper for m_ctrlAudio on first use and reuses it afterwards.
                if (m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_ctrlAudio);
                }
                return m_animeHelper;
            }
        }
        #endregion プロパティ


        #region 関数


        /// <summary>
        /// オフアニメーション再生.
        /// </summary>
        /// <param name="finishDel"></param>
        public void Off(Action finishDel = null)
        {
            // Storing the callback replaces any pending one, and the running animation is stopped
            // before Off plays, so a callback from an earlier On is dropped.
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play("Off", (go) =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// オンアニメーション再生.
        /// </summary>
        /// <param name="finishDel"></param>
        public void On(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play("On", (go) =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// アニメーション終了時.
        /// </summary>
        protected void onFinish()
        {
            if (this.m_finishDel != null)
            {
                this.m_finishDel();
            }
        }
        #endregion 関数
    }
    /// <summary>
    /// アニメーショングループ.
    /// </summary>
    [Serializable]
    private class AnimationGroup
    {
        /// <summary>
        /// キャラ.
        /// </summary>
        [Header("Ctrl_Chr")]
        [SerializeField]
        private AnimatorObject m_ctrlChr;

        /// <summary>
        /// メイン.
        /// </summary>
        [Header("Ctrl_Main")]
        [SerializeField]
        private AnimatorObject m_ctrlMain;

        /// <summary>
        /// モード.
        /// </summary>
        [Header("Ctrl_Mode")]
        [SerializeField]
        private PetitEventAnimatorObject m_ctrlMode;

        /// <summary>
        /// 情報.
        /// </summary>
        [Header("Ctrl_Info")]
        [SerializeField]
        private AnimatorObject m_ctrlInfo;

        /// <summary>
        /// 再生ボタン.
        /// </summary>
		[Header("Ctrl_VoiceBtn")]
        [SerializeField]
        private AnimatorObject m_btnVoice;


        /// <summary>
        /// ページのアニメーションInの制御
        /// </summary>
        /// <param name="isEvEnd_">イベントが終了しているかどうか</param>
        /// <param name="finishDel_">終了時に呼ばれる.</param>
        public void AnimAllIn(bool isEvEnd_, Action finishDel_ = null)
        {
            // Paired with AppUICollider.Off inside the character animation's completion. The other
            // three in-animations have no callback, so the character animation alone decides when
            // the sequence ends.
            AppUICollider.On();

            // モード毎に再生.
            if (isEvEnd_)
            {
                m_ctrlMode.Mode02();
            }
            else
            {
                m_ctrlMode.Mode01();
            }

            // 各アニメーションを再生.
            m_ctrlMain.In();
            m_ctrlInfo.In();
            m_btnVoice.In();
            m_ctrlChr.In(() =>
            {
                AppUICollider.Off();
                // The tutorial's FirstTimeIn is called after every in-animation, before the
                // caller's callback.
                AppScene<AppSceneEventPage>.Instance.EventPageSubTutorial.FirstTimeIn();
                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }

        /// <summary>
        /// ページのアニメーションOutの制御.
        /// </summary>
        /// <param name="finishDel_">終了時に呼ばれる</param>
        public void AnimAllOut(Action finishDel_ = null)
        {
            // Same pairing as in AnimAllIn: the collider is turned off and finishDel_ runs only
            // when the character out-animation completes.
            AppUICollider.On();

            // 各アニメーションを再生.
            m_ctrlMain.Out();
            m_ctrlInfo.Out();
            m_btnVoice.Out();
            m_ctrlChr.Out(() =>
            {
                AppUICollider.Off();

                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }


        /// <summary>
        /// アニメーションが終わった後に遷移する.
        /// </summary>
        /// <param name="type_">遷移シーン</param>
        /// <param name="args_">遷移に伴うデータ</param>
        public void OutToNext(AppScreen.ScreenType type_, params KeyValuePair<string,System.Object>[] args_)
        {
            this.AnimAllOut(() =>
           {
               // A params array is empty, not null, when no arguments are passed, so calls such as
               // onMypege also take this branch with zero arguments; the other branch runs only
               // for an explicit null.
               if (args_ != null)
               {
                   AppSceneManager.Next(type_, args_);
               }
               else
               {
                   AppSceneManager.Next(type_);
               }
           });
        }
    }

    /// <summary>
    /// アニメータークラス.
    /// </summary>
    [Serializable]
    private class PetitEventAnimatorObject : EventPageCommon.AnimatorObject
    {
        /// <summary>
        /// アニメーション再生
        /// </summary>
        /// <param name="finishDel"></param>
        public void Mode01(Action finishDel = null)
        {
            // Uses the callback field, the Anime helper and onFinish inherited from
            // EventPageCommon.AnimatorObject; Mode02 follows the same steps with its own state
            // name.
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play("Mode01", (go) =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// アニメーション再生
        /// </summary>
        /// <param name="finishDel"></param>
        public void Mode02(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play("Mode02", (go) =>
            {
                this.onFinish();
            });
        }
    }
    /// <summary>
    /// Shows the character card image on the page.
    /// </summary>
    [Serializable]
    private class CtrlChara
    {
        /// <summary>
        /// 立ち絵.
        /// </summary>
        [SerializeField]
        [Header("立ち絵")]
        private UITexture m_imgChr;
        #region 関数


        /// <summary>
        /// キャラクターセットカードイメージセット.
        /// </summary>
        /// <param name="cardId_">カードID.</param>
        public void Init(int cardId_)
        {
            // 立ち絵セット.
            var imageName = SysPath.GetCard20(cardId_);

            // Loads the card texture from the path that SysPath.GetCard20 gives for the card id,
            // under the "EventPage" group name.
            m_imgChr.mainTexture = AppResourceManager.Load<Texture>(imageName, "EventPage");
        }
        #endregion 関数
    }
    #endregion Private method
}
