/*
 * Drives the scout screen through the IAppScene calls. FromNext picks the scout to open next,
 * either from an explicit "scout_id" argument or from the last master scout matching the screen
 * type. DownloadResource queues every prefab, image and asset the screen needs under the TagName
 * tag. Init waits for four string categories, then creates the main scout UI and loads the item
 * prefabs. UpdateStart hands control to the ScoutMain component's OnStart coroutine, and
 * UnloadResource releases everything under the tag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using PrideRia;

using Comm.Core.Api.GenericObjects.User;
public class AppSceneScout : AppScene<AppSceneScout>, IAppScene
{
	/// <summary>
	/// Tag for every download, load and UI instance of this scene, so they can be released
	/// together; the item classes pass the same "Scout" literal.
	/// </summary>
	public const string TagName = "Scout";
	/// <summary>
	/// Set by FromNext; it stays 0 for the top screen or when no master scout matches the screen
	/// type.
	/// </summary>
	public int _nextScoutId = 0;
	const string PathRevaival = "Prefab/UI/Scout/Scout_Item_Revival.prefab";
	public const string PathReveivalConfirm = "Prefab/UI/Scout/DialogContM_ConfirmMedal2.prefab";
	bool _downloadWaitFlag = true;

	/// <summary>
	/// Root of the main scout UI, assigned in Init; UpdateStart reads its ScoutMain component, so
	/// UpdateStart must not run before Init finishes.
	/// </summary>
	public GameObject scout { get; private set; }

	public GameObject footer       { get; private set; }
	public GameObject titleBar     { get; private set; }
	/// <summary>
	/// Item prefabs loaded in Init from paths that DownloadResource queued; they stay null until
	/// Init has run.
	/// </summary>
	public GameObject itemContinuity { get; private set; }
	public GameObject itemEvent		{ get; private set; }
	public GameObject itemFriend		{ get; private set; }
	public GameObject itemNormal		{ get; private set; }
	public GameObject itemStartDash	{ get; private set; }
	public GameObject itemChoice	{ get; private set; }
	public GameObject itemRevaival	{ get; private set; }
	public GameObject itemRevaivalBD { get; private set; }
	public GameObject itemFreeMedal	{ get; private set; }

	protected override void onAwake()
	{
	}

	/// <summary>
	/// An explicit "scout_id" in args takes priority and must be a boxed int, because the unboxing
	/// cast throws for any other type; with null args or without that key, the screen type decides.
	/// </summary>
	public void FromNext( AppScreen.ScreenType screen, Dictionary<string, object> args )
	{
		if (args != null)
		{
			if (args.ContainsKey("scout_id"))
			{
				_nextScoutId = (int)args["scout_id"];
			}
			else
			{
				screenTypeDiscriminant(screen);
			}
		}
		else
		{
			screenTypeDiscriminant(screen);
		}
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	public void FromBack(int enumId)
	{
	}

	List<string> _downloadPath = new List<string>();

	/// <summary>
	/// Builds the path list, including the Card02 images from cardPickUpDownLoad, and passes it to
	/// download; after queueing, the coroutine yields a single frame. CreateBuy is called with the
	/// same tag partway through the additions.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_Continuity.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_Event.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_Friend.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_NGUI_Item.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_Normal.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_StartDash.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_Choice.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_RevivalBD.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_Item_ContinuityMedal.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout_NGUI_Item.prefab");
		_downloadPath.Add("Prefab/UI/Scout/Scout.prefab");
		_downloadPath.Add(PathRevaival);
		SysDownload.CreateBuy(TagName);
		_downloadPath.Add("Prefab/UI/Scout/DialogContW_Scout_Item.prefab");
		_downloadPath.Add("Prefab/UI/Scout/DialogContW_Scout_Scroll.prefab");
		_downloadPath.Add("Prefab/UI/Scout/DialogContL_History_Item.prefab");
		_downloadPath.Add("Prefab/UI/Scout/DialogContM_ConfirmScout.prefab");
		_downloadPath.Add("Prefab/UI/Scout/DialogContM_ConfirmMedal.prefab");
		_downloadPath.Add("Prefab/UI/Scout/DialogContM_ConfirmLetter.prefab");
		//リバイバル召喚
		_downloadPath.Add(PathReveivalConfirm);


		_downloadPath.Add( "Prefab/UI/CardIcon/CardIcon.prefab" );
		_downloadPath.Add("Img/Card01/Card01_011_001.png");
		//召喚従来ポップアップの背景画像用
		cardPickUpDownLoad();
		_downloadPath.Add( "Img/Item01/Item01_012.png" );


		_downloadPath.Add("ScriptableObject/Skill/SkillLink.asset");
		_downloadPath.Add("ScriptableObject/Skill/SkillStar.asset");
		_downloadPath.Add("ScriptableObject/Skill/SkillAdlib.asset");


		//召喚のバナー画像ダウンロード処理
		_downloadPath.Add("Img/ScoutBnr01/ScoutBnr01_00_000.png");
		// Music download is requested on its own, outside the tagged path list.
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();
		download(_downloadPath);
		yield return null;
	}

	/// <summary>
	/// Queues each path under TagName with no completion callback, so UnloadResource can release
	/// them as a group.
	/// </summary>
	void download( List<string> paths_ )
	{
		var loop = paths_.Count;
		for (int i = 0; loop > i; i++)
		{
			AppResourceManager.Download(paths_[i], TagName, null);
		}
	}

	public void UnloadResource()
	{
		// Releases whatever this scene registered under TagName through its downloads, loads and
		// UI creation.
		AppTagManager.ReleaseTags(TagName);
	}

	/// <summary>
	/// Loads the Scout, D_Scout, D_ScoutText and Tutorial string categories one at a time, polling
	/// once per frame until each reports loaded, so UI built afterwards can resolve its strings.
	/// Only after that is the UI created and the item prefabs loaded.
	/// </summary>
	public IEnumerator Init()
	{
		AppUICollider.On();
		MonoSingleton<StaticMenu>.Instance.AddBack(0);
		FixedStringManager manager = FixedStringManager.Instance;
		manager.LoadCategoryAsync( FixedStringAppCategory.ID.Scout );
		while( !manager.IsLoaded( FixedStringAppCategory.ID.Scout ) )
		{
			yield return null;
		}
		manager.LoadCategoryAsync( FixedStringAppCategory.ID.D_Scout );
		while( !manager.IsLoaded( FixedStringAppCategory.ID.D_Scout ) )
		{
			yield return null;
		}
		manager.LoadCategoryAsync( FixedStringAppCategory.ID.D_ScoutText );
		while( !manager.IsLoaded( FixedStringAppCategory.ID.D_ScoutText ) )
		{
			yield return null;
		}
		manager.LoadCategoryAsync( FixedStringAppCategory.ID.Tutorial );
		while( !manager.IsLoaded( FixedStringAppCategory.ID.Tutorial ) )
		{
			yield return null;
		}
		string scout = "Prefab/UI/Scout/Scout";
		// The instance is parented to the main UI root and tagged, so it is released together with
		// the scene.
		this.scout = AppUIManager.CreateInstance( scout, App.UI.Main, TagName );
		itemContinuity = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_Continuity.prefab", TagName);
		itemEvent = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_Event.prefab", TagName);
		itemFriend = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_Friend.prefab", TagName);
		itemNormal = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_Normal.prefab", TagName);
		itemStartDash = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_StartDash.prefab", TagName);
		itemChoice = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_Choice.prefab", TagName);
		itemRevaival = AppResourceManager.Load<GameObject>(PathRevaival, TagName);
		itemRevaivalBD = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_RevivalBD.prefab", TagName);
		itemFreeMedal = AppResourceManager.Load<GameObject>("Prefab/UI/Scout/Scout_Item_ContinuityMedal.prefab", TagName);

		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);

		yield return null;
	}

	/// <summary>
	/// Throws a null reference if Init has not yet assigned scout, or if the prefab has no
	/// ScoutMain component.
	/// </summary>
	public void UpdateStart()
	{
		ScoutMain mScript = scout.GetComponent<ScoutMain>();

		StartCoroutine(mScript.OnStart());
	}

	/// <summary>
	/// Appends the Card02 image path for every card_resources entry across all master scouts; a
	/// scout whose card_resources is null is skipped.
	/// </summary>
	void cardPickUpDownLoad()
	{
		for (int i = 0, loop = SysMaster.Instance.m_scout.Length; loop > i; i++)
		{
			if (SysMaster.Instance.m_scout[i].card_resources != null)
			{
				foreach( int vcard in SysMaster.Instance.m_scout[i].card_resources)
				{
					string pick = SysPath.GetCard02(vcard);
					_downloadPath.Add(pick);
				}
			}
		}
	}
	/// <summary>
	/// Maps the screen type to a Sys.ScoutType value and stores the id of a matching master scout.
	/// Top and unlisted screens keep 0 and return early. The loop does not stop at the first match,
	/// so the last entry of that type in master order wins, and scout id 1 is never chosen.
	/// Example: Event scouts with ids 1, 5 and 9 in that order give 9; if only id 1 matches, the
	/// result stays 0.
	/// </summary>
	void screenTypeDiscriminant(AppScreen.ScreenType screen)
	{
		_nextScoutId = 0;
		int scoutType = 0;
		switch (screen)
		{
			case AppScreen.ScreenType.Scout_Top:
				scoutType = 0;
				break;
			case AppScreen.ScreenType.Scout_Premium:
				scoutType = (int)Sys.ScoutType.Premium;
				break;
			case AppScreen.ScreenType.Scout_Friend:
				scoutType = (int)Sys.ScoutType.Friend;
				break;
			case AppScreen.ScreenType.Scout_StartDash:
				scoutType = (int)Sys.ScoutType.StartDush;
				break;
			case AppScreen.ScreenType.Scout_Event:
				scoutType = (int)Sys.ScoutType.Event;
				break;
			case AppScreen.ScreenType.Scout_Continuity:
				scoutType = (int)Sys.ScoutType.Compensation;
				break;
			case AppScreen.ScreenType.Scout_Choice:
				scoutType = (int)Sys.ScoutType.Choice;
				break;
			case AppScreen.ScreenType.Scout_Revival:
				scoutType = (int)Sys.ScoutType.Revival;
				break;
		}
		if (scoutType == 0)
		{
			return;
		}
		for (int i = 0, loop = SysMaster.Instance.m_scout.Length; loop > i; i++)
		{
			MScout.MScoutObject scout = SysMaster.Instance.m_scout[i];
			if (scoutType == scout.scout_type)
			{
				if (1 == scout.scout_id)
				{
					continue;
				}
				_nextScoutId = scout.scout_id;
			}
		}
	}
}
