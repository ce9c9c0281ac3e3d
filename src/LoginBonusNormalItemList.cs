/*
 * Builds one reward item under each anchor in m_linkItem from the normal login-bonus response,
 * sets its icon, and picks its look from the user's login count. Today's and tomorrow's items are
 * kept for the caller to animate, and SeOff passes a callback through tomorrow's item.
 */
using System;

using UnityEngine;

public class LoginBonusNormalItemList : MonoBehaviour {

	public LoginBonusItem TodayItem{ get; private set; }
	public LoginBonusItem TomorrowItem { get; private set; }
	
	public enum AnimeType{
		OnStamp,
		Off,
	}
	private const string ItemPath = "Prefab/UI/LoginBonus/LoginBonus_Item";
	[SerializeField]
	private GameObject[] m_linkItem = null;

	
	public void Init() {
		createItem ();
	}
	
	private void createItem() {
		Comm.Core.Api.Mypage.Mypage.Response.Main response = AppSceneLoginBonus.Response;
		for(int i = m_linkItem.Length, arrayNum = 0; arrayNum < i; arrayNum++) {
			GameObject lin = m_linkItem[arrayNum];
			
			GameObject instanceObject = AppUIManager.CreateInstance(ItemPath, lin, "LoginBonus");
			LoginBonusItem instance = instanceObject.GetComponent<LoginBonusItem>();

			Comm.Core.Api.Mypage.Mypage.Response.MLoginbonus.MLoginbonusObject obj = response.m_loginbonus[arrayNum];

			string texturePath = SysPath.GetIcon(obj.type, obj.option_id);
			instance.SetTexture(texturePath);

			int loginCount = response.u_loginbonus.login_count.Value;

			// With login_count 3, slots 0 and 1 are stamped, slot 2 becomes TodayItem and slot 3
			// TomorrowItem, both left off, and later slots stay off.
			if(arrayNum == (loginCount - 1)) {
				TodayItem = instance;
				instance.Off(null);
			} else if(arrayNum == loginCount){
				TomorrowItem = instance;
				instance.Off(null);
			} else if(arrayNum < loginCount - 1) {
				instance.OnStamp(null);
			} else {
				instance.Off(null);
			}
		}
	}

	public void SeOff(System.Action action) {
		if (TomorrowItem != null) {
			TomorrowItem.OnLightlineSeOff(action);
		} else {
			action.Invoke();
		}
	}
}
