/*
 * Unity asset holding scenario sheets; Add drops sheets while the list is null, and Clear replaces
 * the list with an empty one.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryScenarioDataSet : ScriptableObject {

	public List<StoryScenarioDataList> storyScenarioDataList;
	
	public void Add (StoryScenarioDataList _data) {
		if (storyScenarioDataList != null) {
			storyScenarioDataList.Add(_data);
		}
	}
	
	public void Clear () {
		storyScenarioDataList = new List<StoryScenarioDataList>();
	}
}
