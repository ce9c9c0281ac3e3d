/*
 * Serializable record of five string fields, with a copy constructor that copies each field from
 * another instance.
 */
using System;

[Serializable]
public class StoryTextureData
{
	public string mSeq;

	public string mLabel;

	public string mType;

	public string mFileName;

	public string mFileType;

	public StoryTextureData()
	{
	}

	public StoryTextureData(StoryTextureData target)
	{
		// A null target throws NullReferenceException here, before any field is assigned.
		this.mSeq = target.mSeq;
		this.mLabel = target.mLabel;
		this.mType = target.mType;
		this.mFileName = target.mFileName;
		this.mFileType = target.mFileType;
	}
}
