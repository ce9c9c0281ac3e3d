/*
 * Collects character win-message records in a ScriptableObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class EtudeWinMessageDataSet : ScriptableObject 
{
	public List<EtudeWinMessageData>        etudeWinMessageData;

    /// <summary>
    /// Clear must run first, because adding to a null list throws.
    /// </summary>
    public void Add(EtudeWinMessageData data_)
    {
        etudeWinMessageData.Add(data_);
    }
	public void Clear()
	{
        etudeWinMessageData = new List<EtudeWinMessageData>();
	}
}
