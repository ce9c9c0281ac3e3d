/*
 * Stores character voice message entries (cue number, text, start/end time strings, time type,
 * priority); Add is ignored while argDataList is null, and Clear assigns a new empty list.
 */
using UnityEngine;
using System.Collections.Generic;

public class MypageMainDataScriptableObject : ScriptableObject
{
	public List<MypageMainChrMessage>		argDataList;

	public void Add( MypageMainChrMessage _data )
	{
		if ( argDataList != null )
		{
			argDataList.Add( _data );
		}
	}
	
	public void Clear()
	{
		argDataList = new List<MypageMainChrMessage>();
	}
}

[System.Serializable]
public class MypageMainChrMessage
{
	public int		cueName;
	public string	voiceText;
	public string	startTime;
	public string	endTime;
	public int		timeType;
	public int		priority;
}
