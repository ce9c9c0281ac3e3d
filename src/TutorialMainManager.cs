/*
 * Runs the main tutorial overlay as a scene-level singleton. Create makes the host object.
 * DownloadResource queues the voice cue sheet, the prefabs and the info asset under one tag. Init
 * registers the cue sheet, loads the info asset and builds the UI root, mask and navi.
 * UnloadResource removes the cue sheet and releases everything under the tag. InNavi finds a
 * message sequence in the info asset and steps through it, one message per close callback from
 * TutorialNavi. OnCursor and InCursor highlight one anchor on both root and mask, and Update can
 * time a wait before a callback; Init must run before any of these, since they all use the fields
 * it sets.
 */
using System;
using UnityEngine;

public class TutorialMainManager : MonoSingleton<TutorialMainManager>
{

	/// <summary>
	/// Names the host GameObject and is the tag every download, load and instance here is
	/// registered under, so the single ReleaseTags call in UnloadResource frees them together.
	/// </summary>
	public const String TagName = "TutorialMain";
	public const String PathMask = "Prefab/UI/Tutorial/Tutorial_Mask.prefab";
	public const String PathNavi = "Prefab/UI/Tutorial/Tutorial_Navi.prefab";
	/// <summary>
	/// Instantiated once per anchor by TutorialMask, and also the path TutorialSubManager.getUIPath
	/// returns.
	/// </summary>
	public const String PathCursor = "Prefab/UI/Tutorial/Tutorial_Cursor.prefab";
	public const String PathSpot = "Prefab/UI/Tutorial/RenderTexUI/BaseSpot.prefab";
	public const String PathUIRoot = "Prefab/UI/Tutorial/RenderTexUI/UIRoot_RenderTexUI.prefab";

	private AppCueSheet m_cueSheet;
	private TutorialUIRoot m_root;
	private TutorialMask m_mask;
	private TutorialNavi m_navi;
	private TutorialMainInfoScriptableObject m_info;
	/// <summary>
	/// Message sequence being shown, and the index of the next message in it.
	/// </summary>
	private TutorialMainInfoScriptableObject.NaviData m_naviData;
	private Int32 m_naviIndex;
	private Action m_finishDel;
	private Boolean m_isInit;
	private Boolean m_isFilter;
	/// <summary>
	/// True while the shown message is the last of its sequence; TutorialNavi then plays its out
	/// animation on close.
	/// </summary>
	private Boolean m_isOut;
	/// <summary>
	/// Restoring number of the previous InNavi call, and how many consecutive calls have used it.
	/// </summary>
	private Int32 m_restoringNumber;
	private Int32 m_index = 1;

	/// <summary>
	/// Linear search of the loaded scene list for the first entry with a matching restoring number;
	/// returns 0 when none matches, and needs Init to have loaded m_info.
	/// </summary>
	public static UInt64 GetScreenId( int main_tutorial_id )
	{		
		int count = MonoSingleton<TutorialMainManager>.Instance.m_info.scenes.Count;
		UInt64 screenId = 0;
		for ( int i = 0; i < count; ++i )
		{
			TutorialMainInfoScriptableObject.SceneData sceneData = MonoSingleton<TutorialMainManager>.Instance.m_info.scenes[ i ];
			if ( sceneData.restoringNumber == main_tutorial_id )
			{
				screenId = sceneData.screenId;
				break;
			}
		}

		return screenId;
	}
	public static void Create()
	{

		// Early return keeps repeated calls to one host object.
		if ( TutorialMainManager.Instance != null )
		{
			return;
		}

		GameObject obj = new GameObject( TutorialMainManager.TagName );
		obj.transform.parent = AppSceneManager.Instance.transform;
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.one;
		// The host sits on the render-texture fore UI layer, which the UI root instanced under it
		// in init shares.
		obj.layer = AppUIManager.GetLayer( App.UI.RenderTexFore );
		obj.AddComponent<TutorialMainManager>();

		// Tagging lets ReleaseTags in UnloadResource remove the host with the resources.
		AppTagManager.Attach( obj, TutorialMainManager.TagName );

	}

	/// <summary>
	/// Does nothing until Create has run; every download is started with a null callback, so
	/// completion is not tracked here.
	/// </summary>
	public static void DownloadResource()
	{

		if ( TutorialMainManager.Instance == null )
		{
			return;
		}

		SysSound.CueSheetInfo info = SysSound.GetPartVoiceIsuke();

		//acdownload
		AppResourceManager.Download( info.cueSheetAcbDownloadPath, TagName, null );
		AppResourceManager.Download( info.cueSheetAwbDownloadPath, TagName, null );

		// The asset path in this list has to match the one init loads.
		String[] array = new String[ ]
		{
			PathNavi,
			PathMask,
			PathCursor,
			PathSpot,
			PathUIRoot,
			"ScriptableObject/Tutorial/TutorialMainInfo.asset"
		};

		int len = array.Length;
		for ( int i = 0; i < len; ++i )
		{
			download(array[i]);
		}

	}

	private static void download(String path)
	{

		AppResourceManager.Download( path, TutorialMainManager.TagName, null );

	}

	public static void UnloadResource()
	{
		SysSound.CueSheetInfo info = SysSound.GetPartVoiceIsuke();
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( info.cueSheetName );
		AppTagManager.ReleaseTags( TutorialMainManager.TagName );
	}


	public static void Init()
	{
		if ( TutorialMainManager.Instance == null )
		{
			return;
		}
		MonoSingleton<TutorialMainManager>.Instance.init();
	}
	/// <summary>
	/// m_isInit makes any call after the first a no-op.
	/// </summary>
	private void init()
	{

		if ( m_isInit )
		{
			return;
		}

		SysSound.CueSheetInfo info = SysSound.GetPartVoiceIsuke();
		m_cueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( info.cueSheetName, false, info.cueSheetPath, null );

		m_info = AppResourceManager.Load<TutorialMainInfoScriptableObject>( "ScriptableObject/Tutorial/TutorialMainInfo.asset", TutorialMainManager.TagName );

		// The UI root goes under this render-texture host, while mask and navi go to the ordinary
		// fore UI layer.
		GameObject uiRoot = AppUIManager.CreateInstance( PathUIRoot, this.gameObject, TagName );
		m_root = uiRoot.GetComponent<TutorialUIRoot>();

		m_mask = AppUIManager.CreateInstance( PathMask, App.UI.Fore, TagName ).GetComponent<TutorialMask>();
		m_navi = AppUIManager.CreateInstance( PathNavi, App.UI.Fore, TagName ).GetComponent<TutorialNavi>();

		m_isInit = true;

	}

	public static void PlayVoice( Int32 cueId )
	{
		MonoSingleton<TutorialMainManager>.Instance.playVoice( cueId );
	}
	/// <summary>
	/// Stops the current voice first so two never overlap; the cue id is sent as its decimal
	/// string, e.g. 12 becomes "12".
	/// </summary>
	private void playVoice( Int32 cueId )
	{
		m_cueSheet.stop();
		m_cueSheet.playVoice( cueId.ToString(), null );
	}


	public Boolean IsFilter
	{
		get
		{
			return m_isFilter;
		}
	}
	/// <summary>
	/// Mask.On enables only the middle anchor entry, index 1, with no cursor.
	/// </summary>
	public void OnFilter()
	{
		m_isFilter = true;
		m_mask.On();
		m_root.OnFilter();
	}
	/// <summary>
	/// Off(false) turns colliders and cursors off on all three mask entries; root Off hides every
	/// spot and the filter.
	/// </summary>
	public void OffFilter()
	{
		m_isFilter = false;
		m_mask.Off( false );
		m_root.Off();
	}

	public void InNavi( TutorialMainDef.ID id, Action finishDel )
	{
		InNavi( (Int32)id, finishDel );
	}
	/// <summary>
	/// Consecutive calls with the same number step m_index, so each plays the next NaviData by
	/// indexId; a new number restarts at 1. Calls 5, 5, 7 look up (5,1), (5,2), (7,1).
	/// </summary>
	public void InNavi( Int32 restoringNumber, Action finishDel )
	{

		if ( restoringNumber != m_restoringNumber )
		{
			m_index = 1;
			m_restoringNumber = restoringNumber;
		}
		else
		{
			m_index++;
		}

		int count = m_info.navis.Count;
		for ( int i = 0; i < count; ++i )
		{
			TutorialMainInfoScriptableObject.NaviData data = m_info.navis[i];
			if ( data.restoringNumber != restoringNumber )
			{
				continue;
			}

			if ( data.indexId != m_index )
			{
				continue;
			}

			inNavi( data, finishDel );
			return;
		}

		// With no matching data, the delegate still runs at once so the caller's flow continues.
		App.Assert( false, "ナビが設定されてません:" + restoringNumber );
		if ( finishDel != null )
		{
			finishDel();
		}

	}
	private void inNavi( TutorialMainInfoScriptableObject.NaviData data, Action finishDel )
	{
		m_naviData = data;
		m_naviIndex = 0;
		m_finishDel = finishDel;
		// The filter goes on before the first message and is not turned off by the sequence
		// itself.
		OnFilter();
		inNavi();
	}
	/// <summary>
	/// Shows message m_naviIndex and advances. Earlier messages get inNavi itself as the close
	/// callback, chaining to the next; the last gets the caller's delegate, which the manager then
	/// drops. With 3 messages, closing index 0 or 1 shows the next, and index 2 makes m_naviIndex 3
	/// = Count.
	/// </summary>
	private void inNavi()
	{
		TutorialMainInfoScriptableObject.Navi navi = m_naviData.navis[ m_naviIndex ];
		m_naviIndex++;
		Action finish;
		if ( m_naviIndex == m_naviData.navis.Count )
		{
			m_isOut = true;
			finish = m_finishDel;
			m_finishDel = null;
		}
		else
		{
			m_isOut = false;
			finish = inNavi;
		}
		m_navi.Setup( navi.faceId, navi.cueId, navi.text, finish, m_isOut );
	}


	/// <summary>
	/// Callback that waitProc runs once the wait has elapsed.
	/// </summary>
	private Action onEndSpot;

	/// <summary>
	/// Uses the root's On methods, whereas InCursor uses In methods and plays the filter only when
	/// it is not already on. A callback switches m_proc to waitProc and makes the spot run its
	/// scale loop.
	/// </summary>
	public void OnCursor( TutorialMainDef.CursorType type, Action onEndSpot = null )
	{

		Boolean isWait = onEndSpot != null;
		if ( isWait )
		{
			this.onEndSpot = onEndSpot;
			// m_second is not reset here, so a call during a running wait continues from the time
			// already counted.
			m_proc.Func = waitProc;
		}

		// The cursor type's ordinal indexes the cursor table; anchorId then indexes the
		// three-entry lists in root and mask, so it must be 0, 1 or 2.
		TutorialMainInfoScriptableObject.CursorData data = m_info.cursors[ (Int32)type ];
		TutorialMainManager.AnchorType anchor = (TutorialMainManager.AnchorType)data.anchorId;
		m_root.OnFilter();
		m_root.OnSpot( anchor, data.animeNameSpot, isWait );
		m_mask.Setup( anchor, data.animeNameCursor );

	}

	public void InCursor( TutorialMainDef.CursorType type, Action onEndSpot = null )
	{

		Boolean isWait = onEndSpot != null;
		if ( isWait )
		{
			this.onEndSpot = onEndSpot;
			m_proc.Func = waitProc;
		}

		TutorialMainInfoScriptableObject.CursorData data = m_info.cursors[ (Int32)type ];
		TutorialMainManager.AnchorType anchor = (TutorialMainManager.AnchorType)data.anchorId;
		if ( !m_isFilter )
		{
			m_root.InFilter();
		}
		m_root.InSpot( anchor, data.animeNameSpot, isWait );
		m_mask.Setup( anchor, data.animeNameCursor );

	}

	/// <summary>
	/// Off(true) hides every cursor but leaves all three mask colliders enabled.
	/// </summary>
	public void OffCursor()
	{
		m_mask.Off( true );
		m_root.OffSpot();
	}

	private void Update()
	{

		// While Func holds waitProc this advances the wait timer each frame.
		m_proc.Update();

	}

	/// <summary>
	/// Counts frame time up to FixedSecond; at 3 seconds the timer resets, the procedure is
	/// cleared and then the callback runs once.
	/// </summary>
	private void waitProc()
	{
		m_second += Time.deltaTime;
		if ( m_second >= FixedSecond )
		{
			// The callback, timer and procedure are all cleared before the call, so a callback
			// that starts a new OnCursor wait keeps its new settings.
			Action callback = onEndSpot;
			onEndSpot = null;

			m_second = 0;
			m_proc.Func = null;
			if ( callback != null )
			{
				callback();
			}
		}
	}

	private const Single FixedSecond = 3;
	private Procedure m_proc = new Procedure();
	private Single m_second;

	/// <summary>
	/// Ordinals 0, 1, 2 index the anchor entries of TutorialMask and TutorialUIRoot in the order
	/// those add them.
	/// </summary>
	public enum AnchorType
	{
		T,
		C,
		B
	}

}
