/*
 * Builds, once per construction, the labels and title-bar text the event top scene shows for the
 * current event. The constructor reads the event and program master objects from the
 * AppSceneEventPage singleton and fills every property. All setters are private, so the values are
 * fixed once the object exists. Point wording is chosen from the event type first, because the
 * total-points label and the title bar are built from strings set earlier in the same pass.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;

/// <summary>
/// イベントトップシーンで使用するカテゴリーのデータです。
/// </summary>
public class EventPageCategoryData
{
	//  -------------------------------------------------------------
	//  プロパティ
	//  -------------------------------------------------------------
	/// <summary>
	/// ステータスバーデータ
	/// </summary>
	public StaticMenuTitleBar TitleBar { get; private set; }
	/// <summary>
	/// アイテムアイコンIDを取得します。
	/// </summary>
	public int? ItemIconId { get; private set; }
	/// <suname>
	/// ポイント
	/// </suname>
	public string PointStr { get; private set; }
	/// <suname>
	/// イベントポイント
	/// </suname>
	public string EventPointStr { get; private set; }
	/// <summary>
	/// トータル獲得数用イベントポイント名。
	/// </summary>
	public string EventTotalPointNameStr { get; private set; }
	/// <summary>
	/// イベントポイント名。
	/// </summary>
	public string EventPointNameStr { get; private set; }
	/// <summary>
	/// ユニット
	/// </summary>
	public string UnitNameStr { get; private set; }
	/// <summary>
	/// ユニットランキング
	/// </summary>
	public string UnitRnakingStr { get; private set; }

	//  -------------------------------------------------------------
	//  メソッド
	//  -------------------------------------------------------------
	public EventPageCategoryData() { init(); }

	private void init()
	{
		//  MEventObject・MProgram
		MEventObject eventPerformanceObj = AppScene<AppSceneEventPage>.Instance.MEventObj;
		MProgramObject mProgramObj = AppScene<AppSceneEventPage>.Instance.MProgramObj;

		//  アイコンID
		ItemIconId = eventPerformanceObj.item_icon_id;

		// The order matters here: clientHoldingStr must run before the total-point label that
		// formats EventPointStr, and EventPointNameStr must be set before setTitleBar reads it.
		clientHoldingStr( eventPerformanceObj.event_type );
		EventPointNameStr = SysString.GetEventPointName( eventPerformanceObj.event_point_name_id );
		
		// The Ev_TotalGetNum02 format receives EventPointStr, so for a Season event this label is
		// built around the Ev_GetNum string.
		EventTotalPointNameStr = string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_TotalGetNum02 ), EventPointStr );
		UnitNameStr = SysString.GetEventUnitName( eventPerformanceObj.unit_name_id );
		UnitRnakingStr = SysString.GetCommon( FixedStringAppStringCmn.ID.UnitRanking );

		setTitleBar( eventPerformanceObj, mProgramObj );
	}

	/// <summary>
	/// Fills a new title bar. The title and first line are the same for every event, while the
	/// second and third lines switch between the Ev_Title03 and Ev_Title04 strings depending on the
	/// end flag.
	/// </summary>
	private void setTitleBar( MEventObject mEventPerformanceObj_, MProgramObject mProgramObj_ )
	{
		this.TitleBar = new StaticMenuTitleBar();

		//  番組名
		string mProgramName = SysString.GetD_Program( mProgramObj_.program_name_id );
		//  イベントの終了フラグ
		bool isEvEnd = ( mEventPerformanceObj_.event_ed_flag == 1 ) ? true : false;

		//  タイトル
		this.TitleBar.title = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title01 );

		//  1行目（ 番組名 ）
		this.TitleBar.firstInfoText = string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title03_FlowText01 ), mProgramName );

		// Only an event_ed_flag of exactly 1 counts as ended. Any other value takes the ongoing
		// branch, whose second line names the event point.
		if( isEvEnd == true )
		{
			//  2行目（ イベントポイント ）
			this.TitleBar.secondInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title03_FlowText02 );

			//  3行目（ イベント終了日 ）
			this.TitleBar.thirdInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title03_FlowText03 );
		}
		else
		{
			//  2行目（ イベントポイント ）
			this.TitleBar.secondInfoText = string.Format( SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title04_FlowText02 ), this.EventPointNameStr );

			//  3行目（ イベント終了日 ）
			this.TitleBar.thirdInfoText = SysString.GetEvent( FixedStringAppStringEvent.ID.Ev_Title04_FlowText03 );
		}
	}

	//  クライアント保持文字列設定
	private void clientHoldingStr(int eventType_)
	{
		// Both strings start empty, so an unhandled event type leaves PointStr and EventPointStr
		// as empty strings if App.Assert returns.
		string ptString = string.Empty;
		string eventptString = string.Empty;

		switch ((Sys.EventType)eventType_)
		{
			// Normal and Vote events share the same point wording. Season uses the Ev_GetNum
			// string for both properties.
			case Sys.EventType.Normal:
			case Sys.EventType.Vote:
				ptString = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Point);
				eventptString = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_EventPt);
				break;
			case Sys.EventType.Season:
				ptString = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_GetNum);
				eventptString = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_GetNum);
				break;
			default:
				App.Assert( "対象のイベントは通常イベント、合宿イベントではありません。 eventType_:" + eventType_ );
				break;
		}

		PointStr = ptString;
		EventPointStr = eventptString;
	}

	//  -------------------------------------------------------------
	//  クラス
	//  -------------------------------------------------------------
	public class StaticMenuTitleBar
	{
		public string title;
		public string firstInfoText;
		public string secondInfoText;
		public string thirdInfoText;
	}
}
