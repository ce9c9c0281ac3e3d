using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SoundTests
{
	// A cue sheet loads only when its .acb is on disk (AppCueSheetManager checks), as the download leaves it.
	internal static string PlaceSheet(string path)
	{
		string acb = AppAssetManager.PathPrivate + "resource/sound/" + path.ToLower() + ".acb";
		Directory.CreateDirectory(Path.GetDirectoryName(acb));
		File.WriteAllBytes(acb, new byte[0]);
		return acb;
	}

	[Fact]
	public void BgmPlaysUntilStoppedAndItsSheetIsRemovedAfter()
	{
		var basic = SysSound.GetBasicBgm();
		var music = SysSound.GetMusic(12);
		string[] files = { PlaceSheet(basic.cueSheetPath), PlaceSheet(music.cueSheetPath) };
		try
		{
			// The save data AppBoot starts, then the App prefab's sound managers.
			new GameObject("Resource").AddComponent<AppSaveDataManager>();
			var app = new GameObject("App");
			app.AddComponent<AppCueSheetManager>();
			var bgm = app.AddComponent<AppBgmManager>();
			var sheets = MonoSingleton<AppCueSheetManager>.Instance;

			// A screen's BGM: the common sheet's cue "11", playing until it is stopped.
			bgm.PlayStart(AppBgmManager.BgmType.Cue11, false);
			AppCueSheet common = sheets.getCueSheet(basic.cueSheetName);
			Assert.Equal(CriAtomExPlayback.Status.Playing, common.getCueState("11"));
			for (int i = 0; i < 30; i++) EngineLoop.RunFrame();
			Assert.Equal(CriAtomExPlayback.Status.Playing, common.getCueState("11"));
			Assert.InRange(common.getTime("11"), 400, 600);

			// A set list's own music sheet takes over: the common BGM stops and its sheet stays loaded.
			bgm.PlayStart(music.cueSheetName, "jukebox12_1", music.cueSheetPath);
			AppCueSheet own = sheets.getCueSheet(music.cueSheetName);
			Assert.Equal(CriAtomExPlayback.Status.Removed, common.getCueState("11"));
			Assert.Equal(CriAtomExPlayback.Status.Playing, own.getCueState("jukebox12_1"));

			// Stopped: the stop's end callback removes the music sheet from the manager and from CRI.
			bgm.PlayStop();
			Assert.Equal(CriAtomExPlayback.Status.Removed, own.getCueState("jukebox12_1"));
			EngineLoop.RunFrame();
			EngineLoop.RunFrame();
			Assert.Null(sheets.getCueSheet(music.cueSheetName));
			Assert.Null(CriAtom.GetAcb(music.cueSheetName));
			Assert.Same(common, sheets.getCueSheet(basic.cueSheetName));
		}
		finally
		{
			EngineLoop.Reset();
			foreach (var file in files) File.Delete(file);
		}
	}

	// My Page's voice sheets are keyed by favourite slot, and a slot may be empty.
	[Fact]
	public void MypageVoiceSheetsLoadWhenAFavouriteSlotIsEmpty()
	{
		var basic = SysSound.GetBasicBgm();
		string acb = PlaceSheet(basic.cueSheetPath);
		try
		{
			new GameObject("Resource").AddComponent<AppSaveDataManager>();
			var app = new GameObject("App");
			app.AddComponent<AppCueSheetManager>();
			app.AddComponent<AppUser>();
			var voice = new GameObject("MypageVoiceManager").AddComponent<MypageVoiceManager>();
			voice.charaCueSheetInfoDic.Add(2, new List<SysSound.CueSheetInfo> { basic, basic });

			voice.AddCueSheet();
			Assert.Equal(2, voice.charaCueSheetDic.Count);
			Assert.NotNull(MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(basic.cueSheetName));
		}
		finally
		{
			EngineLoop.Reset();
			File.Delete(acb);
		}
	}
}
