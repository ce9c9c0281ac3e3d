/*
 * Asset data for outing conversations. The asset holds one OutingTalkData per outingMadId, each
 * carrying an ordered list of TalkData lines. Each TalkData pairs text, motion and face strings
 * for a left and a right speaker under a talkId. Both list levels offer Add, which appends, and
 * Clear, which replaces the list with a new empty one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OutingTalkScriptableObject : ScriptableObject
{
    [SerializeField]
    public List<OutingTalkData> allOutingTalkDataList;

    public void AddAllOutingTalkData(OutingTalkData outingTalkData_)
    {
        // Like AddTalkData, this expects its list to exist already, either from deserialization or
        // from an earlier Clear.
        allOutingTalkDataList.Add(outingTalkData_);
    }

    public void Clear()
    {
        allOutingTalkDataList = new List<OutingTalkData>();
    }
}

[Serializable]
public class OutingTalkData
{
    [SerializeField]
    public int outingMadId;
    [SerializeField]
    public List<TalkData> talkDataList;

    public void AddTalkData(TalkData talkData_)
    {
        talkDataList.Add(talkData_);
    }

    public void Clear()
    {
        talkDataList = new List<TalkData>();
    }
}

[Serializable]
public class TalkData
{
    [SerializeField]
    public int talkId;

    [SerializeField]
    public string leftTalk;
    [SerializeField]
    public string leftMotion;
    [SerializeField]
    public string leftFace;

    [SerializeField]
    public string rightTalk;
    [SerializeField]
    public string rightMotion;
    [SerializeField]
    public string rightFace;
}
