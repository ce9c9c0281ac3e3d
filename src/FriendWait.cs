/*
 * Manages the pending friend requests tab. Rows from the wait list can be agreed or denied one at
 * a time, and two buttons deny or agree to all after a confirmation dialog. The bulk buttons start
 * greyed and unclickable until refresh sets them from the server's accept list. A notice marker
 * follows whether any waiting request is new, and hiding the tab after it was shown clears every
 * new flag and the marker.
 */
using System;
using System.Collections.Generic;
using Comm.Api;
using PrideRia;
using UnityEngine;

public class FriendWait : FriendItem
{
	[SerializeField]
	private CommonButton m_buttonDenyAll;

	[SerializeField]
	private CommonButton m_buttonAgreeAll;

	private bool m_isShow;
	
	private UIDialogSimple m_dialogDenyAll;
	
	private UIDialogSimple m_dialogAgreeAll;

	public override AppSceneFriend.ItemType GetType()
	{
		return AppSceneFriend.ItemType.Wait;
	}

	public override string GetPath()
	{
		return "Prefab/UI/Friend/Friend_Wait_Item.prefab";
	}

    public override List<FriendData> GetFriendData()
    {
        return AppSceneFriend.DataManager.Waits;
    }
	
	/// <summary>
	/// True only when the friend count equals the limit exactly.
	/// </summary>
	private bool isFriendMax { get { return AppSceneFriend.DataManager.Friends.Count == SysUser.FrinedCountMax; } }

	protected override void onAwake()
	{
		// Registers onNotice so the data manager can recompute the new-request marker.
		AppSceneFriend.DataManager.WaitDel = onNotice;
		
		m_buttonDenyAll.SetDelegate(onClickDenyAll);
		m_buttonAgreeAll.SetDelegate(onClickAgreeAll);

		m_buttonDenyAll.SetGreyedOut(true);
		m_buttonDenyAll.EnableCollider(false);
		m_buttonAgreeAll.SetGreyedOut(true);
		m_buttonAgreeAll.EnableCollider(false);
	}

	private void onNotice()
	{
		List<FriendData> waitList = AppSceneFriend.DataManager.Waits;

		bool ret = false;

		// Stops at the first new entry; an empty list leaves the marker off.
		for(int i = 0, max = waitList.Count; i < max; ++i)
		{
			if(waitList[i].isNew)
			{
				ret = true;
				break;
			}
		}

		SetNotice(ret);
	}

	protected override void show()
	{
		m_isShow = true;
	}

	protected override void hide()
	{
		// Without a prior show, hide leaves the new flags untouched, so a tab that was never
		// opened keeps its marker.
		if(!m_isShow)
		{
			return;
		}
		m_isShow = false;

		List<FriendData> waitList = AppSceneFriend.DataManager.Waits;
		
		for(int i = 0, max = waitList.Count; i < max; ++i)
		{
			waitList[i].isNew = false;
		}

		SetNotice(false);
	}

	protected override void refresh()
	{
		SysRequestFriend.Acceptlistread(delegate(Comm.Api.enStatusCode statusCode)
		{
			if(statusCode == Comm.Api.enStatusCode.OK)
			{
				// A successful read clears the user's accept announcement flag before the buttons
				// are recomputed.
				SysUser.Instance.u_mypage_announce.friend_accept_flag = 0;

				List<FriendData> waitList = AppSceneFriend.DataManager.Waits;
				List<FriendData> friendList = AppSceneFriend.DataManager.Friends;

				bool empty = waitList.Count == 0;
			
				bool full = friendList.Count == SysUser.FrinedCountMax;

				m_buttonDenyAll.SetGreyedOut(empty);
				m_buttonDenyAll.EnableCollider(!empty);
				// Agree-all is greyed when the friend list is full, but its collider follows only
				// emptiness, so a click while full reaches onClickAgreeAll, which shows the limit
				// error. For example, with 3 waits and a full list, deny-all is active and
				// agree-all is greyed yet clickable.
				m_buttonAgreeAll.SetGreyedOut(full || empty);
				m_buttonAgreeAll.EnableCollider(!empty);
			}
			else
			{
				DialogNetworkError.OpenTop(statusCode);
			}
		});
	}

	protected override void resetLabel(bool playOn)
	{
		List<FriendData> waitList = AppSceneFriend.DataManager.Waits;
		
		// Shows the wait count against a fixed 99.
		Parent.SetListNumber(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_WaitNumber), waitList.Count, 99, true, playOn);
	}

	protected override void onItemMain(FriendData data, FriendScrollItem item)
	{
		Data = data;

		MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
		
		AppSceneFriend.OpenDialogConfirm(data, AppSceneFriend.RequestType.Agree);
	}

	protected override void onItemSub(FriendData data, FriendScrollItem item)
	{
		Data = data;

		MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();

		AppSceneFriend.OpenDialogConfirm(data, AppSceneFriend.RequestType.Deny);
	}
	
	private void onClickDenyAll(CommonButton.State state)
	{
		// Built on first use and kept, so later clicks reopen the same dialog.
		if(m_dialogDenyAll == null)
		{
			string title = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title21);
			string text  = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text23);

			m_dialogDenyAll = UIDialogManager.CreateSimple_NoYes(UIDialog.Icon.Caution, title, text,
				delegate(GameObject go)
				{
					m_dialogDenyAll.Out();
				},
				delegate(GameObject go)
				{	
					// The bulk deny request starts only after the dialog's out animation finishes.
					m_dialogDenyAll.Out(delegate(GameObject go2)
					{
						AppSceneFriend.RequestDenyAll();
					});
				},
				App.UI.Front, "Friend");
		}
		
		m_dialogDenyAll.In();
	}
	
	private void onClickAgreeAll(CommonButton.State state)
	{
		// The limit is checked at click time, so the error is shown even if the last refresh saw
		// room.
		if(isFriendMax)
		{				
			AppSceneFriend.OpenDialogError(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title11), SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text11), null);
		}
		else
		{
			if(m_dialogAgreeAll == null)
			{
				string title = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title23);
				string text  = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text25);
				text += "\n" + SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text26);

				m_dialogAgreeAll = UIDialogManager.CreateSimple_NoYes(UIDialog.Icon.Caution, title, text,
					delegate(GameObject go)
					{
						m_dialogAgreeAll.Out();
					},
					delegate(GameObject go)
					{	
						m_dialogAgreeAll.Out(delegate(GameObject go2)
						{
							AppSceneFriend.RequestAgreeAll();
						});
					},
					App.UI.Front, "Friend");
			}
			
			m_dialogAgreeAll.In();
		}
	}
}
