/*
 * Shop scene lifecycle. DownloadResource queues the shop prefabs, a character image, the
 * navigation voice cue sheet and shared dialog assets, all under the "Shop" tag. Init registers
 * back-menu entries, starts BGM, loads two fixed-string categories, registers the cue sheet and
 * instantiates the main prefab. UpdateStart then hands control to ShopMain, and UnloadResource
 * releases the tagged assets, the cue sheet and the string categories. m_shopMain and m_cueSheet
 * are set only during Init, so UpdateStart and PlayVoice depend on Init having run; ResetPop
 * tolerates a missing instance or prefab.
 */
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

public class AppSceneShop : AppScene<AppSceneShop>, IAppScene
{
	protected override void onAwake()
	{
	}

	protected override void onDestroy()
	{
	}

	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	public void FromBack(int enumId)
	{
	}

	public IEnumerator DownloadResource()
	{
		string[] allPath = new string[]
		{
			AppSceneShop.PathMain,
			AppSceneShop.PathJewelBopItem01,
			AppSceneShop.PathJewelBopItem02,
			AppSceneShop.PathJewelBopScroll,
			AppSceneShop.PathExtendCase,
			AppSceneShop.PathExtendCaseSetup,
			AppSceneShop.PathChr
		};
		// Every download here uses the "Shop" tag, the same tag that UnloadResource passes to
		// ReleaseTags.
		SysDownload.Download(allPath, "Shop");
		AppResourceManager.Download(this.m_cueSheetInfo.cueSheetAcbDownloadPath, "Shop", null);
		AppResourceManager.Download(this.m_cueSheetInfo.cueSheetAwbDownloadPath, "Shop", null);
		SysDownload.DialogLPSPEXP("Shop");
		SysDownload.CreateBuy("Shop");
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();
		// Yields a single frame after queuing all the requests.
		yield return null;
		yield break;
	}

	public void UnloadResource()
	{
		AppTagManager.ReleaseTags("Shop");
		// The cue sheet name comes from m_cueSheetInfo, so it matches the sheet that Init
		// registered.
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(this.m_cueSheetInfo.cueSheetName);
		SysString.UnloadCategory(this.CategoryAppSceneShop);
	}

	public IEnumerator Init()
	{
		// Registers two back entries under id 0: one targeting Menu_Top and one with no target
		// screen.
		MonoSingleton<StaticMenu>.Instance.AddBack(0, new AppScreen.ScreenType?(AppScreen.ScreenType.Menu_Top));
		MonoSingleton<StaticMenu>.Instance.AddBack(0, default(AppScreen.ScreenType?));
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);
		// Each category is requested and then polled every frame until loaded before the next
		// starts, so with the two entries here Init waits for Shop and then for D_Scout.
		int max = this.CategoryAppSceneShop.Length;
		for (int index = 0; index < max; index++)
		{
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(this.CategoryAppSceneShop[index]);
			while (!PrideRia.FixedStringManager.Instance.IsLoaded(this.CategoryAppSceneShop[index]))
			{
				yield return null;
			}
		}
		// The cue sheet is registered only after the strings load; playVoice depends on the
		// m_cueSheet stored here.
		this.m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(this.m_cueSheetInfo.cueSheetName, false, this.m_cueSheetInfo.cueSheetPath, null);
		this.createPrefab();
		yield return null;
		yield break;
	}

	public void UpdateStart()
	{
		this.m_shopMain.OnStart();
	}

	public static void PlayVoice()
	{
		AppScene<AppSceneShop>.Instance.playVoice();
	}

	public static void ResetPop()
	{
		// Returns silently when the scene or its main prefab does not exist yet.
		if (AppScene<AppSceneShop>.Instance == null || AppScene<AppSceneShop>.Instance.m_shopMain == null)
		{
			return;
		}
		AppScene<AppSceneShop>.Instance.m_shopMain.ResetPop();
	}

	private void createPrefab()
	{
		// Instantiates the main prefab on the Main UI layer under the "Shop" tag and caches its
		// ShopMain for UpdateStart and ResetPop.
		GameObject gameObject = AppUIManager.CreateInstance(AppSceneShop.PathMain, App.UI.Main, "Shop");
		this.m_shopMain = gameObject.GetComponent<ShopMain>();
	}

	private void playVoice()
	{
		// The cue id is passed in string form, so the value 4 becomes "4".
		this.m_cueSheet.playVoice(4.ToString(), null);
	}

	public const string TagName = "Shop";

	private const int VoiceCueId = 4;

	public const string PathMain = "Prefab/UI/Shop/Shop.prefab";

	public const string PathExtendCaseSetup = "Prefab/UI/Shop/DialogContM_ExtendCaseSetup.prefab";

	public const string PathExtendCase = "Prefab/UI/Shop/DialogContM_ExtendCase.prefab";

	public const string PathJewelBopScroll = "Prefab/UI/Shop/DialogContL_JewelBop_Scroll.prefab";

	public const int OnColorIndex = 0;

	public const int OffColorIndex = 1;

	private const string PathJewelBopItem01 = "Prefab/UI/Shop/DialogContL_JewelBop_Item01.prefab";

	private const string PathJewelBopItem02 = "Prefab/UI/Shop/DialogContL_JewelBop_Item02.prefab";

	private const string PathChr = "Img/Chr20/Chr20_041_001.png";

	private ShopMain m_shopMain;

	private AppCueSheet m_cueSheet;

	/// <summary>
	/// Init loads both categories one after the other, and UnloadResource unloads them together.
	/// </summary>
	private readonly FixedStringAppCategory.ID[] CategoryAppSceneShop = new FixedStringAppCategory.ID[]
	{
		FixedStringAppCategory.ID.Shop,
		FixedStringAppCategory.ID.D_Scout
	};

	/// <summary>
	/// Resolved when the object is constructed, so DownloadResource, Init and UnloadResource all
	/// use the same cue sheet name and paths.
	/// </summary>
	private SysSound.CueSheetInfo m_cueSheetInfo = SysSound.GetNaviVoice();
}
