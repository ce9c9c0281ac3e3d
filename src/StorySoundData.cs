/*
 * Serializable record of five strings and one bool, with a copy constructor that copies each field
 * from another instance.
 */
using System;

[Serializable]
public class StorySoundData
{
	public string mSeq;

	public string mLabel;

	public string mType;

	public string mCueSheet;

	public string mCueName;

	public bool mStreaming;

	public StorySoundData()
	{
	}

	public StorySoundData(StorySoundData target)
	{
		this.mSeq = target.mSeq;
		this.mLabel = target.mLabel;
		this.mType = target.mType;
		this.mCueSheet = target.mCueSheet;
		this.mCueName = target.mCueName;
		// mStreaming is a value type, so the copy holds its own flag.
		this.mStreaming = target.mStreaming;
	}
}
