/*
 * Runs the rookie challenge screen's lifecycle. DownloadResource queues each prefab, image, reward
 * icon and cue-sheet file under TagName. Init loads the two string categories and builds the main
 * panel. UpdateStart then asks the built ChallengeRookieMain to fetch progress and start playing.
 * UnloadResource releases that tag, the two cue sheets and the string categories. The optional
 * sub-tutorial is created in DownloadResource and reused in Init, both behind the same
 * SysRequestTutorial.IsSub check, so DownloadResource must run before Init.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;

public class AppSceneChallengeRookie : AppScene<AppSceneChallengeRookie>, IAppScene
{
	public const string TagName = "ChallengeRookie";
	public const TutorialSubDef.ScreenType SubType = TutorialSubDef.ScreenType.Rookie;

	#region Private  Path Field

	private const string PathMain = "Prefab/UI/Challenge/Challenge_Rookie.prefab";
	private const string PathChallengeRookieSubPanel = "Prefab/UI/Challenge/Challenge_Rookie_SubPanel.prefab";
	private const string PathDialogContMReceiveReward = "Prefab/UI/Challenge/DialogContM_ReceiveReward.prefab";

	private const string PathChr = "Img/Chr20/Chr20_041_001.png";
	private const string PathImg = "Img/ChallengeImg/ChallengeImg_001.png";

	private const string PathTouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab";

	#endregion
	#region Privete  Field

	/// <summary>
	/// These field initializers fetch the navi voice and SE cue-sheet info when the scene object is
	/// constructed, so DownloadResource and UnloadResource use the same names and paths.
	/// </summary>
	private SysSound.CueSheetInfo m_navi = SysSound.GetNaviVoice();
	private SysSound.CueSheetInfo m_se = SysSound.GetChallengeRookieSe();

	private ChallengeRookieMain m_rookie = null;

	#endregion
	#region   Field

	public TutorialSubManager subTutorial = null;

	#endregion
	#region Private Const Field

	/// <summary>
	/// 敏腕Pタスク達成ID（最小値）/( maximum number )
	/// </summary>
	private const int ChallengeRookieIDMin = 1;
	/// <summary>
	/// IDs 1 through 9 inclusive match the nine panels that ChallengeRookieMain builds with IDs ii
	/// + 1.
	/// </summary>
	private const int ChallengeRookieIDMax = 9;

	#endregion

	#region カテゴリ_ID

	/// <summary>
	/// カテゴリ_ID
	/// </summary>
	private readonly FixedStringAppCategory.ID[] CategoryAppScene = new FixedStringAppCategory.ID[] {
		FixedStringAppCategory.ID.Rookie,
		FixedStringAppCategory.ID.D_RookieText
	};

	#endregion

	#region MonoAppScene

	/// <summary>
	/// 初期化
	/// </summary>
	protected override void onAwake()
	{
	}

	/// <summary>
	/// 終了
	/// </summary>
	protected override void onDestroy()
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
	}

	/// <summary>
	/// リソースのダウンロード.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Rookie))
		{
			// Kept in the public subTutorial field. Init and ChallengeRookieMain.Play call into it
			// only under the same IsSub check.
			subTutorial = new TutorialSubManager(TutorialSubDef.ScreenType.Rookie, TagName);
			subTutorial.DownloadResource();
		}

		//ダウンロード
		SysDownload.Download(Path, TagName);
		// Reward icons are not in Path because their paths come from master data for each task.
		downloadItem();
		string[] paths = new string[]{
			m_navi.cueSheetAcbDownloadPath,
			m_navi.cueSheetAwbDownloadPath,
			m_se.cueSheetAcbDownloadPath,
			m_se.cueSheetAwbDownloadPath,
		};
		SysDownload.Download(paths, TagName);
		yield return null;

	}

	/// <summary>
	/// リソースのアンロード.
	/// </summary>
	public void UnloadResource()
	{

		AppTagManager.ReleaseTags(TagName);

		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_navi.cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(m_se.cueSheetName);


		SysString.UnloadCategory(CategoryAppScene);
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public IEnumerator Init()
	{

		AppUICollider.On();
		if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Rookie))
		{
			// subTutorial is non-null only if DownloadResource ran earlier while IsSub was true.
			subTutorial.Init();
		}


		int count = CategoryAppScene.Length;
		for (int ii = 0; ii < count; ii++)
		{
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(CategoryAppScene[ii]);
			// Categories load one after another: each is requested, then polled once per frame
			// until loaded, before the next starts.
			while (!PrideRia.FixedStringManager.Instance.IsLoaded(CategoryAppScene[ii]))
			{
				//ロード完了待ち.
				yield return null;
			}
		}


		// PrefabをUIに配置
		createPrefab();

		yield return null;
	}
	/// <summary>
	/// 更新処理の初めに.
	/// </summary>
	public void UpdateStart() {
		// m_rookie is assigned by createPrefab inside Init, so Init must have finished first.
		m_rookie.Request ();
	}

	#endregion

	private static string[] Path = new string[] {
		PathMain,
		PathChallengeRookieSubPanel,
		PathDialogContMReceiveReward,
		PathChr,
		PathImg,
	};

	private void createPrefab()
	{
		GameObject go = AppUIManager.CreateInstancePanel (PathMain, TagName);
		// The dialog manager is added to the main panel instance, so it is destroyed along with
		// that panel.
		go.AddComponent<ChallengeRookieDialogManager> ();
		m_rookie = go.GetComponent<ChallengeRookieMain> ();

		// TouchScreen must be assigned before Init, which reads it to hook up the tap handler.
		m_rookie.TouchScreen = AppUIManager.CreateInstancePanel (PathTouchScreen, TagName);
		m_rookie.Init ();
	}
	private void downloadItem() {
		for (int ii = ChallengeRookieIDMin; ii <= ChallengeRookieIDMax; ii++) {
			MTaskRookie.MTaskRookieObject item = SysMaster.GetTaskRookieObject_01 (ii);

			// Only the first reward entry is used. ChallengeRookiePanelMain.Init reads the same
			// entry, so the icon its setTexture loads through SysPath.GetIcon is the one
			// downloaded here.
			int? options = item.reward.item_event_info [0].option_id;
			int type = item.reward.item_event_info [0].type;

			string iconPath = SysPath.GetIcon (type, options);
			SysDownload.Download (iconPath, TagName);
		}
	}
}
