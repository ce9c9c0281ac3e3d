/*
 * Serializable record for one story character, with every field held as a string; the second
 * constructor copies each field from another instance.
 */
using System;

[Serializable]
public class StoryCharaData {
	public string mSeq;
	public string mLabel;
	public string mNameText;
	public string mNameBoxColor;
	public string mFileName;
	public string mFaceFileName;
	
	public StoryCharaData() {
	}
	
	public StoryCharaData( StoryCharaData target ) {
		mSeq = target.mSeq;
		mLabel = target.mLabel;
		mNameText = target.mNameText;
		mNameBoxColor = target.mNameBoxColor;
		mFileName = target.mFileName;
		mFaceFileName = target.mFaceFileName;
	}
}
