/*
 * Serializable sheet of scenario rows, named by its sheet name.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class StoryScenarioDataList {
    public string mSheetName;
    public List<StoryScenarioData> mScenarioDataList;
}
