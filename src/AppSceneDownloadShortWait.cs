/*
 * Relay scene that loads nothing of its own and, once updates start, moves on to the DownloadLong
 * screen. UpdateStart only stores the transition as a delegate in m_proc. Update then drives
 * m_proc each frame, so AppSceneManager.Next is reached from the per-frame update rather than from
 * inside UpdateStart.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ダウンロード長時間画面へ遷移するための中継シーン
/// </summary>

public class AppSceneDownloadShortWait : AppScene<AppSceneDownloadShortWait>, IAppScene
{
	//-----------------------------------------------
	// public 定数
	//-----------------------------------------------
	public const string TagName = "DownloadShortWait";

	//-----------------------------------------------
	// private 変数
	//-----------------------------------------------
	private Procedure m_proc = new Procedure();

	//-----------------------------------------------
	// public メソッド
	//-----------------------------------------------
	public AppSceneDownloadShortWait()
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
		yield return null;
	}

	/** リソースアンロード */
	public void UnloadResource()
	{
		AppTagManager.ReleaseTags(TagName);
	}

	/** 初期化 */
	public IEnumerator Init()
	{
		// No setup is needed; the relay work starts in UpdateStart.
		yield return null;
	}
	
	/** 更新開始通知 */
	public void UpdateStart()
	{
		//メッセージボックスが開いたままシーンを読み込むと
		//スレッドセーフのためメインスレッドからの呼び出しに変更する必要あり。
		
		m_proc.Func = () =>
		{
			// Clearing Func before calling Next leaves m_proc with no delegate, so the transition
			// is set up to run once.
			m_proc.Func = null;
			AppSceneManager.Next(AppScreen.ScreenType.DownloadLong);
		};
	}

	private void Update()
	{
		// Each frame hands control to m_proc, where the delegate stored by UpdateStart gets its
		// chance to run.
		m_proc.Update();
	}
}
