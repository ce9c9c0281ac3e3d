/*
 * Serializable record of five string fields, with a copy constructor that copies each field from
 * another instance.
 */
using System;

[Serializable]
public class StoryParamData
{
	public string mSeq;

	public string mLabel;

	public string mType;

	public string mValue;

	public string mFileType;

	public StoryParamData()
	{
	}

	public StoryParamData(StoryParamData target)
	{
		// Sharing string references acts as a full copy because strings are immutable.
		this.mSeq = target.mSeq;
		this.mLabel = target.mLabel;
		this.mType = target.mType;
		this.mValue = target.mValue;
		this.mFileType = target.mFileType;
	}
}
