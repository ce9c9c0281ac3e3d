/*
 * Serializable layer record whose label and X, Y, Z values are all strings; the copy constructor
 * copies each field.
 */
using System;

[Serializable]
public class StoryLayerData {
	public string mSeq;
	public string mLabel;
	public string mX;
	public string mY;
	public string mZ;

	public StoryLayerData() {
	}
	
	public StoryLayerData( StoryLayerData target ) {
		mSeq = target.mSeq;
		mLabel = target.mLabel;
		mX = target.mX;
		mY = target.mY;
		mZ = target.mZ;
	}
}
