using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using PrideRia;
using UnityEngine;
using Xunit;

// A screen as the program enters it: AppSceneManager.Next to its ScreenType, driven by the engine stand-in's frame loop,
// on the App prefab's managers (built here as the start program builds them) with the prefabs the screen loads.
public class ScreenTests : IDisposable
{
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	readonly StringWriter m_log = new StringWriter();
	TestServer m_server;

	public ScreenTests()
	{
		// The digest screen's texts (left empty), which its title bar shows.
		TestData.ShippedStrings();
		TestData.AddStrings(FixedStringAppCategory.ID.DigestUnitSel, (int[])Enum.GetValuesAsUnderlyingType(typeof(FixedStringAppStringDigestUnitSel.ID)));
		EngineLoop.Log = m_log;
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		EngineLoop.Log = Console.Out;
		if (m_server != null) m_server.Dispose();
	}

	/// <summary>A prefab as the editor holds it: the component, each serialized reference filled with an object of its type.</summary>
	static Component Prefab(string path, Type type)
	{
		var root = new GameObject(type.Name);
		EngineLoop.RegisterAsset(path, root);
		Component component = Add(root, type);
		Fill(component, root, 0);
		return component;
	}

	static Component Add(GameObject go, Type type)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
	}

	static void Fill(object target, GameObject owner, int depth)
	{
		for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			foreach (var f in t.GetFields(Fields))
				if (!f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && depth < 5)
				{
					object value = f.GetValue(target);
					if (value == null)
						f.SetValue(target, Make(f.FieldType, f.Name, owner, depth));
					else if (value is Array array && !array.GetType().GetElementType().IsValueType)
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) == null)
								array.SetValue(Make(array.GetType().GetElementType(), f.Name + i, owner, depth + 1), i);
				}
	}

	static object Make(Type type, string name, GameObject owner, int depth)
	{
		if (type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract))
		{
			var go = new GameObject(name);
			go.transform.parent = owner.transform;
			if (type == typeof(GameObject)) return go;
			// A color container sits on the label it colors.
			if (type.Name.EndsWith("ColorContainer")) go.AddComponent<UILabel>();
			Component c = type == typeof(Transform) ? go.transform : Add(go, type);
			Fill(c, go, depth + 1);
			return c;
		}
		if (type == typeof(string)) return string.Empty;
		if (type.IsArray)
		{
			// Lists of parts (digits, buttons) hold several entries; lists of values none.
			Type element = type.GetElementType();
			var array = Array.CreateInstance(element, element.IsValueType || element == typeof(string) || depth > 2 ? 0 : 10);
			for (int i = 0; i < array.Length; i++)
				array.SetValue(Make(element, name + i, owner, depth + 1), i);
			return array;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
		if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly)
		{
			object o = Activator.CreateInstance(type, true);
			Fill(o, owner, depth + 1);
			return o;
		}
		return null;
	}

	/// <summary>
	/// The boot scene's objects and App.prefab's, built by the start program, then the static objects the start makes
	/// once the strings are loaded, and the screen is entered instead of the first one.
	/// </summary>
	void StartApp(Action enter)
	{
		Player.BuildStaticPrefabs();

		var resource = new GameObject("Resource");
		foreach (var type in new[] { typeof(App), typeof(AppView), typeof(AppResourceManager), typeof(AppSaveDataManager), typeof(Comm.ApiCommManager), typeof(FixedStringManager) })
			Add(resource, type);

		var app = Player.BuildApp();

		// The string loads wait on the database until the screen is entered, so AppSceneManager.Start leaves its
		// string wait (which would enter the first screen) to the Starter.
		object database = typeof(FixedStringManager).GetField("m_lockerDatabase", Fields).GetValue(FixedStringManager.Instance);
		Monitor.Enter(database);
		app.AddComponent<Starter>().Enter = () =>
		{
			AppUIManager.CreateInstance("Prefab/UI/Dialog/Fade", App.UI.System, "TagStatic");
			AppScreenCollider.Instance.Create("TagStatic");
			AppUICollider.Instance.Create("TagStatic");
			AppSceneManager.Instance.CreateSingletonAsset();
			AppResourceManager.Setup();
			enter();
			Monitor.Exit(database);
		};
		app.SetActive(true);
	}

	/// <summary>Its Start runs after AppSceneManager.Start, in the same frame.</summary>
	class Starter : MonoBehaviour
	{
		public Action Enter;

		void Start() { Enter(); }
	}

	void Run(Func<bool> until)
	{
		for (int frame = 0; !until(); frame++)
		{
			Assert.True(frame < 3000, "not reached: " + AppSceneManager.CurrentScreen + " -> " + AppSceneManager.NextScreen);
			EngineLoop.RunFrame();
			Thread.Sleep(1);
		}
	}

	void NoException()
	{
		Assert.DoesNotContain("Exception: ", m_log.ToString());
	}

	static T Get<T>(object target, string field)
	{
		for (Type t = target.GetType(); ; t = t.BaseType)
			if (t.GetField(field, Fields) is FieldInfo f) return (T)f.GetValue(target);
	}

	/// <summary>The server stand-in on a free port, the game pointed at it.</summary>
	void StartServer()
	{
		m_server = new TestServer(Directory.CreateTempSubdirectory().FullName);
	}

	/// <summary>The prefabs of the persistent menu (header, footer, title bar, background).</summary>
	static void MenuPrefabs()
	{
		Prefab(StaticMenu.PathCommonHeader, typeof(CommonHeaderManager));
		Prefab(StaticMenu.PathCommonHeaderMypage, typeof(CommonHeaderMypageManager));
		Prefab(StaticMenu.PathCommonFooter, typeof(CommonFooterManager));
		Prefab(StaticMenu.PathCommonTitleBar, typeof(CommonTitleBarManager));
		Prefab(CommonBgManager.PathSimpleBg, typeof(BgSimple));
	}

	/// <summary>The persistent menu's object under the UI, as DownloadLong leaves it.</summary>
	static void StaticMenuObject()
	{
		var menu = new GameObject("StaticMenu");
		menu.AddComponent<AppTag>().Tag = "StaticMenu";
		menu.transform.parent = AppUIManager.Instance.transform;
		menu.AddComponent<StaticMenu>();
	}

	[Fact]
	public void TitleStartsTheTitleScreenAndItsDialogs()
	{
		Prefab(string.Format(AppSceneTitle.PathTitle, 1), typeof(TitleMain));
		Prefab(SysPath.Prefab.UI.Title.Path_DialogContL_Handover, typeof(TitleHandoverMain));
		StartApp(() =>
		{
			SoundTests.PlaceSheet(SysSound.GetBasicBgm().cueSheetPath);
			SysUser.Instance.main_tutorial_clear_flag = 1;
			AppSceneManager.Next(AppScreen.ScreenType.Title_Top);
		});
		Run(() => AppSceneManager.CurrentScreen == AppScreen.ScreenType.Title_Top && AppSceneTitle.Instance.NextScene != null);
		// Init made the title screen, which loads the title's dialogs and routes the tutorial.
		var title = Assert.IsType<TitleMain>(AppSceneTitle.Instance.LoadingRequestObj);

		// UpdateStart plays the intro; at its end the title's BGM starts.
		var bgm = MonoSingleton<AppCueSheetManager>.Instance;
		Run(() => bgm.getCueSheet(SysSound.GetBasicBgm().cueSheetName) != null);
		Assert.Equal(CriAtomExPlayback.Status.Playing, bgm.getCueSheet(SysSound.GetBasicBgm().cueSheetName).getCueState("11"));

		// The handover button: its dialog is made through the title's loading request and shown.
		var button = Get<GameObject>(title, "m_btnHandover");
		UIEventListener.Get(button).onClick(button);
		Run(() => Get<TitleHandoverMain>(title, "m_dialogHandover") != null);
		var handover = Get<TitleHandoverMain>(title, "m_dialogHandover");
		Assert.NotNull(handover.Dialog);
		Assert.Equal(AppSceneTitle.TagName, handover.GetComponent<AppTag>().Tag);
		NoException();
	}

	[Fact]
	public void DigestBuildsThePerformanceDataAndShowsTheGuests()
	{
		// The stand-in server answers the guest list call (performance/support) with an empty body: no guests.
		StartServer();

		// The persistent menu DownloadLong made, and this screen's prefab.
		MenuPrefabs();
		Prefab(SysPath.Prefab.UI.DigestUnitSel.Path_DigestUnitSel, typeof(DigestUnitSelMain));
		Prefab("Prefab/UI/Dialog/DialogContW_Item_GuestSel.prefab", typeof(UIDialogGuestItem));
		Prefab("Prefab/UI/CardIcon/CardIcon.prefab", typeof(UICardIcon));
		StartApp(() =>
		{
			// Program 1, performance 2 of attribute 2 (action), 300 of its 1000 points given; six units.
			SysMaster.Instance.m_program = new[] { new Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject { program_id = 1, program_type = 1 } };
			SysMaster.Instance.m_card = new[] { new Comm.Core.Api.GenericObjects.Master.MCard.MCardObject { card_id = 100, chara_id = 1, variation_no = 1 } };
			SysMaster.Instance.m_program_performance = new[] { new Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject { program_id = 1, performance_id = 2, card_id = 100, max_performance_level = 5 } };
			SysUser.Instance.u_program_performance = new[] { new Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject { program_id = 1, performance_id = 2, attr_type = 2, performance_level = 1, need_satisfy_point = 1000, performed_satisfy_point = 300, showing_flag = 1 } };
			var decks = new Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[6];
			for (int i = 0; i < 6; i++) decks[i] = new Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject { deck_no = i + 1, card_no_1 = 11 + i };
			SysUser.Instance.u_deck_performance = decks;
			SysUser.Instance.u_status = new Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject { coin = 50 };
			StaticMenuObject();
			ActingUtil.Next_Acting_Digest_Top(1, 2);
		});
		Run(() => AppSceneManager.CurrentScreen == AppScreen.ScreenType.Acting_Digest_Top && !AppUICollider.IsOn);

		// FromNext: the performance's data, its attribute's unit chosen, a copy of each unit with its cards.
		DigestData.Info data = AppSceneDigest.Instance.data;
		Assert.Equal((1, 2, 2, 5), (data.BasicInfo.programId, data.BasicInfo.id, data.BasicInfo.attrType, data.BasicInfo.maxLevel));
		Assert.Equal((2, 1), (data.PlayInfo.SelectedDeckNo, data.PlayInfo.SelectedBoostNo));
		Assert.Equal(700u, data.Digest.Point.remain);
		Assert.Equal(50, data.ResultInfo.CurrentCoin);
		Assert.Equal(6, data.DeckInfo.Count);
		Assert.Equal("13____", data.DeckInfo[3].deckHash);
		Assert.NotSame(SysUser.Instance.u_deck_performance[2], data.DeckInfo[3].deckInfo);
		Assert.Equal(13, data.DeckInfo[3].deckInfo.card_no_1);
		// DownloadResource fetched the guests; UpdateStart showed the guest choice and released the input.
		Assert.Empty(MonoSingleton<DigestUnitSelDataManager>.Instance.GuestInfoList);
		NoException();
	}

	[Fact]
	public void StoryMainLoadGoesOnToTheNextEpisodeKeepingAuto()
	{
		StartApp(() =>
		{
			// The arguments StoryEngine.next_StoryLoad passes: main story 1, next episode 4, reading in auto.
			AppSceneManager.Next(AppScreen.ScreenType.Story_Game_Load,
				new KeyValuePair<string, object>("storyType", 1), new KeyValuePair<string, object>("storyId", 1),
				new KeyValuePair<string, object>("storyEpisodeId", 4), new KeyValuePair<string, object>("storySoundDL", 1),
				new KeyValuePair<string, object>("storyProgramId", null), new KeyValuePair<string, object>("storyInitial", 0),
				new KeyValuePair<string, object>("itemEventInfo", new List<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>()),
				new KeyValuePair<string, object>("isAuto", true));
		});
		Run(() => AppSceneStoryMain.Instance != null);
		Assert.Equal(AppScreen.ScreenType.Story_Game_Load, AppSceneManager.CurrentScreen);
		Assert.Equal(AppScreen.ScreenType.Story_Game, AppSceneManager.NextScreen);
		Assert.True(AppSceneStoryMain.Instance.isAuto);
		Assert.Equal((1, 1, 4), (AppSceneStoryMain.Instance.storyType, AppSceneStoryMain.Instance.storyId, AppSceneStoryMain.Instance.storyEpisodeId));
		NoException();
	}

	[Fact]
	public void ScoutEndsOnItsButtonSetAndScoutsAgain()
	{
		// The stand-in server answers the repeat's scout/play (one card, card 1).
		StartServer();

		// The persistent menu DownloadLong made.
		MenuPrefabs();
		// The draw screen's prefabs: the stage, the figures and cut-ins, the effects, and its sequences (each a second long).
		var ui = (ScoutMainUI)Prefab(AppSceneScoutMain.PathScoutMain, typeof(ScoutMainUI));
		foreach (var name in new[] { "BtnBack", "BtnRetry" })
			new GameObject(name).transform.parent = ui.ctrlBtnSet.transform;
		// The panels' prefabs sit on the main UI layer, which picks their panel.
		foreach (var panel in new Component[] { ui, Prefab(AppSceneScoutMain.PathScoutMainTapArea, typeof(ScoutMainTapArea)), Prefab(AppSceneScoutMain.PathTouchScreen, typeof(TouchScreen)) })
			panel.gameObject.layer = AppUIManager.GetLayer(App.UI.Main);
		Prefab(AppSceneScoutMain.ScoutAllPath, typeof(ScoutAll));
		Prefab(AppSceneScoutMain.ScoutStagePath, typeof(ScoutStage));
		foreach (var path in new[] { AppSceneScoutMain.ScoutCutinNPath, AppSceneScoutMain.ScoutCutinRPath, AppSceneScoutMain.ScoutCutinSRPath, AppSceneScoutMain.ScoutCutinSSRPath })
			Prefab(path, typeof(ScoutCutIn));
		foreach (var path in new[] { AppSceneScoutMain.SdChr01Path, AppSceneScoutMain.SdChr03Path, AppSceneScoutMain.SdChrSankakuPath })
			Prefab(path, typeof(CharactorSdScript));
		foreach (var path in new[] { AppSceneScoutMain.ScoutHallPath, AppSceneScoutMain.EffGlittergoldPath, AppSceneScoutMain.EffGlittersilverPath, AppSceneScoutMain.EffTornadoPath,
			AppSceneScoutMain.LightSpot01Path, AppSceneScoutMain.LightSpot02Path, AppSceneScoutMain.EffTornadoNPath, AppSceneScoutMain.EffTornadoRPath,
			AppSceneScoutMain.EffTornadoSRPath, AppSceneScoutMain.EffTornadoSSRPath })
			EngineLoop.RegisterAsset(path, new GameObject(Path.GetFileNameWithoutExtension(path)));
		foreach (var field in typeof(AppSceneScoutMain).GetFields())
			if (field.IsLiteral && field.Name.StartsWith("Sequence") && field.Name.EndsWith("Path"))
				((Flux.FSequence)Prefab((string)field.GetValue(null), typeof(Flux.FSequence))).Length = 60;
		var sound = new FluxSoundScriptableObject();
		sound.dataList = new FluxSoundScriptableData[0];
		EngineLoop.RegisterAsset("ScriptableObject/Scout/ScoutSound.asset", sound);
		StartApp(() =>
		{
			SoundTests.PlaceSheet(SysSound.GetBasicBgm().cueSheetPath);
			// The asset manifest lists the draw's sound data (the one download DownloadResource waits for), downloaded.
			Manifest("ScriptableObject/Scout/ScoutSound.asset");
			// Scout 1 (premium); the first draw gives card 2, the stand-in's repeat card 1.
			SysMaster.Instance.m_scout = new[] { new Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject { scout_id = 1, scout_type = (int)Sys.ScoutType.Premium, banner_url_detail = string.Empty } };
			SysMaster.Instance.m_card = new[] {
				new Comm.Core.Api.GenericObjects.Master.MCard.MCardObject { card_id = 1, chara_id = 1 },
				new Comm.Core.Api.GenericObjects.Master.MCard.MCardObject { card_id = 2, chara_id = 1 } };
			SysMaster.Instance.m_chara = new[] { new Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject { chara_id = 1 } };
			StaticMenuObject();
			var drawn = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject { item_event_info = new[] {
				new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject { option_id = 2 } } };
			AppSceneManager.Next(AppScreen.ScreenType.Scout_Game, new KeyValuePair<string, object>("scoutId", 1),
				new KeyValuePair<string, object>("scoutConsumeType", (int)Sys.ScoutConsumeType.DiamondSingle), new KeyValuePair<string, object>("itemEventInfo", drawn));
		});
		Run(() => AppSceneScoutMain.Instance != null && AppSceneScoutMain.Instance.Stage04 != null);
		var scene = AppSceneScoutMain.Instance;
		var set = scene.ScoutMainUI.ctrlBtnSet;
		Assert.False(set.gameObject.activeSelf);

		// The stages played to their end; the screen stays on the result with the button set coming in.
		Run(() => set.gameObject.activeSelf);
		Assert.Equal(AppScreen.ScreenType.Scout_Game, AppSceneManager.CurrentScreen);
		Assert.True(scene.Stage04.stageSequence.IsFinished);
		Assert.Equal(2, scene.ScoutResultMCardObject[0].card_id);
		Assert.True(set.GetCurrentAnimatorStateInfo(0).IsName("In"));

		// Again: scout/play to the server, then ReAwake replays the stages with the card it drew (the button set away
		// meanwhile), ending on the button set again.
		var retry = set.transform.Find("BtnRetry").gameObject;
		UIEventListener.Get(retry).onClick(retry);
		Run(() => !set.gameObject.activeSelf);
		Run(() => set.gameObject.activeSelf);
		Assert.Equal(1, Comm.ApiCommManager.Instance.DataStoreReader.ScoutPlay.body.scout.item_event_info[0].option_id);
		Assert.Equal(1, scene.ScoutResultMCardObject[0].card_id);
		Assert.True(scene.Stage04.stageSequence.IsFinished);
		Assert.Equal(AppScreen.ScreenType.Scout_Game, AppSceneManager.CurrentScreen);
		NoException();
	}

	[Fact]
	public void EtudeRunsTheChanceAndShowsTheRewardsBeforeActingMain()
	{
		// The stand-in server answers the chance's change (tipping/change).
		StartServer();

		// The texts the screen formats (left empty): the turn titles and the event reward dialog's, and the dialogs' OK.
		TestData.AddStrings(FixedStringAppCategory.ID.EtudeMain, 5674, 5675);
		TestData.AddStrings(FixedStringAppCategory.ID.Dialog, 4400, 4401);
		TestData.AddStrings(FixedStringAppCategory.ID.Cmn, (int)FixedStringAppStringCmn.ID.Btn_Ok);

		// The screen's panels sit on the main layer, which chooses their panel; the battle's sequences last a frame each.
		foreach (var panel in new[] { (AppSceneEtudeMain.Path_EtudeMain, typeof(EtudeMain)), (AppSceneEtudeMain.Path_EtudeMain_Result, typeof(EtudeMainResult)),
			(AppSceneEtudeMain.Path_EtudeMain_Start, typeof(UIWidget)), (AppSceneEtudeMain.Path_EtudeMain_Turn, typeof(EtudeTurn)), (AppSceneEtudeMain.Path_EtudeMain_Win, typeof(EtudeWinLose)) })
			Prefab(panel.Item1, panel.Item2).gameObject.layer = AppUIManager.GetLayer(App.UI.Main);
		var sequences = new List<string> { string.Format(AppSceneEtudeMain.Path_Battle_EnmChr02_Etude_Base, "Ac", 1, (int)EtudeMainFlux.ResultType.Lose), string.Format(AppSceneEtudeMain.Path_Battle_MyChr01_Etude_Base, "Ac", 1, (int)EtudeMainFlux.ResultType.Win) };
		foreach (var field in typeof(AppSceneEtudeMain).GetFields())
			if (field.Name.StartsWith("Path_Battle_") && !field.Name.EndsWith("_Base")) sequences.Add((string)field.GetValue(null));
		foreach (string sequence in sequences)
			((Flux.FSequence)Prefab(sequence, typeof(Flux.FSequence))).Length = 1;
		Prefab(AppSceneEtudeMain.Path_All, typeof(EtudeMainAll));
		Prefab(AppSceneEtudeMain.Path_SdChr01, typeof(CharactorSdScript));
		Prefab(AppSceneEtudeMain.Path_SdChr02, typeof(CharactorSdScript));
		Prefab(AppSceneEtudeMain.Path_SdChr03, typeof(CharactorSdScript));
		// The program's data (its background and BGM), the battle's lists (empty) and the win messages (none).
		string etude = "ScriptableObject/EtudeBattle/001.asset";
		EngineLoop.RegisterAsset(etude, new EtudeDataSet {
			etudeBgData = new List<EtudeBgData> { new EtudeBgData { mKey = "Bg", mPath = "Texture/Bg/Etude.png" } },
			etudeBgmData = new List<EtudeBgmData> { new EtudeBgmData { mKey = "inGameBgm", mType = "Sound011", mCueSheet = "Sound011_002_001", mCueName = "bgm_Etude01" } } });
		EngineLoop.RegisterAsset(AppSceneEtudeMain.Path_Asset_EmoIcon, new FluxEmoIconScriptableObject { dataList = new FluxEmoIconScriptableData[0] });
		EngineLoop.RegisterAsset(AppSceneEtudeMain.Path_Asset_Voice, new FluxVoiceScriptableObject { dataList = new FluxVoiceScriptableData[0] });
		EngineLoop.RegisterAsset(AppSceneEtudeMain.Path_Asset_MessageInfo, new FluxMessageInfoScriptableObject { dataList = new FluxMessageInfoScriptableData[0] });
		EngineLoop.RegisterAsset(AppSceneEtudeMain.Path_Asset_Se, new FluxSoundScriptableObject { dataList = new FluxSoundScriptableData[0] });
		EngineLoop.RegisterAsset(AppSceneEtudeMain.Path_Asset_WinMessage, new EtudeWinMessageDataSet { etudeWinMessageData = new List<EtudeWinMessageData>() });
		// The chance's parts deeper than the fill above reaches: the bloom animation and the change button's colors.
		var chance = Get<EtudeChanceMain.UI>(Prefab(EtudeChanceManager.PathMain, typeof(EtudeChanceMain)), "m_ui").dialog;
		Player.Set(Get<object>(Get<object>(chance.icons, "m_blooms"), "m_anim"), "m_anime", chance.btnChange.btn.btn.AddComponent<Animator>());
		chance.btnChange.btn.labelColor.UILabelColor = new UILabelColorContainer.UILabelColors[0];
		chance.btnChange.btn.spriteColor.WidgetColor = new Color[0];
		Prefab(EtudeChanceMain.PathReward, typeof(EtudeChanceRewardMain));
		Prefab(EtudeChanceMain.PathResult, typeof(EtudeChanceResultMain));
		Prefab("Prefab/UI/Dialog/DialogContS_Reward", typeof(UIDialogRewardItem));
		// The event reward dialog's layout for an item: its icon.
		var reward = Get<UIDialogEventPtRewardMainChild[]>(Prefab("Prefab/UI/Event/DialogContS_NextReward.prefab", typeof(UIDialogEventPtRewardMain)), "m_child")[0];
		Player.Set(reward, "m_eventType", UIDialogEventPtRewardMainChild.EventPtRewardType.Normal);
		reward.OtherObjects.Components.Add((Component)Make(typeof(CommonTextureObject), "icon", reward.gameObject, 1));
		// The persistent menu DownloadLong made, whose header Acting_Main resets.
		MenuPrefabs();
		var guest = new DigestData.GuestInfo { guestType = Sys.DigestGuestType.Friend, cardId = 100 };
		var info = new DigestData.Info();
		StartApp(() =>
		{
			SoundTests.PlaceSheet(SysSound.GetEtudeBGm().cueSheetPath);
			Manifest(etude, AppSceneEtudeMain.Path_Asset_EmoIcon, AppSceneEtudeMain.Path_Asset_Voice, AppSceneEtudeMain.Path_Asset_MessageInfo, AppSceneEtudeMain.Path_Asset_Se);
			// Program 1's etude 2 of attribute 2 (action), won with 900 of 500 needed points (a value Summon does not give back exactly); the lead and the friend guest play card 100.
			SysMaster.Instance.m_program = new[] { new Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject { program_id = 1, program_type = 1 } };
			SysMaster.Instance.m_etude_emotion = new[] { new Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject { etude_emotion_id = 1, attr_type = 2 } };
			SysMaster.Instance.m_card = new[] { new Comm.Core.Api.GenericObjects.Master.MCard.MCardObject { card_id = 100, chara_id = 1 } };
			SysMaster.Instance.m_chara = new[] { new Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject { chara_id = 1, chara_type = 1 } };
			SysMaster.Instance.m_event = new[] { new Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject { event_id = 7, program_id = 1, rival_name_id = 1 } };
			SysMaster.Instance.m_program_etude = new[] { new Comm.Core.Api.GenericObjects.Master.MProgramEtude.MProgramEtudeObject { program_id = 1, etude_id = 2 } };
			SysUser.Instance.scene_tutorial_id = 1L << (int)TutorialData.TutorialSubDef.ScreenType.OhineriChance;	// the chance's tutorial seen
			SysUser.Instance.u_card = new[] { new Comm.Core.Api.GenericObjects.User.UCard.UCardObject { card_no = 11, card_id = 100 } };
			info.BasicInfo.programId = 1;
			info.BasicInfo.id = 2;
			info.BasicInfo.attrType = 2;
			info.DeckInfo[0] = new DigestData.DeckInfo { deckInfo = new Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject { card_no_1 = 11, card_no_2 = 11, card_no_3 = 11, card_no_4 = 11, card_no_5 = 11 }, satisfyPoint = new[] { ProtectionSorceryDouble.Encrypt(900) }, skillLinlList = new List<SysUser.SkillParamator>() };
			info.Etude.DeckPoint[0] = new DigestData.Etude.DeckPointEtude { addPointLead = new[] { ProtectionSorceryDouble.Encrypt(0) }, addPointGuest = new[] { ProtectionSorceryDouble.Encrypt(0) } };
			info.Etude.Point.need = 500;
			info.Etude.Point.max = 1000;
			info.Etude.BasicInfo.rivalLeader = "3_1";
			// The etude/start answer the unit screen left: tipping on, one first-clear item, one event point reward.
			Get<Comm.DataStore>(Comm.ApiCommManager.Instance, "m_dataStore").EtudeStart = new Comm.Core.Api.Etude.Start.Response.Root { body = new Comm.Core.Api.Etude.Start.Response.Main {
				over_act_list = new[] { 800 }, tipping_flag = 1, tipping_chara_icon_list = new int[0],
				etude_first_clear = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject { item_event_info = new[] { new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject { type = 1, num = 50 } } },
				event_point_achievement = new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject { item_event_info = new[] { new Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject { type = 2, num = 3, min_event_point = 1000 } } } } };
			StaticMenuObject();
			AppSceneManager.Next(AppScreen.ScreenType.Acting_Etude_Game, new KeyValuePair<string, object>("guestPlayerInfo", guest), new KeyValuePair<string, object>("digestInfo", info));
		});

		// After the result: the event point reward, then the first-clear item, each closed with its button.
		var ui = AppUIManager.Instance.gameObject;
		Run(() => ui.GetComponentInChildren<UIDialogEventPtReward>() != null && !AppUICollider.IsOn);
		Press(ui.GetComponentInChildren<UIDialogEventPtReward>());
		Run(() => ui.GetComponentInChildren<UIDialogReward>() != null && !AppUICollider.IsOn);
		Press(ui.GetComponentInChildren<UIDialogReward>());

		// Then the chance, through EtudeChanceManager, to its BGM: its change button asks the server for the new hand.
		Run(() => ui.GetComponentInChildren<EtudeChanceMain>() != null && !AppUICollider.IsOn);
		var bgm = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetEtudeBGm().cueSheetName);
		Assert.Equal(CriAtomExPlayback.Status.Playing, bgm.getCueState(AppSceneEtudeMain.BgmEtude02));
		var change = Get<EtudeChanceMain.UI>(ui.GetComponentInChildren<EtudeChanceMain>(), "m_ui").dialog.btnChange.btn.btn;
		UIEventListener.Get(change).onClick(change);

		// Its result shown and its end reached, the screen goes back to Acting_Main on the program.
		Run(() => AppSceneManager.NextScreen == AppScreen.ScreenType.Acting_Main);
		Assert.NotNull(Comm.ApiCommManager.Instance.DataStoreReader.TippingChange);
		Assert.NotNull(ui.GetComponentInChildren<EtudeChanceResultMain>());
		Assert.Equal(1, Get<int?>(AppSceneActing.Instance, "m_default_program_id"));
		NoException();
	}

	[Fact]
	public void LessonOfAnOutingProgramMakesTheOutingCutIn()
	{
		// The persistent menu, the lesson screen's prefabs and its data (no characters, no graffiti).
		MenuPrefabs();
		foreach (var path in new[] { "LessonMain/LessonMain", "LessonMain/LessonMain_Result", "LessonMain/LessonMain_TapArea", "Dialog/TouchScreen",
			"LessonMain/LessonMain_EvCutin", "LessonMain/LessonMain_EtudeCutin", "LessonMain/LessonMain_OutingCutin", "LessonMain/LessonMain_Rival" })
			EngineLoop.RegisterAsset("Prefab/UI/" + path, new GameObject(Path.GetFileName(path)));
		EngineLoop.RegisterAsset("Prefab/3D/LessonMain/Lesson_Chr", new GameObject("Lesson_Chr"));
		EngineLoop.RegisterAsset("ScriptableObject/Lesson/LessonMain.asset", new LessonMainDataScriptableObject());
		EngineLoop.RegisterAsset("ScriptableObject/Lesson/LessonGraffiti.asset", new LessonGraffitiDataScriptableObject());
		StartApp(() =>
		{
			// Program 1, an outing program (its lesson on no spot).
			SysMaster.Instance.m_program = new[] { new Comm.Core.Api.GenericObjects.Master.MProgram.MProgramObject { program_id = 1, program_type = (int)Sys.ProgramType.EventOuting } };
			SysMaster.Instance.m_program_lesson_spot = new Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.MProgramLessonSpotObject[0];
			StaticMenuObject();
		});
		EngineLoop.RunFrame();

		// The lesson scene's Init, as the scene manager runs it for program 1.
		var scene = new GameObject("Lesson").AddComponent<AppSceneLesson>();
		scene.programId = 1;
		bool done = false;
		IEnumerator Init() { yield return scene.StartCoroutine(scene.Init()); done = true; }
		scene.StartCoroutine(Init());
		Run(() => done);
		Assert.NotNull(scene.lessonMainOutingCutin);
		Assert.Null(scene.lessonMainEvCutin);
		NoException();
	}

	[Fact]
	public void PerformanceGoesIntoTheShowWhenItsPanelsAreAlreadyIn()
	{
		// The show screen's managers and its panels, as AppScenePerformance sets them up, on the App's managers.
		StartApp(() => { });
		EngineLoop.RunFrame();
		var managers = new GameObject("Performance");
		var flux = managers.AddComponent<PerformanceFluxManager>();
		var time = managers.AddComponent<PerformanceTimeManager>();
		var go = new GameObject("PerformanceMain");
		go.SetActive(false);
		var main = go.AddComponent<PerformanceMain>();
		Fill(main.Ui, go, 1);
		main.Ui.Btn.speed.labelColor.UILabelColor = new UILabelColorContainer.UILabelColors[0];
		go.SetActive(true);
		main.onAwake();
		flux.SetPerformanceTimeEvent(time.SetLength);
		time.TargetLabel(main.Ui.top.time.label);
		main.onStart();
		EngineLoop.RunFrame();

		// The hide button tapped and released before playback: the release brings the panels in.
		main.Ui.In();
		EngineLoop.RunFrame();

		// The show starts: the screen goes on into the show, which shows its time left.
		MonoSingleton<FluxManager>.Instance.SetPerformanceTime(new Flux.FPerformanceTimeData { LengthTime = 10 });
		EngineLoop.RunFrame();
		EngineLoop.RunFrame();
		Assert.Equal("00:10", main.Ui.top.time.label.text);
	}

	[Fact]
	public void ChallengeKeepsInputBlockedWhileLeavingDuringItsIn()
	{
		// The texts the screen shows (left empty), the persistent menu DownloadLong made, and the screen's prefab.
		TestData.AddStrings(FixedStringAppCategory.ID.Challenge, (int[])Enum.GetValuesAsUnderlyingType(typeof(FixedStringAppStringChallenge.ID)));
		MenuPrefabs();
		Prefab("Prefab/UI/Challenge/Challenge.prefab", typeof(ChallengeMain)).gameObject.layer = AppUIManager.GetLayer(App.UI.Main);
		StartApp(() =>
		{
			// No tasks; the screen's tutorial seen.
			SysMaster.Instance.m_task_daily = new Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject[0];
			SysMaster.Instance.m_task_weekly = new Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject[0];
			SysMaster.Instance.m_task_limited = new Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject[0];
			SysUser.Instance.scene_tutorial_id = 1L << (int)TutorialData.TutorialSubDef.ScreenType.Challenge;
			StaticMenuObject();
			AppSceneManager.Next(AppScreen.ScreenType.Mypage_Mission_Daily);
		});
		Run(() => AppSceneChallenge.Instance != null && AppSceneChallenge.Instance.m_challengeMain != null && !AppUICollider.IsOn);

		// Leaving the screen while its In still plays: the Out runs with input blocked.
		AppSceneChallenge.EndScreen(null);
		Assert.True(AppUICollider.IsOn);
		NoException();
	}

	[Fact]
	public void AnimatorObjectReleasesTheInterruptedAnimationsInputBlock()
	{
		// The UI collider AppSceneManager holds, and a panel played by its Animator.
		Player.Set(new GameObject("AppSceneManager").AddComponent<AppUICollider>(), "m_ui", new GameObject("Collider").AddComponent<SmartPointerObject>());
		var panel = new GameObject("Panel").AddComponent<CommonAnimatorObject>();
		Player.Set(panel, "m_anime", panel.gameObject.AddComponent<Animator>());

		// An Out that keeps its block, started during an In that releases its own: once the Out's caller releases, input is free.
		panel.In();
		panel.Out(null, false);
		AppUICollider.Off();
		Assert.False(AppUICollider.IsOn);
	}

	[Fact]
	public void CardZoomTransitionStepsOncePerTap()
	{
		// The zoomed card as UIDialogCardDetailZoom sets it up: its picture is its second child.
		var card = new GameObject("Card");
		new GameObject("Frame").transform.parent = card.transform;
		new GameObject("Picture").AddComponent<UITexture>().transform.parent = card.transform;
		var transition = card.AddComponent<UITransformTransition>();
		transition.OnInit();

		// One tap is one step, however many frames pass.
		UIEventListener.Get(card).onClick(card);
		for (int i = 0; i < 5; i++)
			EngineLoop.RunFrame();
		Assert.Equal(0.1f, transition.MoveRange);
		NoException();
	}

	[Fact]
	public void OutingPointCountsUpWithoutTheBonusTableAndStopsItsSound()
	{
		// The outing screen's result sheet, which holds the count-up's looping sound "1".
		string acb = SoundTests.PlaceSheet(SysSound.GeResultSe().cueSheetPath);
		new GameObject("Resource").AddComponent<AppSaveDataManager>();
		var sheets = new GameObject("App").AddComponent<AppCueSheetManager>();
		var scene = new GameObject("Scene").AddComponent<AppSceneOutingMain>();
		scene.appCueSheetResult = sheets.addCueSheetList(SysSound.GeResultSe().cueSheetName, false, SysSound.GeResultSe().cueSheetPath, null);
		// A point display whose bonus table the scene leaves unassigned, as SetPoint allows; 1000 points gain 300.
		var prefab = (OutingMainPoint)Prefab("Prefab/UI/OutingMain/OutingMainPoint", typeof(OutingMainPoint));
		Get<OutingMainPoint.NumPlusPt>(prefab, "m_numPlusPt").m_table = null;
		var point = UnityEngine.Object.Instantiate(prefab);
		point.StartCoroutine(point.PointEffect(300, 1000, 1300));
		Run(() => scene.appCueSheetResult.getCueState("1") == CriAtomExPlayback.Status.Playing);

		// The count-up ends on the new total, with its sound stopped.
		Run(() => !point.IsPointEffect);
		Assert.Equal(CriAtomExPlayback.Status.Removed, scene.appCueSheetResult.getCueState("1"));
		Assert.Equal("Num_Coin_3", Get<OutingMainPoint.NumPt>(point, "m_numPt").m_numList[2].spriteName);
		NoException();
		File.Delete(acb);
	}

	/// <summary>The manifest a start downloads, listing these files, and the files as their download leaves them (empty).</summary>
	static void Manifest(params string[] paths)
	{
		var manifest = new AppManifestData { dirs = new string[paths.Length], binarys = new AppManifestData.Info[paths.Length], assets = new AppManifestData.Asset[0] };
		for (int i = 0; i < paths.Length; i++)
		{
			string path = paths[i].ToLower();
			manifest.dirs[i] = Path.GetDirectoryName(path);
			manifest.binarys[i] = new AppManifestData.Info { name = Path.GetFileName(path), dirId = (ushort)i, checksum = AppAsset.GetFnv64(new byte[0]) };
			Directory.CreateDirectory(Path.GetDirectoryName(AppAssetManager.PathPrivate + "resource/" + path));
			File.WriteAllBytes(AppAssetManager.PathPrivate + "resource/" + path, new byte[0]);
		}
		typeof(AppAssetManager).GetMethod("createAssets", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(AppResourceManager.AssetManager, new object[] { manifest });
	}

	/// <summary>The dialog's button, as a tap on it.</summary>
	static void Press(UIDialog dialog)
	{
		foreach (var button in dialog.button.GetComponentsInChildren<CommonDialogButton>(true))
			if (button.CallBack != null) button.CallBack(button.gameObject);
	}
}
