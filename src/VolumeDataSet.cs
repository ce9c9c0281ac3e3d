/*
 * Asset holding the list of cue names.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 設定ボリュームマスタデータチェック用クラス
/// </summary>
public class VolumeDataSet: ScriptableObject
{
	/// <summary>
	/// cueNameリスト
	/// </summary>
	public List<string> cueNameList;

	public void Add(List<string> data_)
	{
		// Stores the caller's list itself, replacing earlier contents; later changes to it appear
		// here.
		cueNameList = data_;
	}

	public void Clear()
	{
		cueNameList = new List<string>();
	}
}
