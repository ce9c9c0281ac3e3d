/*
 * A ScriptableObject asset that holds a list of entries, each with a resource ID and a start time
 * stored as a string.
 */
using UnityEngine;
using System.Collections.Generic;
using static AppScreen;

//テキストをまとめたScriptableObjectのクラス
public class LessonGraffitiDataScriptableObject : ScriptableObject
{
	/// <summary>
	/// Null until Clear runs; while it is null, Add drops its argument silently.
	/// </summary>
	public List<LessonGraffitiClass> argDataList = null;
	
	public void Add(LessonGraffitiClass _data)
	{
		if (argDataList == null )
		{
			return;
		}

		argDataList.Add(_data);
	}


	public void Clear()
	{
		// Replaces the list with a new empty one; this also enables Add.
		argDataList = new List<LessonGraffitiClass>();
	}
}

//=============================================================================
// レッスン画面のメインデータクラス
//=============================================================================

[System.Serializable]
public class LessonGraffitiClass
{
	//アイドルID
	public int resourceID;
	//再生開始時間
	public string startTime;
	
}
