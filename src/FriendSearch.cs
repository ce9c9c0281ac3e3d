/*
 * Handles the friend search tab. Its list comes from the search data, a renew button re-requests
 * friend info, and a search button opens an input dialog. Renew is disabled when pressed and
 * re-enabled by a scene timer; a successful response updates the search data and refreshes the
 * list, while a failure opens the network error dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendSearch : FriendItem
{
	[System.Serializable]
	private class Renew
	{
		[SerializeField]
		private BoxCollider m_collider;

		[SerializeField]
		private PrideRia.WidgetColorContainer m_spriteColor;

		[SerializeField]
		private PrideRia.UILabelColorContainer m_labelColor;

		public void Select(bool ret)
		{
			if(ret)
			{
				m_spriteColor.ApplyColorIndex = 0;
				m_labelColor.ApplyColorIndex = 0;

				m_collider.enabled = true;
			}
			else
			{
				m_spriteColor.ApplyColorIndex = 1;
				m_labelColor.ApplyColorIndex = 1;

				m_collider.enabled = false;
			}			
		}

		public System.Action ClickDel
		{
			set
			{
				// Each assignment adds another handler rather than replacing one, so the setter is
				// assigned only once, in onAwake.
				AppClickSoundEventOk.Get(m_collider.gameObject).onClick += delegate (GameObject go) { value(); };
			}
		}
	}

	[SerializeField]
	private Renew m_renew;

	[SerializeField]
	private GameObject m_btnSearch;

	private FriendDialogInput m_dialogInput;

	public override AppSceneFriend.ItemType GetType()
	{
		return AppSceneFriend.ItemType.Search;
	}

	public override string GetPath()
	{
		return "Prefab/UI/Friend/Friend_Search_Item.prefab";
	}

	public override List<FriendData> GetFriendData()
	{
		return AppSceneFriend.DataManager.Searchs;
	}

	protected override void onAwake()
	{
		m_renew.ClickDel = onRenew;

		AppClickSoundEventClick.Get(m_btnSearch).onClick += delegate (GameObject go) { onSearch(); };
	}

	protected override void refresh()
	{
	}

	protected override void resetLabel(bool playOn)
	{
		// The search tab shows no count: an empty label, zero values and the flag off.
		Parent.SetListNumber(string.Empty, 0, 0, false, playOn);
	}

	protected override void onItemMain(FriendData data, FriendScrollItem item)
	{
		Data = data;

		MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
		
		AppSceneFriend.OpenDialogConfirm(data, AppSceneFriend.RequestType.Request);
	}

	private void onRenew()
	{
		// The button stays off until the timer callback, independent of whether the request below
		// has answered.
		m_renew.Select(false);

		AppScene<AppSceneFriend>.Instance.SetTimer(delegate
		{
			m_renew.Select(true);
		});

		SysRequestInfo.Friend(false, delegate(Comm.Api.enStatusCode statusCode)
		{
			if(statusCode == Comm.Api.enStatusCode.OK)
			{
				AppSceneFriend.DataManager.ResponseInfoSearch();

				Refresh();
			}
			else
			{
				DialogNetworkError.OpenTop(statusCode);
			}
		});
	}

	private void onSearch()
	{
		if(m_dialogInput == null)
		{
			// The dialog is built once and kept from the creation callback, and later clicks
			// reopen the same instance.
			FriendDialogInput.CreateIn(delegate(FriendDialogInput ui)
			{
				m_dialogInput = ui;
			});
		}
		else
		{
			m_dialogInput.Dialog.In();
		}
	}
}
