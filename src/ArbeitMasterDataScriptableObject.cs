using UnityEngine;

public class ArbeitMasterDataScriptableObject : ScriptableObject
{
    public ArbeitMasterGameTimeData[] timeList;

    /// <summary>
    /// ゲーム時間リストに要素を追加
    /// </summary>
    /// <param name="data_">新規ゲーム時間</param>
    public void TimeAdd(ArbeitMasterGameTimeData data_)
    {
        // A null list ignores the new time, so Clear must run first.
        if (timeList == null)
        {
            return;
        }

        int timeLength = timeList.Length;

        // The array grows only when it is empty or the last slot is taken. A null slot earlier in the list is
        // never refilled.
        if (timeLength == 0 || timeList[timeLength - 1] != null)
        {
            System.Array.Resize<ArbeitMasterGameTimeData>(ref timeList, timeLength + 1);
            timeList[timeLength] = data_;
        }
        else
        {
            timeList[timeLength - 1] = data_;
        }
    }

    /// <summary>
    /// ゲーム時間リストを初期化
    /// </summary>
    public void Clear()
    {
        // One empty slot, so the next TimeAdd fills it without resizing.
        timeList = new ArbeitMasterGameTimeData[1];
    }
}

[System.Serializable]
public class ArbeitMasterGameTimeData : System.Object
{
    public float gameTime;
}
