/*
 * A ScriptableObject asset that holds message rows per character: a name, an ID, a start word,
 * thirteen slide-in variants and an end message. Add ignores data while the list is null; Clear
 * creates a new empty list.
 */
using UnityEngine;
using System.Collections.Generic;
using static AppScreen;

//テキストをまとめたScriptableObjectのクラス
public class LessonMainDataScriptableObject : ScriptableObject
{
	/// <summary>
	/// Null by default, so Clear must run before Add stores anything.
	/// </summary>
	public List<LessonMainChrMessage> argDataList = null;
	
	/// <summary>
	/// Appends the row only when the list exists; duplicates are not checked.
	/// </summary>
	public void Add(LessonMainChrMessage _data)
	{
		if (argDataList == null )
		{
			return;
		}

		argDataList.Add(_data);
	}


	public void Clear()
	{
		// Throws away the old list object rather than emptying it, so other holders of the old
		// reference keep the old rows.
		argDataList = new List<LessonMainChrMessage>();
	}
}

//=============================================================================
// レッスン画面のメインデータクラス
//=============================================================================

[System.Serializable]
public class LessonMainChrMessage
{

	//アイドル名
	public string chrName;
	//アイドルID
	public int chrID;
	//レッスン前のワード
	public string LessonStartWord;
	//スライドイン差分１のワード
	public string SlideInMessage01;
	//スライドイン差分２のワード
	public string SlideInMessage02;
	//スライドイン差分３のワード
	public string SlideInMessage03;
	//スライドイン差分４のワード
	public string SlideInMessage04;
	//スライドイン差分５のワード
	public string SlideInMessage05;
	//スライドイン差分６のワード
	public string SlideInMessage06;
	//スライドイン差分７のワード
	public string SlideInMessage07;
	//スライドイン差分８のワード
	public string SlideInMessage08;
	//スライドイン差分９のワード
	public string SlideInMessage09;
	//スライドイン差分１０のワード
	public string SlideInMessage10;
	//スライドイン差分１１のワード
	public string SlideInMessage11;	
	//スライドイン差分１２のワード
	public string SlideInMessage12;
	//スライドイン差分１３のワード
	public string SlideInMessage13;
	//クリア後のメッセージ
	public string LessonEndWord;
	
}
