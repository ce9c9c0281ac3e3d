/*
 * Holds the string-valued records of a digest sequence in a ScriptableObject asset: basic entries,
 * material paths, sound cues and one unit BGM record. Clear installs fresh empty containers, and
 * Add routes each record by its runtime type into the matching container. Clear should run before
 * Add on a new asset, because Add silently drops records whose list is still null.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class DigestMaterialData
{
	public string mSeq;
	public string mColumn;
	public string mType;
	public string mPath;
}

[System.Serializable]
public class DigestBasicData
{
	public string mSeq;
	public string mColumn;
	public string mArg1;
	public string mArg2;
}

[System.Serializable]
public class DigestSoundData
{
	public string mSeq;
	public string mType;
	public string mCueSheet;
	public string mCueName;
	public string mSeekSecond;
	public string mStartSecond;
	public string mEndSecond;
	public string mVolume;
	public string mFadeInTime;
	public string mFadeOutTime;
	public bool mStreaming		= false;
}

[System.Serializable]
public class DigestUnitBgmData
{
	public string mType;
	public string mCueSheet;
	public bool mStreaming		= false;
}

public class DigestDataSet : ScriptableObject 
{
	public List<DigestBasicData>		digestBasicDataList;
	public List<DigestMaterialData>		digestMaterialDataList;
	public List<DigestSoundData>		digestSoundDataList;
	public DigestUnitBgmData			digestUnitBgmData;

	/// <summary>
	/// Dispatch uses the runtime type of data_, not the generic argument, so Add&lt;object&gt;(new
	/// DigestSoundData()) still reaches digestSoundDataList; values of any other type are ignored.
	/// </summary>
	public void Add<Type>( Type data_ )
	{
		if (data_ is DigestBasicData) {
			if( digestBasicDataList != null ){
				digestBasicDataList.Add( data_ as DigestBasicData );
			}
		} else if (data_ is DigestMaterialData) {
			if( digestMaterialDataList != null ){
				digestMaterialDataList.Add( data_ as DigestMaterialData );
			}
		} else if (data_ is DigestSoundData) {
			if( digestSoundDataList != null ){
				digestSoundDataList.Add( data_ as DigestSoundData );
			}
		} else if (data_ is DigestUnitBgmData) {
			// The single unit BGM record is replaced rather than appended, so only the last one
			// added is kept.
			digestUnitBgmData = data_ as DigestUnitBgmData;
		}
	}
	public void Clear()
	{
		// New lists are assigned instead of emptying the old ones, so any list references held
		// elsewhere keep their contents.
		digestBasicDataList   = new List<DigestBasicData>();
		digestMaterialDataList  = new List<DigestMaterialData>();
		digestSoundDataList = new List<DigestSoundData>();
		digestUnitBgmData   = new DigestUnitBgmData();
	}
}
