/*
 * Runs the present screen scene. onAwake adds a PresentManager and creates the navigator voice
 * helper. FromNext builds the PresentData that DownloadResource then uses, so it has to run before
 * the download. DownloadResource starts the BGM and navi voice downloads, then waits frame by
 * frame until Data.UpdateBox reports success. Init loads the string categories, wires the static
 * menu and creates the main UI. UpdateStart starts that UI unless an error was recorded, and
 * UnloadResource releases the voice, the tagged resources and the same string categories.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

public class AppScenePresent : AppScene<AppScenePresent>, IAppScene {
	public const string TagName = "Present";
	public PresentMain Main { get; private set; }
	public VoiceNavi Navi { get; private set; }
	public PresentData Data { get; private set; }

	/// <summary>
	/// Init loads this one array and UnloadResource unloads it, so the load and unload always cover
	/// the same categories.
	/// </summary>
	private static FixedStringAppCategory.ID[] StringCategory = new FixedStringAppCategory.ID[]{ FixedStringAppCategory.ID.Present,FixedStringAppCategory.ID.D_Music, FixedStringAppCategory.ID.Event, FixedStringAppCategory.ID.D_Event };
	public bool IsResourceError = false;
	public GameObject Footer { get; private set; }
	public GameObject TitleBar { get; private set; }
	public GameObject Header { get; private set; }

	override protected void onAwake() {
		gameObject.AddComponent<PresentManager>();
		IsResourceError = false;
		Navi = new VoiceNavi();
	}

	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args) {
		Data = new PresentData(this, TagName);
	}

	public void FromJump(AppScreen.ScreenType screen) {
	}

	public void FromBack(int enumId) {
	}

	public IEnumerator DownloadResource() {
		// BGM ダウンロード開始
		AppBgmManager.Instance.MusicDownload();

		SysDownload.Download(Navi.Paths, TagName);

		bool downloaded = false;

		// Success sets the local flag that ends the wait loop below. Failure only sets
		// IsResourceError, which UpdateStart checks later.
		Data.UpdateBox(()=>{
			downloaded = true;
		}, (code_)=>error(code_));

		// Yields one frame per pass until the UpdateBox success callback has run.
		while (!downloaded) {
			yield return null;
		}
	}
	
	private void error(int code_) {
		IsResourceError = true;
	}

	/// <summary>
	/// Both download entry points tag the request with TagName, so AppTagManager.ReleaseTags in
	/// UnloadResource frees the request along with the scene's other resources.
	/// </summary>
	private AppResourceManager.Request download(string path_, System.Action<string> finish_ = null) {
		return AppResourceManager.Download(path_, TagName, finish_);
	}

	public AppResourceManager.Request Download(string path_, System.Action<string> finish_ = null) {
		return download(path_, finish_);
	}

	public void UnloadResource() {
		Navi.Release();
		AppTagManager.ReleaseTags(TagName);
		SysString.UnloadCategory(StringCategory);
	}
	
	public IEnumerator Init() {
		MonoSingleton<StaticMenu>.Instance.AddBack(1);
		AppUICollider.On();
		// Steps the string-loading coroutine by hand and forwards each value it yields. initMenu
		// reads fixed strings, so the strings must be loaded before it runs.
		IEnumerator stringLoad = SysString.LoadCategory(StringCategory);
		while (stringLoad.MoveNext()){
			yield return stringLoad.Current;
		}
		initMenu();
		IEnumerator loadMain = initMain();
		while (loadMain.MoveNext()){
			yield return stringLoad.Current;
		}
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);
		yield return null;
	}

	private void initMenu() {
		MonoSingleton<StaticMenu>.Instance.SetTitleBarText( FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1406), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1407), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1408), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1409));
		// Every menu action goes through animeOut. The main UI plays its out animation first, and
		// only then does the follow-up run: finishing the menu or moving to the my page top
		// screen.
		var animeOut = new System.Action<System.Action>((System.Action finish_) =>{
			Main.Out(finish_);
		});
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(() => {
			animeOut(() =>{
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});
		MonoSingleton<StaticMenu>.Instance.SetPageTop(() =>{
			animeOut(() =>{
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
			});
		});
	}

	private IEnumerator initMain() {
		// The instance carries TagName, so it is released with the scene's tagged resources. Its
		// onAwake is called right after it is created.
		GameObject main = AppUIManager.CreateInstance("Prefab/UI/Present/Present.prefab", App.UI.Main, TagName);
		Main = main.GetComponent<PresentMain>();
		Main.onAwake();
		yield return null;
	}

	public void UpdateStart() {
		// Skipped when a download error was recorded, so the main UI never starts on failed data.
		if (!IsResourceError) {
			Main.onStart();
		}
	}

	/// <summary>
	/// Plays the navigator voice cue. Paths holds the cue sheet's two download paths (acb and awb),
	/// which DownloadResource hands to SysDownload. The cue sheet itself is registered lazily on
	/// the first Play.
	/// </summary>
	public class VoiceNavi {
		private AppCueSheet m_cueSheet = null;
		public string[] Paths = new string[2]{ SysSound.GetNaviVoice().cueSheetAcbDownloadPath, SysSound.GetNaviVoice().cueSheetAwbDownloadPath };
		private readonly string SheetName;
		private readonly string NaviCueName = "2";

		public VoiceNavi() {
			SheetName = SysSound.GetNaviVoice().cueSheetName;
		}

		public void Play(System.Action result_ = null) {
			// With the system voice option off, nothing plays and result_ is called at once, so
			// callers continue in either case.
			if (!SysOption.IsOptionSystemVoice) {
				if (result_ != null) {
					result_();
				}
				return;
			}
			regist();
			m_cueSheet.playVoice(NaviCueName, result_);
		}

		public void Release() {
			if (m_cueSheet != null) {
				// Stops the cue only while it is playing. The sheet is still removed by name
				// below, even if Play never registered it.
				if (m_cueSheet.getCueState(NaviCueName) == CriAtomExPlayback.Status.Playing) {
					m_cueSheet.stop();
				}
			}
			// Returns without removing the sheet when no cue sheet manager instance exists.
			if (MonoSingleton<AppCueSheetManager>.Instance == null) {
				return;
			}
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SheetName);
		}

		private void regist() {
			// Registers only once; later calls reuse the same cue sheet.
			if (m_cueSheet == null) {
				m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SheetName, false, SysSound.GetNaviVoice().cueSheetPath, null);
			}
		}
	}
}
