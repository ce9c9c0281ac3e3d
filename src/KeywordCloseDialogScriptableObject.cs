/*
 * Asset holding KeySet entries; call Clear first, because Add quietly drops data while list is
 * null.
 */
using System.Collections.Generic;
using UnityEngine;

public class KeywordCloseDialogScriptableObject : ScriptableObject
{
  [System.Serializable]
  public class KeySet
  {
    public string SceneType;
    public string Category;
    public int ID;
  };

  public List<KeySet> list;

	public void Add(KeySet _data)
	{
		if (null == list)
		{
			return;
		}

		list.Add(_data);
	}

  public void Clear()
  {
    list = new List<KeySet>();
  }
}
