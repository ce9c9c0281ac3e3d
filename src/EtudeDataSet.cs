/*
 * Stores background path entries and BGM cue entries, each keyed by mKey, in a ScriptableObject.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class EtudeBgData
{
	public string mKey;
	public string mPath;
}

[System.Serializable]
public class EtudeBgmData
{
	public string mKey;
	public string mType;
	public string mCueSheet;
	public string mCueName;
	public bool mStreaming		= false;
}

[System.Serializable]
public class EtudeWinMessageData
{
	public int chara_id;
	public string winMessage;
}

public class EtudeDataSet : ScriptableObject 
{
	public List<EtudeBgData>	etudeBgData;
	public List<EtudeBgmData>	etudeBgmData;

	/// <summary>
	/// Clear leaves both lists null rather than empty, so they must be reassigned before anything
	/// is added to them.
	/// </summary>
	public void Clear()
	{
		etudeBgData	= null;
		etudeBgmData	= null;
	}
}
