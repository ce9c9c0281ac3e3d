/*
 * Drives the event ranking screen: onAwake points the ranking managers and string data at the
 * scene's event and maps each SearchType to a page request, then onStart fetches the top page and,
 * once it arrives, init builds the list, binds the buttons and plays the entrance animation. Every
 * search goes through rankSearch, which runs the mapped request and on success refreshes the
 * own-rank labels, the update message and the Mine button via setUp before calling the caller's
 * continuation. The nested UI classes wrap the serialized widgets, and most derive from
 * AnimatorObject so they can play named animator states with a completion callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventRankingMain : MonoBehaviour
{
    /// <summary> 検索タイプ </summary>
    public enum SearchType
    {
        Top,
        Mine,
        Prev,
        Next,
    }
	
	/// <summary>
	/// Serializable group of widget wrappers filled in the inspector through m_ui.
	/// </summary>
	[System.Serializable]
    public class UI
    {   
        [Header("ランキングラベル")]
        public MyRanking myRank;
        [Header("リスト")]
        public RankingList list;
        [Header("報酬")]
        public Reward reward;
        [Header("更新時間")]
        public UpdateMessage upMessage;
        [Header("ランキング変更")]
        public RankChange rankChange;

        /// <summary> 各演出を同時に開始し、リストの演出終了で完了通知 </summary>
        public void In(System.Action finish_)
        {
            myRank.In();
            reward.In();
            rankChange.In();
            list.In(finish_);
        }

        /// <summary> 各演出を同時に開始し、リストの演出終了で完了通知 </summary>
        public void Out(System.Action finish_)
        {
            myRank.Out();
            reward.Out();
            rankChange.Out();
            list.Out(finish_);
        }

        //報酬
        [System.Serializable]
        public class Reward : AnimatorObject
        {
            public EventRankingCommonButton btnRank;
            public EventRankingCommonButton btnPoint;

			public void SetEventName() 
			{
				// The point-reward button shares the unit title with MyRanking's point heading, so
				// StringData must already be switched to this event, which changeEvent does before
				// calling here.
				btnPoint.SetLabel(AppScene<AppSceneEventRanking>.Instance.StringData.GetUnitTitle());
			}
        }

        //自分のランキング
        [System.Serializable]
        public class MyRanking : AnimatorObject
        {
            [Header("タイトル")]
            public UILabel rankTitle;
            [Header("順位")]
            public UILabel rank;
            [Header("タイトル")]
            public UILabel pointTitle;
            [Header("ポイント")]
            public UILabel point;

            public void SetRank(uint rank_)
            {
                string str = SysString.GetCommon(FixedStringAppStringCmn.ID.UnitRanking);
                // Rank 0 means no ranking, so a dash and the ranking suffix are shown instead of a
                // number.
                if( rank_ < 1 )
                {
                    rank.text = "- " + str;
                    return;
                }

                // Values above seven digits are clamped, so 12345678 is shown as 9,999,999
                // followed by the ranking suffix.
                if( rank_ > 9999999 ) { rank_ = 9999999; }//表示上限

                rank.text = rank_.ToString("#,0") + str;
            }

            public void SetPoint(long point_)
            {
                string str = AppScene<AppSceneEventRanking>.Instance.StringData.GetUnitName();
                // Zero or negative points show a dash and the unit name, so -1 shows "- " plus the
                // unit; unlike ranks, points are not clamped.
                if( point_ < 1 ) 
                {
                    point.text = "- " + str;
                    return;
                }

                point.text = point_.ToString("#,0") + str;
            }

            /// <summary>
            /// setMyRank passes the scene's event-end flag: true selects the final-ranking title,
            /// false the current-ranking title.
            /// </summary>
            public void SetRankTitle(bool isEnd_)
            {
                if( !isEnd_ )
                {
                    rankTitle.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_CurrentRanking);
                }
                else
                {
                    rankTitle.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_FinalRanking);
                }
            }

			public void SetEventName() 
			{
				Sys.GetFixedString(pointTitle);
				// The heading text is then overwritten with the current event's unit title.
				pointTitle.text = AppScene<AppSceneEventRanking>.Instance.StringData.GetUnitTitle();
			}
        }

        [System.Serializable]
        public class RankingList : AnimatorObject
        {
            public GameObject itemLink;
            public UIScrollViewCamera camera;
            public UILabel blankText;

            /// <summary>
            /// Enable hides the empty-list text and Disable shows it; neither changes the list
            /// contents.
            /// </summary>
            public void Enable()
            {
                blankText.gameObject.SetActive(false);
            }

            public void Disable()
            {
                blankText.gameObject.SetActive(true);
            }

            /// <summary>
            /// Scrolls back to index 0 and re-filters the scroll view with the current result
            /// count; Next and Prev use this because a newly fetched page is shown from its top.
            /// </summary>
            public void Reposition(bool refresh_ = true)
            {
                camera.OnSetPos(0);
                camera.OnFilter(MonoSingleton<EventRankingDataManager>.Instance.Searchs.Count, refresh_);
            }

            public void RepositionPoint(int idx_)
            {
                // A negative index, such as -1 from GetMyRankIdx, is clamped to 0, so the view
                // scrolls to the first row.
                if( idx_ < 0 ) { idx_ = 0; }
                camera.OnSetPos(idx_);
                camera.OnFilter(MonoSingleton<EventRankingDataManager>.Instance.Searchs.Count, true);
            }
        }

        /// <summary>
        /// Not an AnimatorObject, so UI.In and UI.Out do not animate it; it is only shown or hidden
        /// through obj.
        /// </summary>
        [System.Serializable]
        public class UpdateMessage
        {
            public GameObject obj;
            public UILabel message;
            public UILabel time;
            public UISprite pop;

            public void SetTime(System.DateTime time_)
            {
                Sys.GetFixedString(time);
                // A DateTime with zero ticks means no update time: when time_ equals it, the whole
                // block is hidden; otherwise the format receives the month/day and 24-hour
                // hour:minute parts of time_.
                System.DateTime dt = new System.DateTime();
                if( dt.CompareTo(time_) != 0 )
                {
                    time.text = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_InfoSet03), 
                                        time_.ToString("MM/dd"), 
                                        time_.ToString("HH:mm"));
                }
                else
                {
                    Disable();
                }
            }

            public void SetMessage()
            {
                Sys.GetFixedString(message);
                message.text = string.Format(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Text04), AppScene<AppSceneEventRanking>.Instance.StringData.GetUnit());;
            }

            public void Disable()
            {
                obj.SetActive(false);
            }
        }

        [System.Serializable]
        public class RankChange : AnimatorObject
        {
            [Header("自分")]
            public CommonButton btnMine;
            [Header("前")]
            public CommonButton btnPrev;
            [Header("次")]
            public CommonButton btnNext;

            /// <summary>
            /// Both flags start in the disabled state and are flipped together, so the Mine button
            /// stays greyed out and unclickable unless point_ is greater than 1; with 0 or 1 point
            /// it stays disabled.
            /// </summary>
            public void EnableBtnMine(long point_)
            {
                bool isGreyedOut_ = true;
                bool isCollider_ = false;
                if( point_ > 1 )
                {
                    isGreyedOut_ = !isGreyedOut_;
                    isCollider_ = !isCollider_;
                }
                btnMine.SetGreyedOut(isGreyedOut_);
                btnMine.EnableCollider(isCollider_);
            }
        }

        /// <summary>
        /// Base for animated sections: it holds the serialized Animator and a single pending
        /// completion callback that In, Out, On and Off share.
        /// </summary>
        [System.Serializable]
        public class AnimatorObject
        {
            [SerializeField] Animator m_anime;
            private AnimatorHelper m_animeHelper;
            private System.Action m_finishDel;

            /// <summary> Animatorの取得とチェッカー </summary>
            public AnimatorHelper Anime
            {
                get 
                {
                    // The helper is created on first use and reused for every later play.
                    if( m_animeHelper == null )
                    {
                        m_animeHelper = AnimatorHelper.Get(m_anime);
                    }
                    return m_animeHelper; 
                }
            }

            public void In(System.Action finishDel = null)
            {
                // Each play replaces the stored callback, so when a second animation starts before
                // the first finishes, the later callback is the one invoked whichever animation
                // completes.
                m_finishDel = finishDel;
                Anime.Play("In", (GameObject go) => { onFinish(); }, null);
            }

            public void Out(System.Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("Out", (GameObject go) => { onFinish(); }, null);
            }

            public void On(System.Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("On", (GameObject go) => { onFinish(); }, null);
            }

            public void Off(System.Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("Off", (GameObject go) => { onFinish(); }, null);
            }

            private void onFinish()
            {
                // With the default null callback, completion is simply ignored.
                if( m_finishDel != null ) 
                {
                    m_finishDel();
                }
            }

        }
    }

    [Header("UI")]
    [SerializeField] UI m_ui;

    //ランキングタイプ
    private SearchType                  m_type;
    
    //検索イベント
    Dictionary<SearchType, System.Action<System.Action>> m_searchEvent;

    /// <summary>
    /// Must run before onStart, because rankSearch looks up m_searchEvent, which is only built
    /// here.
    /// </summary>
    public void onAwake()
    {
        changeEvent(AppScene<AppSceneEventRanking>.Instance.SceneData.eventId);

		m_searchEvent = new Dictionary<SearchType, System.Action<System.Action>>()
		{
			{ SearchType.Top,  rankTop },
			{ SearchType.Mine, rankMine },
			{ SearchType.Prev, rankPrev },
			{ SearchType.Next, rankNext },
		};
    }

	/// <summary> 初期起動のみ専用 </summary>
    private void changeEvent(int eventId_)
    {
        // Both managers and StringData are switched to the event before the labels are set,
        // because SetEventName reads the unit title from StringData.
        MonoSingleton<EventRankingManager>.Instance.SetEvent(eventId_);
		MonoSingleton<EventRankingDataManager>.Instance.SetEvent(eventId_);

		AppScene<AppSceneEventRanking>.Instance.StringData.Change(eventId_);
		m_ui.myRank.SetEventName();
		m_ui.reward.SetEventName();
    }

    public void onStart()
    {
        // The first search is always the top page; init runs only after that request succeeds and
        // setUp has filled in the labels.
        m_type = SearchType.Top;
        rankSearch(m_type, init);
    }

    private void init()
    {
        // Builds the row items into the list's scroll camera before the buttons are bound and
        // before the item count is checked below.
        MonoSingleton<EventRankingItemManager>.Instance.CreateItemList(AppScene<AppSceneEventRanking>.Instance.SceneData.eventId,
                                                                       "Prefab/UI/Event/Event_Ranking_Item.prefab", 
                                                                       m_ui.list.camera, 
                                                                       "Ranking");
		//ランキングチェンジ
        m_ui.rankChange.btnMine.SetDelegate((CommonButton.State state_) => 
        {
            // After fetching the page that holds the player's own rank, the list scrolls to that
            // player's row rather than to the top.
            rankSearch(SearchType.Mine, () => 
            {
                //自分の位置に持っていく
                m_ui.list.RepositionPoint(MonoSingleton<EventRankingDataManager>.Instance.GetMyRankIdx());
            });
        });

        m_ui.rankChange.btnNext.SetDelegate((CommonButton.State state_) => 
        {
            // Next and Prev both reload a neighbouring page and then reset the scroll position to
            // its first row.
            rankSearch(SearchType.Next, () => 
            {
                m_ui.list.Reposition();
            });
        });

        m_ui.rankChange.btnPrev.SetDelegate((CommonButton.State state_) => 
        {
            rankSearch(SearchType.Prev, () => 
            {
                m_ui.list.Reposition();
            });
        });

		//リスト設定
 		if( MonoSingleton<EventRankingItemManager>.Instance.GetListCount() > 0 )
		{
			// If any items exist, the empty-list text is hidden; otherwise it is shown.
			m_ui.list.Enable();
		}
		else
		{
			m_ui.list.Disable();
		}

		//報酬
		m_ui.reward.btnRank.SetDelegate((CommonButton.State state_) =>
		{
			AppScene<AppSceneEventRanking>.Instance.DialogRewardRankingIn();
		});
		m_ui.reward.btnPoint.SetDelegate((CommonButton.State state_) => 
		{
			AppScene<AppSceneEventRanking>.Instance.DialogRewardPointIn();
		});

        // AppUICollider is switched off when the entrance animation finishes; Out switches it back
        // on before the exit animation starts.
        In(() => { AppUICollider.Off(); });
    }


    /// <summary> 各情報の更新 </summary>
    private void setUp(System.Action finish_ = null)
    {
        // The own-rank labels and update message are refreshed before the Mine button state, and
        // the continuation runs only after both.
        setMyRank();
        setSearchBtn();

        if( finish_ != null ) { finish_(); }
    }

	/// <summary> 自分の情報 </summary>
    private void setMyRank()
    {
        EventRankingDataManager.MyRankData data = MonoSingleton<EventRankingDataManager>.Instance.MyRank;
        m_ui.myRank.SetRank(data.ranking);
        m_ui.myRank.SetPoint(data.point);
        m_ui.myRank.SetRankTitle(AppScene<AppSceneEventRanking>.Instance.IsEventEnd());
        setUpMessge(data.point);
    }

    private void setUpMessge(long myPoint_)
    {
		//イベント終了後 or 参加していない場合
        if( myPoint_ < 0 || AppScene<AppSceneEventRanking>.Instance.IsEventEnd() ) 
        {
            // Passing zero ticks makes SetTime hide the update block when the player has negative
            // points or the event has ended; SetMessage is skipped in that case.
            m_ui.upMessage.SetTime(new System.DateTime(0));
            return;
        }
        
		EventRankingDataManager.UpdateTimeData time = MonoSingleton<EventRankingDataManager>.Instance.UpdateTime;
        m_ui.upMessage.SetTime(time.time);
        m_ui.upMessage.SetMessage();
    }

	/// <summary> 自分のランキング検索ボタン活性化調整 </summary>
    private void setSearchBtn()
    {
        EventRankingDataManager.MyRankData data = MonoSingleton<EventRankingDataManager>.Instance.MyRank;
        m_ui.rankChange.EnableBtnMine(data.point);
    }

    private void rankSearch(SearchType type_ = SearchType.Top, System.Action finish_ = null)
    {
        // m_type records the most recent search type.
        m_type = type_;
        // The request's success continuation runs setUp and then finish_. The error callbacks in
        // rankTop and the other search methods are empty, so after a failed request neither setUp
        // nor finish_ runs.
        m_searchEvent[m_type]( () => 
        { 
            setUp( () => 
            { 
                finish_(); 
            }); 
        });
    }

    /// <summary>
    /// rankTop, rankPrev, rankNext and rankMine only forward to the matching EventRankingManager
    /// request, which keeps track of the page number itself.
    /// </summary>
    private void rankTop(System.Action finish_)
    {
        MonoSingleton<EventRankingManager>.Instance.ConnectRankingTop(() => 
        { 
            finish_(); 
        },
        (int statusCode_) => 
        {
            
        });
    }

    private void rankPrev(System.Action finish_)
    {
        MonoSingleton<EventRankingManager>.Instance.ConnectRankingPrev(() => 
        { 
            finish_(); 
        },
        (int statusCode_) => 
        {
            
        });
    }

    private void rankNext(System.Action finish_)
    {
        MonoSingleton<EventRankingManager>.Instance.ConnectRankingNext(() => 
        { 
            finish_(); 
        },
        (int statusCode_) => 
        {
            
        });
    }

    private void rankMine(System.Action finish_)
    {
        MonoSingleton<EventRankingManager>.Instance.ConnectRankingMine(() => 
        { 
            finish_(); 
        }, 
        (int statusCode_) => 
        {
            
        });
    }
    

	/// <summary> 画面演出 </summary>
    public void In(System.Action finishDel_)
    {
        m_ui.In(finishDel_);
    }

	/// <summary> 画面演出 </summary>
    public void Out(System.Action finishDel_)
    {
        // AppUICollider is switched on before the exit animation plays, and init's entrance
        // completion switches it off again.
        AppUICollider.On();
        m_ui.Out(finishDel_);
    }
}
