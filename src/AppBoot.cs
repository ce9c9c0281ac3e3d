/*
 * Boots the app. Awake builds a "Resource" object holding the manager components, sets
 * orientation, creates the private and cache folders, and hands control to a Procedure that Update
 * runs each frame. init checks the fixed-string state. If it is valid, init starts a timer and
 * switches to update, which steps the initialize enumerator by hand. Otherwise it shows one error
 * panel and stops. initialize activates the App prefab once strings are ready and at least WaitSec
 * has passed, then moves the resource object and dialogs under their managers before the boot
 * object destroys itself.
 */
using Comm;
using PrideRia;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

/// <summary>
/// ブートです
/// </summary>
public class AppBoot : MonoBehaviour
{
	/// <summary>
	/// Milliseconds, compared with Stopwatch.ElapsedMilliseconds, so 3000 keeps the boot screen up
	/// for at least three seconds.
	/// </summary>
	const long WaitSec = 3000;

	[SerializeField]
	private GameObject		m_ui;

	[SerializeField]
	private GameObject m_freemium;
	[SerializeField]
	private GameObject m_storageError;
	[SerializeField]
	private GameObject m_accessError;
	[SerializeField]
	private GameObject m_stringCopyError;

	[SerializeField]
	private GameObject	m_fatal;

	private GameObject		m_static;
	private Procedure 		m_proc = new Procedure();
	private IEnumerator		m_enumerator;
	private Stopwatch 		m_timer;

	
	private void Awake()
	{
		m_static = new GameObject("Resource");
		m_static.AddComponent<App>();
		m_static.AddComponent<AppView>();
		m_static.AddComponent<AppResourceManager>();
		m_static.AddComponent<AppSaveDataManager>();
		m_static.AddComponent<ApiCommManager>();
		m_static.AddComponent<FixedStringManager>();

		// 画面の向きを設定
		App.SetOrientation();

		// フォルダ作成
		AppPath.CreateDirectory( string.Empty, AppPath.Type.Private );
		AppPath.CreateDirectory( string.Empty, AppPath.Type.Cache );

		// まずは、固定テキストだよの判定
		m_proc.Func = init;
	}

	//======================================================
	// プライベートメソッド
	//======================================================

	private void Update()
	{
		m_proc.Update();
	}
	/// <summary>
	/// 初期化処理
	/// </summary>
	private void init()
	{
		if (FixedStringManager.IsStringVersion)
		{
			// 起動待機タイマー
			m_timer = new Stopwatch();
			m_timer.Start();

			// 起動処理をしていきます！
			m_enumerator = initialize();

			// From the next frame, Procedure calls update, which advances m_enumerator once per
			// frame.
			m_proc.Func = update;
		}
		else
		{
			// All four panels are hidden first so that only the one chosen below stays visible;
			// unknown states fall back to the access error panel.
			m_freemium.SetActive(false);
			m_storageError.SetActive(false);
			m_stringCopyError.SetActive(false);
			m_accessError.SetActive(false);

			switch (FixedStringManager.StringVersionState)
			{
				case FixedStringManager.IsStringVersionState.StorageError:
					{
						m_storageError.SetActive(true);
					}break;
				case FixedStringManager.IsStringVersionState.StringCopyError:
					{
						m_stringCopyError.SetActive(true);
					}break;
				case FixedStringManager.IsStringVersionState.AccessError:
					{
						m_accessError.SetActive(true);
					}break;
				default:
					{
						m_accessError.SetActive(true);
					}break;
			}

			// With Func cleared the boot object stays idle on the error screen and is never
			// destroyed.
			m_proc.Func = null;
		}
	}
	/// <summary>
	/// 更新処理
	/// </summary>
	private void update()
	{
		// 初期化中
		if (null != m_enumerator)
		{
			// 継続中
			if (m_enumerator.MoveNext())
			{
				return;
			}

			// Clearing the finished enumerator means later frames fall straight through to
			// shutdown.
			m_enumerator = null;
		}

		// 終了
		m_proc.Func = null;

		// Destroying the boot object ends these Update calls; the Resource object survives because
		// initialize has already reparented it.
		Destroy(this.gameObject);
	}
	/// <summary>
	/// 初期化
	/// </summary>
	private IEnumerator initialize()
	{
		// ベースを生成
		GameObject pref = AppResourceManager.Load<GameObject>( "UI/App/App.prefab", "TagStatic" );
		GameObject app = Instantiate<GameObject>(pref);
		app.name = pref.name;

		// Sceneには設置しているので、ここで消して生成しなおし
		app.SetActive(false);

		// Read once, so the create step and the wait step below both use the same value.
		bool isString = FixedStringManager.IsStringVersion;
		if (isString)
		{
			AppSceneManager.CreateStaticString();
		}

		// update calls MoveNext directly, so the yielded operation is not awaited; the enumerator
		// simply resumes on the next frame.
		yield return Resources.UnloadUnusedAssets();

		if (isString)
		{
			// 文字列取得し終わるまで待機
			while (!AppSceneManager.IsStaticString)
			{
				yield return null;
			}
		}

		// 最低3秒停止する
		while (m_timer.ElapsedMilliseconds < WaitSec)
		{
			yield return null;
		}

		// ベース生成
		app.SetActive(true);

		// あとはリソース系
		m_static.transform.parent = AppTagManager.Instance.gameObject.transform;
		// Cleared so this component keeps no reference to the object now owned by the
		// AppTagManager hierarchy.
		m_static = null;

		// Dialog
		AppUIManager.Instance.Freemium = m_ui;
		AppUIManager.Instance.Fatal = m_fatal;

		// The dialogs are moved under the Main and Back panels, and the fields are then cleared.
		m_ui.transform.parent       = AppUIManager.GetPanel(App.UI.Main).gameObject.transform;
		m_fatal.transform.parent    = AppUIManager.GetPanel(App.UI.Back).gameObject.transform;

		m_ui = null;
		m_fatal = null;
	}
}
