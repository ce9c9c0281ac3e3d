/*
 * Unity asset listing label settings; AddLabel does nothing while the array is null, fills the
 * null slot Clear leaves, then grows by one per call.
 */
using System;
using UnityEngine;

public class FluxShowLabelInfoScriptableObject : ScriptableObject
{
    public FluxShowLabelInfoLabel[] labelList;

    public void AddLabel(FluxShowLabelInfoLabel data_)
    {
        if (labelList != null)
        {
            int leng = labelList.Length;
            // Example: [null] becomes [A]; [A] becomes [A, B].
            if (labelList[leng - 1] != null)
            {
                Array.Resize(ref labelList, leng + 1);
                labelList[leng] = data_;
            }
            else
            {
                labelList[leng - 1] = data_;
            }
        }
    }

    public void Clear()
    {
        labelList = new FluxShowLabelInfoLabel[1] { null };
    }
}
