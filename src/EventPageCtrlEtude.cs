/*
 * Drives the etude event page. Init builds one EventPageEtudeData.EtudeData snapshot and pushes
 * its values into the title bar, the point labels, the story and acting buttons, the period label
 * and the background. Nested serializable groups own the scene widgets. Awake hands them the click
 * handlers defined here, independently of the data that Init fills in, and Update ticks the acting
 * countdown held by EvButtonGroup. Every screen change goes through ControllerGroup.OutToNext,
 * which plays the out animations and switches screen only when the Info animator finishes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static Sys;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User.UEventKamepon;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MProgramEtude;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

public class EventPageCtrlEtude : EventPageCommon
{
	const string EventIdKey = "event_id";
	const string StoryIdKey = "storyId";
	const string ProgramIdKey = "program_id";
	const string PerformanceIdKey = "performance_id";
	const string EtudeIdKey = "etude_id";
	const int MaxGachaCount = 999;
	const int NumberHyphen = -1;

	[Header( "イベント終了" )]
	[SerializeField] EventEnd m_evEnd;
	[Header( "期間" )]
	[SerializeField] LabelBase m_info;
	[Header( "ボタングループ" )]
	[SerializeField] ButtonGroup m_buttonGroup;
	[Header( "イベントボタングループ" )]
	[SerializeField] EvButtonGroup m_evButtonGroup;
	[Header( "ラベルグループ" )]
	[SerializeField] LabelGroup m_labelGroup;
	[Header( "コントローラーグループ" )]
	[SerializeField] ControllerGroup m_controllerGroup;
	List<Action> m_eventEndDelList;
	List<Action> m_eventOpenDelList;

	#region Public Methods
	void Awake()
	{
		m_buttonGroup.Awake( onRewardList, onHowTo );
		m_evButtonGroup.Awake( onEvStory, onEvActing, onEvEtude );
		m_labelGroup.Awake( onKamePon );
	}

	void Update()
	{
		// Advances the acting-button countdown each frame; procActingTime, assigned in
		// EvButtonGroup.Setup, runs through this call.
		m_evButtonGroup.EvButtonUpdate();
	}

	public void Init()
	{
		// All values are read once from the current AppSceneEventPage state, and every widget
		// below draws from this single snapshot, so nothing on the page changes until Init runs
		// again.
		var etudeData = new EventPageEtudeData.EtudeData();
		setStaticMenu( MonoSingleton< StaticMenu >.Instance, etudeData );
		m_labelGroup.Init( etudeData.TotalPoint, etudeData.RemainingPoint, etudeData.GachaData, etudeData.RewardData, etudeData.EventEndFlag );
		m_evEnd.EvEndCheck( true, false, etudeData.EventEndFlag );
		// Init must come before Setup, because Init loads the two format strings that the
		// countdown started by Setup writes into the acting label.
		m_evButtonGroup.Init( etudeData.EventEndFlag );
		m_evButtonGroup.Setup( etudeData.RewardData.NextStoryPoint, etudeData.RewardData.EpisodeNameId, etudeData.PerformanceLimit );
		string infoLabel = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet05 );
		// EventLimit is shown as month/day hour:minute inside the Ev_InfoSet05 format.
		m_info.Label = string.Format( infoLabel, etudeData.EventLimit.ToString( "M/d H:mm" ) );
		m_controllerGroup.SetImage( etudeData.EventResourceNo );
		m_controllerGroup.AnimInAll();
	}
	#endregion

	#region Private Methods
	void setStaticMenu( StaticMenu staticMenu_, EventPageEtudeData.EtudeData etudeData_ )
	{
		staticMenu_.SetTitleBarText( etudeData_.TitleBarEtude.Title, etudeData_.TitleBarEtude.FirstInfoText, etudeData_.TitleBarEtude.SecondInfoText, etudeData_.TitleBarEtude.ThirdInfoText );
		// When the static menu begins a transition, the page first animates out and passes
		// staticMenu_.Finish as the callback, so the menu completes only after the Info animator
		// ends.
		staticMenu_.SetBeginDelegate( () =>
		{
			m_controllerGroup.AnimOutAll( staticMenu_.Finish );
		} );
		staticMenu_.SetPageTop( onMypege );
		staticMenu_.AddBack( AppScene< AppSceneEventPage >.Instance.EventId );
	}

	void onRewardList()
	{
		AppScene< AppSceneEventPage >.Instance.RewardListDialogOpen( UIDialogRewardListScrollMain.RewardTab.PointEtude );
	}

	void onHowTo()
	{
		AppScene< AppSceneEventPage >.Instance.HowToDialogOpen();
	}

	void onKamePon()
	{
		KeyValuePair<string,object>[] objs =
		{
			new KeyValuePair<string, object>(EventIdKey, AppScene< AppSceneEventPage >.Instance.EventId),
		};

		m_controllerGroup.OutToNext( AppScreen.ScreenType.Mypage_EventGacha, objs );
	}

	void onEvStory()
	{
		var storyId = AppScene< AppSceneEventPage >.Instance.MEventObj.event_story_id;
		KeyValuePair<string,object>[] objs =
		{
			new KeyValuePair<string, object>(StoryIdKey, storyId),
		};

		m_controllerGroup.OutToNext( AppScreen.ScreenType.Story_Event_Story, objs );
	}

	void onEvActing()
	{
		int program_id = AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value;
		// Navigation waits for the SelectProgram response. On any status other than OK, an error
		// dialog opens and the page stays where it is.
		SysRequestActing.SelectProgram( program_id, (Comm.Api.enStatusCode statusCode) =>
		{
			if( statusCode != Comm.Api.enStatusCode.OK )
			{
				DialogNetworkError.OpenTop( statusCode );
				return;
			}

			// The footer badge is refreshed only when a StaticMenu exists; navigation to the
			// acting screen goes ahead either way.
			if ( MonoSingleton<StaticMenu>.Instance != null )
			{
				MonoSingleton<StaticMenu>.Instance.FooterBadgeCheckActing();
			}

			KeyValuePair<string,object>[] objs =
			{
				new KeyValuePair<string, object>(ProgramIdKey, program_id),
			};
			m_controllerGroup.OutToNext( AppScreen.ScreenType.Acting_Event, objs );
		} );
	}

	void onEvEtude()
	{
		// A result of 0 is treated as no open performance, so the tap falls back to the plain
		// acting flow of onEvActing instead of the etude screen.
		int performanceId = SysUser.Get_currentOpen_id( AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value );
		if ( performanceId == 0 )
		{
			onEvActing();
			return;
		}

		// The etude row is looked up by program and performance; its program_id and etude_id are
		// passed on to the digest screen under their own keys.
		MProgramEtudeObject mProgramEtude = SysMaster.GetMProgramEtudeObject( AppScene<AppSceneEventPage>.Instance.MEventObj.program_id.Value, performanceId );
		App.Assert( ! ( mProgramEtude == null ), "mProgramEtude is Null" );
		object programId = mProgramEtude.program_id;
		object etudeId = mProgramEtude.etude_id;

		KeyValuePair<string,object>[] objs =
		{
			new KeyValuePair<string, object>(ProgramIdKey, programId),
			new KeyValuePair<string, object>(EtudeIdKey, etudeId),
		};
		m_controllerGroup.OutToNext( AppScreen.ScreenType.Acting_Digest_Top, objs );
	}

	void onMypege()
	{
		// An empty array, not null, is passed, so OutToNext takes the branch that forwards args_.
		m_controllerGroup.OutToNext( AppScreen.ScreenType.Mypage_Top , new KeyValuePair<string,object>[] {} );
	}
	#endregion

	#region Private Class
	/// <summary>
	/// Number display that keeps a nullable value and redraws the label on every assignment to
	/// Number; callers store -1 to get a hyphen placeholder instead of a number.
	/// </summary>
	[Serializable]
	class NumberWindow : EventEnd
	{
		long? m_number;
		[SerializeField] UILabel m_label;

		public long Number
		{
			get
			{
				return m_number.Value;
			}
			set
			{
				m_number = value;
				labelSet();
			}
		}

		void labelSet()
		{
			// Example: 1234567 is shown as "1,234,567", and -1 (the NumberHyphen value callers
			// use) is shown as "- ".
			m_label.text = Sys.GetFixedString( m_label, m_number == -1 && m_number != null ? "- " : Number.ToString( "#,0" ) );
		}

		public void EnableLabel( bool enable )
		{
			m_label.gameObject.SetActive( enable );
		}
	}

	[Serializable]
	class NumberWindowButton : NumberWindow
	{
		[SerializeField] BoxCollider m_col;

		/// <summary>
		/// Each call adds one more click handler to the collider's object, so calling Set twice
		/// makes a single tap run del_ twice.
		/// </summary>
		public void Set( Action del_ )
		{
			AppClickSoundEventClick.Get(m_col.gameObject).onClick += (go) =>
			{
				if( del_ != null )
				{
					del_();
				}
			};
		}

		public void ColEnable( bool enable_ )
		{
			m_col.enabled = enable_;
		}
	}

	[Serializable]
	class NextRewardButton : NumberWindowButton
	{
		[SerializeField] PrideRia.UILabelColorContainer uiLabelColorContainaer;
		[SerializeField] PrideRia.WidgetColorContainer widgetColorContainer;

		/// <summary>
		/// Uses colour index 0 and an enabled collider when a reward still lies ahead
		/// (NextRewardPoint above 0) or the event has a loop interval. Otherwise it uses index 1
		/// and the button can't be tapped. Example: NextRewardPoint 0 with a null LoopIntervalPoint
		/// gives index 1.
		/// </summary>
		public void Init( EventPageEtudeData.EtudeNextRewardData rewardData_ )
		{
			// 表示と色を変える場合
			if( rewardData_.NextRewardPoint > 0 || rewardData_.LoopIntervalPoint != null )
			{
				uiLabelColorContainaer.ApplyColorIndex = 0;
				widgetColorContainer.ApplyColorIndex = 0;
				this.ColEnable( true );
			}
			else
			{
				uiLabelColorContainaer.ApplyColorIndex = 1;
				widgetColorContainer.ApplyColorIndex = 1;
				this.ColEnable( false );
			}
		}
	}

	[Serializable]
	class NumberWindowButtonPop : NumberWindowButton
	{
		[SerializeField] GameObject m_popInfo;
		[SerializeField] UILabel m_labelInfo;

		/// <summary>
		/// Chooses the popup text from the box state. For an uncompleted box it fills the playable
		/// count into Ev_InfoSet06; each completed state has its own fixed string.
		/// </summary>
		public void SetGachaCount( EventPageEtudeData.KamePonData kamePonData_ )
		{
			int count = kamePonData_.GachaCount;
			EventPageEtudeData.KamePonData.BoxState type = kamePonData_.GachaBoxType;
			string setStr = string.Empty;

			switch( type )
			{
				case EventPageEtudeData.KamePonData.BoxState.Non_Comp:
					// With nothing to play, the popup is hidden and the label is set to the empty
					// setStr.
					if( count == 0 ) { m_popInfo.SetActive( false ); }
					else
					{
						string cnt = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet06 );
						setStr = string.Format( cnt, count );
					}
				break;

				case EventPageEtudeData.KamePonData.BoxState.Box_A_Comp:
					setStr = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet07 );
				break;

				case EventPageEtudeData.KamePonData.BoxState.Box_B_Comp:
					setStr = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet08 );
				break;

				case EventPageEtudeData.KamePonData.BoxState.Box_C_Comp:
					setStr = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet09 );
				break;
				case EventPageEtudeData.KamePonData.BoxState.All_Comp:
					setStr = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet10 );
				break;
			}
			m_labelInfo.text = setStr;
		}
	}

	[Serializable]
	class ButtonGroup
	{
		[Header( "報酬リスト" )]
		[SerializeField] ButtonBase m_btnRewardList;
		[Header( "遊び方" )]
		[SerializeField] ButtonBase m_btnHowTo;

		public void Awake( Action rewardDel_, Action howToDel_ )
		{
			m_btnRewardList.Set( rewardDel_, true );
			m_btnHowTo.Set( howToDel_, true );
		}
	}

	[Serializable]
	class EvButtonGroup
	{
		[Header( "イベントストーリー" )]
		[SerializeField] ButtonLabel m_evStory;
		[Header( "イベント項目" )]
		[SerializeField] ButtonLabel m_evActing;
		DateTime m_actingTime;

		Action m_evActingDel;
		Action m_evPerformanceDel;
		/// <summary>
		/// m_evSetDel is what the acting button actually calls. It starts as the performance
		/// (etude) handler and is swapped to m_evActingDel when the countdown reaches zero.
		/// </summary>
		Action m_evSetDel;
		Procedure m_proc = new Procedure();
		string etudeOccurrenceStr = string.Empty;
		string etudeNonOccurrenceStr = string.Empty;

		public void Awake( Action evStoryDel_, Action evActingDel_, Action evPerformanceDel_ )
		{
			m_evActingDel = evActingDel_;
			m_evSetDel = m_evPerformanceDel = evPerformanceDel_;
			m_evStory.Set( evStoryDel_, true );
			// The acting button is bound to actingDel rather than to a fixed delegate, so the
			// later swap of m_evSetDel takes effect without rebinding the button.
			m_evActing.Set( actingDel, true );
		}

		public void Init( bool evEndFlag_ )
		{
			m_evStory.EvEndCheck( false, true, evEndFlag_ );
			m_evActing.EvEndCheck( false, true, evEndFlag_ );
			etudeOccurrenceStr = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_InfoSet11 );
			etudeNonOccurrenceStr = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Badge04 );
		}

		public void Setup( int nextStoryPoint_, int episodeNameId_, DateTime actingTime_ )
		{
			evStorySetLabel( nextStoryPoint_, episodeNameId_ );
			setActingTime( actingTime_ );
		}

		public void EvButtonUpdate()
		{
			m_proc.Update();
		}

		void actingDel()
		{
			if ( m_evSetDel != null )
			{
				m_evSetDel();
			}
		}

		//ストーリー開放条件合致かストーリー開放済みならラベル変更
		void evStorySetLabel( int nextStoryPoint_, int episodeNameId_ )
		{
			// A value of -1 from EtudeNextRewardData means no unopened episode remains. Otherwise
			// only the first line of the episode name is used, and the remaining points get
			// thousands separators, so 1500 becomes "1,500".
			if ( nextStoryPoint_ != -1 )
			{
				string[] storyNameSplit = SysString.GetD_StoryEvent( episodeNameId_ ).Split( '\n' );
				string storyName = storyNameSplit[0];
				m_evStory.Label = string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Badge01 ), storyName, nextStoryPoint_.ToString( "#,0" ) );
			}
			else
			{
				m_evStory.Label = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Badge02 );
			}
		}

		//遊果ボタンタイム設定
		void setActingTime( DateTime actingTime_ )
		{
			m_actingTime = actingTime_;
			// From here on the countdown runs every frame through EvButtonUpdate.
			m_proc.FuncUpdate = procActingTime;
		}

		void procActingTime()
		{
			DateTime nowTime = AppUser.Date;
			var timeSpan = m_actingTime - nowTime;

			// 残り0秒から、注意喚起時間になる
			if( timeSpan.TotalSeconds <= 0.0 )
			{
				// At zero the label switches to the Ev_Badge04 text, and taps go to the acting
				// flow instead of the etude flow.
				m_evActing.Label = etudeNonOccurrenceStr;
				m_evSetDel = m_evActingDel;
				m_proc.Func = null;
			}
			else
			{
				// Total minutes are truncated, not wrapped at 60. With 2 h 5 min 7 s remaining,
				// the label shows "125:07".
				int minite = (int)timeSpan.TotalMinutes;
				int second = timeSpan.Seconds;
				string hyphenFillInTimeStr = string.Format( "{0:000}:{1:00}", minite, second );
				m_evActing.Label = string.Format( etudeOccurrenceStr, hyphenFillInTimeStr );
			}
		}
	}

	[Serializable]
	class LabelGroup
	{
		[Header( "累計おひねりPt" )]
		[SerializeField] NumberWindow m_totalPoint;
		[Header( "次の報酬" )]
		[SerializeField] NextRewardButton m_nextRewardPoint;
		[Header( "使用できるおひねりPt" )]
		[SerializeField] NumberWindowButtonPop m_usePoint;
		bool m_evEndFlag;

		public void Init( long totalPoint_, long usePoint_, EventPageEtudeData.KamePonData kamePonData_, EventPageEtudeData.EtudeNextRewardData rewardData_, bool evEndFlag_ )
		{
			m_evEndFlag = evEndFlag_;
			setTotalPoint( totalPoint_ );
			setNextRewarPoint( rewardData_ );
			setUsePoint( usePoint_, kamePonData_ );
		}

		void setTotalPoint( long totalPoint_ )
		{
			m_totalPoint.Number = totalPoint_;
			m_totalPoint.EvEndCheck( true, true, m_evEndFlag );
		}

		void setNextRewarPoint( EventPageEtudeData.EtudeNextRewardData rewardData_ )
		{
			m_nextRewardPoint.Init( rewardData_ );
			m_nextRewardPoint.Set( () => { onNextReward( rewardData_ ); } );
			// Zero or negative means no further reward, which is stored as NumberHyphen (-1) so
			// the window shows a hyphen.
			m_nextRewardPoint.Number = rewardData_.NextRewardPoint <= 0 ? NumberHyphen : rewardData_.NextRewardPoint;
			m_nextRewardPoint.EvEndCheck( false, true, m_evEndFlag );
		}

		void setUsePoint( long usePoint_, EventPageEtudeData.KamePonData kamePonData_ )
		{
			m_usePoint.SetGachaCount( kamePonData_ );
			m_usePoint.Number = usePoint_;
			m_usePoint.EvEndCheck( true, true, m_evEndFlag );
		}

		public void Awake( Action del_ )
		{
			// Tapping the usable-points window leads to the gacha screen through onKamePon.
			m_usePoint.Set( del_ );
		}

		void onNextReward( EventPageEtudeData.EtudeNextRewardData nextRewardData_ )
		{
			//報酬ボタンダイアログ
			AppScene< AppSceneEventPage >.Instance.NextRewardDialogOpen( nextRewardData_ );
		}
	}

	[Serializable]
	class ControllerGroup
	{
		[Header( "アニメーション-Main" )]
		[SerializeField] AnimatorObject m_ctrlEtude;
		[Header( "アニメーション-EvImg" )]
		[SerializeField] AnimatorObject m_ctrlEvImg;
		[Header( "アニメーション-Info" )]
		[SerializeField] AnimatorObject m_ctrlInfo;
		[Header( "背景" )]
		[SerializeField] BackGround m_backGround;

		public void SetImage( int resourceNo_ )
		{
			// The resource number is zero-padded to three digits, so 7 loads
			// "Img/EventBg01/EventBg01_007.png".
			m_backGround.SetImage( string.Format( "Img/EventBg01/EventBg01_{0:000}.png", resourceNo_ ), "EventPage" );
		}

		/// <summary>
		/// AppUICollider is switched on while the three animators play. Only the Info animator's
		/// finish callback switches it off again and starts the first-time tutorial; the other two
		/// animators get no callback.
		/// </summary>
		public void AnimInAll()
		{
			AppUICollider.On();
			m_ctrlEtude.In( null );
			m_ctrlEvImg.In( null );
			m_ctrlInfo.In( animInAllFinishDel );
		}

		void animInAllFinishDel()
		{
			AppUICollider.Off();
			AppScene< AppSceneEventPage >.Instance.EventPageSubTutorial.FirstTimeIn();
		}

		public void AnimOutAll( Action finishDel_ = null )
		{
			AppUICollider.On();
			m_ctrlEtude.Out( null );
			m_ctrlEvImg.Out( null );
			m_ctrlInfo.Out( finishDel_ );
		}

		/// <summary>
		/// The screen change is chained to the end of the Info out animation, and args_ is
		/// forwarded only when it is not null.
		/// </summary>
		public void OutToNext( AppScreen.ScreenType type_, params KeyValuePair<string,object>[] args_ )
		{
			AppUICollider.On();
			m_ctrlEtude.Out( null );
			m_ctrlEvImg.Out( null );
			if ( args_ != null )
			{
				m_ctrlInfo.Out( ()=> { AppSceneManager.Next( type_, args_ ); } );
			}
			else
			{
				m_ctrlInfo.Out( ()=> { AppSceneManager.Next( type_ ); } );
			}
		}
	}
	#endregion
}
