/*
 * Works out, for the event top scene, how far the player is from the next point reward and the
 * next story episode, along with the point of the last reward tier and the loop interval. The
 * constructor reads the user's event point and the scene's master lists once and fills every
 * property. The three setters are independent, and each scans its own list in list order.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;
using Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode;
using System.Collections.Generic;

/// <summary>
/// イベントトップシーンで使用する次の報酬データです。
/// </summary>
public class EventPageNextRewardData
{
	//  -------------------------------------------------------------
	//  Enum, Const
	//  -------------------------------------------------------------
	private const int InitNum = -1;
	
	//  -------------------------------------------------------------
	//  プロパティ
	//  -------------------------------------------------------------
	/// <summary>
	/// 次の報酬ポイント。
	/// </summary>
	public int NextRewardPoint { get; private set; }
	/// <summary>
	/// 次の報酬アイテム情報。
	/// </summary>
	public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject ItemEventInfoObject { get; private set; }
	/// <summary>
	/// イベント名IDを取得します。
	/// </summary>
	public int EpisodeNameId { get; private set; }
	/// <summary>
	/// 次のストーリー出現ポイント。
	/// </summary>
	public int NextStoryPoint { get; private set; }
	/// <summary>
	/// イベント終了ポイント。
	/// </summary>
	public int EventMaxPoint { get; private set; }
	/// <summary>
	/// 足踏みポイントを取得します。
	/// </summary>
	public int? LoopIntervalPoint { get; private set; }

	//  -------------------------------------------------------------
	//  メソッド
	//  -------------------------------------------------------------
	public EventPageNextRewardData( int eventId_ )
	{
		init( eventId_ );
	}

	/// <summary>
	/// 初期化処理.
	/// <summary>
	private void init( int eventId_ )
	{
		// イベントポイント
		long eventPoint = SysUser.GetEventPoint( eventId_ );
		// イベント
		MEventObject eventObject = AppScene< AppSceneEventPage >.Instance.MEventObj;
		List<MEventPointRewardObject> eventPointRewardObj = AppScene<AppSceneEventPage>.Instance.MEventPointRewardObjList;
		//  ネクスト報酬設定
		this.setNextRewardItem( eventPointRewardObj, eventPoint );
		//  ネクストストーリー設定
		this.setNextRewardStory( eventPoint );
		//  max獲得ポイントと次の報酬ポイント設定
		this.setEventPoint( eventPointRewardObj, eventObject );
	}

	/// <summary>
	/// 次の報酬の設定
	/// <summary>
	private void setNextRewardItem(List<MEventPointRewardObject> eventPointRewardObj_, long eventPoint_)
	{
		// Takes the first entry, in list order, whose min_event_point exceeds the current points,
		// then stores the remaining gap and that entry's first reward item. For example, 150
		// points with minimums 100, 200 and 300 gives a NextRewardPoint of 50. When no entry
		// qualifies, both properties keep their defaults of 0 and null.
		for ( var i = 0; i < eventPointRewardObj_.Count; i++ )
		{
			var eventPointRewardObj = eventPointRewardObj_[ i ];
			int eventPointMin = eventPointRewardObj.min_event_point;

			if ( eventPoint_ < eventPointMin )
			{
				this.NextRewardPoint = eventPointRewardObj.min_event_point - (int)eventPoint_;
				this.ItemEventInfoObject = eventPointRewardObj.reward.item_event_info[0];
				return;
			}
		}
	}

	/// <summary>
	/// 次のストーリーの設定
	/// <summary>
	private void setNextRewardStory( long eventPoint_ )
	{
		// ストーリーがなければ無視
		List<MStoryEventEpisodeObject> mStoryEventEpisodeObjList = AppScene<AppSceneEventPage>.Instance.MStoryEventEpisodeObjList;
		
		// A null list, or one where every story is already open, falls through to -1. In that case
		// EpisodeNameId keeps its default of 0.
		if (mStoryEventEpisodeObjList != null )
		{
			for ( var i = 0; i < mStoryEventEpisodeObjList.Count; i++ )
			{
				var mStoryEventEpisode = mStoryEventEpisodeObjList[ i ];
				var storyPoint = mStoryEventEpisode.story_open_event_point;

				if ( eventPoint_ < storyPoint )
				{
					this.EpisodeNameId = mStoryEventEpisode.event_story_episode_name_id;
					this.NextStoryPoint = storyPoint - (int)eventPoint_;
					return;
				}
			}
		}
		// 全てのストーリーを獲得した場合は-1になる
		this.NextStoryPoint = InitNum;
	}

	/// <summary>
	/// MAX獲得ポイントと次の報酬ポイントの設定.
	/// <summary>
	private void setEventPoint(List<MEventPointRewardObject> eventPointRewardObj_, MEventObject eventPerformanceObj_)
	{
		int eventPointObjCnt = eventPointRewardObj_.Count;
		if (0 < eventPointObjCnt)
		{
			// The last entry's min_event_point is taken as the maximum, so the list's final tier
			// decides it. An empty list gives -1.
			this.EventMaxPoint = eventPointRewardObj_[eventPointObjCnt - 1].min_event_point;
		}
		else
		{
			this.EventMaxPoint = InitNum;
		}

		this.LoopIntervalPoint = eventPerformanceObj_.loop_interval_point;
	}
}
