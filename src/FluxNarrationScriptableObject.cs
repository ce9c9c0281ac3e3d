/*
 * Unity asset holding a growable array of narration entries; Clear seeds one null slot that the
 * first Add fills, and after that each Add resizes the array by one.
 */
using System;
using UnityEngine;

public class FluxNarrationScriptableObject : ScriptableObject
{
    public FluxNarrationScriptableData[] dataList;

    public void Add(FluxNarrationScriptableData data_)
    {
        if (dataList != null)
        {
            int leng = dataList.Length;
            // Last slot filled means grow: [A] becomes [A, B] after Add(B).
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
        dataList = new FluxNarrationScriptableData[1] { null };
    }
}
