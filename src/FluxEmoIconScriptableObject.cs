/*
 * Stores icon type and file path pairs in a ScriptableObject asset; Clear leaves one empty slot
 * that Add fills before growing the array.
 */
using UnityEngine;

public class FluxEmoIconScriptableObject : ScriptableObject
{
    // この１つのサブファイルのDataリスト
    public FluxEmoIconScriptableData[] dataList;

    public void Add(FluxEmoIconScriptableData data_)
    {

        if (dataList != null)
        {
            var _length = dataList.Length;

            // A null last slot is overwritten; otherwise the array grows by one. A null dataList
            // makes Add do nothing.
            if (_length == 0 || dataList[_length - 1] != null)
            {
                System.Array.Resize(ref dataList, _length + 1);
                dataList[_length] = data_;
            }
            else
            {
                dataList[_length - 1] = data_;
            }
        }
    }

    public void Clear()
    {
        dataList = new FluxEmoIconScriptableData[1];
    }
}

[System.Serializable]
public class FluxEmoIconScriptableData
{
    public string iconType; // アイコンタイプ
    public string filePath; // ファイルパス
}
