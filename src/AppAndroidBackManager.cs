/*
 * Routes the Android back button, read as the Escape key, to the right handler, and tracks which
 * UI objects may block a tap. Start hooks checkPressEsc into m_proc, and Update pumps m_proc every
 * frame. OnCreateInstance records the GameObjects of BoxCollider and UIDialogButton components
 * found under a root, filed by a tag string in m_colDict and m_buttonDict. The Release methods
 * empty those lists again. On Escape, a pressable registered dialog button is force-pressed, or
 * the quit dialog is shown on the title screen; otherwise the onBack delegate runs, or the static
 * menu goes back. IsOverlapInList uses the m_colDict entries to decide whether a target collider
 * is covered, testing 2D bounds, then UI layer, then z.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static App;

/// <summary>
/// Every public static method except CanInDialog returns early, with no effect or a false result,
/// when the singleton instance does not exist yet.
/// </summary>
public class AppAndroidBackManager : MonoSingleton<AppAndroidBackManager>
{
	/// <summary>
	/// Loaded by LoadAsset under TagName; GetAsset stays null until LoadAsset has run.
	/// </summary>
	public const string PathAsset = "ScriptableObject/AndroidBack/KeywordCloseDialog.asset"; // 外部キーワードアセット

	/// <summary>
	/// Used as the resource tag for the asset and the quit dialog, so OnJumpTop's
	/// ReleaseTags(TagName) frees both together.
	/// </summary>
	public const string TagName = "AppAndroidBackManager";

	// 処理中判定.
	private Func<bool> inDialogCondition;

	// 処理委譲.
	private Action onBack;

	// 処理手順.
	private Procedure m_proc = new Procedure();

	// ダイアログ.
	private UIDialogSimple m_dialog;

	// アセット.
	private KeywordCloseDialogScriptableObject m_asset;

	// 親(キー) => 子(値)の辞書.
	private Dictionary<string, List<GameObject>> m_colDict = new Dictionary<string, List<GameObject>>();

	// UIDialogButtonコンポーネントのリスト.
	private Dictionary<string, List<GameObject>> m_buttonDict = new Dictionary<string, List<GameObject>>();

	public KeywordCloseDialogScriptableObject GetAsset
	{
		get { return m_asset; }
	}

	public Dictionary<string, List<GameObject>> ColDict
	{
		get { return m_colDict; }
	}

	[SerializeField]
	private bool m_isLog;

	/// <summary>
	/// Escape is only polled while m_proc is pumped from Update, so back handling stops if this
	/// component is disabled.
	/// </summary>
	void Start()
	{
		// ESCキー押下判定.
		m_proc.Func += checkPressEsc;
	}

	void Update()
	{
		m_proc.Update();
	}

	public static void LoadAsset()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		// アセットロード.
		MonoSingleton<AppAndroidBackManager>.Instance.m_asset = AppResourceManager.Load<KeywordCloseDialogScriptableObject>(AppAndroidBackManager.PathAsset, AppAndroidBackManager.TagName);
	}

	/// <summary>
	/// Adds the objects under the root to both dictionaries under tagName. Repeats within one tag
	/// are skipped, but the same object may be listed under two different tags.
	/// </summary>
	public static void OnCreateInstance(GameObject go, string tagName)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		addColliderInList(go, tagName);

		addDialogButtonInList(go, tagName);
	}
	
	public static void ReleaseAll()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		MonoSingleton<AppAndroidBackManager>.Instance.m_colDict.Clear();

		MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict.Clear();
	}

	/// <summary>
	/// Empties the lists but keeps their keys. An unknown tag is ignored.
	/// </summary>
	public static void ReleaseTags(string tagName)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		if(MonoSingleton<AppAndroidBackManager>.Instance.m_colDict.ContainsKey(tagName))
		{
			MonoSingleton<AppAndroidBackManager>.Instance.m_colDict[tagName].Clear();
		}
		
		if(MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict.ContainsKey(tagName))
		{
			MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict[tagName].Clear();
		}
	}

	/// <summary>
	/// Removes only the first occurrence found. A match in m_colDict returns before m_buttonDict is
	/// searched.
	/// </summary>
	public static void Release(GameObject target_go)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null || target_go == null)
		{
			return;
		}
		
		foreach(string key in MonoSingleton<AppAndroidBackManager>.Instance.m_colDict.Keys)
		{
			var value_list = MonoSingleton<AppAndroidBackManager>.Instance.m_colDict[key];
			int size = value_list.Count;
			for(int i = 0; i < size; ++i)
			{
				var value = value_list[i];
				if(value == target_go)
				{
					// Returning right after Remove keeps the cached size and the key enumeration
					// from being used on a changed list.
					value_list.Remove(target_go);
					return;
				}
			}
		}
		
		foreach(string key in MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict.Keys)
		{
			var value_list = MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict[key];
			int size = value_list.Count;
			for(int i = 0; i < size; ++i)
			{
				var value = value_list[i];
				if(value == target_go)
				{
					value_list.Remove(target_go);
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true as soon as any registered collider blocks the target. Entries equal to null are
	/// skipped, which includes objects Unity has already destroyed.
	/// </summary>
	public static bool IsOverlapInList(BoxCollider col_target)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return false;
		}

		log("[☆☆☆]対象のコライダーの押下判定開始..." + getPath(col_target.gameObject), "green");

		// どれかに被っている場合は抜ける
		var bounds_target = getBounds(col_target);

		foreach(string key in MonoSingleton<AppAndroidBackManager>.Instance.m_colDict.Keys)
		{
			var value_list = MonoSingleton<AppAndroidBackManager>.Instance.m_colDict[key];
			int size = value_list.Count;

			for(int i = 0; i < size; ++i)
			{
				var va = value_list[i];
				if(va == null)
				{
					continue;
				}

				log("[Check]チェック対象" + i + "番目..." + getPath(va), "white");
				
				// A null result is passed through; isOverlap treats it as not blocking.
				var col = va.GetComponent<BoxCollider>();
				bool result = isOverlap(col_target, bounds_target, col);
				if(result)
				{
					return true;
				}
			}
		}

		log("[★★★] 被るコライダー存在せず,押下可能_" + getPath(col_target.gameObject), "green");

		return false;
	}

	/// <summary>
	/// Checks in order: exclusions (null, itself, inactive, disabled), 2D bounds intersection, UI
	/// layer, then collider z center and z size. A true result means col blocks col_target.
	/// </summary>
	private static bool isOverlap(BoxCollider col_target, Bounds bounds_target, BoxCollider col)
	{
		if(col == null)
		{
			log("[***チェック対象外***] null", "white");
			return false;
		}
		
		if(col == col_target)
		{
			log("[***チェック対象外***] 自分自身", "white");
			return false;
		}
		
		if(!col.gameObject.activeInHierarchy)
		{
			log("[***チェック対象外***] 非アクティブ", "white");
			return false;
		}
		
		if(!col.enabled)
		{
			log("[***チェック対象外***] enabled == false", "white");
			return false;
		}

		// 境界取得.
		var bounds = getBounds(col);

		// ピボットが関係するバグを防ぐ処理.
		var widget = col.GetComponent<UIWidget>();
		// Moves the bounds centre by one extent away from an edge pivot. For pivotOffset.x 1.0,
		// centre x 100 and extent 20, x becomes 80. A pivot of 0.5 leaves the centre as it is.
		if(widget != null)
		{
			Vector3 center = bounds.center;
			Vector3 ext = bounds.extents;
			if(widget.pivotOffset.x == 1.0f){center = new Vector2(center.x - ext.x, center.y);}
			if(widget.pivotOffset.x == 0.0f){center = new Vector2(center.x + ext.x, center.y);}
			if(widget.pivotOffset.y == 1.0f){center = new Vector2(center.x, center.y - ext.y);}
			if(widget.pivotOffset.y == 0.0f){center = new Vector2(center.x, center.y + ext.y);}

			bounds.center = center;
		}

		// コライダーが被っていなかったらスルー.
		var isIntersects = bounds_target.Intersects(bounds);
		if(!isIntersects)
		{
			log("[Result]被らない", "white");
			return false;
		}

		// The layer-to-UI mapping decides the ranking: a collider on a lower UI value never
		// blocks, and one on a higher value always does.
		var target_uilayer = AppUIManager.GetUI(col_target.gameObject.layer);

		var uilayer = AppUIManager.GetUI(col.gameObject.layer);

		log("[Check_Result] コライダー被り => レイヤー判定に移行.", "red");
		log("[Check] レイヤー : " + target_uilayer + " / " + uilayer, "white");

		// レイヤーが小さかったらスルー.
		if(uilayer < target_uilayer)
		{
			log("[Result]ボタン押下可能!_レイヤー判定結果より", "white");
			return false;
		}
		// Colliders on the main scroll view never block, whatever their layer.
		if(uilayer == App.UI.MainScrollView)
		{
			log("[Result]ボタン押下可能!_スクロールビューレイヤーとの被りだったため.", "white");
			return false;
		}

		// レイヤーが同じだったら.
		if(uilayer == target_uilayer)
		{
			log("[Check_Result] レイヤー被り => z値の判定に移行.", "red");

			// The local collider centre z is used on the same layer, and the smaller z wins. A
			// target z of 0 against another of 5 is pressable; 5 against 0 is blocked.
			var target_z = col_target.center.z;
			var z = col.center.z;
			if(target_z < z)
			{
				log("[Result]ボタン押下可能!_z値判定結果より", "white");
				return false;
			}
			else if(target_z == z)
			{
				log("[Check_Result] z値被り =>サイズ判定に移行.", "red");

				// サイズが小さかったらスルー.
				if(col_target.size.z > col.size.z)
				{
					// With equal z, the target wins only if its size.z is strictly larger. Sizes
					// 10 against 10 block it.
					log("[Result]ボタン押下可能!_サイズ判定結果より", "white");
					return false;
				}
				else
				{
					log("[Result]ボタン押下不可_サイズ判定結果より", "red");
					return true;
				}
			}
			else
			{
				log("[Result]ボタン押下不可_z値の判定結果より", "red");
				return true;
			}
		}
		else
		{
			log("[Result]ボタン押下不可_レイヤー判定結果より", "red");
			return true;
		}
	}
	
	/// <summary>
	/// Holds one callback only, so a later call replaces the earlier one. OnChangeScene and
	/// OnJumpTop clear it.
	/// </summary>
	public static void SetDelegate(Action onBack)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		MonoSingleton<AppAndroidBackManager>.Instance.onBack = onBack;
	}
	
	public static void OnChangeScene()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		MonoSingleton<AppAndroidBackManager>.Instance.onBack = null;
	}

	/// <summary>
	/// Clearing m_dialog makes the next InAppKillDialog build a new dialog instead of reusing the
	/// released one.
	/// </summary>
	public static void OnJumpTop()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		AppResourceManager.ReleaseTags(TagName);
		
		MonoSingleton<AppAndroidBackManager>.Instance.m_dialog = null;
		
		MonoSingleton<AppAndroidBackManager>.Instance.onBack = null;
	}

	// ダイアログ展開中かどうか.
	public static bool CanInDialog()
	{
		// Returns true only when none of these is on: UI or screen collider, connecting indicator,
		// network or resource error dialog, or an active dialog under the Front, Fore, Overlay,
		// WebView or Footer panels.
		bool isAction = ((AppUICollider.IsOn == true) || (AppScreenCollider.IsOn == true));
		bool isConnecting = (AppConnecting.IsOn == true);
		bool isError = ((DialogNetworkError.IsActive == true) || (DialogResourceError.IsActive == true));
		bool isFrontDialog = isDialogActive(App.UI.Front);
		bool isOtherDialog = isDialogActive(App.UI.Fore);
		bool isAlwaysDialog = isDialogActive(App.UI.Overlay);
		bool isAlwaysDialog2 = isDialogActive(App.UI.WebView);
		bool isFooter = isDialogActive(App.UI.Footer);

		bool result = isAction
		|| isConnecting
		|| isError
		|| isFrontDialog
		|| isOtherDialog
		|| isAlwaysDialog
		|| isAlwaysDialog2
		|| isFooter;

		return !result;
	}

	/// <summary>
	/// Looks only at direct children of the panel. It stops at the first active child that has one
	/// of the three listed components.
	/// </summary>
	private static bool isDialogActive(App.UI ui)
	{
		bool result = false;

		Transform targetTransform = AppPanelManager.GetPanel(ui).transform;

		int count = targetTransform.childCount;
		for(int i = 0; i < count; ++i)
		{
			var tran = targetTransform.GetChild(i);

			if(tran.gameObject.activeInHierarchy)
			{
				if(tran.GetComponent<UIDialog>() != null
				|| tran.GetComponent<UIDialogRankUp>() != null
				|| tran.GetComponent<MypageBlog>() != null
				)
				{
					result = true;
					break;
				}
			}
		}

		return result;
	}

	/// <summary>
	/// Centred on the world position with x/y size scaled by lossyScale and zero z size; the
	/// collider's own centre offset and the rotation are not applied. A size of (100,50) at scale
	/// 0.5 gives (50,25).
	/// </summary>
	private static Bounds getBounds(BoxCollider col)
	{
		var tran = col.gameObject.transform;
		
		var lossyScale = tran.lossyScale;
		Vector2 colsize = new Vector2(col.size.x * lossyScale.x, col.size.y * lossyScale.y);
		
		var bounds = new Bounds(tran.position, colsize);

		return bounds;
	}
	
	private static void addColliderInList(GameObject go, string tagName)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		// Creates the tag's list on first use and adds each collider's GameObject at most once.
		var func = new Func<BoxCollider, bool>((BoxCollider collider) =>
		{
			var col_go = collider.gameObject;

			if(!MonoSingleton<AppAndroidBackManager>.Instance.m_colDict.ContainsKey(tagName))
			{
				MonoSingleton<AppAndroidBackManager>.Instance.m_colDict.Add(tagName, new List<GameObject>());
			}

			if(!MonoSingleton<AppAndroidBackManager>.Instance.m_colDict[tagName].Contains(col_go))
			{
				MonoSingleton<AppAndroidBackManager>.Instance.m_colDict[tagName].Add(col_go);
			}
			
			return true;
		});
		
		// コライダーを探す.
		CommonExtensions.SetComponentsInChildren<BoxCollider>(go, true, func);
	}
	
	private static void addDialogButtonInList(GameObject go, string tagName)
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		// Same bookkeeping as the collider scan, but into m_buttonDict.
		var func = new Func<UIDialogButton, bool>((UIDialogButton button) =>
		{
			var button_go = button.gameObject;

			if(!MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict.ContainsKey(tagName))
			{
				MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict.Add(tagName, new List<GameObject>());
			}

			if(!MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict[tagName].Contains(button_go))
			{
				MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict[tagName].Add(button_go);
			}

			return true;
		});
		
		// ボタンを探す.
		CommonExtensions.SetComponentsInChildren<UIDialogButton>(go, true, func);
	}
	
	private static void checkPressEsc()
	{
		bool isEsc = Input.GetKeyDown(KeyCode.Escape);

		if(isEsc)
		{
			OnPressEsc();
		}
	}

	/// <summary>
	/// Priority: a pressable registered dialog button first, then the onBack delegate, then the
	/// static menu's Back.
	/// </summary>
	public static void OnPressEsc()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		// ボタンが押下可能かどうか.
		var enableDialogButton = getEnablePressDialogButton();
		if(enableDialogButton != null)
		{
			bool isTitle = AppScreen.GetScene(AppSceneManager.CurrentScreen) == AppSceneType.SceneType.Title;
			if(isTitle)
			{
				// On the title screen, the quit dialog replaces the press only if one of the
				// active buttons shows the Start title text.
				var list = enableDialogButton.GetActiveList();
				int size = list.Count;
				for(int i = 0; i < size; ++i)
				{
					var button = list[i];
					if(button.Text == SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Start))
					{
						// タイトル画面ではアプリ終了ダイアログ表示.
						InAppKillDialog();
						return;
					}
				}
			}

			// 押下できるボタンがあったらイベント発火.
			enableDialogButton.ForcePress();
		}
		else
		{
			// 委譲処理定義されていたらそれを.
			if(MonoSingleton<AppAndroidBackManager>.Instance.onBack != null)
			{
				MonoSingleton<AppAndroidBackManager>.Instance.onBack();
			}
			else
			{
				// メニュー遷移.
				back();
			}
		}
	}

	/// <summary>
	/// The dialog is built once and cached; later calls only show it again. Cancel hides it, and OK
	/// hides it and then quits the app from the hide callback.
	/// </summary>
	public static void InAppKillDialog()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		if(MonoSingleton<AppAndroidBackManager>.Instance.m_dialog == null)
		{
			MonoSingleton<AppAndroidBackManager>.Instance.m_dialog = UIDialogManager.CreateSimple_CancelOK(UIDialog.Icon.Caution
				, SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_End_Title01)
				, SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_End_Text01)
				, (go) =>
				{
					MonoSingleton<AppAndroidBackManager>.Instance.m_dialog.Out((go2) =>{}, null);
				}
				, (go) =>
				{
					MonoSingleton<AppAndroidBackManager>.Instance.m_dialog.Out((go2) =>
					{
						// ゲーム終了.
						EndApp();
					}, null);
				}
				, App.UI.Overlay
				, TagName);
		}

		MonoSingleton<AppAndroidBackManager>.Instance.m_dialog.In(null, null);
	}

	// ゲーム終了.
	private static void EndApp()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return;
		}

		Application.Quit();
	}

	// 戻る.
	private static void back()
	{
		// Does nothing if the static menu is absent or reports that it cannot go back.
		if(MonoSingleton<StaticMenu>.Instance != null && MonoSingleton<StaticMenu>.Instance.CanBack())
		{
			MonoSingleton<StaticMenu>.Instance.Back();
		}
	}

	/// <summary>
	/// パスを取得.
	/// </summary>
	/// <returns>パス.</returns>
	/// <param name="go">対象オブジェクト.</param>
	private static string getPath(GameObject go)
	{
		// A null object gives an empty path, so log calls never fail on it.
		if(go == null)
		{
			return string.Empty;
		}

		// Parent names are prefixed up to the root, giving for example Root/Panel/Button.
		string path = go.name;

		Transform parent = go.transform.parent;
		while(parent != null)
		{
			path = parent.name + "/" + path;
			parent = parent.parent;
		}
		
		return path;
	}

	/// <summary>
	/// Returns the first active registered button whose IsPress is true, in dictionary key order
	/// and then list order, or null if there is none.
	/// </summary>
	private static UIDialogButton getEnablePressDialogButton()
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null)
		{
			return null;
		}

		foreach(string key in MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict.Keys)
		{
			var value_list = MonoSingleton<AppAndroidBackManager>.Instance.m_buttonDict[key];
			int size = value_list.Count;
			for(int i = 0; i < size; ++i)
			{
				var value = value_list[i];
				if(value == null || !value.activeInHierarchy)
				{
					continue;
				}

				var button = value.GetComponent<UIDialogButton>();
				if(button.IsPress())
				{
					return button;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Returns at once when there is no instance or m_isLog is off.
	/// </summary>
	private static void log(string log, string color = "white")
	{
		if(MonoSingleton<AppAndroidBackManager>.Instance == null || !MonoSingleton<AppAndroidBackManager>.Instance.m_isLog)
		{
			return;
		}
	}
}
