/*
 * Sets up one row of the item list. After the base setItem runs for the id, the action button is
 * chosen by the item's master category. Consume items start the recover manager's use flow and
 * report back through a refresh callback. Training and other items end the scene and jump to the
 * screen named by the item's transition link. A row whose category matches none of these, or whose
 * id the user no longer holds, keeps its button as it was.
 */
using System;
using UnityEngine;

public class ItemListItem : ItemListItemBase
{
	[SerializeField]
	private CommonButton m_button;

	protected override void Reset()
	{
		base.Reset();
		base.setHierarchy<CommonButton>(out this.m_button, "Btn_Target", true);
	}

	public void Init(int id, Action<int> finishDel = null)
	{
		this.setItem(id);
		this.setButton(id, finishDel);
	}

	private void setButton(int id, Action<int> finishDel = null)
	{
		Comm.Core.Api.GenericObjects.Master.MItem.MItemObject itemObject = SysMaster.GetItemObject(id);
		// Categories other than Consume, Training and Others leave the button untouched.
		switch ((Sys.ItemCategory)itemObject.item_category)
		{
		case Sys.ItemCategory.Consume:
			this.setConsumeButton(id, finishDel);
			break;
		case Sys.ItemCategory.Training:
			this.setTrainingButton(id);
			break;
		case Sys.ItemCategory.Others:
			this.setOtherButton(id);
			break;
		}
	}

	private void setConsumeButton(int id, Action<int> finishDel = null)
	{
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject userItem = SysUser.GetItemObject(id);
		if (userItem == null)
		{
			return;
		}
		this.m_button.SetDelegate(delegate(CommonButton.State state)
		{
			MonoSingleton<UIDialogRecoverManager>.Instance.PressUseItem(userItem.item_id, 1);
		});
		// This callback sits on a shared singleton, so the row set up last replaces it; finishDel
		// receives the used item's id, which under ItemListConsume triggers ItemListBase.refresh.
		MonoSingleton<UIDialogRecoverManager>.Instance.OnRefreshCallBack = delegate()
		{
			finishDel(userItem.item_id);
		};
		this.m_button.SetLabel(SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Use));
	}

	private void setTrainingButton(int id)
	{
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject itemObject = SysUser.GetItemObject(id);
		if (itemObject == null)
		{
			return;
		}
		// transition_link is read with .Value, so training items need it set; it is turned into a
		// screen once, at setup.
		AppScreen.ScreenType screen = AppScreen.GetScreen((ulong)SysMaster.GetItemObject(itemObject.item_id).transition_link.Value);
		this.m_button.SetDelegate(delegate(CommonButton.State state)
		{
			AppSceneItemList.EndScene(delegate
			{
				AppSceneManager.Next(screen);
			});
		});
		this.m_button.SetLabel(SysString.GetCommon(FixedStringAppStringCmn.ID.ToParamUp));
	}

	private void setOtherButton(int id)
	{
		Comm.Core.Api.GenericObjects.User.UItem.UItemObject userItem = SysUser.GetItemObject(id);
		if (userItem == null)
		{
			return;
		}
		AppScreen.ScreenType screen = AppScreen.GetScreen((ulong)SysMaster.GetItemObject(userItem.item_id).transition_link.Value);
		this.m_button.SetDelegate(delegate(CommonButton.State state)
		{
			AppSceneItemList.EndScene(delegate
			{
				AppSceneManager.Next(screen);
			});
		});
		// Screens outside the cases below leave the label as an empty string.
		string label = string.Empty;
		switch (screen)
		{
		case AppScreen.ScreenType.Scout_StartDash:
		case AppScreen.ScreenType.Scout_Premium:
		case AppScreen.ScreenType.Scout_Event:
		case AppScreen.ScreenType.Scout_Friend:
		case AppScreen.ScreenType.Scout_Continuity:
		case AppScreen.ScreenType.Scout_Choice:
		case AppScreen.ScreenType.Scout_Revival:
		case AppScreen.ScreenType.Scout_Game:
		case AppScreen.ScreenType.Scout_Top:
			label = SysString.GetCommon(FixedStringAppStringCmn.ID.ToScout);
			break;
		case AppScreen.ScreenType.Story_Main_Top:
			label = SysString.GetCommon(FixedStringAppStringCmn.ID.ToStory);
			break;
		case AppScreen.ScreenType.Acting_Main:
			label = SysString.GetCommon(FixedStringAppStringCmn.ID.ToActing);
			break;
		case AppScreen.ScreenType.Menu_Exchange:
			label = SysString.GetCommon(FixedStringAppStringCmn.ID.ToExchange);
			break;
		}
		this.m_button.SetLabel(label);
	}
}
