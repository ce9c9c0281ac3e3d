/*
 * Prepares and runs the login bonus scene. DownloadResource first waits for fixed strings and for
 * the normal and rookie table assets, because the rows picked from those tables decide which card
 * images and character voices are needed. Every path is collected in loadList and requested under
 * TagName in one pass at the end. Init then registers the sound-effect cue sheet, starts the BGM
 * and builds the LoginBonusTapArea panel, and UpdateStart hands control to it, so calls must come
 * in that order. UnloadResource releases everything under TagName and removes the cue sheets tied
 * to the chosen character IDs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm;
using Comm.Core.Api.Lesson;
using Comm.Core.Api.Mypage;
using Mypage = Comm.Core.Api.Mypage.Mypage;

public class AppSceneLoginBonus : AppScene<AppSceneLoginBonus>, IAppScene
{
	/// <summary>
	/// Tag under which every resource and UI instance of this scene is downloaded, loaded and later
	/// released as a group.
	/// </summary>
	public const string TagName = "LoginBonus";

	private const string PathNormalAsset		= "ScriptableObject/LoginBonus/Normal/Normal.asset";
	private const string PathRookieAsset		= "ScriptableObject/LoginBonus/Rookie/Rookie.asset";
	private const string PathItem				= "Prefab/UI/LoginBonus/LoginBonus_Item.prefab";
	private const string PathTapArea			= "Prefab/UI/LoginBonus/LoginBonus_TapArea.prefab";
	private const string PathTouchScreen		= "Prefab/UI/Dialog/TouchScreen.prefab";
	private const string PathShaderTransparentColor = "Shader/TransparentColoredAlphaTransition.shader";
	private const string PathBg01				= "Prefab/3D/LoginBonus/LoginBonus_Bg01.prefab";
	private const string PathBg02				= "Prefab/3D/LoginBonus/LoginBonus_Bg02.prefab";
	private const string PathRookie				= "Prefab/UI/LoginBonus/LoginBonus_Rookie.prefab";
	private const string PathNormal				= "Prefab/UI/LoginBonus/LoginBonus_Normal.prefab";
	private const string PathSpecial			= "Prefab/UI/LoginBonus/LoginBonus_Special.prefab";
	private const string PathDialog				= "Prefab/UI/LoginBonus/LoginBonus_Dialog.prefab";

	/// <summary>
	/// 特殊ログインボーナスのリソース画像【前】
	/// </summary>
	private const string PathResource01			= "Img/LoginBns01/LoginBns01_{0:000}.png";
	/// <summary>
	/// 特殊ログインボーナスのリソース画像【後】
	/// </summary>
	private const string PathResourse02			= "Img/LoginBns02/LoginBns02_{0:000}.png";

	/// <summary>
	/// Save-data key for the day number that picks the normal bonus pair; importExcelNormal reads
	/// it with default 1 and writes the following day back.
	/// </summary>
	private const string PathNormalExcelNo		= "LoginBonusNormalExcelNo";

	/// <summary>
	/// Paths are only appended, never removed here, so one path can appear twice; PathBg01 does
	/// when both the rookie and the special bonus are queued.
	/// </summary>
	public List<string> loadList = new List<string>();

	/// <summary>
	/// ログインボータップエリアのスクリプト
	/// </summary>
	private LoginBonusTapArea m_tapArea;
	/// <summary>
	/// ルーキー用
	/// </summary>
	private bool m_rookie = false;

	/// <summary>
	/// 累計ログインボーナス用
	/// </summary>
	private bool m_total = false;
	
	/// <summary>
	/// 特殊ログインボーナス用
	/// </summary>
	private bool m_special = false;

	/// <summary>
	/// 現在の特殊ログインボーナスの配列の要素数
	/// </summary>
	private int m_currentSpecialArrayNum = 0;

    /// <summary>
    /// Index into u_loginbonus_limited of the special bonus being shown; LoginBonusTapArea
    /// increments it after each one. It goes through Instance, so the scene singleton must exist.
    /// </summary>
    public static int CurrentSpecialArrayNum
    {
        get { return Instance.m_currentSpecialArrayNum; }
        set { Instance.m_currentSpecialArrayNum = value; }
    }
    
    // ノーマルログインボーナス
    public int normalCardID_L;
    /// <summary>
    /// Card IDs come from the normal table row for the saved day, and the chara IDs are then read
    /// from those cards to select voice cue sheets; zero means unset.
    /// </summary>
    public int normalCardID_R;
    public int normalCharaID_L;
    public int normalCharaID_R;
    // ルーキーログインボーナス
    public int rookieCardID;
    /// <summary>
    /// rookieCardID and rookieMessage come from the rookie table row whose dayNum equals the rookie
    /// login count; rookieCharaID is then read from that card's master data.
    /// </summary>
    public int rookieCharaID;
    public string rookieMessage;

	/// <summary>
	/// Reads the mypage body from the API data store on every access rather than keeping a copy.
	/// </summary>
	public static Mypage.Response.Main Response
	{
		get
		{
			return ApiCommManager.Instance.DataStoreReader.MypageMypage.body;
		}
	}

	protected override void onAwake()
	{
	}

	protected override void onDestroy()
	{
	}

    /// <summary>
    /// Screen-transition hooks required by IAppScene; this scene does nothing in them.
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}
	
	public void FromBack(int enumId)
	{
	}

	public void UnloadResource()
	{
		AppTagManager.ReleaseTags(AppSceneLoginBonus.TagName);
        PrideRia.FixedStringManager.Instance.UnloadCategory(FixedStringAppCategory.ID.LoginBonus);
		// rookieCharaID is set only in downloadRookie, so zero means there is no rookie voice cue
		// sheet to remove.
		if ( AppScene<AppSceneLoginBonus>.Instance.rookieCharaID != 0 )
		{
			SysSound.CueSheetInfo voice = SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.rookieCharaID);
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(voice.cueSheetName);
		}
		
		// Only the left ID is checked; downloadNormal sets both IDs one after the other.
		if ( AppScene<AppSceneLoginBonus>.Instance.normalCharaID_L != 0 )
		{
			SysSound.CueSheetInfo voice = SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_L);
			SysSound.CueSheetInfo voice2 = SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_R);
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(voice.cueSheetName);
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(voice2.cueSheetName);
		}
		
		// Init adds the sound-effect cue sheet in every case, so it is removed without a
		// condition.
		SysSound.CueSheetInfo Setting = SysSound.GetLoginSe();
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(Setting.cueSheetName);
	}

	public IEnumerator DownloadResource()
	{
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.LoginBonus);
		// Yields one frame at a time until the fixed-string category reports loaded.
		while( !PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.LoginBonus) )
		{
			yield return null;
		}

		//Bgmダウンロード
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();

		//音声ダウンロード
		loadList.Add(SysSound.GetLoginSe().cueSheetAcbDownloadPath);
		loadList.Add(SysSound.GetLoginSe().cueSheetAwbDownloadPath);

		// ダウンロードリストにいれーるでこ
		downloadMust();

		// The table asset is downloaded and awaited here because downloadNormal loads it at once
		// to choose the cards; on a download error nothing for the normal bonus is queued.
		if (Response.u_loginbonus.login_count.HasValue)
		{
			AppResourceManager.Request request = AppResourceManager.Download(PathNormalAsset, AppSceneLoginBonus.TagName);
			while (!request.IsDone) { yield return null; }
			if (!request.IsError)
			{
				downloadNormal();
			}
		}

		// Same pattern for rookie: importExcelRookie needs the asset present to find the row for
		// the login count.
		if (Response.u_loginbonus_rookie.login_count.HasValue)
		{
			AppResourceManager.Request request = AppResourceManager.Download(PathRookieAsset, AppSceneLoginBonus.TagName);
			while (!request.IsDone) { yield return null; }
			if (!request.IsError)
			{
				downloadRookie();
			}
		}
		
		// Queued whenever the limited array exists, even when empty; the tap area only builds the
		// special panel when the array has entries.
		if (Response.u_loginbonus_limited != null)
		{
			downloadSpecial();
		}
		
		if (Response.u_loginbonus_just.login_count.HasValue)
		{
			downloadTotal();
		}
		
		// ダウンロードリストからダウンロード開始
		download(loadList.ToArray());
		
		// download starts the queued requests without awaiting them; the coroutine ends after one
		// more frame.
		yield return null;
	}
	
	/// <summary>
	/// One Download request per path under TagName; the returned request objects are not kept.
	/// </summary>
	private void download(string[] nameArray)
	{
		int num = nameArray.Length;
		for (int i = 0; i < num; i++)
		{
			AppResourceManager.Download(nameArray[i], AppSceneLoginBonus.TagName);
		}
	}
	
	private void downloadMust()
	{
		loadList.Add(AppSceneLoginBonus.PathItem);
		loadList.Add(AppSceneLoginBonus.PathTapArea);
		loadList.Add(AppSceneLoginBonus.PathTouchScreen);
		loadList.Add(AppSceneLoginBonus.PathShaderTransparentColor);
	}
	
	/// <summary>
	/// Must run after the rookie asset download, since importExcelRookie loads it; the card ID it
	/// picks feeds the card image path and the chara ID used for voices.
	/// </summary>
	private void downloadRookie()
	{
        // ルーキーExcelを取得する
		importExcelRookie(Response.u_loginbonus_rookie.login_count.Value);
		loadList.Add(AppSceneLoginBonus.PathBg01);
		loadList.Add(AppSceneLoginBonus.PathRookie);
		loadList.Add(SysPath.GetCard20(rookieCardID));
		// Set before the voice paths below, which read it through Instance.
		rookieCharaID = SysMaster.GetCardObject( rookieCardID ).chara_id;
		loadList.Add(SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.rookieCharaID).cueSheetAwbDownloadPath);
		loadList.Add(SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.rookieCharaID).cueSheetAcbDownloadPath);

		// An icon is queued for every rookie reward in the master list, not only the current one.
		for (int i = 0, max = Response.m_loginbonus_rookie.Length; i < max; i++)
		{
			Mypage.Response.MLoginbonusRookie.MLoginbonusRookieObject masterObj = Response.m_loginbonus_rookie[i];
			loadList.Add(SysPath.GetIcon(masterObj.type, masterObj.option_id));
		}
	}
	
	/// <summary>
	/// importExcelNormal also advances the saved day, so each call moves the card rotation forward
	/// by one.
	/// </summary>
	private void downloadNormal()
	{
		importExcelNormal();
		loadList.Add(AppSceneLoginBonus.PathBg02);
		loadList.Add(AppSceneLoginBonus.PathNormal);
		loadList.Add(SysPath.GetCard10(normalCardID_L));
		loadList.Add(SysPath.GetCard10(normalCardID_R));
		// The chara IDs must be set before the voice lines below look them up; icons for every
		// normal reward follow.
		normalCharaID_L = SysMaster.GetCardObject(normalCardID_L).chara_id;
		normalCharaID_R = SysMaster.GetCardObject(normalCardID_R).chara_id;
		loadList.Add(SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_L).cueSheetAwbDownloadPath);
		loadList.Add(SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_L).cueSheetAcbDownloadPath);
		loadList.Add(SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_R).cueSheetAwbDownloadPath);
		loadList.Add(SysSound.GetLoignVoice(AppScene<AppSceneLoginBonus>.Instance.normalCharaID_R).cueSheetAcbDownloadPath);

		for (int i = 0, max = Response.m_loginbonus.Length; i < max; i++)
		{
			Mypage.Response.MLoginbonus.MLoginbonusObject masterObj = Response.m_loginbonus[i];
			loadList.Add(SysPath.GetIcon(masterObj.type, masterObj.option_id));
		}
	}
	
	private void downloadTotal()
	{
		loadList.Add(AppSceneLoginBonus.PathDialog);
		Mypage.Response.MLoginbonusJust.MLoginbonusJustObject currentObj = SysMaster.GetLoginbonusJustObject(Response.u_loginbonus_just.login_count.Value);
		loadList.Add(SysPath.GetIcon(currentObj.type, currentObj.option_id));
		if (Response.u_loginbonus != null)
		{
			// The next reward is searched from count + 1, so for count 30 the search starts at 31;
			// skipped when u_loginbonus is null.
			Mypage.Response.MLoginbonusJust.MLoginbonusJustObject nextObj = SysMaster.GetJustNearestMoreThan(Response.u_loginbonus_just.login_count.Value + 1);
			loadList.Add(SysPath.GetIcon(nextObj.type, nextObj.option_id));
		}
	}

	private void downloadSpecial()
	{
		loadList.Add(AppSceneLoginBonus.PathBg01);
		loadList.Add(AppSceneLoginBonus.PathSpecial);
		
		for (int i = 0, max = Response.m_loginbonus_limited.Length; i < max; i++)
		{
			Mypage.Response.MLoginbonusLimited.MLoginbonusLimitedObject masterObj = Response.m_loginbonus_limited[i];
			loadList.Add(SysPath.GetCard20(masterObj.pre_filename, masterObj.post_filename));
			loadList.Add(SysPath.GetIcon(masterObj.type, masterObj.option_id));
			uint limitedNo = masterObj.loginbonus_limited_resource_no;
			// {0:000} pads the resource number to three digits, so resource number 7 gives
			// LoginBns01_007.png and LoginBns02_007.png.
			loadList.Add(string.Format(AppSceneLoginBonus.PathResource01, limitedNo)); // 背景画像
			loadList.Add(string.Format(AppSceneLoginBonus.PathResourse02, limitedNo)); // 表示
		}
	}

	/// <summary>
	/// Registers the login sound-effect cue sheet and starts BGM Cue11, then creates the tap area,
	/// whose OnAwake builds every bonus panel from the response.
	/// </summary>
	public IEnumerator Init()
	{
		SysSound.CueSheetInfo Setting = SysSound.GetLoginSe();
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( Setting.cueSheetName, false, Setting.cueSheetPath );
		
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, true);
		GameObject go = AppUIManager.CreateInstancePanel(AppSceneLoginBonus.PathTapArea, AppSceneLoginBonus.TagName);
		m_tapArea = go.GetComponent<LoginBonusTapArea>();
		m_tapArea.OnAwake();
		yield return null;
	}

	/// <summary>
	/// m_tapArea is assigned only in Init, so Init must have run first.
	/// </summary>
	public void UpdateStart()
	{
		m_tapArea.PlayAnime();
	}
	
	private void importExcelNormal()
	{
		var data = AppResourceManager.Load<LoginBonusNormalScriptableObject>(AppSceneLoginBonus.PathNormalAsset, AppSceneLoginBonus.TagName);
		// Defaults to day 1 when nothing has been saved yet.
		int currentDay = AppSaveDataManager.GetInt(AppSceneLoginBonus.PathNormalExcelNo, 1);
		int num = data.list.Count;
		for (int i = 0; i < num; i++)
		{
			LoginBonusNormalExcelCharactor go = data.list[i];
			if (go.dayNum != currentDay)
			{
				continue;
			}
			normalCardID_L = go.cardLeftID;
			normalCardID_R = go.cardRightID;
			break;
		}
		// The day wraps after the last row: with 7 rows, day 3 gives 4 and day 7 gives 7 % 7 + 1 =
		// 1. The list must be non-empty for the modulo, and if no row matches, the card IDs keep
		// their earlier values.
		int nextDay = currentDay % num + 1;
		AppSaveDataManager.SetInt(AppSceneLoginBonus.PathNormalExcelNo, nextDay);
		AppSaveDataManager.Save();
	}

	/// <summary>
	/// Takes the first row whose dayNum equals loginCount; if none matches, rookieCardID and
	/// rookieMessage stay unchanged.
	/// </summary>
	private void importExcelRookie(int loginCount)
	{
		var data = AppResourceManager.Load<LoginBonusRookieScriptableObject>(AppSceneLoginBonus.PathRookieAsset, AppSceneLoginBonus.TagName);
		int num = data.list.Count;
		for (int i = 0; i < num; i++)
		{
			LoginBonusRookieExcelCharactor go = data.list[i];
			if (go.dayNum != loginCount)
			{
				continue;
			}
			rookieCardID = go.cardID;
			rookieMessage = go.message;
			break;
		}
	}

	/// <summary>
	/// Calls are removed at compile time unless USE_LOG is defined; the body is empty either way.
	/// </summary>
	[System.Diagnostics.Conditional("USE_LOG")]
	public static void Log(string log)
	{
	}
}
