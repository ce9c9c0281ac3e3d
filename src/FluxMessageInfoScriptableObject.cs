/*
 * Keeps an array of message info entries in a ScriptableObject asset; Clear resets it to one null
 * slot that the next Add fills.
 */
using UnityEngine;

public class FluxMessageInfoScriptableObject : ScriptableObject
{
    // この１つのサブファイルのDataリスト
    public FluxMessageInfoScriptableData[] dataList;

    public void Add(FluxMessageInfoScriptableData data_)
    {

        if (dataList != null)
        {
            var _length = dataList.Length;

            // An empty array or a filled last slot triggers a resize by one.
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
        dataList = new FluxMessageInfoScriptableData[1];
    }
}
