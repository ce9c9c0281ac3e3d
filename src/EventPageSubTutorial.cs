/*
 * Wraps a TutorialSubManager for the event page, choosing its screen type from the scene's event
 * type and remembering whether that sub-tutorial should be shown. The constructor creates the
 * manager. DownLoad, Init, In and FirstTimeIn all call into it, so they rely on the constructor
 * having matched a known event type. FirstTimeIn refreshes the shown flag afterwards, so a later
 * In call sees the updated state.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using UnityEngine;

/// <summary>
/// イベントページのサブチュートリアル処理.
/// </summary>
public class EventPageSubTutorial
{
	//  -------------------------------------------------------------
	//  フィールド
	//  -------------------------------------------------------------
	//  サブ用
	private TutorialSubManager m_subTutorial = null;
	//  サブチュートリアルを表示するか。
	private bool m_isSub = false;

	//  -------------------------------------------------------------
	//  メソッド
	//  -------------------------------------------------------------
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public EventPageSubTutorial()
	{
		Sys.EventType eventType = AppScene<AppSceneEventPage>.Instance.EventType;

		// Each supported type pairs one screen type with both the manager and the IsSub query. An
		// unlisted type leaves m_subTutorial null and m_isSub false if App.Assert returns.
		switch( eventType )
		{
			case Sys.EventType.Normal:
				this.m_subTutorial = new TutorialSubManager( TutorialSubDef.ScreenType.Event_Top, "EventPage" );
				this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.Event_Top );
				break;

			case Sys.EventType.Season:
				this.m_subTutorial = new TutorialSubManager( TutorialSubDef.ScreenType.EventCamp_Top, "EventPage" );
				this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.EventCamp_Top );
				break;

			case Sys.EventType.Etude:
				this.m_subTutorial = new TutorialSubManager( TutorialSubDef.ScreenType.EventEtude_Top, "EventPage" );
				this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.EventEtude_Top );
				break;

			case Sys.EventType.Vote:
				this.m_subTutorial = new TutorialSubManager( TutorialSubDef.ScreenType.YellEvent_01, "EventPage" );
				this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.YellEvent_01 );
				break;

			case Sys.EventType.Petit:
				this.m_subTutorial = new TutorialSubManager( TutorialSubDef.ScreenType.StoryCampaign, "EventPage" );
				this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.StoryCampaign );
				break;

			case Sys.EventType.Outing:
				this.m_subTutorial = new TutorialSubManager( TutorialSubDef.ScreenType.OutingEvent, "EventPage" );
				this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.OutingEvent );
				break;

			default:
				App.Assert( "eventTypeが正しいものではありません。 event_type:" + (int)AppScene<AppSceneEventPage>.Instance.EventType );
				break;
		} // switch.
	}

	/// <summary>
	/// サブチュートリアルのリソースをダウンロードする。
	/// </summary>
	public void DownLoad()
	{
		this.m_subTutorial.DownloadResource();
	}

	public void Init()
	{
		this.m_subTutorial.Init();
	}

	public void In()
	{
		// Passes the flag last computed, together with an empty completion callback.
		this.m_subTutorial.In(() => { }, this.m_isSub);
	}

	public void FirstTimeIn()
	{
		// Does nothing when the sub-tutorial is not due. Otherwise the completion callback asks
		// IsSub again for the same screen type the constructor used and stores the answer, keeping
		// m_isSub current for later In calls.
		if( this.m_isSub == true )
		{
			this.m_subTutorial.In( () => {
				switch( AppScene<AppSceneEventPage>.Instance.EventType )
				{
					case Sys.EventType.Normal:
						this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.Event_Top );
						break;

					case Sys.EventType.Season:
						this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.EventCamp_Top );
						break;

					case Sys.EventType.Etude:
						this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.EventEtude_Top );
						break;

					case Sys.EventType.Vote:
						this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.YellEvent_01 );
						break;

					case Sys.EventType.Petit:
						this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.StoryCampaign );
						break;

					case Sys.EventType.Outing:
						this.m_isSub = SysRequestTutorial.IsSub( TutorialSubDef.ScreenType.OutingEvent );
						break;

					default:
						App.Assert( "eventTypeが正しいものではありません。 event_type:" + (int)AppScene<AppSceneEventPage>.Instance.EventType );
						break;
				} // switch.
			}, this.m_isSub );
		}
	}

}
