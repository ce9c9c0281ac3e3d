/*
 * Drives the item-list scene through the scene lifecycle. FromNext or FromJump records which of
 * four item tabs to show. DownloadResource queues prefabs, images, the navigation voice cue sheets
 * and user items under the ItemList tag. Init loads three string categories one after another and
 * then builds the main panel. UnloadResource releases that tag, the strings and the cue sheet. The
 * chosen tab is kept in m_currentScreen and handed to ItemListMain.Init, so it must be set before
 * Init runs, and the static EndScene reaches the live instance's panel.
 */
using PrideRia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneItemList : AppScene<AppSceneItemList>, IAppScene
{
	/// <summary>
	/// Tab kinds; None (99) sits outside the range of real tabs and is the starting value
	/// ItemListBase uses for an unset screen type.
	/// </summary>
	public enum ItemListType
	{
		Param,
		Consume,
		Training,
		Other,
		None = 99
	}

	public const string TagName = "ItemList";

	public const string Path_ItemDefault = "Img/Item01/Item01_000.png";

	/// <summary>
	/// Format pattern for an item image, where the id is zero-padded to three digits: item id 7
	/// gives Img/Item01/Item01_007.png.
	/// </summary>
	public const string Path_Item = "Img/Item01/Item01_{0:000}.png";

	public const string Path_Chr = "Img/Chr20/Chr20_041_001.png";

	private ItemListMain m_itemListMain;

	/// <summary>
	/// Stays at its default, Param, when neither FromNext nor FromJump matched an item menu screen,
	/// because their default branches only assert.
	/// </summary>
	private AppSceneItemList.ItemListType m_currentScreen;

	/// <summary>
	/// The same array drives loading in Init and unloading in UnloadResource, so a category added
	/// here is covered by both.
	/// </summary>
	private readonly FixedStringAppCategory.ID[] CategoryAppScene = new FixedStringAppCategory.ID[]
	{
		FixedStringAppCategory.ID.ItemList,
		FixedStringAppCategory.ID.D_Item,
		FixedStringAppCategory.ID.D_ItemText
	};

	public readonly List<Sys.ItemParamCategory> ParamCategorys = new List<Sys.ItemParamCategory>
	{
		Sys.ItemParamCategory.Diamond,
		Sys.ItemParamCategory.Coin,
		Sys.ItemParamCategory.friend,
		Sys.ItemParamCategory.Vote
	};

	protected override void onAwake()
	{
	}

	protected override void onDestroy()
	{
	}

	/// <summary>
	/// Maps the four item menu screens onto tabs; any other screen only raises an assertion naming
	/// the screen and keeps the previous tab.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		switch (screen)
		{
		case AppScreen.ScreenType.Menu_Item_Param:
			this.m_currentScreen = AppSceneItemList.ItemListType.Param;
			break;
		case AppScreen.ScreenType.Menu_Item_Consume:
			this.m_currentScreen = AppSceneItemList.ItemListType.Consume;
			break;
		case AppScreen.ScreenType.Menu_Item_Training:
			this.m_currentScreen = AppSceneItemList.ItemListType.Training;
			break;
		case AppScreen.ScreenType.Menu_Item_Other:
			this.m_currentScreen = AppSceneItemList.ItemListType.Other;
			break;
		default:
			App.Assert("ItemのScreenが渡されていません " + screen + " FromNest()");
			break;
		}
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
		switch (screen)
		{
		case AppScreen.ScreenType.Menu_Item_Param:
			this.m_currentScreen = AppSceneItemList.ItemListType.Param;
			break;
		case AppScreen.ScreenType.Menu_Item_Consume:
			this.m_currentScreen = AppSceneItemList.ItemListType.Consume;
			break;
		case AppScreen.ScreenType.Menu_Item_Training:
			this.m_currentScreen = AppSceneItemList.ItemListType.Training;
			break;
		case AppScreen.ScreenType.Menu_Item_Other:
			this.m_currentScreen = AppSceneItemList.ItemListType.Other;
			break;
		default:
			App.Assert("ItemのScreenが渡されていません " + screen + " FromJump()");
			break;
		}
	}

	public void FromBack(int enumId)
	{
	}

	public IEnumerator DownloadResource()
	{
		string[] Path = new string[]
		{
			"Prefab/UI/Menu/Menu_ItemList.prefab",
			"Prefab/UI/Menu/Menu_ItemList_Item.prefab",
			"Prefab/UI/Menu/Menu_ItemList_Item2.prefab",
			"Img/Item01/Item01_000.png",
			"Img/Chr20/Chr20_041_001.png"
		};
		// Every download here shares the ItemList tag, which UnloadResource releases with a single
		// call.
		SysDownload.Download(Path, "ItemList");
		AppResourceManager.Download(SysSound.GetNaviVoice().cueSheetAcbDownloadPath, "ItemList", null);
		AppResourceManager.Download(SysSound.GetNaviVoice().cueSheetAwbDownloadPath, "ItemList", null);
		SysDownload.UserItems("ItemList");
		yield return null;
		yield break;
	}

	public void UnloadResource()
	{
		AppTagManager.ReleaseTags("ItemList");
		SysString.UnloadCategory(this.CategoryAppScene);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetNaviVoice().cueSheetName);
	}

	public IEnumerator Init()
	{
		AppUICollider.On();
		MonoSingleton<StaticMenu>.Instance.AddBack(0, null);
		int count = this.CategoryAppScene.Length;
		int i = 0;
		// Categories load one at a time: each request is polled every frame until it reports
		// loaded before the next one starts, so the panel is built only after all three are ready.
		while (i < count)
		{
			FixedStringManager.Instance.LoadCategoryAsync(this.CategoryAppScene[i]);
			while (!FixedStringManager.Instance.IsLoaded(this.CategoryAppScene[i]))
			{
				yield return null;
			}
			i++;
		}
		this.createItemListMain();
		yield return null;
		yield break;
	}

	private void createItemListMain()
	{
		using (AppTagManager.CreateLocal("ItemList"))
		{
			GameObject gameObject = AppUIManager.CreateInstance("Prefab/UI/Menu/Menu_ItemList.prefab", App.UI.Main, "ItemList");
			this.m_itemListMain = gameObject.GetComponent<ItemListMain>();
			// m_itemListMain is first assigned here, so UpdateStart and EndScene rely on Init
			// having reached this point.
			this.m_itemListMain.Init(this.m_currentScreen);
		}
	}

	public void UpdateStart()
	{
		this.m_itemListMain.OnStart();
	}

	/// <summary>
	/// Static entry used by list rows; it passes finishDel through to the current instance's panel.
	/// </summary>
	public static void EndScene(Action finishDel = null)
	{
		AppSceneItemList.Instance.m_itemListMain.EndScene(finishDel);
	}
}
