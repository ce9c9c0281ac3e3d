/*
 * Asset data for start masks. The asset holds a list of StartMaskData, each tagged with a season
 * and holding separate oddData and evenData sprite sets plus a logo. All sprites are stored as
 * name strings. Clear replaces the list with a new empty one, and Add appends to the existing
 * list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using static Sys;

public class OutingStartMaskScriptableObject : ScriptableObject
{
    [SerializeField]
    public List<StartMaskData> startMaskDataList;

    public void AddStartMaskData(StartMaskData startMaskData_)
    {
        startMaskDataList.Add(startMaskData_);
    }

    public void Clear()
    {
        startMaskDataList = new List<StartMaskData>();
    }
}

[Serializable]
public class StartMaskData
{
    [SerializeField]
    public SeasonType season;
    [SerializeField]
    public StartMaskSingleData oddData;
    [SerializeField]
    public StartMaskSingleData evenData;
    [SerializeField]
    public String spriteLogo;
}

[Serializable]
public class StartMaskSingleData
{
    [SerializeField]
    public String spriteBase;
    [SerializeField]
    public String spriteMark;
    [SerializeField]
    public String spriteMark2;
}
