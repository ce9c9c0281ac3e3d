/*
 * Unity asset listing voice entries; Clear leaves a null slot that the first Add fills, then every
 * further Add grows the array.
 */
using System;
using UnityEngine;

public class FluxVoiceScriptableObject : ScriptableObject
{
	public FluxVoiceScriptableData[] dataList;

	public void Add(FluxVoiceScriptableData data_)
	{
		if (dataList != null)
		{
			int leng = dataList.Length;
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
		dataList = new FluxVoiceScriptableData[1] { null };
	}
}
