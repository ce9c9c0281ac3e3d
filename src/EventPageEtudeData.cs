/*
 * Computes the values the etude event page displays from user and master data reached through
 * AppSceneEventPage and the Sys helpers. EtudeData is the entry point: its constructor reads
 * points, dates and flags, then builds the title bar texts, the next reward and story thresholds,
 * and the gacha counts. Point values of zero are stored as -1 so the page draws a hyphen, and that
 * adjusted remaining value is also what KamePonData divides by the cost of one play. Each object
 * is filled once in its constructor and exposes read-only properties.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using static Sys;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MEventKamepon;
using Comm.Core.Api.GenericObjects.User.UEventKamepon;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using Comm.Core.Api.GenericObjects.User.UProgramEtude;

public class EventPageEtudeData : MonoBehaviour
{

	#region Public Class
	public class StaticMenuTitleBarEtude
	{
		public string Title { get; private set;}
		public string FirstInfoText { get; private set;}
		public string SecondInfoText { get; private set;}
		public string ThirdInfoText { get; private set;}

		public StaticMenuTitleBarEtude( MEventObject mEventPbj_, MProgramObject mProgramObj_ )
		{
			init( mEventPbj_, mProgramObj_ );
		}

		void init( MEventObject mEventPbj_, MProgramObject mProgramObj_ )
		{
			//	終了演目(イベント終了)か
			bool isEvEnd = ( mEventPbj_.event_ed_flag == 1 ) ? true : false;

			string djProgramName = SysString.GetD_Program( mProgramObj_.program_name_id );
			FirstInfoText = string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title03_FlowText01 ), djProgramName );

			// An event_ed_flag of 1 selects the ended texts for the second and third lines; the
			// first line names the program in both cases.
			Title = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title01 );
			// 終了演目
			if( isEvEnd )
			{
				SecondInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title03_FlowText02 );
				ThirdInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title07_FlowText01 );
			}
			else
			{
				SecondInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title06_FlowText01 );
				ThirdInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title06_FlowText02 );
			}
		}
	}

	public class EtudeNextRewardData
	{
		const int InitNum = -1;

		public int NextRewardPoint { get; private set;}
		public ItemEventInfoObject InfoObj { get; private set;}

		public int EpisodeNameId { get; private set;}

		public int NextStoryPoint { get; private set;}
		public int EventMaxPoint { get; private set;}
		public int? LoopIntervalPoint { get; private set;}

		public EtudeNextRewardData( int eventId_ )
		{
			init( eventId_ );
		}

		void init( int eventId_ )
		{
			// All three steps share one point total, so the distances to the next reward and to
			// the next story are measured from the same value.
			long eventPoint = SysUser.GetEventPoint( eventId_ );
			setNextRewardItem( AppScene< AppSceneEventPage >.Instance.MEventPointRewardObjList, eventPoint );
			setNextRewardStory( AppScene< AppSceneEventPage >.Instance.MEventObj.event_story_id.Value, eventPoint );
			setEventPoint( AppScene< AppSceneEventPage >.Instance.MEventPointRewardObjList, AppScene< AppSceneEventPage >.Instance.MEventObj );
		}

		/// <summary>
		/// Takes the first reward in list order whose min_event_point is above the current points.
		/// Example: 1200 points with thresholds 500, 1000 and 2000 give NextRewardPoint 800. If no
		/// entry qualifies, NextRewardPoint stays 0 and InfoObj stays null, and the page then shows
		/// a hyphen.
		/// </summary>
		void setNextRewardItem( List<MEventPointRewardObject> eventPointRewardObj_, long eventPoint_ )
		{
			int count = eventPointRewardObj_.Count;
			for ( int i = 0; i < count; i++ )
			{
				MEventPointRewardObject mEventPointReward = eventPointRewardObj_[i];
				int rewardPoint = mEventPointReward.min_event_point;
				// 次の報酬に合致
				if ( eventPoint_ < rewardPoint )
				{
					NextRewardPoint = mEventPointReward.min_event_point - (int)eventPoint_;
					InfoObj = mEventPointReward.reward.item_event_info[0];
					break;
				}
			}
		}

		/// <summary>
		/// Runs the same first-above search over the story episodes. When none is above the points,
		/// NextStoryPoint becomes -1, which EvButtonGroup shows as the all-opened label.
		/// </summary>
		void setNextRewardStory( int eventStoryId_, long eventPoint_ )
		{
			List< MStoryEventEpisodeObject > mStoryEventEpisodeList = AppScene<AppSceneEventPage>.Instance.MStoryEventEpisodeObjList;
			int count = mStoryEventEpisodeList.Count;
			for ( int i = 0; i < count; i++ )
			{
				MStoryEventEpisodeObject mStoryEvent = mStoryEventEpisodeList[i];
				int rewardPoint = mStoryEvent.story_open_event_point;
				// 次の演目ストーリー解放ポイントに合致
				if ( eventPoint_ < rewardPoint )
				{
					EpisodeNameId = mStoryEvent.event_story_episode_name_id;
					NextStoryPoint = rewardPoint - (int)eventPoint_;
					return;
				}
			}
			NextStoryPoint = -1;
		}

		/// <summary>
		/// EventMaxPoint is the threshold of the last reward in the list, or -1 when the list is
		/// empty.
		/// </summary>
		void setEventPoint( List<MEventPointRewardObject> eventPointRewardObj_, MEventObject eventPerformanceObj_ )
		{
			int count = eventPointRewardObj_.Count;
			if( count > 0 )
			{
				EventMaxPoint = eventPointRewardObj_[count - 1].min_event_point;
			}
			else
			{
				EventMaxPoint = -1;
			}
			LoopIntervalPoint = eventPerformanceObj_.loop_interval_point;
		}
	}

	public class KamePonData
	{
		const int MaxGachaCount = 999;

		public int GachaCount { get; private set; }
		public BoxState GachaBoxType { get; private set;}

		public KamePonData( int eventId_, long remainingEventPoint_ )
		{
			init( eventId_, remainingEventPoint_ );
		}

		void init( int eventId_, long remainingEventPoint_ )
		{
			// The current box comes from saved data and falls back to the default passed here when
			// nothing is stored.
			Sys.KameponBox currentBox = (Sys.KameponBox)AppSaveDataManager.GetInt( "Kamepon_Box_Key", 1 );

			int redPlayGachaCount = SysUser.GetPlayGachaCount( eventId_, Sys.KameponBox.Red );
			int bluePlayGachaCount = SysUser.GetPlayGachaCount( eventId_, Sys.KameponBox.Blue );
			int yellowPlayGachaCount = SysUser.GetPlayGachaCount( eventId_, Sys.KameponBox.Yellow );
			int remainingPointGachaCount = remainingPointPlayGachaCount( eventId_, currentBox, remainingEventPoint_ );
			int playGachaCount = SysUser.GetPlayGachaCount( eventId_, currentBox );

			// GachaCount is the smaller of what the points pay for and the plays the current box
			// still allows. Example: 8 affordable plays with 5 plays left give 5.
			GachaCount = ( remainingPointGachaCount > playGachaCount )  ? playGachaCount : remainingPointGachaCount;

			// 自動で、回せるかめボンを回す演出がなくなり、コンプリートをした場合
			if( redPlayGachaCount == 0 && bluePlayGachaCount == 0 && yellowPlayGachaCount == 0 )
			{
				GachaBoxType = BoxState.All_Comp;
				return;
			}

			// When some box still has plays, only the current box decides. Plays left there mean
			// Non_Comp; none left means that box's completed state.
			switch ( currentBox )
			{
				case Sys.KameponBox.Red:
					GachaBoxType = (redPlayGachaCount != 0) ? BoxState.Non_Comp : BoxState.Box_A_Comp;
					break;

				case Sys.KameponBox.Blue:
					GachaBoxType = (bluePlayGachaCount != 0) ? BoxState.Non_Comp : BoxState.Box_B_Comp;
					break;

				case Sys.KameponBox.Yellow:
					GachaBoxType = (yellowPlayGachaCount != 0) ? BoxState.Non_Comp : BoxState.Box_C_Comp;
					break;
			}
		}

		/// <summary>
		/// Divides the remaining points by the cost of one play using integer division and caps the
		/// result at 999. Example: 2500 points at 300 per play give 8. A RemainingPoint of -1 from
		/// EtudeData divides to 0 for any cost above 1.
		/// </summary>
		int remainingPointPlayGachaCount( int eventId_, KameponBox kameponBox_, long remainingEventPoint_ )
		{
			MEventKameponObject eventKamePon = SysMaster.GetEventKameponObject( eventId_, kameponBox_ );
			App.Assert( eventKamePon != null, "対象かめぽんBoxのデータがありません　kameponBox_:" + kameponBox_ );
			
			List< UEventKameponObject > eventKameponList = SysUser.GetEventKameponObjectList( eventId_, kameponBox_ );
			
			long onePlayGachaPoint = SysUser.GetEventKameponConsumePoint( eventKamePon, eventKameponList, eventId_, kameponBox_, true );
			App.Assert( onePlayGachaPoint != 0, "0除算を行っています。対象かめぽんBoxの「1回消費量」を確認してください。 kameponBox_:" + kameponBox_ );
			
			int count = (int)(remainingEventPoint_ / onePlayGachaPoint);
			
			// 1回消費量の小数点以下を排除した結果が999を超過した場合は、999に制限
			return (count > MaxGachaCount) ? MaxGachaCount : count;
		}

		/// <summary>
		/// そのかめぽんを引けるかどうか
		/// </summary>
		public enum BoxState
		{
			Non_Comp = 0,
			Box_A_Comp,
			Box_B_Comp,
			Box_C_Comp,
			All_Comp
		}
	}

	public class EtudeData
	{
		const int NumberHyphen = -1;

		public EtudeData()
		{
			EventId = AppScene< AppSceneEventPage >.Instance.EventId;
			long totalPoint = SysUser.GetEventPoint( EventId );
			long remainingPoint = SysUser.GetRemainingEventPoint( EventId );
			// A zero remaining balance stays 0 if the user has earned points, but becomes -1
			// (hyphen) when the total is also 0. A zero total likewise becomes -1.
			if( remainingPoint == 0 )
			{
				RemainingPoint =  ( totalPoint == 0 ) ? NumberHyphen : remainingPoint;
			}
			else
			{
				RemainingPoint = remainingPoint;
			}
			TotalPoint = ( totalPoint == 0 ) ? NumberHyphen : totalPoint;
			// PerformanceLimit feeds the acting countdown in EvButtonGroup.Setup.
			PerformanceLimit = getEventEtudeTime( AppScene< AppSceneEventPage >.Instance.MEventObj.program_id.Value );
			EventLimit = DateTime.Parse( AppScene< AppSceneEventPage >.Instance.MEventObj.event_ed_date );
			EventResourceNo = AppScene< AppSceneEventPage >.Instance.MEventObj.event_resource_no;
			TitleBarEtude = new StaticMenuTitleBarEtude( AppScene<AppSceneEventPage>.Instance.MEventObj, AppScene<AppSceneEventPage>.Instance.MProgramObj );
			//	終了演目(イベント終了)か
			EventEndFlag = ( AppScene< AppSceneEventPage >.Instance.MEventObj.event_ed_flag == 1 ) ? true : false;
			RewardData = new EtudeNextRewardData( EventId );
			// Receives RemainingPoint after the hyphen substitution, not the raw balance.
			GachaData = new KamePonData( EventId, RemainingPoint );
		}

		public int EventId { get; private set; }
		public long TotalPoint { get; private set; }
		public long RemainingPoint { get; private set; }
		public DateTime PerformanceLimit { get; private set; }
		public DateTime EventLimit { get; private set; }
		public int EventResourceNo { get; private set; }

		public StaticMenuTitleBarEtude TitleBarEtude { get; private set;}
		public bool EventEndFlag { get; private set; }
		public EtudeNextRewardData RewardData { get; private set;}
		public KamePonData GachaData { get; private set;}

		/// <summary>
		/// Falls back to the current AppUser.Date when the user has no etude record for the
		/// program, so the page's countdown starts at zero or below and the acting button goes
		/// straight to the acting flow.
		/// </summary>
		DateTime getEventEtudeTime( int programId_ )
		{
			DateTime eventEtudeLimittedDate = AppUser.Date;
			UProgramEtudeObject uProgramEtude = SysUser.GetEventEtudeProgramObject( programId_ );
			if ( uProgramEtude != null )
			{
				eventEtudeLimittedDate = DateTime.Parse( uProgramEtude.etude_limited_date );
			}
			return eventEtudeLimittedDate;
		}
	}
	#endregion
}
