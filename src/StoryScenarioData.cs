/*
 * Serializable record holding a command, seven positional argument strings and text, page-control,
 * voice and English strings; the copy constructor copies every field from another instance.
 */
using System;

[Serializable]
public class StoryScenarioData
{
	public string mSeq;

	public string mCommand;

	public string mArg1;

	public string mArg2;

	public string mArg3;

	public string mArg4;

	public string mArg5;

	public string mArg6;

	public string mArg7;

	public string mText;

	public string mPageCtrl;

	public string mVoice;

	public string mEnglish;

	public StoryScenarioData()
	{
	}

	public StoryScenarioData(StoryScenarioData target)
	{
		// Sharing string references acts as a full copy, since strings are immutable; a null
		// target throws NullReferenceException here.
		this.mSeq = target.mSeq;
		this.mCommand = target.mCommand;
		this.mArg1 = target.mArg1;
		this.mArg2 = target.mArg2;
		this.mArg3 = target.mArg3;
		this.mArg4 = target.mArg4;
		this.mArg5 = target.mArg5;
		this.mArg6 = target.mArg6;
		this.mArg7 = target.mArg7;
		this.mText = target.mText;
		this.mPageCtrl = target.mPageCtrl;
		this.mVoice = target.mVoice;
		this.mEnglish = target.mEnglish;
	}
}
