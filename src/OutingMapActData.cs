/*
 * Builds a snapshot of the user's outing act for the event's program. The user record supplies the
 * program, outing and spot IDs, the master record supplies the act type, and the limit date
 * combines the outing and event end dates. IsOccured is true only when a user record exists and
 * that limit is still after AppUser.Date at construction time; it is not updated later.
 */
using System;
using Comm.Core.Api.GenericObjects.User.UProgramOuting;
using Comm.Core.Api.GenericObjects.Master.MProgramOuting;

/// <summary>
/// おでかけ先の行事データ
/// </summary>
public class OutingMapActData
{
	#region プロパティ
	/// <summary>
	/// 行事の発生の有無
	/// </summary>
	public bool IsOccured { get; private set; }

	/// <summary>
	/// プログラムID
	/// </summary>
	public int ProgramId { get; private set; }

	/// <summary>
	/// アウティングID
	/// </summary>
	public int OutingId { get; private set; }

	/// <summary>
	/// おでかけ行事の限定終了の日付判定
	/// </summary>
	public DateTime LimitDate { get; private set; }

	/// <summary>
	/// 発生したスポットID おでかけを開催していない場合はnull
	/// </summary>
	public Sys.OutingSpot? OccuredSpot { get; private set; }

	/// <summary>
	/// 行事タイプ
	/// </summary>
	public Sys.OutingType OutingType { get; private set; }

	#endregion プロパティ

	#region コンストラクタ

	/// <summary>
	/// 行事データ
	/// </summary>
	/// <param name="outingMapEventData"></param>
	public OutingMapActData(OutingMapEventData outingMapEventData)
	{
		// The ended flag is also passed to the user lookup, so the record chosen can depend on
		// whether the event has ended.
		UProgramOutingObject programOutingUserData = SysUser.GetProgramOutingObject(outingMapEventData.ProgramId, outingMapEventData.IsEventEnd);
		if (programOutingUserData != null)
		{
			// おでかけ行事マスタ
			MProgramOutingObject programOutingMasterData = SysMaster.GetProgramOutingObject(programOutingUserData.program_id, programOutingUserData.outing_id);

			this.ProgramId = programOutingUserData.program_id;
			this.OutingId = programOutingUserData.outing_id;
			// A null spot_id leaves OccuredSpot null, meaning the act is not being held at any
			// spot.
			this.OccuredSpot = (programOutingUserData.spot_id.HasValue) ? (Sys.OutingSpot)programOutingUserData.spot_id.Value : default(Sys.OutingSpot?);
			// The master row is used without a null check, so one must exist for the user's
			// program and outing pair.
			this.OutingType =  (Sys.OutingType)programOutingMasterData.outing_type;

			// 日付
			if (outingMapEventData.IsEventEnd)
			{
				// イベント終了ならイベントデータの終了日を取得
				this.LimitDate = outingMapEventData.EndDate;
			}
			else
			{
				// おでかけ行事の終了日とおでかけ先イベント終了日で早い方を最終日とする
				DateTime outingEnd = DateTime.Parse(programOutingUserData.outing_limited_date);
				DateTime eventEnd = outingMapEventData.EventEndDate;
				this.LimitDate = (outingEnd < eventEnd) ? outingEnd : eventEnd;
			}

			// 判断
			this.IsOccured = this.LimitDate > AppUser.Date;
		}
		else
		{
			// Without a user record, the other properties keep their defaults: zero IDs,
			// DateTime.MinValue and a null spot.
			this.IsOccured = false;
		}
	}

	#endregion コンストラクタ
}
