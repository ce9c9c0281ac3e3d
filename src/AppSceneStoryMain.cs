/*
 * Prepares and runs one story scene. FromNext copies the selection out of the navigation
 * arguments, while tutorial step 2 (main_tutorial_id 2) uses act 1, episode 1 instead. It then
 * maps storyType to a story key and an asset directory, builds the scenario file key and checks
 * the user's read records. DownloadResource fetches the master, basic and scenario assets named by
 * those keys, and Init loads strings and calls init, which builds the UI panels and hands them to
 * StoryEngine. When path is set before Awake, onAwake skips that flow and loads the named assets
 * directly; whatever was fetched or created under the "StoryMain" tag is released together in
 * UnloadResource.
 */
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode;
using Comm.Core.Api.GenericObjects.User.UStoryCampBackstage;
using Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage;
using Comm.Core.Api.GenericObjects.User.UStoryEpisode;
using Comm.Core.Api.GenericObjects.User.UStoryEventEpisode;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneStoryMain : AppScene<AppSceneStoryMain>, IAppScene
{
	public const string Path_MasterAsser = "ScriptableObject/Story/Master_Basic.asset";

	public const string TagName = "StoryMain";

	/// <summary>
	/// The Key_* values match the literal strings that FromNext, setStoryFileKey and init compare
	/// against, so a change to one must be made to both.
	/// </summary>
	public const string Key_test = "test";

	public const string Key_campSample = "campSample";

	public const string Key_storyType = "storyType";

	public const string Key_storyId = "storyId";

	public const string Key_storyEpisodeId = "storyEpisodeId";

	public const string Key_storySoundDL = "storySoundDL";

	public const string Key_storyReturn = "storyReturn";

	public const string Key_storyProgramId = "storyProgramId";

	public const string Key_storyInitial = "storyInitial";

	public const string Key_itemEventInfo = "itemEventInfo";

	public const string Key_main = "main";

	public const string Key_back = "back";

	public const string Key_event = "event";

	public const string Key_StoryMini = "StoryMini";

	public const string Key_cross = "cross";

	public const string Key_camp = "camp";

	public const string Key_mini = "mini";

	public const string Key_isAuto = "isAuto";

	/// <summary>
	/// Relative asset name for direct playback; when non-null at Awake, onAwake loads
	/// ScriptableObject/Story/&lt;path&gt;_Basic.asset and _Scenario.asset and starts at once,
	/// without FromNext or DownloadResource.
	/// </summary>
	public string path;

	public int storyTypeInt;

	private StoryDataLoader m_dataLoader;

	private string m_storyFileKey;

	private string m_storyKey;

	private string m_directoryKey;

	/// <summary>
	/// Story sound cue sheet taken in onAwake; DownloadResource fetches its acb and awb files, init
	/// registers it and UnloadResource removes it.
	/// </summary>
	private SysSound.CueSheetInfo m_cueInfo;

	private static Dictionary<string, int> dvd;

	/// <summary>
	/// String category loaded in Init and unloaded in UnloadResource.
	/// </summary>
	public readonly FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[1]
	{
		FixedStringAppCategory.ID.StoryMain
	};

	/// <summary>
	/// Filled from the "itemEventInfo" argument, which replaces the whole list rather than adding
	/// to it.
	/// </summary>
	public List<ItemEventInfoRootObject> rewards = new List<ItemEventInfoRootObject>();

	public int storyType
	{
		get;
		set;
	}

	public int storyId
	{
		get;
		set;
	}

	public int storyEpisodeId
	{
		get;
		set;
	}

	/// <summary>
	/// A value of 0 makes StoryCommandCharacter.GetVoice return an empty string; every story key
	/// other than "main" forces it to 1.
	/// </summary>
	public int isStorySoundDL
	{
		get;
		set;
	}

	public int storyProgramId
	{
		get;
		set;
	}

	public int storyInitial
	{
		get;
		set;
	}

	public bool isAuto
	{
		get;
		set;
	}

	public string storyReturn
	{
		get;
		set;
	}

	/// <summary>
	/// Set to true by setStoryClear when the user has already read this episode; nothing in this
	/// class sets it back to false.
	/// </summary>
	public bool storyClearFlag
	{
		get;
		set;
	}

	/// <summary>
	/// Computed in Init for storyType 1 only; for other types it keeps its previous value, false by
	/// default.
	/// </summary>
	public bool IsLastEpisode
	{
		get;
		set;
	}

	public bool storyViewerFlag
	{
		get;
		set;
	}

	/// <summary>
	/// Adds the StoryEngine and StoryDataLoader components to this object before any loading
	/// starts.
	/// </summary>
	protected override void onAwake()
	{
		base.transform.gameObject.AddComponent<StoryEngine>();
		m_dataLoader = base.transform.gameObject.AddComponent<StoryDataLoader>();
		m_cueInfo = SysSound.GetStorySe();
		if (path != null)
		{
			StoryEngine.Log("再生 : " + path, "yellow");
			storyViewerFlag = true;
			string text = "ScriptableObject/Story/" + path;
			string path2 = text + "_Basic.asset";
			string path3 = text + "_Scenario.asset";
			m_dataLoader.Init("ScriptableObject/Story/Master_Basic.asset", path2, path3);
			// Viewer mode always treats sound as present and uses the file key "test"; a path
			// containing an "s" anywhere selects campSample, which adds the trial belt in init.
			isStorySoundDL = 1;
			m_storyFileKey = "test";
			if (path.Contains("s"))
			{
				m_storyKey = "campSample";
			}
			init();
		}
	}

	/// <summary>
	/// Reads each argument by key and ignores unknown keys. Values are unboxed with direct casts,
	/// so an int key must hold a boxed int (a long or a null throws); only storyProgramId tolerates
	/// null, keeping its previous value.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// Tutorial step 2 ignores the arguments and plays main act 1, episode 1.
		if (SysUser.Instance.main_tutorial_id == 2)
		{
			onTutorial();
			return;
		}
		List<string> list = new List<string>(args.Keys);
		List<object> list2 = new List<object>(args.Values);
		int count = list.Count;
		for (int i = 0; i < count; i++)
		{
			string text = list[i];
			object value = list2[i];
			switch (text)
			{
			case "itemEventInfo":
				rewards = (List<ItemEventInfoRootObject>)value;
				break;
			case "storyType":
				storyType = (int)value;
				break;
			case "storyId":
				storyId = (int)value;
				break;
			case "storyEpisodeId":
				storyEpisodeId = (int)value;
				break;
			case "storySoundDL":
				isStorySoundDL = (int)value;
				break;
			case "storyReturn":
				storyReturn = (string)value;
				break;
			case "storyInitial":
				storyInitial = (int)value;
				break;
			case "isAuto":
				isAuto = (bool)value;
				break;
			case "storyProgramId":
				if (value != null)
				{
					storyProgramId = (int)value;
				}
				break;
			}
		}
		// Type 1 and any unrecognised number both map to "main". Type 4 reads from the "mini"
		// directory, and type 7 reads campSample files from the "camp" directory.
		switch (storyType)
		{
		case 1:
		default:
			m_storyKey = "main";
			m_directoryKey = "main";
			break;
		case 2:
			m_storyKey = "back";
			m_directoryKey = "back";
			break;
		case 3:
			m_storyKey = "event";
			m_directoryKey = "event";
			break;
		case 4:
			m_storyKey = "StoryMini";
			m_directoryKey = "mini";
			break;
		case 5:
			m_storyKey = "cross";
			m_directoryKey = "cross";
			break;
		case 6:
			m_storyKey = "camp";
			m_directoryKey = "camp";
			break;
		case 7:
			m_storyKey = "campSample";
			m_directoryKey = "camp";
			break;
		}
		// Only a main story keeps a passed storySoundDL of 0.
		if (m_storyKey != "main")
		{
			isStorySoundDL = 1;
		}
		setStoryFileKey();
		setStoryClear();
	}

	/// <summary>
	/// Pads each number to three digits. Main with storyId 3 and episode 12 gives "main_003_012",
	/// cross episode 7 gives "cross_007", campSample episode 2 gives "camp_002s", and StoryMini
	/// with program 1, id 2 and episode 3 gives "StoryMini001_002_003".
	/// </summary>
	private void setStoryFileKey()
	{
		if (m_storyKey == "cross" || m_storyKey == "camp")
		{
			m_storyFileKey = string.Format(m_storyKey + "_{0:000}", storyEpisodeId);
		}
		else if (m_storyKey == "campSample")
		{
			m_storyFileKey = string.Format("camp_{0:000}s", storyEpisodeId);
		}
		else if (m_storyKey == "StoryMini")
		{
			m_storyFileKey = string.Format(m_storyKey + "{0:000}_{1:000}_{2:000}", storyProgramId, storyId, storyEpisodeId);
		}
		else
		{
			m_storyFileKey = string.Format(m_storyKey + "_{0:000}_{1:000}", storyId, storyEpisodeId);
		}
	}

	/// <summary>
	/// Scans the user's read records for the current type and sets storyClearFlag when a record
	/// matches with read_flag 1; a null array leaves the flag as it is. Main, backstage and event
	/// match both storyId and storyEpisodeId, cross and camp match storyEpisodeId alone, and types
	/// 4, 7 and others check nothing.
	/// </summary>
	private void setStoryClear()
	{
		int num = 0;
		switch (storyType)
		{
		case 1:
		{
			UStoryEpisodeObject[] u_story_episode = SysUser.Instance.u_story_episode;
			if (u_story_episode == null)
			{
				break;
			}
			num = u_story_episode.Length;
			for (int k = 0; k < num; k++)
			{
				UStoryEpisodeObject uStoryEpisodeObject = u_story_episode[k];
				if (uStoryEpisodeObject.act_id == storyId && uStoryEpisodeObject.episode_id == storyEpisodeId && uStoryEpisodeObject.read_flag == 1)
				{
					storyClearFlag = true;
				}
			}
			break;
		}
		case 2:
		{
			UStoryBackstageEpisodeObject[] u_story_backstage_episode = SysUser.Instance.u_story_backstage_episode;
			if (u_story_backstage_episode == null)
			{
				break;
			}
			num = u_story_backstage_episode.Length;
			for (int j = 0; j < num; j++)
			{
				UStoryBackstageEpisodeObject uStoryBackstageEpisodeObject = u_story_backstage_episode[j];
				if (uStoryBackstageEpisodeObject.backstage_id == storyId && uStoryBackstageEpisodeObject.backstage_episode_id == storyEpisodeId && uStoryBackstageEpisodeObject.read_flag == 1)
				{
					storyClearFlag = true;
				}
			}
			break;
		}
		case 3:
		{
			UStoryEventEpisodeObject[] u_story_event_episode = SysUser.Instance.u_story_event_episode;
			if (u_story_event_episode == null)
			{
				break;
			}
			num = u_story_event_episode.Length;
			for (int l = 0; l < num; l++)
			{
				UStoryEventEpisodeObject uStoryEventEpisodeObject = u_story_event_episode[l];
				if (uStoryEventEpisodeObject.event_story_id == storyId && uStoryEventEpisodeObject.event_story_episode_id == storyEpisodeId && uStoryEventEpisodeObject.read_flag == 1)
				{
					storyClearFlag = true;
				}
			}
			break;
		}
		case 5:
		{
			UStoryCrossBackstageObject[] u_story_cross_backstage = SysUser.Instance.u_story_cross_backstage;
			if (u_story_cross_backstage == null)
			{
				break;
			}
			num = u_story_cross_backstage.Length;
			for (int m = 0; m < num; m++)
			{
				UStoryCrossBackstageObject uStoryCrossBackstageObject = u_story_cross_backstage[m];
				if (uStoryCrossBackstageObject.cross_backstage_id == storyEpisodeId && uStoryCrossBackstageObject.read_flag == 1)
				{
					storyClearFlag = true;
				}
			}
			break;
		}
		case 6:
		{
			UStoryCampBackstageObject[] u_story_camp_backstage = SysUser.Instance.u_story_camp_backstage;
			if (u_story_camp_backstage == null)
			{
				break;
			}
			num = u_story_camp_backstage.Length;
			for (int i = 0; i < num; i++)
			{
				UStoryCampBackstageObject uStoryCampBackstageObject = u_story_camp_backstage[i];
				if (uStoryCampBackstageObject.camp_backstage_id == storyEpisodeId && uStoryCampBackstageObject.read_flag == 1)
				{
					storyClearFlag = true;
				}
			}
			break;
		}
		case 4:
			break;
		}
	}

	/// <summary>
	/// Valid only during tutorial step 2; any other step is logged as fatal and no selection is
	/// set.
	/// </summary>
	public void FromJump(AppScreen.ScreenType screen)
	{
		if (SysUser.Instance.main_tutorial_id == 2)
		{
			onTutorial();
		}
		else
		{
			App.LogFatal("Tutorial Id Error => main_tutorial_id is " + SysUser.Instance.main_tutorial_id);
		}
	}

	public void FromBack(int enumId)
	{
		App.Assert(false, "FromBackが未設定");
	}

	/// <summary>
	/// Relies on FromNext or onTutorial having set m_directoryKey and m_storyFileKey, giving paths
	/// such as "ScriptableObject/Story/main/main_003_012_Basic.asset". The first five downloads are
	/// queued without waiting, then the three story assets are awaited one after another, polling
	/// once per frame.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		string basePath = "ScriptableObject/Story/";
		SysDownload.Download("Shader/SpriteDecal.shader", "StoryMain");
		SysDownload.Download(SysPath.Prefab.UI.StoryMain.Paths, "StoryMain");
		SysDownload.Download(SysPath.Prefab._3D.StoryMain.Paths, "StoryMain");
		SysDownload.Download(m_cueInfo.cueSheetAcbDownloadPath, "StoryMain");
		SysDownload.Download(m_cueInfo.cueSheetAwbDownloadPath, "StoryMain");
		bool requestIsError = false;
		string assetMaster = basePath + "Master_Basic.asset";
		AppResourceManager.Request request = AppResourceManager.Download(assetMaster, "StoryMain");
		while (!request.IsDone)
		{
			yield return null;
		}
		if (request.IsError)
		{
			requestIsError = true;
		}
		string assetBasic = basePath + m_directoryKey + "/" + m_storyFileKey + "_Basic.asset";
		request = AppResourceManager.Download(assetBasic, "StoryMain");
		while (!request.IsDone)
		{
			yield return null;
		}
		if (request.IsError)
		{
			requestIsError = true;
		}
		string assetScenario = basePath + m_directoryKey + "/" + m_storyFileKey + "_Scenario.asset";
		request = AppResourceManager.Download(assetScenario, "StoryMain");
		while (!request.IsDone)
		{
			yield return null;
		}
		if (request.IsError)
		{
			requestIsError = true;
		}
		// A failure is only recorded, so the later requests still run; any failure among the three
		// skips m_dataLoader.Init and Download.
		if (!requestIsError)
		{
			m_dataLoader.Init("ScriptableObject/Story/Master_Basic.asset", assetBasic, assetScenario);
			m_dataLoader.Download();
		}
		yield return null;
	}

	/// <summary>
	/// Undoes Init and init: turns AppIdleTimerDisabled off (paired with On in Init), removes the
	/// cue sheet, releases everything tagged "StoryMain" and unloads the strings.
	/// </summary>
	public void UnloadResource()
	{
		AppIdleTimerDisabled.Off();
		AppCueSheetManager.Instance.removeCueSheet(m_cueInfo.cueSheetName);
		AppTagManager.ReleaseTags("StoryMain");
		SysString.UnloadCategory(stringIdList);
	}

	public IEnumerator Init()
	{
		// Passes on each value the string loader yields, so the caller's coroutine waits on it
		// frame by frame.
		IEnumerator enumrator = SysString.LoadCategory(stringIdList);
		while (enumrator.MoveNext())
		{
			object current = enumrator.Current;
			yield return current;
		}
		AppIdleTimerDisabled.On();
		if (storyType == 1)
		{
			IsLastEpisode = isLastEpisode(storyId, storyEpisodeId);
		}
		init();
		yield return null;
	}

	/// <summary>
	/// Registers the cue sheet and instantiates the story panels under the "StoryMain" tag, with
	/// the filter under App.UI.Fore. It hides the monologue, filter, lime anchor and inste panels,
	/// then passes everything plus the data loader and isAuto to StoryEngine. Called from Init in
	/// the normal flow and from onAwake in viewer mode.
	/// </summary>
	private void init()
	{
		AppCueSheetManager.Instance.addCueSheetList(m_cueInfo.cueSheetName, false, m_cueInfo.cueSheetPath);
		StoryMain component = AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain.prefab", "StoryMain").GetComponent<StoryMain>();
		StoryMonologueMain component2 = AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain_Monologue.prefab", "StoryMain").GetComponent<StoryMonologueMain>();
		StoryTapAreaMain component3 = AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain_TapArea.prefab", "StoryMain").GetComponent<StoryTapAreaMain>();
		StoryFilterMain component4 = AppUIManager.CreateInstance("Prefab/UI/StoryMain/StoryMain_Filter.prefab", App.UI.Fore, "StoryMain").GetComponent<StoryFilterMain>();
		Story3DMain component5 = AppUIManager.CreateInstancePanel("Prefab/3D/StoryMain/Story3DMain.prefab", "StoryMain").GetComponent<Story3DMain>();
		StoryLimeMain component6 = AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain_Lime_NGUI.prefab", "StoryMain").GetComponent<StoryLimeMain>();
		StoryInsteMain component7 = AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain_Inste.prefab", "StoryMain").GetComponent<StoryInsteMain>();
		// Only campSample stories get the trial belt panel.
		if (m_storyKey == "campSample")
		{
			AppUIManager.CreateInstancePanel("Prefab/UI/StoryMain/StoryMain_TrialBelt.prefab", "StoryMain");
		}
		component2.gameObject.SetActive(false);
		component4.gameObject.SetActive(false);
		component6.SetActiveAnchor(false);
		component7.SetActive(false);
		StoryEngine.Instance.Init(m_storyFileKey, component, component2, component3, component4, component5, m_dataLoader, component6, component7, isAuto);
	}

	/// <summary>
	/// Linear scan of the server's story "last" list; returns true when an entry has this act and
	/// episode.
	/// </summary>
	private bool isLastEpisode(int act_id, int episode_id)
	{
		Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[] last = Comm.ApiCommManager.Instance.DataStoreReader.InfoLow.body.story.last;
		int num = last.Length;
		for (int i = 0; i < num; i++)
		{
			Comm.Core.Api.Info.Low.Response.Story.Last.LastObject lastObject = last[i];
			if (lastObject.act_id == act_id && lastObject.episode_id == episode_id)
			{
				return true;
			}
		}
		return false;
	}

	public void UpdateStart()
	{
	}

	/// <summary>
	/// Forces main act 1, episode 1 (file key "main_001_001") with sound on, then runs the same key
	/// and read checks as FromNext.
	/// </summary>
	private void onTutorial()
	{
		isStorySoundDL = 1;
		m_storyKey = "main";
		m_directoryKey = "main";
		storyId = 1;
		storyEpisodeId = 1;
		setStoryFileKey();
		setStoryClear();
	}
}
