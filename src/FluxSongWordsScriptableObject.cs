/*
 * Unity asset holding song words entries; Clear resets to one null slot, the first Add fills it,
 * and later adds append by resizing.
 */
using System;
using UnityEngine;

public class FluxSongWordsScriptableObject : ScriptableObject
{
    public FluxSongWordsScriptableData[] dataList;

    public void Add(FluxSongWordsScriptableData data_)
    {
        if (dataList != null)
        {
            int leng = dataList.Length;
            // Example: after Clear, Add(A) gives [A]; Add(B) then gives [A, B].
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
        dataList = new FluxSongWordsScriptableData[1] { null };
    }
}
