/*
 * Unity asset listing label text entries; Clear leaves a single null slot, which the first Add
 * fills in place before later adds grow the array.
 */
using System;
using UnityEngine;

public class FluxShowLabelDataScriptableObject : ScriptableObject
{
    public FluxShowLabelData[] dataList;

    public void Add(FluxShowLabelData data_)
    {
        if (dataList != null)
        {
            int leng = dataList.Length;
            // Example: [null] becomes [A], then [A] becomes [A, B].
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
        dataList = new FluxShowLabelData[1] { null };
    }
}
