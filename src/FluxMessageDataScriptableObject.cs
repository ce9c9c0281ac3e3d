/*
 * Stores message ID and text pairs in a ScriptableObject asset, using the same fill-then-grow
 * append as the icon list.
 */
using UnityEngine;

public class FluxMessageDataScriptableObject : ScriptableObject
{
    // この１つのサブファイルのDataリスト
    public FluxMessageDataScriptableData[] dataList;

    public void Add(FluxMessageDataScriptableData data_)
    {

        if (dataList != null)
        {
            var _length = dataList.Length;

            // Example: after Clear the length is 1 with a null slot, so Add writes slot 0; the
            // next Add resizes to 2 and writes slot 1.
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
        dataList = new FluxMessageDataScriptableData[1];
    }
}

[System.Serializable]
public class FluxMessageDataScriptableData
{
    public int messageId;   // メッセージID
    public string message;  // メッセージ
}
