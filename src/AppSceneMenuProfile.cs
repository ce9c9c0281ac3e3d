/*
 * Drives the profile menu scene through its lifecycle. DownloadResource queues every asset the
 * screen needs under the "Profile" tag. Init blocks input, waits for the string categories in
 * stringIdList, attaches the dialog and API helper components, and instantiates the profile
 * prefab. UpdateStart then hands control to MenuProfileMain on that instance. UnloadResource
 * releases everything registered under the tag, together with the same string categories. The
 * title plate paths are filled while downloads are queued, so they only hold values after
 * DownloadResource has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using PrideRia;
using Comm.Api;

/// <summary>
/// プロフィール.
/// </summary>
public class AppSceneMenuProfile : AppScene<AppSceneMenuProfile>, IAppScene {

	public const string TagName = "Profile";
	/// <summary>
	/// ゲームオブジェクトパス指定.
	/// </summary>
	private const string PathProfile = "Prefab/UI/Menu/Menu_Profile.prefab";
	private const string PathHeader = "Prefab/UI/Footer/Header02.prefab";
	private const string PathInputUserName = "Prefab/UI/Menu/DialogContM_InputUserName.prefab";
	private const string PathInputHeroineName = "Prefab/UI/Menu/DialogContM_InputHeroineName.prefab";
	private const string PathInputComment = "Prefab/UI/Menu/DialogContL_InputComment.prefab";

	/// <summary>
	/// These categories are loaded one by one in Init and unloaded as a group in UnloadResource, so
	/// both methods work on the same set.
	/// </summary>
	private FixedStringAppCategory.ID[] stringIdList = { FixedStringAppCategory.ID.Profile, FixedStringAppCategory.ID.D_StoryMain};

	/// <summary>
	/// プロフィールオブジェクト
	/// </summary>
	public GameObject Profile { get; private set; }
	/// <summary>
	/// 称号１
	/// </summary>
	public string PathTitlePlate { get; private set; }
	/// <summary>
	/// 称号２
	/// </summary>
	public string PathTitlePlate02 { get; private set; }

	/// <summary>
	/// 画面遷移.
	/// </summary>
	public enum ScreenType {
		/// <summary>
		/// Profile.
		/// </summary>
		Profile,
	}

	/// <summary>
	/// Accumulates asset paths from DownloadResource and its two helpers before they are handed to
	/// download in a single pass.
	/// </summary>
	List<string> m_downloadPath = new List<string>();

	/// <summary>
	/// 起動処理.
	/// </summary>
	protected override void onAwake() {
	}

	/// <summary>
	/// 他の画面から戻る場合の処理.
	/// </summary>
	/// <param name="screen">直前に表示していた画面.</param>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args) {
	}

	/// <summary>
	/// ジャンプ直後.
	/// </summary>
	/// <param name="screen">ジャンプした画面.</param>
	public void FromJump(AppScreen.ScreenType screen) {
	}

	/// <summary>
	/// 他の画面から戻る場合の処理.
	/// </summary>
	/// <param name="enumId">直前に表示していた画面.</param>
	public void FromBack(int enumId) {
		// Every case, including the default, is empty, so returning from any screen leaves this
		// scene's state unchanged.
		ScreenType screenType = (ScreenType)enumId;
		switch (screenType) {
		case ScreenType.Profile:
			break;

		default:
			break;
		}
	}

	/// <summary>
	/// リソースのダウンロード.
	/// </summary>
	public IEnumerator DownloadResource() {
		m_downloadPath.Add(PathProfile);
		m_downloadPath.Add(PathInputUserName);
		m_downloadPath.Add(PathInputHeroineName);
		m_downloadPath.Add(PathInputComment);
		m_downloadPath.Add("Prefab/UI/CardIcon/CardIcon.prefab");
		// Both helpers append to m_downloadPath, so they must run before download is called.
		// chackDisplayTitle also fills PathTitlePlate and PathTitlePlate02 here.
		checkDisplayChara();
		chackDisplayTitle();
		SysDownload.CreateInput(TagName);
		//スキルの説明はアセットがスパゲッティなので１行で指定
		m_downloadPath.Add("ScriptableObject/Skill/SkillStar.asset");
		// Issues every request at once without waiting for completion; the coroutine then yields a
		// single frame.
		download(m_downloadPath);
		yield return null;
	}

	private void download(List<string> paths) {
		int depth = paths.Count;
		for (int i = 0; i < depth; i++) {
			// Each asset is registered under TagName, so AppTagManager.ReleaseTags in
			// UnloadResource frees them all together.
			AppResourceManager.Download(paths[i], TagName);
		}
	}

	/// <summary>
	/// リソースのアンロード.
	/// </summary>
	public void UnloadResource() {
		AppTagManager.ReleaseTags(TagName);
		SysString.UnloadCategory(stringIdList);
	}

	/// <summary>
	/// 生成処理.
	/// </summary>
	public IEnumerator Init() {
		//画面遷移中は暗転
		AppUICollider.On();

		int stringLength = stringIdList.Length;
		for (int count = 0; count < stringLength; count++) {
			// Categories are requested and awaited one after another, polling once per frame.
			// MenuProfileDialogManager, added below, reads Profile strings in its field
			// initializers, so this wait has to finish first.
			FixedStringManager.Instance.LoadCategoryAsync(stringIdList[count]);
			while (!FixedStringManager.Instance.IsLoaded(stringIdList[count])) {
				yield return null;
			}
		}

		//ライブラリ追加
		this.gameObject.AddComponent<MenuProfileDialogManager>();
		this.gameObject.AddComponent<MenuProfileAPIManager>();

		// Profile作成
		Profile = AppUIManager.CreateInstance(PathProfile, App.UI.Main, TagName);

		yield return null;
	}

	/// <summary>
	/// UpdateStart.
	/// </summary>
	public void UpdateStart() {
		// Profile is only assigned in Init, so Init must have completed before this call.
		Profile.GetComponent<MenuProfileMain>().OnStart();
	}

	/// <summary>
	/// キャラクター画像に必要なダウンロードリスト登録
	/// </summary>
	private void checkDisplayChara() {
		UserObject user = SysUser.Instance;
		//どこかでユーザーダミーに変わっていた場合のセーフティ
		if (user.u_deck_favorite.Length == 0 || user.u_deck_favorite[0] == null) {
			// Falls back to a single fixed card image instead of the favourite deck's cards.
			m_downloadPath.Add("Img/Card01/Card01_000_000.png");
			return;
		}
		UDeckFavoriteObject DeckFavorite = user.u_deck_favorite[0];

		//キャラクター画像を表示する為にカードIDが必要！
		long?[] ids = SysUser.GetUnitArray(Sys.UnitType.Favorite, DeckFavorite.deck_no);
		// Builds one entry per deck slot, in slot order: a filled slot contributes its card_id and
		// an empty one contributes -1. For example, slots {card with card_id 12, empty} give [12,
		// -1].
		int depth = ids.Length;
		List<int> charaNumList = new List<int>();
		for (int i = 0; i < depth; i++) {
			long? id = ids[i];
			if (id.HasValue) {
				int num = SysUser.GetCardObject(id.Value).card_id;
				charaNumList.Add(num);
			} else {
				charaNumList.Add(-1);
			}
		}
		// Registers the card detail assets for these cards under TagName, rather than adding them
		// to m_downloadPath.
		SysDownload.DialogCardDetail(charaNumList, TagName);
	}

	/// <summary>
	/// 称号１のパスを取得して格納する＆ダウンロードリストを登録する
	/// 称号２があるか確認して格納する＆ダウンロードリストを登録する
	/// </summary>
	private void chackDisplayTitle() {
		UserObject user = SysUser.Instance;

		//称号１
		string title01 = SysPath.GetTitle(user.title_id);
		PathTitlePlate = title01;  //プロフィールダイアログやお届けプロフィールダイアログで参照する用
		// The first title plate is always queued; the second is queued only when title_id2 has a
		// value.
		m_downloadPath.Add(PathTitlePlate);

		//称号２
		if (user.title_id2.HasValue) {
			string title02 = SysPath.GetTitle(user.title_id2.Value);
			PathTitlePlate02 = title02; //プロフィールダイアログやお届けプロフィールダイアログで参照する用
			m_downloadPath.Add(PathTitlePlate02);
		} else {
			// Set explicitly so that readers of PathTitlePlate02 can treat null as meaning there
			// is no second title.
			PathTitlePlate02 = null;
		}
	}

}
