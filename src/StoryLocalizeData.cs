/*
 * Serializable record of four string fields, with a copy constructor that copies every field from
 * another instance.
 */
using System;

[Serializable]
public class StoryLocalizeData
{
	public string mSeq;

	public string mKey;

	public string mJapanese;

	public string mEnglish;

	public StoryLocalizeData()
	{
	}

	public StoryLocalizeData(StoryLocalizeData target)
	{
		// A null target throws NullReferenceException here, before any field is set.
		this.mSeq = target.mSeq;
		this.mKey = target.mKey;
		this.mJapanese = target.mJapanese;
		this.mEnglish = target.mEnglish;
	}
}
