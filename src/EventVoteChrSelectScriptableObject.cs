/*
 * Holds per-character voice and text settings as an asset, in sheets of character data that grow
 * one entry at a time.
 */
using System;
using UnityEngine;

public class EventVoteChrSelectScriptableObject : ScriptableObject {
	public EventVoteChrSelectSheetData[] sheetList;

	/// <summary>
	/// Fills the last slot when it is null and otherwise grows the array by one. After Clear, the
	/// single null slot takes the first entry, and a second Add resizes the array to length 2 and
	/// stores at index 1. A null sheetList is ignored.
	/// </summary>
	public void Add(EventVoteChrSelectSheetData data_) {
		if (sheetList == null) { return; }
		int size = sheetList.Length;
		if (sheetList[size - 1] != null) {
			Array.Resize(ref sheetList,size + 1);
			sheetList[size] = data_;
		} else {
			sheetList[size - 1] = data_;
		}
	}

	public void Clear() {
		sheetList = new EventVoteChrSelectSheetData[1];
	}
}

[Serializable]
public class EventVoteChrSelectSheetData {
	public int	charaId;
	public EventVoteChrSelectCharaData[] charaData;

	public void Add(EventVoteChrSelectCharaData data_) {
		if(charaData == null) { return; }
		int size = charaData.Length;
		if(charaData[size - 1] != null) {
			Array.Resize(ref charaData,size + 1);
			charaData[size] = data_;
		} else {
			charaData[size - 1] = data_;
		}
	}

	public void Clear() {
		charaData = new EventVoteChrSelectCharaData[1];
	}
}

[Serializable]
public class EventVoteChrSelectCharaData {
	//仕様説明上のみなので設定不要
	public Sys.VoteSection section;

	//共通
	public string voiceType;
	public string voiceCueSheet;
	public string voiceCueName;
	public bool voiceStreaming = false;

	//ユニーク
	public string text;
}
