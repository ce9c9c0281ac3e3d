/*
 * Builds lookup tables of story layers, characters, textures and sounds by merging a "basic" data
 * set over a "master" data set, and picks out the scenario sheet named "Scenario". Init either
 * loads the three assets from paths or takes them directly, then fills each table in turn: every
 * basic entry is copied, and its blank string fields are filled from master entries that share its
 * label. While characters, textures and sounds are filled, their file names and sound paths are
 * appended to a shared download list. Download hands that list to SysDownload, so it only has
 * entries once Init has run.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class StoryDataLoader : MonoSingleton<StoryDataLoader>
{
    #region// variable

    /// <summary>
    /// Sheet name that setScenarioDataList matches against mSheetName.
    /// </summary>
    private const string KEY_Scenario = "Scenario";
    /// <summary>
    /// Stays null if no sheet is named "Scenario", and is not reset by Init, so an earlier match
    /// survives a later Init whose asset has none.
    /// </summary>
    private StoryScenarioDataList m_scenarioDatas = null;

    /// <summary>
    /// Keyed by mLabel after the merge; only labels present in the basic list appear, and entries
    /// that exist only in the master list are never added.
    /// </summary>
    private Dictionary<string, StoryLayerData> m_layerDatas = new Dictionary<string, StoryLayerData>();
    private Dictionary<string, StoryCharaData> m_charaDatas = new Dictionary<string, StoryCharaData>();
    private Dictionary<string, StoryTextureData> m_textureDatas = new Dictionary<string, StoryTextureData>();
    private Dictionary<string, StorySoundData> m_soundDatas = new Dictionary<string, StorySoundData>();

    public Dictionary<string, StoryLayerData> layerDatas
    {
        get { return m_layerDatas; }
    }
    public Dictionary<string, StoryCharaData> charaDatas
    {
        get { return m_charaDatas; }
    }
    public Dictionary<string, StoryTextureData> textureDatas
    {
        get { return m_textureDatas; }
    }
    public Dictionary<string, StorySoundData> soundDatas
    {
        get { return m_soundDatas; }

    }
    public StoryScenarioDataList scenarioDatas
    {
        get { return m_scenarioDatas; }
    }


    /// <summary>
    /// Filled by setCharData, setTextureData and the sound helpers and never cleared in this class,
    /// so each Init call appends its paths again after any earlier ones.
    /// </summary>
    List<string> m_downloadList = new List<string>();

    #endregion // variable

    #region // func

    public void Download()
    {
        // Sends every path gathered so far, including blank names that were added unchecked.
        SysDownload.Download(this.m_downloadList, "StoryMain");
    }
    
    /// <summary>
    /// Loads the two basic data sets and the scenario set from resource paths in the "StoryMain"
    /// group, then defers to the asset overload.
    /// </summary>
    public void Init(string path_master, string path_basic, string path_scenario)
    {
        StoryBasicDataSet asset_master = AppResourceManager.Load<StoryBasicDataSet>(path_master, "StoryMain");
        StoryBasicDataSet asset_basic = AppResourceManager.Load<StoryBasicDataSet>(path_basic, "StoryMain");
        StoryScenarioDataSet asset_scenario = AppResourceManager.Load<StoryScenarioDataSet>(path_scenario, "StoryMain");
        Init(asset_master, asset_basic, asset_scenario);
    }
    
    /// <summary>
    /// Each table is built independently; setSoundData must run for sound paths to reach the
    /// download list before Download is called.
    /// </summary>
    public void Init(StoryBasicDataSet asset_master, StoryBasicDataSet asset_basic, StoryScenarioDataSet asset_scenario)
    {
        setLayerData(asset_master, asset_basic);
        setCharData(asset_master, asset_basic);
        setTextureData(asset_master, asset_basic);
        setSoundData(asset_master, asset_basic);
        setScenarioDataList(asset_scenario);
    }

    /// <summary>
    /// For example, a basic "bg" entry with blank mX and mY "5", and a master "bg" entry with mX
    /// "100", yields a copy with mX "100" and mY "5". If several master entries share a label, the
    /// first non-blank value for each field wins, since later ones only fill fields still blank.
    /// </summary>
    void setLayerData(StoryBasicDataSet asset_master, StoryBasicDataSet asset_basic)
    {

        m_layerDatas.Clear();
        int j = asset_basic.storyLayerDataList.Count;

        for (int i = 0; i < j; i++)
        {
            StoryLayerData basicData = asset_basic.storyLayerDataList[i];
            // The merge writes into this new object, which is the one stored in the dictionary.
            StoryLayerData basicData_copy = new StoryLayerData(basicData);

            int k = asset_master.storyLayerDataList.Count;
            for (int n = 0; n < k; n++)
            {
                StoryLayerData masterData = asset_master.storyLayerDataList[n];
                // A basic entry with no matching master label is stored exactly as copied.
                if (masterData.mLabel != basicData_copy.mLabel)
                {
                    continue;
                }

                if (basicData_copy.mX.IsNullOrWhiteSpace())
                {
                    basicData_copy.mX = masterData.mX;
                }
                if (basicData_copy.mY.IsNullOrWhiteSpace())
                {
                    basicData_copy.mY = masterData.mY;
                }
                if (basicData_copy.mZ.IsNullOrWhiteSpace())
                {
                    basicData_copy.mZ = masterData.mZ;
                }
            }

            // Dictionary.Add throws on a duplicate or null label, which would abort the remaining
            // loaders in Init.
            m_layerDatas.Add(basicData_copy.mLabel, basicData_copy);
        }
    }

    /// <summary>
    /// Checks against merged labels, so it is only meaningful after Init.
    /// </summary>
    public bool HasChara(string chara_name)
    {
        return m_charaDatas.ContainsKey(chara_name);
    }

    void setCharData(StoryBasicDataSet asset_master, StoryBasicDataSet asset_basic)
    {
        m_charaDatas.Clear();
        int j = asset_basic.storyCharaDataList.Count;
        for (int i = 0; i < j; i++)
        {
            StoryCharaData basicData = asset_basic.storyCharaDataList[i];
            StoryCharaData basicData_copy = new StoryCharaData(basicData);

            int k = asset_master.storyCharaDataList.Count;
            for (int n = 0; n < k; n++)
            {
                StoryCharaData masterData = asset_master.storyCharaDataList[n];

                if (masterData.mLabel != basicData_copy.mLabel)
                {
                    continue;
                }

                if (basicData_copy.mNameText.IsNullOrWhiteSpace())
                {
                    basicData_copy.mNameText = masterData.mNameText;
                }

                if (basicData_copy.mNameBoxColor.IsNullOrWhiteSpace())
                {
                    basicData_copy.mNameBoxColor = masterData.mNameBoxColor;
                }

                if (basicData_copy.mFileName.IsNullOrWhiteSpace())
                {
                    basicData_copy.mFileName = masterData.mFileName;
                }

                if (basicData_copy.mFaceFileName.IsNullOrWhiteSpace())
                {
                    basicData_copy.mFaceFileName = masterData.mFaceFileName;
                }
            }
            m_charaDatas.Add(basicData_copy.mLabel, basicData_copy);

            // Both names are queued even when still blank after the merge.
            m_downloadList.Add(basicData_copy.mFileName);
            m_downloadList.Add(basicData_copy.mFaceFileName);
        }
    }

    void setTextureData(StoryBasicDataSet asset_master, StoryBasicDataSet asset_basic)
    {
        m_textureDatas.Clear();
        int j = asset_basic.storyTextureDataList.Count;
        for (int i = 0; i < j; i++)
        {
            StoryTextureData basicData = asset_basic.storyTextureDataList[i];
            StoryTextureData basicData_copy = new StoryTextureData(basicData);

            int k = asset_master.storyTextureDataList.Count;
            for (int n = 0; n < k; n++)
            {
                StoryTextureData masterData = asset_master.storyTextureDataList[n];
                if (masterData.mLabel != basicData_copy.mLabel)
                {
                    continue;
                }

                if (basicData_copy.mType.IsNullOrWhiteSpace())
                {
                    basicData_copy.mType = masterData.mType;
                }

                if (basicData_copy.mFileName.IsNullOrWhiteSpace())
                {
                    basicData_copy.mFileName = masterData.mFileName;
                }
            }

            m_textureDatas.Add(basicData_copy.mLabel, basicData_copy);

            // Queued whether or not mFileName ended up blank.
            m_downloadList.Add(basicData_copy.mFileName);
        }
    }


    /// <summary>
    /// Takes the first sheet named "Scenario" and ignores any later ones.
    /// </summary>
    void setScenarioDataList(StoryScenarioDataSet asset_scenario)
    {
        int j = asset_scenario.storyScenarioDataList.Count;

        for (int i = 0; i < j; i++)
        {
            StoryScenarioDataList scenarioDataList = asset_scenario.storyScenarioDataList[i];

            if (scenarioDataList.mSheetName == KEY_Scenario)
            {
                m_scenarioDatas = scenarioDataList;
                break;
            }
        }
    }

    /// <summary>
    /// For a cue sheet "vo_ch01_001", the split gives "vo" and "ch01", producing
    /// "Sound/vo/ch01/vo_ch01_001.acb". A name with no underscore leaves data with one element, so
    /// data[1] throws.
    /// </summary>
    void download_voice(StorySoundData basicData_copy)
    {
        if (basicData_copy.mCueSheet.IsNullOrWhiteSpace())
        {
            return;
        }

        // Voice files are queued only when the current story scene's isStorySoundDL flag equals 1;
        // otherwise nothing is added.
        if (AppScene<AppSceneStoryMain>.Instance.isStorySoundDL == 1)
        {
            string[] data = basicData_copy.mCueSheet.Split('_');

            string path_acb = "Sound/" + data[0] + "/" + data[1] + "/" + basicData_copy.mCueSheet + ".acb";
            string path_awb = "Sound/" + data[0] + "/" + data[1] + "/" + basicData_copy.mCueSheet + ".awb";
            m_downloadList.Add(path_acb);
            // The .awb file is queued only for streaming cues; the .acb file is queued in every
            // case that reaches this point.
            if(basicData_copy.mStreaming)
            {
                m_downloadList.Add(path_awb);
            }
        }
    }

    /// <summary>
    /// Paths are built from mType and mCueSheet, for example type "Bgm" and sheet "bgm01" give
    /// "Sound/Bgm/bgm01.acb"; either field blank after the merge means nothing is queued.
    /// </summary>
    void download_bgm(StorySoundData basicData_copy)
    {
        if (basicData_copy.mCueSheet.IsNullOrWhiteSpace())
        {
            return;
        }

        if (basicData_copy.mType.IsNullOrWhiteSpace())
        {
            return;
        }

        string path_acb = "Sound/" + basicData_copy.mType + "/" + basicData_copy.mCueSheet + ".acb";
        string path_awb = "Sound/" + basicData_copy.mType + "/" + basicData_copy.mCueSheet + ".awb";
        m_downloadList.Add(path_acb);
        if (basicData_copy.mStreaming)
        {
            m_downloadList.Add(path_awb);
        }
    }

    public void setSoundData(StoryBasicDataSet asset_master, StoryBasicDataSet asset_basic)
    {

        // A new dictionary replaces the old one instead of being cleared, so a reference taken
        // earlier from soundDatas keeps the previous contents.
        m_soundDatas = new Dictionary<string, StorySoundData>();
        int j = asset_basic.storySoundDataList.Count;

        for (int i = 0; i < j; i++)
        {
            StorySoundData basicData = asset_basic.storySoundDataList[i];
            StorySoundData basicData_copy = new StorySoundData(basicData);

            int k = asset_master.storySoundDataList.Count;
            for (int n = 0; n < k; n++)
            {
                StorySoundData masterData = asset_master.storySoundDataList[n];

                if (masterData.mLabel != basicData_copy.mLabel)
                {
                    continue;
                }

                if (basicData_copy.mType.IsNullOrWhiteSpace())
                {
                    basicData_copy.mType = masterData.mType;
                }

                if (basicData_copy.mCueSheet.IsNullOrWhiteSpace())
                {
                    basicData_copy.mCueSheet = masterData.mCueSheet;
                }

                if (basicData_copy.mCueName.IsNullOrWhiteSpace())
                {
                    basicData_copy.mCueName = masterData.mCueName;
                }
            }
            // Stored before the download helpers run, so a throw in download_voice leaves this
            // entry in the table.
            m_soundDatas.Add(basicData_copy.mLabel, basicData_copy);

            // Entries whose merged type is "Sound004" go through the voice path layout; every
            // other type, including blank, goes to download_bgm.
            if (basicData_copy.mType == "Sound004")
            {
                download_voice(basicData_copy);
            }
            else
            {
                download_bgm(basicData_copy);
            }
        }
    }
    #endregion // func
}
