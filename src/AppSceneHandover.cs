/*
 * Runs the handover scene's lifecycle. DownloadResource queues the menu, dialog and item assets
 * under the "Handover" tag. Init waits for the Handover string category and then builds the menu.
 * UpdateStart plays the screen recorded by FromNext or FromJump. The data-backup sub-tutorial
 * manager exists only when SysRequestTutorial.IsSub reports DataBackup during download, and Init
 * and SubTutorialBackUpIn recheck that same flag before using it.
 */
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

public class AppSceneHandover : AppScene<AppSceneHandover>, IAppScene
{
	public const string TagName = "Handover";
	public const string OnSpriteName = "TabBtn_1";
	public const string OffSpriteName = "TabBtn_0";
	
	private const string Menu_Handover = "Prefab/UI/Menu/Menu_Handover.prefab";
	private const string DialogBase_L = "Prefab/UI/Dialog/DialogBase_L.prefab";
	private const string DialogBase_S = "Prefab/UI/Dialog/DialogBase_S.prefab";
	private const string DialogBtnS_MI = "Prefab/UI/Dialog/DialogBtnS_Mi.prefab";
	private const string DialogBtnS_Po = "Prefab/UI/Dialog/DialogBtnS_Po.prefab";
	private const string DialogBtnS_Ne_Po = "Prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab";
	private const string DialogContL_Text = "Prefab/UI/Dialog/DialogContL_Text.prefab";
	private const string DialogContS_Text = "Prefab/UI/Dialog/DialogContS_Text.prefab";
	private const string DialogTitle_Icon = "Prefab/UI/Dialog/DialogTitle_Icon.prefab";
	private const string DialogContS_Reward = "Prefab/UI/Dialog/DialogContS_Reward.prefab";
	
	private const string Item01_001 = "Img/Item01/Item01_001.png";

	private const TutorialSubDef.ScreenType SubTutorialType = TutorialSubDef.ScreenType.DataBackup;

	private const FixedStringAppCategory.ID CategoryAppScene = FixedStringAppCategory.ID.Handover;
	
	private HandoverMain m_handOverMain;

	private TutorialSubManager m_subTutorialBackup;

	private AppScreen.ScreenType m_currentScreen;

	protected override void onAwake()
	{
		// The dialog manager is attached at awake, before any download, init or menu step of the
		// scene runs.
		gameObject.AddComponent<HandoverDialogManager>();
	}

	protected override void onDestroy(){}
	
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// Only the target screen is kept and args are ignored; UpdateStart later hands this value
		// to the menu.
		m_currentScreen = screen;
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
		m_currentScreen = screen;
	}

	public void FromBack(int enumId){}

	public IEnumerator DownloadResource()
	{
		if(SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.DataBackup))
		{
			// Created only here, so DownloadResource must run before Init and SubTutorialBackUpIn,
			// which use it under the same IsSub check.
			m_subTutorialBackup = new TutorialSubManager(TutorialSubDef.ScreenType.DataBackup, TagName);
			
			m_subTutorialBackup.DownloadResource();
		}

		string[] allPath =
		{
			Menu_Handover,
			
			DialogBase_L,
			DialogBase_S,
			DialogBtnS_MI,
			DialogBtnS_Po,
			DialogBtnS_Ne_Po,
			DialogContL_Text,
			DialogContS_Text,
			DialogTitle_Icon,
			DialogContS_Reward,
			
			Item01_001,
		};

		SysDownload.Download(allPath, TagName);
		
		// The coroutine yields a single frame and does not itself poll for the download's
		// completion.
		yield return null;
	}

	public void UnloadResource()
	{
		AppTagManager.ReleaseTags(TagName);

		SysString.UnloadCategory(FixedStringAppCategory.ID.Handover);
	}

	public IEnumerator Init()
	{
		MonoSingleton<StaticMenu>.Instance.AddBack(0);

		if(SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.DataBackup))
		{
			m_subTutorialBackup.Init();
		}

		FixedStringManager.Instance.LoadCategoryAsync(CategoryAppScene);

		// Polls once per frame, so createPrefab runs only after the category reports loaded.
		while(!FixedStringManager.Instance.IsLoaded(CategoryAppScene))
		{
			yield return null;
		}

		createPrefab();

		yield return null;
	}

	public void UpdateStart()
	{
		// Init must have run first, because m_handOverMain is assigned only in createPrefab.
		m_handOverMain.Play(m_currentScreen);
	}

	private void createPrefab()
	{
		// The menu instance is created under a local tag scope that ends when this using block
		// disposes it.
		using(AppTagManager.CreateLocal(TagName))
		{
			GameObject menuPrefab = AppUIManager.CreateInstance(Menu_Handover, App.UI.Main, TagName);
			
			m_handOverMain = menuPrefab.GetComponent<HandoverMain>();
			
			m_handOverMain.Init();
		}
	}

	public static void SubTutorialBackUpIn()
	{
		if(SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.DataBackup))
		{
			// Reaches the live scene through the static Instance, so this works only while the
			// scene object exists.
			AppScene<AppSceneHandover>.Instance.m_subTutorialBackup.In(null, true);
		}
	}
}
