// The start: does what the Unity player does before the game's code runs. It builds in code what the boot scene and
// the App prefab hold, registers the prefab where AppBoot loads it, and runs the engine stand-in's frame loop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Player
{
	/// <summary>dotnet run --project player [-- frames]: runs until the game quits or the frame limit.</summary>
	public static int Main(string[] args)
	{
		int frames = args.Length > 0 ? int.Parse(args[0]) : int.MaxValue;
		Build();
		// Frames are paced to the clock as on a device, so that the game's real-time waits (its boot wait, the
		// network) take the frames they would there.
		var clock = Stopwatch.StartNew();
		int run = 0;
		var screen = AppSceneManager.CurrentScreen;
		for (; run < frames && !EngineLoop.IsQuitting; run++)
		{
			EngineLoop.RunFrame();
			if (screen != AppSceneManager.CurrentScreen)
			{
				screen = AppSceneManager.CurrentScreen;
				EngineLoop.Log.WriteLine("[player] frame " + run + ": screen " + screen);
			}
			int ahead = (int)((run + 1) * EngineLoop.FrameStep * 1000 - clock.ElapsedMilliseconds);
			if (ahead > 0)
				Thread.Sleep(ahead);
		}
		EngineLoop.Log.WriteLine("[player] " + run + " frames" + (EngineLoop.IsQuitting ? ", quit" : ""));
		return 0;
	}

	/// <summary>The App prefab and the boot scene: AppBoot with the six objects its serialized fields hold.</summary>
	static void Build()
	{
		EngineLoop.RegisterAsset("UI/App/App.prefab", BuildApp());
		BuildStaticPrefabs();

		var boot = new GameObject("AppBoot").AddComponent<AppBoot>();
		foreach (var field in new[] { "m_ui", "m_freemium", "m_storageError", "m_accessError", "m_stringCopyError", "m_fatal" })
			Set(boot, field, new GameObject(field.Substring(2)));
	}

	/// <summary>The components of App.prefab that no code adds, with one camera and one panel per App.UI layer.</summary>
	public static GameObject BuildApp()
	{
		var app = new GameObject("App");
		app.SetActive(false);
		app.AddComponent<AppSceneManager>();
		app.AddComponent<AppUIManager>();
		app.AddComponent<AppTagManager>();
		app.AddComponent<AppTime>();
		app.AddComponent<AppGlobalManager>();
		app.AddComponent<AppBgmManager>();
		app.AddComponent<AppCueSheetManager>();
		app.AddComponent<AppAnimationSoundManager>();
		app.AddComponent<AppAndroidBackManager>();
		app.AddComponent<AppWebViewManager>();

		var root = NGUITools.AddChild(app);
		root.name = "UI Root";
		var layers = (App.UI[])Enum.GetValues(typeof(App.UI));
		var cameras = new UICamera[layers.Length];
		var panels = new UIPanel[layers.Length];
		foreach (var ui in layers)
		{
			int layer = AppUIManager.GetLayer(ui);
			var camera = NGUITools.AddChild(root);
			camera.name = "Camera" + ui;
			camera.layer = layer;
			camera.AddComponent<Camera>().cullingMask = 1 << layer;
			cameras[(int)ui] = camera.AddComponent<UICamera>();
			var panel = NGUITools.AddChild(root);
			panel.name = "Panel" + ui;
			panel.layer = layer;
			panels[(int)ui] = panel.AddComponent<UIPanel>();
		}
		var panelManager = app.AddComponent<AppPanelManager>();
		Set(panelManager, "m_root", root.AddComponent<UIRoot>());
		Set(panelManager, "m_panels", panels);
		Set(app.AddComponent<AppCameraManager>(), "m_cameras", cameras);

		var fade = NGUITools.AddChild(app);
		fade.name = "Fade";
		var appFade = app.AddComponent<AppFade>();
		Set(appFade, "m_animator", fade.AddComponent<Animator>());
		Set(appFade, "m_root", fade);
		return app;
	}

	/// <summary>
	/// The prefabs that App and AppSceneManager create before the first screen (font, fade, colliders, effects,
	/// overlays), in their plainest form: an object with the component the code reads from it.
	/// </summary>
	public static void BuildStaticPrefabs()
	{
		Prefab<UIFont>("UI/font/Font01");
		Prefab<Transform>("Prefab/UI/Dialog/Fade");
		Prefab<SmartPointerObject>("Prefab/UI/Dialog/Collider");
		Prefab<SmartPointerObject>("Prefab/UI/Dialog/Connecting");
		Prefab<SmartPointerObject>("Prefab/UI/Dialog/Loading");
		Prefab<AppParticleTap>("Prefab/Effect/Cmn/Eff_Tap");
		Prefab<AppParticleDrag>("Prefab/Effect/Cmn/Eff_Flick");

		// The short download view: two progress bars and the five-step speed gauge.
		var download = Prefab<DownloadProgressShort>(DownloadProgressShort.MainPath);
		foreach (var field in new[] { "m_progressNow", "m_progressAll" })
		{
			var bar = new DownloadProgress.ProgressAll();
			Set(bar, "m_spriteBar", NGUITools.AddChild<UISprite>(download.gameObject));
			Set(bar, "m_labelTitle", NGUITools.AddChild<UILabel>(download.gameObject));
			Set(bar, "m_labelParcent", NGUITools.AddChild<UILabel>(download.gameObject));
			Set(download, field, bar);
		}
		var speed = new DownloadProgress.Speed();
		for (int i = 1; i <= 5; i++)
		{
			var item = new DownloadProgress.Speed.SpeedItem();
			Set(item, "m_sprite", NGUITools.AddChild<UISprite>(download.gameObject));
			Set(speed, "m_item" + i, item);
		}
		Set(download, "m_speed", speed);

		// The dialog parts UIDialogManagerBase puts together: windows, titles and button bars.
		foreach (var size in new[] { "L", "M", "S", "W", "S_Error" })
		{
			var window = Prefab<UIDialogWindow>("Prefab/UI/Dialog/DialogBase_" + size);
			window.linkTitle = NGUITools.AddChild(window.gameObject);
			window.linkUI = NGUITools.AddChild(window.gameObject);
			window.linkButton = NGUITools.AddChild(window.gameObject);
			window.anime = window.gameObject.AddComponent<Animator>();
			window.frontCollider = window.gameObject.AddComponent<BoxCollider>();
			window.backCollider = window.gameObject.AddComponent<BoxCollider>();
			window.filter = NGUITools.AddChild(window.gameObject);
		}
		foreach (var name in new[] { "DialogTitle", "DialogTitle_Icon" })
		{
			var title = Prefab<UIDialogTitle>("Prefab/UI/Dialog/" + name);
			title.label = title.gameObject.AddComponent<UILabel>();
			title.icon = NGUITools.AddChild<UISprite>(title.gameObject);
		}
		var text = Prefab<UIDialogText>("Prefab/UI/Dialog/DialogContS_Text");
		text.label = NGUITools.AddChild<UILabel>(text.gameObject);
		foreach (UIDialog.Button type in Enum.GetValues(typeof(UIDialog.Button)))
		{
			var bar = Prefab<UIDialogButton>(UIDialogManagerBase.GetButtonPath(type));
			var buttons = new List<CommonDialogButton>();
			foreach (CommonDialogButton.Position position in Enum.GetValues(typeof(CommonDialogButton.Position)))
			{
				var button = NGUITools.AddChild<CommonDialogButton>(bar.gameObject);
				Set(button, "m_position", position);
				Set(button, "m_root", button.gameObject);
				Set(button, "m_collider", button.gameObject.AddComponent<BoxCollider>());
				Set(button, "m_label", button.gameObject.AddComponent<UILabel>());
				buttons.Add(button);
			}
			Set(bar, "m_buttons", buttons.ToArray());
		}
	}

	static T Prefab<T>(string path) where T : Component
	{
		var go = new GameObject(Path.GetFileName(path));
		EngineLoop.RegisterAsset(path, go);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>Sets a serialized field as the scene or prefab data would.</summary>
	public static void Set(object target, string field, object value)
	{
		for (var type = target.GetType(); ; type = type.BaseType)
		{
			var info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (info != null)
			{
				info.SetValue(target, value);
				return;
			}
		}
	}
}
