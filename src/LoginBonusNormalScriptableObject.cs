/*
 * Holds per-day rows of two card IDs as an asset list; Add drops rows silently until Clear has
 * created the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoginBonusNormalScriptableObject : ScriptableObject {
	public List<LoginBonusNormalExcelCharactor> list;

	public void Add(LoginBonusNormalExcelCharactor _data) {
		if(list == null) {
			return;
		}

		list.Add(_data);
	}

	public void Clear() {
		list = new List<LoginBonusNormalExcelCharactor>();
	}
}

[System.Serializable]
public class LoginBonusNormalExcelCharactor {
	public int dayNum;
	public int cardLeftID;
	public int cardRightID;
}
