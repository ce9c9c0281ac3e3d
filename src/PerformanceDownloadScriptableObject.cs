/*
 * Unity asset grouping three lists for a performance: download places by type, background music
 * entries and index entries. Each add method is a no-op while its array is null. The place and
 * music lists start with one null slot that the first add fills in place, while the index list
 * starts empty and grows on each accepted add. Every place entry holds its own typed list of
 * download paths built with the same fill-then-grow scheme.
 */
using System;
using UnityEngine;

public class PerformanceDownloadScriptableObject : ScriptableObject
{
    public PerformanceDownloadTypeListScriptableData[] placeList;
    public PerformanceUnitSelBGMData[] bgmList;
    public PerformanceUnitSelCharactorIdxData[] idxList;

    public void AddPlace(PerformanceDownloadTypeListScriptableData data_)
    {
        if (placeList != null)
        {
            int leng = placeList.Length;
            if (placeList[leng - 1] != null)
            {
                Array.Resize(ref placeList, leng + 1);
                placeList[leng] = data_;
            }
            else
            {
                placeList[leng - 1] = data_;
            }
        }
    }

    public void AddSound(PerformanceUnitSelBGMData data_)
    {
        if (bgmList != null)
        {
            int leng = bgmList.Length;
            if (bgmList[leng - 1] != null)
            {
                Array.Resize(ref bgmList, leng + 1);
                bgmList[leng] = data_;
            }
            else
            {
                bgmList[leng - 1] = data_;
            }
        }
    }

    public void AddIdx(PerformanceUnitSelCharactorIdxData data_)
    {
        if (idxList != null)
        {
            int leng = idxList.Length;
            // An empty array, as Clear leaves it, grows to one; a null last entry makes the call
            // do nothing, as no branch fills it.
            if (leng == 0 || idxList[leng - 1] != null)
            {
                Array.Resize(ref idxList, leng + 1);
                idxList[leng] = data_;
            }
        }
    }

    public void Clear()
    {
        placeList = new PerformanceDownloadTypeListScriptableData[1] { null };
        bgmList = new PerformanceUnitSelBGMData[1] { null };
        // Starts empty, unlike the other two lists, matching the zero-length check in AddIdx.
        idxList = new PerformanceUnitSelCharactorIdxData[0];
    }
}

/// <summary>
/// Download paths for one download type; Clear seeds one null slot before Add fills or grows it.
/// </summary>
[Serializable]
public class PerformanceDownloadTypeListScriptableData
{
    public PerformanceDownloadType type;
    public PerformanceDownloadScriptableData[] dataList;

    public void Add(PerformanceDownloadScriptableData data_)
    {
        if (dataList != null)
        {
            int leng = dataList.Length;
            if (dataList[leng - 1] != null)
            {
                Array.Resize(ref dataList, leng + 1);
                dataList[leng] = data_;
            }
            else
            {
                dataList[leng - 1] = data_;
            }
        }
    }

    public void Clear()
    {
        dataList = new PerformanceDownloadScriptableData[1] { null };
    }
}

[Serializable]
public class PerformanceDownloadScriptableData
{
    public string parentPath;
    public string resourcePath;
    public string objectName;
}

[Serializable]
public class PerformanceUnitSelBGMData
{
    public string cueSheetName;
    public string downloadPath;
    public bool streaming;
}
