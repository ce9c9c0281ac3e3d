/*
 * Loads a shared UI font at startup and creates UI objects under NGUI panels. It also translates
 * between Unity layer names and App.UI values. Prefabs are loaded by path, synchronously or
 * through AppResourceManager requests, then instantiated under a parent, a panel looked up from an
 * App.UI value, or a fresh UIAnchor. Every creation path ends in the tagged createInstance. That
 * method chooses whose layer the new object takes, attaches a tag, registers the object for
 * Android back handling and, when a SmartBeatManager instance exists, records it.
 */
using UnityEngine;

public class AppUIManager : MonoSingleton<AppUIManager>
{
	public const string PrefabExtension = ".prefab";

	public GameObject Freemium {
		get;
		set;
	}

	public GameObject Fatal {
		get;
		set;
	}

	UIFont m_font;
	/// <summary>
	/// Reads through the singleton instance, so it only works after onAwake has assigned m_font;
	/// before that the dereference of m_font throws.
	/// </summary>
	public static Font Font {
		get {
			return AppUIManager.Instance.m_font.dynamicFont;
		}
	}

	/// <summary>
	/// The font prefab is loaded under the "TagStatic" tag rather than a caller's tag, from the
	/// path "UI/font/Font01.prefab".
	/// </summary>
	protected override void onAwake()
	{
		// 共通で使用されるフォント
		m_font = AppResourceManager.Load<GameObject>("UI/font/Font01" + AppUIManager.PrefabExtension, "TagStatic").GetComponent<UIFont>();
	}

	/// <summary>
	/// Maps a Unity layer index to App.UI by the layer's name; the "3D" layer maps to D3D. A layer
	/// whose name matches no case raises a fatal assert and then falls back to Back, so callers
	/// still receive a value.
	/// </summary>
	public static App.UI GetUI(int layerID)
	{
		switch (LayerMask.LayerToName(layerID))
		{
			case "Back":
				return App.UI.Back;
			case "Main":
				return App.UI.Main;
			case "3D":
				return App.UI.D3D;
			case "Footer":
				return App.UI.Footer;
			case "Front":
				return App.UI.Front;
			case "Fore":
				return App.UI.Fore;
			case "Overlay":
				return App.UI.Overlay;
			case "System":
				return App.UI.System;
			case "WebView":
				return App.UI.WebView;
			case "RenderTex":
				return App.UI.RenderTex;
			case "RenderTexFore":
				return App.UI.RenderTexFore;
			case "BackScrollView":
				return App.UI.BackScrollView;
			case "MainScrollView":
				return App.UI.MainScrollView;
			case "FrontScrollView":
				return App.UI.FrontScrollView;
			case "ForeScrollView":
				return App.UI.ForeScrollView;
			case "OverlayScrollView":
				return App.UI.OverlayScrollView;
		}
		App.AssertFatal("AppUIManager GetUI:" + layerID);
		return App.UI.Back;
	}

	public static App.UI GetUI(GameObject go)
	{
		return GetUI(go.layer);
	}

	/// <summary>
	/// Inverse of GetUI. The result comes from LayerMask.NameToLayer, which yields -1 when the name
	/// is not defined in the project's layer settings. An App.UI value with no case asserts and
	/// returns layer 0.
	/// </summary>
	public static int GetLayer(App.UI type)
	{
		switch (type)
		{
			case App.UI.Back:
				return LayerMask.NameToLayer("Back");
			case App.UI.Main:
				return LayerMask.NameToLayer("Main");
			case App.UI.D3D:
				return LayerMask.NameToLayer("3D");
			case App.UI.Footer:
				return LayerMask.NameToLayer("Footer");
			case App.UI.Front:
				return LayerMask.NameToLayer("Front");
			case App.UI.Fore:
				return LayerMask.NameToLayer("Fore");
			case App.UI.Overlay:
				return LayerMask.NameToLayer("Overlay");
			case App.UI.System:
				return LayerMask.NameToLayer("System");
			case App.UI.WebView:
				return LayerMask.NameToLayer("WebView");
			case App.UI.RenderTex:
				return LayerMask.NameToLayer("RenderTex");
			case App.UI.RenderTexFore:
				return LayerMask.NameToLayer("RenderTexFore");
			case App.UI.BackScrollView:
				return LayerMask.NameToLayer("BackScrollView");
			case App.UI.MainScrollView:
				return LayerMask.NameToLayer("MainScrollView");
			case App.UI.FrontScrollView:
				return LayerMask.NameToLayer("FrontScrollView");
			case App.UI.ForeScrollView:
				return LayerMask.NameToLayer("ForeScrollView");
			case App.UI.OverlayScrollView:
				return LayerMask.NameToLayer("OverlayScrollView");
		}
		App.AssertFatal("AppUIManager GetLayer:" + type);
		return 0;
	}

	/// <summary>
	/// 指定のUILayerより1個上のUILayerを返します。
	/// Backより、Mainなど
	/// </summary>
	/// <returns>The upper layer.</returns>
	/// <param name="layer">Layer.</param>
	public static App.UI GetUpperLayer(App.UI layer)
	{
		// Enum.GetValues returns the values sorted by their numeric value, so "upper" means the
		// next declared numeric value, not a render order. For example, if Back is the lowest
		// value and Main the next, passing Back returns Main.
		System.Array it = System.Enum.GetValues(typeof(App.UI));
		for (int i = 0; i < it.Length; i++) {
			if ((App.UI)it.GetValue (i) == layer) {
				// The highest value has no successor, so it leaves the loop and ends in the fatal
				// assert with Back returned.
				if (it.Length <= i + 1) {//次の要素がないとダメなので
					break;
				}
				return (App.UI)it.GetValue (i + 1);
			}
		}
		App.AssertFatal("AppUIManager GetNextLayer:" + layer);
		return App.UI.Back;
	}

	public static UICamera GetCamera(App.UI ui)
	{
		return AppCameraManager.GetCamera(ui);
	}

	/// <summary>
	/// Resolves the camera from the object's current layer, so the object must already sit on one
	/// of the layers GetUI recognises.
	/// </summary>
	public static UICamera GetCamera(GameObject obj)
	{
		return GetCamera(GetUI(obj));
	}

	public static UIPanel GetPanel(App.UI ui)
	{
		return AppPanelManager.GetPanel(ui);
	}

	public static UIPanel GetPanel(GameObject obj)
	{
		return GetPanel(GetUI(obj));
	}

	/// <summary>
	/// The anchor's name encodes the side as horizontal then vertical letters: L, C or R, followed
	/// by B, C or T. For example, TopRight becomes "AnchorRT".
	/// </summary>
	public static GameObject CreateAnchor(GameObject parent, UIAnchor.Side side)
	{
		// この関数では親オブジェクトと同じレイヤーを持つオブジェクトを生成する
		// 親オブジェクトが UICamera の管理するレイヤーにいる場合を想定している
		string name = string.Empty;
		switch (side)
		{
			case UIAnchor.Side.BottomLeft:
				name = "AnchorLB";
				break;

			case UIAnchor.Side.Left:
				name = "AnchorLC";
				break;

			case UIAnchor.Side.TopLeft:
				name = "AnchorLT";
				break;

			case UIAnchor.Side.Bottom:
				name = "AnchorCB";
				break;

			case UIAnchor.Side.Center:
				name = "AnchorCC";
				break;

			case UIAnchor.Side.Top:
				name = "AnchorCT";
				break;

			case UIAnchor.Side.BottomRight:
				name = "AnchorRB";
				break;

			case UIAnchor.Side.Right:
				name = "AnchorRC";
				break;

			case UIAnchor.Side.TopRight:
				name = "AnchorRT";
				break;
		}

		var anchor = new GameObject(name);
		anchor.transform.parent = parent.transform;
		// The anchor copies the parent's layer before the camera lookup below, because that lookup
		// is keyed on the anchor's layer.
		anchor.layer = parent.layer;
		anchor.transform.localScale = Vector3.one;
		anchor.transform.localPosition = Vector3.one;

		var uiAnchor = anchor.AddComponent<UIAnchor>();
		uiAnchor.side = side;
		// A UICamera must render the parent's layer, since the lookup result is dereferenced
		// directly.
		uiAnchor.uiCamera = UICamera.FindCameraForLayer(anchor.layer).GetComponent<Camera>();
		uiAnchor.container = parent;

		return anchor;
	}

	public static GameObject CreateAnchor(GameObject parent, UIAnchor.Side side, string tagName)
	{
		var anchor = CreateAnchor(parent, side);
		AppTagManager.Attach(anchor, tagName);
		return anchor;
	}

	// 引数 layer は pref と同じレイヤーを持つオブジェクトが生成される
	static GameObject createInstance(GameObject pref, GameObject parent, GameObject layer)
	{
		// With no prefab an empty child is created; with a prefab the instance is renamed to the
		// prefab's name, dropping the "(Clone)" suffix Unity adds on instantiation.
		GameObject obj = null;
		if (pref == null)
		{
			obj = NGUITools.AddChild(parent);
		}
		else
		{
			obj = NGUITools.AddChild(parent, pref);
			obj.name = pref.name;
		}

		// The layer argument, not the parent, decides which object's layer is passed on. Callers
		// pass either the parent or the prefab itself.
		obj.SetLayerChildren(layer, true);
		return obj;
	}

	static GameObject createInstance(GameObject pref, GameObject parent, GameObject layer, string tagName)
	{
		var obj = createInstance(pref, parent, layer);
		// A null tag is replaced by AppTagManager.Tag before both the tag attachment and the
		// Android back registration.
		if (tagName == null)
		{
			tagName = AppTagManager.Tag;
		}
		AppTagManager.Attach(obj, tagName);
		AppAndroidBackManager.OnCreateInstance(obj, tagName);
		// Tracking is optional and records a string of the form "object/parent/layerSource : tag".
		if (SmartBeatManager.Instance != null)
			SmartBeatManager.Instance.TrackCreateInstance(obj.name + "/" + parent.name + "/" + layer.name + " : " + tagName);
		return obj;
	}

	/// <summary>
	/// Uses the parent as the layer source, so the new object follows the parent's layer.
	/// </summary>
	static GameObject createInstance(GameObject pref, GameObject parent, string tagName)
	{
		return createInstance(pref, parent, parent, tagName);
	}
		
	/// <summary>
	/// Appends ".prefab" only when the text appears nowhere in the path. For example, "UI/Dialog"
	/// becomes "UI/Dialog.prefab", while a path already containing ".prefab" is left unchanged.
	/// </summary>
	static GameObject load(string path, string tagName)
	{
		// 拡張子が含まれていない時のため補足
		if (!path.Contains(AppUIManager.PrefabExtension)) {
			path = path + AppUIManager.PrefabExtension;
		}
		if (tagName == null)
		{
			tagName = AppTagManager.Tag;
		}
		return AppResourceManager.Load<GameObject>(path, tagName);
	}

	static GameObject createInstanceSync(string path, GameObject parent, string tagName)
	{
		var pref = load(path, tagName);
		return createInstance(pref, parent, parent, tagName);
	}

	/// <summary>
	/// Differs from createInstanceSync only in taking the layer from the loaded prefab instead of
	/// the parent.
	/// </summary>
	static GameObject createInstancePanelSync(string path, GameObject parent, string tagName)
	{
		var pref = load(path, tagName);
		return createInstance(pref, parent, pref, tagName);
	}

	/// <summary>
	/// Unlike load, this does not default a null tagName, so the resource request receives it as
	/// given. The later createInstance call still substitutes the default tag when attaching.
	/// </summary>
	static AppResourceManager.Request loader(bool async, System.Action<GameObject> del, string path, string tagName)
	{
		// 拡張子が含まれていない時のため補足
		if (!path.Contains (AppUIManager.PrefabExtension)) {
			path = path + AppUIManager.PrefabExtension;
		}

		if (async)
		{
			return AppResourceManager.LoadAsync<GameObject>(del, path, tagName);
		}
		else
		{
			return AppResourceManager.LoadRequest<GameObject>(del, path, tagName);
		}
	}

	static AppResourceManager.Request createInstanceLoader(bool async, System.Action<GameObject> del, string path, GameObject parent, string tagName)
	{
		// The returned request's callback instantiates the loaded prefab under the parent. The
		// caller's delegate then receives the new instance, not the prefab.
		return loader(async, (GameObject pref) =>
		{
			del(createInstance(pref, parent, parent, tagName));
		}, path, tagName);
	}

	static AppResourceManager.Request createInstancePanelLoader(bool async, System.Action<GameObject> del, string path, GameObject parent, string tagName)
	{
		return loader(async, (GameObject pref) =>
		{
			del(createInstance(pref, parent, pref, tagName));
		}, path, tagName);
	}

	// 生成済みのオブジェクト pref と parentの子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(GameObject pref, GameObject parent, string tagName)
	{
		return createInstance(pref, parent, tagName);
	}

	// 生成済みのオブジェクト pref と parent の子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(GameObject pref, GameObject parent, UIAnchor.Side side, string tagName)
	{
		// The anchor is created and tagged first, and the prefab is instantiated under it. The
		// instance therefore takes the anchor's layer, which is the parent's layer.
		var anchor = CreateAnchor(parent, side, tagName);
		return createInstance(pref, anchor, tagName);
	}

	// path から生成した parentの子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(string path, GameObject parent, string tagName)
	{
		return createInstanceSync(path, parent, tagName);
	}

	// path から生成した parentの子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceAsync(System.Action<GameObject> del, string path, GameObject parent, string tagName)
	{
		return createInstanceLoader(true, del, path, parent, tagName);
	}

	// path から生成した parentの子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceRequest(System.Action<GameObject> del, string path, GameObject parent, string tagName)
	{
		return createInstanceLoader(false, del, path, parent, tagName);
	}

	// path から生成した parentの子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(string path, GameObject parent, UIAnchor.Side side, string tagName)
	{
		// Loads synchronously and reuses the prefab-based anchor overload, so the anchor and the
		// instance share tagName.
		return CreateInstance(load(path, tagName), parent, side, tagName);
	}

	// path から生成した parentの子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceAsync(System.Action<GameObject> del, string path, GameObject parent, UIAnchor.Side side, string tagName)
	{
		return createInstanceLoderAnchor(true, del, path, parent, side, tagName);
	}

	// path から生成した parentの子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceRequest(System.Action<GameObject> del, string path, GameObject parent, UIAnchor.Side side, string tagName)
	{
		return createInstanceLoderAnchor(false, del, path, parent, side, tagName);
	}

	static AppResourceManager.Request createInstanceLoderAnchor(bool async, System.Action<GameObject> del, string path, GameObject parent, UIAnchor.Side side, string tagName)
	{
		// Both the anchor and the instance are created inside the callback, only after the prefab
		// has loaded.
		return loader(async, (GameObject pref) =>
		{
			del(CreateInstance(pref, parent, side, tagName));
		}, path, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(string path, App.UI ui, string tagName)
	{
		// The parent is the panel registered for ui. The panel must exist, since its gameObject is
		// read directly.
		return CreateInstance(path, GetPanel(ui).gameObject, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(App.UI ui, string tagName)
	{
		// No prefab is loaded; an empty child is created on the panel and tagged.
		return createInstance(null, GetPanel(ui).gameObject, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceAsync(System.Action<GameObject> del, string path, App.UI ui, string tagName)
	{
		return createInstanceLoader(true, del, path, GetPanel(ui).gameObject, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceRequest(System.Action<GameObject> del, string path, App.UI ui, string tagName)
	{
		return createInstanceLoader(false, del, path, GetPanel(ui).gameObject, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static GameObject CreateInstance(string path, App.UI ui, UIAnchor.Side side, string tagName)
	{
		return CreateInstance(path, GetPanel(ui).gameObject, side, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceAsync(System.Action<GameObject> del, string path, App.UI ui, UIAnchor.Side side, string tagName)
	{
		return createInstanceLoderAnchor(true, del, path, GetPanel(ui).gameObject, side, tagName);
	}

	// ui の Panel の子オブジェクトを tagName で生成し表示
	public static AppResourceManager.Request CreateInstanceRequest(System.Action<GameObject> del, string path, App.UI ui, UIAnchor.Side side, string tagName)
	{
		return createInstanceLoderAnchor(false, del, path, GetPanel(ui).gameObject, side, tagName);
	}

	/// <summary>
	/// path から生成した Panel の子オブジェクトを tagName で生成し表示
	/// </summary>
	public static GameObject CreateInstancePanel(string path, string tagName)
	{
		// The hosting panel is chosen from the prefab's own layer through GetUI. For example, a
		// prefab authored on the "Overlay" layer goes under the Overlay panel and keeps that
		// layer.
		var pref = load(path, tagName);
		return createInstance(pref, GetPanel(pref).gameObject, pref, tagName);
	}

	/// <summary>
	/// path から生成した Panel の子オブジェクトを tagName で生成し表示
	/// </summary>
	public static AppResourceManager.Request CreateInstancePanelAsync(System.Action<GameObject> del, string path, string tagName)
	{
		return createInstanceLoderPanel(true, del, path, tagName);
	}

	/// <summary>
	/// path から生成した Panel の子オブジェクトを tagName で生成し表示
	/// </summary>
	public static AppResourceManager.Request CreateInstancePanelRequest(System.Action<GameObject> del, string path, string tagName)
	{
		return createInstanceLoderPanel(false, del, path, tagName);
	}

	static AppResourceManager.Request createInstanceLoderPanel(bool async, System.Action<GameObject> del, string path, string tagName)
	{
		return loader(async, (GameObject pref) =>
		{
			// The panel lookup happens after loading, because the prefab's layer is not known
			// before that.
			del(createInstance(pref, GetPanel(pref).gameObject, pref, tagName));
		}, path, tagName);
	}

	/// <summary>
	/// path から生成した Panel の子オブジェクトを tagName で生成し表示
	/// </summary>
	public static GameObject CreateInstancePanel(string path, UIAnchor.Side side, string tagName)
	{
		var pref = load(path, tagName);
		// The anchor takes the panel's layer and the instance takes the anchor's layer. For the
		// anchor to get the prefab's layer, the panel must sit on the layer that selected it.
		return createInstance(pref, CreateAnchor(GetPanel(pref).gameObject, side, tagName), tagName);
	}

	/// <summary>
	/// path から生成した Panel の子オブジェクトを tagName で生成し表示
	/// </summary>
	public static AppResourceManager.Request CreateInstancePanelAsync(System.Action<GameObject> del, string path, UIAnchor.Side side, string tagName)
	{
		return createInstanceLoderPanel(true, del, path, side, tagName);
	}

	/// <summary>
	/// path から生成した Panel の子オブジェクトを tagName で生成し表示
	/// </summary>
	public static AppResourceManager.Request CreateInstancePanelRequest(System.Action<GameObject> del, string path, UIAnchor.Side side, string tagName)
	{
		return createInstanceLoderPanel(false, del, path, side, tagName);
	}

	/// <summary>
	/// Overload of the panel loader told apart by the side parameter; it adds an anchor between the
	/// panel and the instance.
	/// </summary>
	static AppResourceManager.Request createInstanceLoderPanel(bool async, System.Action<GameObject> del, string path, UIAnchor.Side side, string tagName)
	{
		return loader(async, (GameObject pref) =>
		{
			del(createInstance(pref, CreateAnchor(GetPanel(pref).gameObject, side, tagName), tagName));
		}, path, tagName);
	}
}
