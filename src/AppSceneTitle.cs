/*
 * Runs the title scene as an IAppScene. DownloadResource picks the wallpaper id and queues the
 * title prefabs and the title-call voice sheet, plus the tutorial manager's resources while the
 * main tutorial is not cleared. Init registers the voice sheet and builds the title prefab for
 * that id, which TitleMain then drives. Static helpers reach the scene through Instance to play
 * the title call and show loading or error dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// シーン：タイトル(規約・名前入力・引き継ぎ・キャッシュクリア・チュートリアルへの振り分け)
/// </summary>
public class AppSceneTitle : AppScene<AppSceneTitle>, IAppScene
{
	public const string TagName = "Title";

	/// <summary>
	/// タイトル画面。番号は壁紙ID(SysOption.GetTitleScreenId)
	/// </summary>
	public const string PathTitle = "Prefab/UI/Title/Title{0:000}.prefab";

	/// <summary>
	/// タイトルコールのボイスシート
	/// </summary>
	private const int TitleVoiceId = 3;

	private TitleMain m_titleMain;
	private AppCueSheet m_cueSheetVoice;
	private int m_titleScreenId;

	/// <summary>
	/// ダイアログを読み込むオブジェクト(タイトル画面自身)
	/// </summary>
	public LoadingRequestObject LoadingRequestObj { get; private set; }

	/// <summary>
	/// チュートリアル未クリア時の遷移(TitleMain が設定する)
	/// </summary>
	public Action NextScene { get; set; }

	protected override void onAwake()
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
		App.Assert(false, "FromBackが未設定");
	}

	public IEnumerator DownloadResource()
	{
		// Read here and kept, so Init builds the prefab for this same id.
		m_titleScreenId = SysOption.GetTitleScreenId();
		SysDownload.Download(SysPath.Prefab.UI.Title.Paths, TagName);

		SysSound.CueSheetInfo voice = SysSound.GetTitleVoice(TitleVoiceId);
		// Both the acb and awb files are queued; Init registers the sheet by name and path, and
		// UnloadResource removes it by name.
		SysDownload.Download(voice.cueSheetAcbDownloadPath, TagName);
		SysDownload.Download(voice.cueSheetAwbDownloadPath, TagName);

		// チュートリアル中は振り分け先(TutorialMainManager.GetScreenId)のために用意する。以降のシーンでも使う
		if (SysUser.Instance.main_tutorial_clear_flag == 0)
		{
			TutorialMainManager.Create();
			TutorialMainManager.DownloadResource();
		}
		yield return null;
	}

	public void UnloadResource()
	{
		// The cue sheet is removed by name before the tags that hold its files are released.
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetTitleVoice(TitleVoiceId).cueSheetName);
		AppTagManager.ReleaseTags(TagName);
	}

	public IEnumerator Init()
	{
		TutorialMainManager.Init();

		SysSound.CueSheetInfo voice = SysSound.GetTitleVoice(TitleVoiceId);
		m_cueSheetVoice = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(voice.cueSheetName, false, voice.cueSheetPath);

		// The id fills PathTitle: id 7 gives Prefab/UI/Title/Title007.prefab.
		GameObject go = AppUIManager.CreateInstance(string.Format(PathTitle, m_titleScreenId), App.UI.Main, TagName);
		m_titleMain = go.GetComponent<TitleMain>();
		// TitleMain itself serves the requests made through LoadingRequest.
		LoadingRequestObj = m_titleMain;
		m_titleMain.OnAwake();

		IEnumerator init = m_titleMain.Init();
		while (init.MoveNext())
		{
			yield return init.Current;
		}
	}

	public void UpdateStart()
	{
		m_titleMain.OnStart();
	}

	/// <summary>
	/// 登場アニメーションの終了(スキップ含む)。BGMを開始する
	/// </summary>
	public void OnAnimeFinish()
	{
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11);
	}

	/// <summary>
	/// 画面タップでゲーム開始。タイトルコールを止める
	/// </summary>
	public void OnScreen()
	{
		if (m_cueSheetVoice != null)
		{
			m_cueSheetVoice.stop();
		}
	}

	/// <summary>
	/// タイトルコール。シートのキューから1つ選んで鳴らす
	/// </summary>
	public static void PlayVoice()
	{
		// Does nothing when there is no sheet, the system voice option is off or the sheet has no
		// cues. Otherwise Range's exclusive upper bound lets any cue be picked: index 0 to 2 for
		// three cues.
		AppCueSheet cueSheet = Instance.m_cueSheetVoice;
		if (cueSheet == null || !SysOption.IsOptionSystemVoice)
		{
			return;
		}
		List<string> cues = cueSheet.GetCueNameList();
		if (cues == null || cues.Count == 0)
		{
			return;
		}
		cueSheet.playVoice(cues[UnityEngine.Random.Range(0, cues.Count)]);
	}

	/// <summary>
	/// 読み込み中表示をしながらダイアログを作る
	/// </summary>
	public static void LoadingRequest(IEnumerator enumerator)
	{
		Instance.LoadingRequestObj.LoadRequest(new LoadingRequest(enumerator));
	}

	public static void OpenDialogError(string title, string text, Action finishDel)
	{
		// Declared first so the close callback can capture the dialog and play its out animation
		// before finishDel.
		UIDialogSimple dialog = null;
		dialog = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Caution, title, text, SysString.Close,
			(go) => dialog.Out((go_) =>
			{
				if (finishDel != null)
				{
					finishDel();
				}
			}),
			App.UI.Fore, TagName);
		dialog.In();
	}
}
