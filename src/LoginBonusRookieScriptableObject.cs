/*
 * Holds per-day rows of a card ID and a message as an asset list; Add ignores rows until Clear has
 * created the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoginBonusRookieScriptableObject : ScriptableObject {
	public List<LoginBonusRookieExcelCharactor> list;
	
	public void Add(LoginBonusRookieExcelCharactor _data) {
		if(list == null) {
			return;
		}
		
		list.Add(_data);
	}
	
	public void Clear() {
		list = new List<LoginBonusRookieExcelCharactor>();
	}
}

[System.Serializable]
public class LoginBonusRookieExcelCharactor {
	public int dayNum;
	public int cardID;
	public string message;
}
