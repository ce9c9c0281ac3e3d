/*
 * Holds a serializable list of path entries (parent path, resource path and object name) under a
 * sequence number. Clear creates the list and Add grows it one entry at a time.
 */
using UnityEngine;

/// <summary>
/// プレハブで管理するリソースたちのパスを記録
/// </summary>
[System.Serializable]
public class ArbeitFluxPathData : System.Object
{
    public int sequenceId;
    public ArbeitFluxResourcePathData[] dataList;

    public ArbeitFluxPathData()
    {
    }

    public void Add(ArbeitFluxResourcePathData data_)
    {
        // If dataList is null, the entry is dropped silently; Clear creates the array.
        if (dataList == null)
        {
            return;
        }

        int dataLength = dataList.Length;

        // After Clear, the lone null slot is filled first. The next Add then resizes the array
        // from 1 to 2 slots.
        if (dataList[dataLength -1] != null)
        {
            System.Array.Resize<ArbeitFluxResourcePathData>(ref dataList, dataLength + 1);
            dataList[dataLength] = data_;
        }
        else
        {
            dataList[dataLength - 1] = data_;
        }
    }

    public void Clear()
    {
        dataList = new ArbeitFluxResourcePathData[1];
    }
}

/// <summary>
/// プレハブで管理するリソースのパスを記録
/// </summary>
[System.Serializable]
public class ArbeitFluxResourcePathData : System.Object
{
    public string parentPath;
    public string resourcePath;
    public string objectName;

    public ArbeitFluxResourcePathData()
    {

    }
}
