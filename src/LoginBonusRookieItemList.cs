/*
 * Uses the same slot logic as the normal list, but reads the rookie response: one item per anchor
 * in m_linkItem, its icon from m_loginbonus_rookie at the same index, and its look chosen from the
 * rookie login count.
 */
using System;

using UnityEngine;

public class LoginBonusRookieItemList : MonoBehaviour {
	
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
			
			Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject obj = response.m_loginbonus_rookie[arrayNum];

			string texturePath = SysPath.GetIcon(obj.type, obj.option_id);
			instance.SetTexture(texturePath);
			
			int loginCount = response.u_loginbonus_rookie.login_count.Value;

			// With login_count 1, slot 0 is TodayItem and slot 1 TomorrowItem, and no slot is
			// pre-stamped. With 0 no TodayItem is set, so it must be at least 1 for
			// LoginBonusRookie's stamp step.
			if(arrayNum == (loginCount - 1)) {
				TodayItem = instance;
				instance.Off(null);
			} else if(arrayNum == loginCount){
				TomorrowItem = instance;
				instance.Off(null);
			} else if(arrayNum < loginCount - 1) {
				instance.OnStamp (null);
			} else {
				instance.Off(null);
			}
		}
	}
	
	/// <summary>
	/// Without a tomorrow item the action runs at once, so the caller's close never waits.
	/// </summary>
	public void SeOff(System.Action action) {
		if (TomorrowItem != null) {
			TomorrowItem.OnLightlineSeOff(action);
		} else {
			action.Invoke();
		}
	}
}
