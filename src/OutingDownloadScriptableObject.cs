/*
 * Serializable asset data for downloads, nested as spot, then download type, then single entries
 * with a parent path, resource path and object name. The asset holds a list of spots. Each spot
 * holds per-type lists, and each type holds its entries. Every level offers Add, which appends to
 * its list, and Clear, which swaps in a new empty list instead of emptying the old one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OutingDownloadScriptableObject : ScriptableObject
{
    [SerializeField]
    public List<OutingDownloadScriptableSpotData> spotList;

    public void AddSpot(OutingDownloadScriptableSpotData data_)
    {
        // Add expects the list to exist already, either from deserialization or from an earlier
        // Clear.
        spotList.Add(data_);
    }

    public void Clear()
    {
        spotList = new List<OutingDownloadScriptableSpotData>();
    }
}

[Serializable]
public class OutingDownloadTypeListScriptableData
{
    [SerializeField]
    public OutingDownloadType type;
    [SerializeField]
    public List<OutingDownloadScriptableData> dataList;

    public void AddDownLoadData(OutingDownloadScriptableData data_)
    {
        dataList.Add(data_);
    }

    public void Clear()
    {
        dataList = new List<OutingDownloadScriptableData>();
    }
}

[Serializable]
public class OutingDownloadScriptableData
{
    [SerializeField]
    public string parentPath;
    [SerializeField]
    public string resourcePath;
    [SerializeField]
    public string objectName;
}

[Serializable]
public class OutingDownloadScriptableSpotData
{
    [SerializeField]
    public OutingSpotType spotType;
    [SerializeField]
    public List<OutingDownloadTypeListScriptableData> downloadTypeDataList;

    public void AddDownloadTypeData(OutingDownloadTypeListScriptableData data_)
    {
        downloadTypeDataList.Add(data_);
    }

    public void Clear()
    {
        downloadTypeDataList = new List<OutingDownloadTypeListScriptableData>();
    }
}
