/*
 * Stores talk data in two levels. A ScriptableObject holds a list of spots keyed by spot id, and
 * each spot holds a list of talk entries. Both levels use the same Clear-then-Add pattern: Clear
 * leaves one null slot, and Add fills a null last slot or grows the array by one.
 */
using UnityEngine;

public class ArbeitSpotTalkDataScriptableObject : ScriptableObject
{
    public ArbeitTalkSpotList[] talkList;

    /// <summary>
    /// A null last slot is filled; otherwise, or when the list is empty, the list grows by one.
    /// </summary>
    public void TalkAdd(ArbeitTalkSpotList data_)
    {
        // If talkList is null, the spot is dropped silently, so Clear must run before the first
        // TalkAdd.
        if(talkList == null)
        {
            return;
        }

        int talkSpotLength = talkList.Length;

        if (talkSpotLength == 0 || talkList[talkSpotLength - 1] != null)
        {
            System.Array.Resize<ArbeitTalkSpotList>(ref talkList, talkSpotLength + 1);
            talkList[talkSpotLength] = data_;
        }
        else
        {
            talkList[talkSpotLength - 1] = data_;
        }
    }

    /// <summary>
    /// 会話スポットリストを初期化
    /// </summary>
    public void Clear()
    {
        talkList = new ArbeitTalkSpotList[1];
    }
}

[System.Serializable]
public class ArbeitTalkSpotList : System.Object
{
    public int spotId;
    public ArbeitTalkSpotData[] dataList;

    public void Add(ArbeitTalkSpotData data_)
    {
        if (dataList == null)
        {
            return;
        }

        int dataLength = dataList.Length;

        // For example, after Clear, Add fills slot 0 of a length-1 array. A second Add resizes the
        // array to length 2 and writes slot 1.
        if (dataLength == 0 || dataList[dataLength - 1] != null)
        {
            System.Array.Resize<ArbeitTalkSpotData>(ref dataList, dataLength + 1);
            dataList[dataLength] = data_;
        }
        else
        {
            dataList[dataLength - 1] = data_;
        }
    }

    /// <summary>
    /// 会話データリストを初期化
    /// </summary>
    public void Clear()
    {
        // This keeps one slot for the next Add to fill.
        dataList = new ArbeitTalkSpotData[1];
    }
}

[System.Serializable]
public class ArbeitTalkSpotData : System.Object
{
    /// <summary>
    /// Each entry has a start group and an end group. Each group has the requesting character's id
    /// and request and response strings for talk, motion and face motion.
    /// </summary>
    public int pairId;

    public int startRequestCharaId;
    public string startTalkRequest;
    public string startTalkResponse;
    public string startMotionRequest;
    public string startMotionFaceRequest;
    public string startMotionResponse;
    public string startMotionFaceResponse;

    public int endRequestCharaId;
    public string endTalkRequest;
    public string endTalkResponse;
    public string endMotionRequest;
    public string endMotionFaceRequest;
    public string endMotionResponse;
    public string endMotionFaceResponse;

}
