/*
 * Scene whose Init resets audio, forces landscape and the frame rate, waits until the static app
 * strings are ready, and then attaches a DownloadShort component that does the main work.
 * Downloads go under TagName so UnloadResource can release them together, and JumpTop forwards to
 * the attached component.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// シーン
/// </summary>
public class AppSceneDownloadShortTop : AppScene<AppSceneDownloadShortTop>, IAppScene
{
	//-----------------------------------------------
	// public 定数
	//-----------------------------------------------
	public const string TagName = "DownloadShortTop";

	//-----------------------------------------------
	// private 変数
	//-----------------------------------------------
	private DownloadShort m_main;

	//-----------------------------------------------
	// public メソッド
	//-----------------------------------------------
	public AppSceneDownloadShortTop()
	{
	}

	//-----------------------------------------------
	// protected メソッド
	//-----------------------------------------------
	/**
	 * 初期化（Awakeタイミング）
	 */
	protected override void onAwake()
	{
	}

	/** 次画面へ */
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
	}

	/** ジャンプ */
	public void FromJump(AppScreen.ScreenType screen)
	{
		//スロットシーン用。
		App.Assert (false, "FromJumpが未設定");
	}

	/** 戻る */
	public void FromBack(int enumId)
	{
		//スロットシーン用。
		App.Assert (false, "FromBackが未設定");
	}

	/** リソースダウンロード */
	public IEnumerator DownloadResource()
	{
		// Nothing is preloaded here; the single yield only makes this a coroutine that ends after
		// one step.
		yield return null;
	}

	/** ダウンロード */
	public static void Download(string path)
	{
		// Tagging with TagName ties this download to the scene, so UnloadResource releases it with
		// the scene's other tagged resources.
		AppResourceManager.Download(path, TagName, null);
	}

	/** リソースアンロード */
	public void UnloadResource()
	{
		AppTagManager.ReleaseTags(TagName);
	}

	/** 初期化 */
	public IEnumerator Init()
	{
		//キューシートとBGMマネージャの後片付け、解放。
		MonoSingleton<AppCueSheetManager>.Instance.RemoveCueSheet(true);
		MonoSingleton<AppBgmManager>.Instance.BgmReset();

		SysOption.SetLandscape();
		SysOption.SetFrameRate();

		// 静的アプリ文字列が取得されるまで待つ
		while(!AppSceneManager.IsStaticString)
		{
			// Polls once per frame until the flag turns true; if it never does, Init never
			// finishes and DownloadShort is never added.
			yield return null;	
		}

		//メイン処理。
		m_main = gameObject.AddComponent<DownloadShort>();

		yield return null;
	}
	
	/** 更新開始通知 */
	public void UpdateStart()
	{
	}

	public static void JumpTop()
	{
		// Reaches m_main through the singleton instance, so this needs Init to have added the
		// component first; until then m_main is null.
		AppScene<AppSceneDownloadShortTop>.Instance.m_main.FromJumpTop();
	}
}
