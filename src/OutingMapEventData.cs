/*
 * Copies master event fields into typed values, parsing both end-date strings with DateTime.Parse
 * once, at construction. OutingMapActData uses EndDate once the event has ended and EventEndDate
 * while it is still running.
 */
using System;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;

/// <summary>
/// おでかけ先のイベントデータ
/// </summary>
public class OutingMapEventData
{
	#region プロパティ

	public bool IsEventEnd { get; private set; }
	public int EventId { get; private set; }
	public int ProgramId { get; private set; }
	public int OutingMapId { get; private set; }
	public int  SeasonId { get; private set; }
	public DateTime EventEndDate{ get; private set; }
	public DateTime EndDate{ get; private set; }
	#endregion プロパティ

	#region コンストラクタ

	/// <summary>
	/// イベント情報
	/// </summary>
	public OutingMapEventData(MEventObject mEventObject)
	{
		// Only the flag value 1 counts as ended; any other value means the event is running.
		this.IsEventEnd = mEventObject.event_ed_flag == 1;
		this.EventId = mEventObject.event_id;
		this.ProgramId = (int)mEventObject.program_id;
		this.OutingMapId = (int)mEventObject.outing_map_id;
		this.SeasonId = (int)mEventObject.season_type;

		// 日時の文字列を構造体に変換して持つ
		this.EventEndDate = DateTime.Parse(mEventObject.event_ed_date);
		this.EndDate = DateTime.Parse(mEventObject.ed_date);
	}
	#endregion コンストラクタ
}
