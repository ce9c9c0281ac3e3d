/*
 * Holds the basic story tables in one Unity asset, with one list per record kind. Add sends a
 * record to the matching list by its runtime type. It drops the record if that list is null or if
 * the type matches none of the six kinds. Clear swaps every list for a new empty one.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryBasicDataSet : ScriptableObject {

	public List<StoryCharaData> storyCharaDataList;
	public List<StoryTextureData> storyTextureDataList;
	public List<StorySoundData> storySoundDataList;
	public List<StoryLayerData> storyLayerDataList;
	public List<StoryParamData> storyParamDataList;
	public List<StoryLocalizeData> storyLocalizeDataList;
	
	/// <summary>
	/// Type is a generic parameter that hides System.Type; the checks test the runtime type of
	/// data_, so a null argument matches no branch and is ignored.
	/// </summary>
	public void Add<Type>(Type data_) {
		if (data_ is StoryCharaData) {
			if (storyCharaDataList != null) {
				storyCharaDataList.Add(data_ as StoryCharaData);
			}
		} else if (data_ is StoryTextureData) {
			if (storyTextureDataList != null) {
				storyTextureDataList.Add(data_ as StoryTextureData);
			}
		} else
		if (data_ is StorySoundData) {
			if (storySoundDataList != null) {
				storySoundDataList.Add(data_ as StorySoundData);
			}
		} else
		if (data_ is StoryLayerData) {
			if (storyLayerDataList != null) {
				storyLayerDataList.Add(data_ as StoryLayerData);
			}
		} else
		if (data_ is StoryParamData) {
			if (storyParamDataList != null) {
				storyParamDataList.Add(data_ as StoryParamData);
			}
		} else
		if (data_ is StoryLocalizeData) {
			if (storyLocalizeDataList != null) {
				storyLocalizeDataList.Add(data_ as StoryLocalizeData);
			}
		}
	}

	public void Clear () {
		storyCharaDataList = new List<StoryCharaData>();
		storyTextureDataList = new List<StoryTextureData>();
		storySoundDataList = new List<StorySoundData>();
		storyLayerDataList = new List<StoryLayerData>();
		storyParamDataList = new List<StoryParamData>();
		storyLocalizeDataList = new List<StoryLocalizeData>();
	}
}
