/*
 * Pairs each lesson-spot master row of a program with the user's clear count for that lesson.
 * CreateList builds the list in master order, with one entry per row, and takes the count from the
 * user's program-lesson record when one exists.
 */
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UProgramLesson;

/// <summary>
/// おでかけ先のレッスンデータ
/// </summary>
public class OutingMapLessonData
{
	#region プロパティ
	/// <summary>
	/// プログラムID
	/// </summary>
	public int ProgramId { get; private set; }

	/// <summary>
	/// レッスンID
	/// </summary>
	public int LessonId { get; private set; }

	/// <summary>
	/// スポットID
	/// </summary>
	public int SpotId { get; private set; }

	/// <summary>
	/// プレイ回数
	/// </summary>
	public uint ClearCount { get; private set; }
	#endregion プロパティ

	#region コンストラクタ
	/// <summary>
	/// レッスンデータ
	/// </summary>
	/// <param name="programId"></param>
	/// <param name="lessonId"></param>
	/// <param name="spotId"></param>
	/// <param name="clearCount"></param>
	public OutingMapLessonData(int programId, int lessonId, int spotId, uint clearCount)
	{
		this.ProgramId = programId;
		this.LessonId = lessonId;
		this.SpotId = spotId;
		this.ClearCount = clearCount;
	}
	#endregion コンストラクタ

	#region 静的メソッド
	/// <summary>
	/// 指定したプログラムに含まれるレッスンデータのリスト作成
	/// </summary>
	/// <param name="programId"></param>
	/// <returns></returns>
	public static List<OutingMapLessonData> CreateList(int programId)
	{
		// プログラムに含まれるレッスンのIDを取得
		List<MProgramLessonSpotObject> programLessonSpotObjectList = SysMaster.GetProgramLessonSpotObjectList(programId);

		// リスト作成
		List<OutingMapLessonData> resultList = new List<OutingMapLessonData>();
		// An empty master list gives an empty result list.
		var listCount = programLessonSpotObjectList.Count;
		for (int ii = 0; ii < listCount; ++ii)
		{
			MProgramLessonSpotObject data = programLessonSpotObjectList[ii];
			var programLessonObjectUserData = SysUser.GetProgramLessonObject(data.program_id, data.lesson_id);
			// A lesson with no user record gets 0. For example, a row (program 4, lesson 2, spot
			// 1) with no record gives ClearCount 0, and the same row with a user clear_count of 3
			// gives 3.
			var playCount = (programLessonObjectUserData != null) ? programLessonObjectUserData.clear_count : 0;
			resultList.Add(new OutingMapLessonData(data.program_id, data.lesson_id, data.spot_id, playCount));
		}

		return resultList;
	}
	#endregion 静的メソッド
}
