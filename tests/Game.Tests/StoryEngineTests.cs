using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The story reader as AppSceneStoryMain starts it: scenario rows of the engine's own commands run frame by frame to their end.
public class StoryEngineTests
{
	static StoryScenarioData Row(string command, string text = "", string arg1 = "", string arg6 = "0") => new StoryScenarioData
	{
		mSeq = "", mCommand = command, mArg1 = arg1, mArg2 = "", mArg3 = "", mArg4 = "", mArg5 = "0", mArg6 = arg6, mArg7 = "",
		mText = text, mPageCtrl = "", mVoice = "", mEnglish = "",
	};

	// What the panel prefabs hold: each serialized GameObject or component field gets its own object.
	static T Panel<T>() where T : Component
	{
		var panel = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
		{
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(panel, new GameObject(f.Name));
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
				f.SetValue(panel, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(new GameObject(f.Name), null));
			if (f.GetValue(panel) is PrideRia.WidgetColorContainer w) w.WidgetColor = new Color[0];
			if (f.GetValue(panel) is PrideRia.UILabelColorContainer l) l.UILabelColor = new PrideRia.UILabelColorContainer.UILabelColors[0];
		}
		return panel;
	}

	static void Frames(int n) { for (int i = 0; i < n; i++) EngineLoop.RunFrame(); }

	// The text types against the clock, so a tap comes in the frame its page starts.
	static int FramesUntil(System.Func<bool> done)
	{
		int n = 0;
		for (; !done(); n++) { Assert.True(n < 300); EngineLoop.RunFrame(); }
		return n;
	}

	[Fact]
	public void ScenarioRunsToItsEndThroughTextWaitAndChoice()
	{
		try
		{
			// The save data AppBoot starts (the text speed option) and the App prefab's click sound.
			new GameObject("Resource").AddComponent<AppSaveDataManager>();
			new GameObject("App").AddComponent<AppBasicCueSheet>();
			// The scene adds StoryEngine and StoryDataLoader beside it; as the story viewer it reports nothing at the end.
			var scene = new GameObject("StoryMain").AddComponent<AppSceneStoryMain>();
			scene.storyViewerFlag = true;

			var master = new StoryBasicDataSet(); master.Clear();
			var basic = new StoryBasicDataSet(); basic.Clear();
			var scenario = new StoryScenarioDataSet(); scenario.Clear();
			scenario.Add(new StoryScenarioDataList { mSheetName = "Scenario", mScenarioDataList = new List<StoryScenarioData> {
				Row("*StartLabel"), Row("Ui"), Row("Text", "hello"), Row("Wait", arg6: "1"),
				Row("Choice", "left", "*Left"), Row("Choice", "right", "*Right"), Row("ChoiceEnd"),
				Row("*Left"), Row("Ui"), Row("Text", "went left"), Row("StoryEnd"),
				Row("*Right"), Row("Ui"), Row("Text", "went right"), Row("StoryEnd"),
			} });
			var loader = MonoSingleton<StoryDataLoader>.Instance;
			loader.Init(master, basic, scenario);

			StoryMain main = Panel<StoryMain>();
			// The choice button template, which each Choice row copies.
			var button = main.choiceBtn.AddComponent<StoryChoiceMain>();
			button.choies = new GameObject("choies");
			button.choies.transform.parent = main.choiceBtn.transform;
			button.choiesUILabel = button.choies.AddComponent<UILabel>();
			StoryTapAreaMain tap = Panel<StoryTapAreaMain>();
			StoryLimeMain lime = Panel<StoryLimeMain>();
			StoryEngine engine = StoryEngine.Instance;
			engine.Init("test", main, Panel<StoryMonologueMain>(), tap, Panel<StoryFilterMain>(), new GameObject("3D").AddComponent<Story3DMain>(), loader, lime, Panel<StoryInsteMain>(), false);
			System.Action touch = () => UIEventListener.Get(tap.tapArea).onClick(tap.tapArea);

			// Ui brings the window in and waits for its animation (a second); then the text types until a tap shows it whole.
			Frames(3);
			Assert.True(engine.storyUIManager.isWindow);
			Assert.InRange(FramesUntil(() => engine.textManager.IsWaitTextCommand == 1), 55, 65);
			touch();
			Assert.Equal("[323232]hello[-]", main.windowUILabel.text);
			Frames(5);
			Assert.Equal(1, engine.textManager.IsWaitTextCommand);
			touch();

			// The wait holds half its seconds (30 frames), then both choices stand and the choice end waits for a pick.
			Frames(20);
			Assert.Empty(engine.choiceList);
			Frames(20);
			Assert.Equal(new[] { "left", "right" }, engine.choiceList.ConvertAll(c => c.choiesUILabel.text));
			Assert.Equal(1, engine.choiceManager.IsWaitChoiceCommand());
			Assert.False(engine.storyUIManager.isWindow);
			Frames(10);
			Assert.True(engine.scenarioPlayer.isPlayingScenario);

			// The pick jumps to its label: the buttons go and the branch's text follows, then its end.
			var right = engine.choiceList[1].choies;
			UIEventListener.Get(right).onClick(right);
			Frames(3);
			Assert.Empty(engine.choiceList);
			Assert.Equal("Right", engine.scenarioPlayer.scenarioLabel);
			FramesUntil(() => engine.textManager.IsWaitTextCommand == 1);
			touch();
			Assert.Equal("[323232]went right[-]", main.windowUILabel.text);
			touch();
			Frames(5);
			Assert.False(engine.scenarioPlayer.isPlayingScenario);
		}
		finally
		{
			EngineLoop.Reset();
		}
	}

	// Scenario numbers are written with a dot whatever the device's number format, and an effect row naming no known
	// effect does nothing: a wait written 0.5 (it holds half that) ends the scenario within half a second.
	[Fact]
	public void ScenarioOnADecimalCommaDeviceSkipsUnknownEffectsAndWaitsItsWrittenTime()
	{
		var culture = System.Globalization.CultureInfo.CurrentCulture;
		try
		{
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			new GameObject("Resource").AddComponent<AppSaveDataManager>();
			new GameObject("App").AddComponent<AppBasicCueSheet>();
			new GameObject("StoryMain").AddComponent<AppSceneStoryMain>().storyViewerFlag = true;
			var master = new StoryBasicDataSet(); master.Clear();
			var basic = new StoryBasicDataSet(); basic.Clear();
			var scenario = new StoryScenarioDataSet(); scenario.Clear();
			scenario.Add(new StoryScenarioDataList { mSheetName = "Scenario", mScenarioDataList = new List<StoryScenarioData> {
				Row("*StartLabel"), Row("EffIn", arg1: "NoSuchEffect"), Row("EffOut", arg1: "NoSuchEffect"), Row("Wait", arg6: "0.5"), Row("StoryEnd"),
			} });
			var loader = MonoSingleton<StoryDataLoader>.Instance;
			loader.Init(master, basic, scenario);
			StoryEngine engine = StoryEngine.Instance;
			engine.Init("test", Panel<StoryMain>(), Panel<StoryMonologueMain>(), Panel<StoryTapAreaMain>(), Panel<StoryFilterMain>(), new GameObject("3D").AddComponent<Story3DMain>(), loader, Panel<StoryLimeMain>(), Panel<StoryInsteMain>(), false);

			Frames(30);
			Assert.False(engine.scenarioPlayer.isPlayingScenario);
		}
		finally
		{
			System.Globalization.CultureInfo.CurrentCulture = culture;
			EngineLoop.Reset();
		}
	}
}
