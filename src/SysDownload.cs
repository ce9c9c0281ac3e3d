/*
 * Requests asset downloads through AppResourceManager.Download for screens, dialogs, cards, items
 * and event rewards, and tags each request with a name. The overloads that take collections or
 * info objects build paths with SysPath and pass each one to the single-path Download, which
 * forwards with a null third argument. User-based helpers read the current user through
 * SysUser.Instance, and reward helpers read master lists through SysMaster. The card helpers also
 * request the shared skill assets and card icon 0 before any per-card assets, so the same paths
 * are often requested more than once in one call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using UnityEngine;
using Comm.Core.Api.GenericObjects.User;

// ***************************************************************************
//
//! ダウンロード
//
// ***************************************************************************

/// <summary>ダウンロード.</summary>
public static class SysDownload
{

	//===========================================================================
	// メンバースタティック変数

	public static string TagName = "SysDownload";


	//===========================================================================
	// プロパティ static

	/// <summary>ユーザ情報.</summary>
	private static Comm.Core.Api.GenericObjects.User.UserObject User {
		// Reads SysUser.Instance on every access, so each use of User in the loops below fetches
		// the current instance again rather than a stored copy.
		get { return SysUser.Instance; }
	}

	/// <summary>マスタ情報.</summary>
	private static Comm.Core.Api.GenericObjects.Master.MasterObject Master {
		get { return SysMaster.Instance; }
	}

	//===========================================================================
	// メソッド static

	public static void Download(string[] paths, string tagName)
	{
		// Blank entries are skipped through the IsNullOrWhiteSpace extension, so {"a.png", "", "
		// "} issues one download; a null array throws when Length is read.
		int n = paths.Length;
		for (int i=0; i<n; ++i) {
			string p = paths[i];
			if (p.IsNullOrWhiteSpace()) continue;
			Download(p, tagName);
		}
	}

	/// <summary>
	/// Applies the same blank-entry skip as the array overload, but to a List.
	/// </summary>
	public static void Download(List<string> paths, string tagName)
	{
		int n = paths.Count;
		for (int i=0; i<n; ++i) {
			string p = paths[i];
			if (p.IsNullOrWhiteSpace()) continue;
			Download(p, tagName);
		}
	}

	/// <summary>
	/// Unlike the array and List overloads, this one has no blank check and forwards every entry as
	/// it stands.
	/// </summary>
	public static void Download(ReadOnlyCollection<string> paths, string tagName)
	{
		int n = paths.Count;
		for (int i=0; i<n; ++i) {
			Download(paths[i], tagName);
		}
	}

	/// <summary>ダウンロード.</summary>
	/// <param name="path">対象のAssetBundleのパス.</param>
	public static void Download(string path, string tagName)
	{
		// Every other download path in this class ends here.
		AppResourceManager.Download(path, tagName, null);
	}

	/// <summary>
	/// The icon path comes from the item type and option_id, but the request is tagged with the
	/// static TagName, not the tagName argument.
	/// </summary>
	public static void Download(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject info, string tagName)
	{
		var optionId = info.option_id;
		var itemType = info.type;
		var path = SysPath.GetIcon(itemType, optionId);
		Download(path, SysDownload.TagName);
	}

	public static void Download(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] infoArray, string tagName)
	{
		// A null array returns without any request; a null element would throw when its option_id
		// is read.
		if (infoArray == null) return;
		int count = infoArray.Length;
		for (int i=0; i<count; ++i) {
			Download(infoArray[i], tagName);
		}
	}

	//---------------------------------------------------------------------------
	public static void UserItems(string tagName)
	{
		// Item 0 is requested before the null and empty checks, so it is fetched even when the
		// user owns no items.
		Download(SysPath.GetItem(0), tagName);
		if (User.u_item == null) return;
		int c = User.u_item.Length;
		if (c == 0) return;

		for (int i=0; i<c; ++i) {
			int id = User.u_item[i].item_id;
			var path = SysPath.GetItem(id);
			Download(path, tagName);
		}

		// Items 1, 2, 3 and 97 are reached only when the user owns at least one item; 97 is tagged
		// with the static TagName instead of tagName.
		Download(SysPath.GetItem(1), tagName);
		Download(SysPath.GetItem(2), tagName);
		Download(SysPath.GetItem(3), tagName);

		Download(SysPath.GetItem(97), TagName);
	}

	//---------------------------------------------------------------------------
	public static void UserCards(string tagName)
	{
		// The shared assets are requested before the null check, so they are fetched even when
		// u_card is null or empty.
		userDefaultCardIcon(tagName);
		userSkillAsset(tagName);

		if(User.u_card == null) { return; }

		int c = User.u_card.Length;
		if (c == 0) return;

		for (int i=0; i<c; ++i) {
			// Each DialogCardDetail(int) call requests the skill assets and icon 0 again; with
			// three cards those are requested four times, and any deduplication is left to
			// AppResourceManager.
			DialogCardDetail(User.u_card[i].card_id, tagName);
		}
	}

	public static void UserAlbum(string tagName)
	{
		// There is no null guard here, so a null u_card_album throws; the shared assets come only
		// through the per-card calls.
		int n = User.u_card_album.Length;
		for (int i=0; i<n; ++i) {
			DialogCardDetail(User.u_card_album[i].card_id, tagName);
		}
	}

	//---------------------------------------------------------------------------
	public static void UserMaterialCards(string tagName)
	{
		userDefaultCardIcon(tagName);
		userSkillAsset(tagName);

		if(User.u_card_material == null) { return; }

		int c = User.u_card_material.Length;
		if (c == 0) return;

		for (int i=0; i<c; ++i) {
			DialogCardDetail(User.u_card_material[i].card_id, tagName);
		}
	}

	//---------------------------------------------------------------------------
	public static void UserStorageCards(List<Comm.Core.Api.GenericObjects.User.UCard.UCardObject> storageUCardObjList_, string tagName_)
	{
		userDefaultCardIcon(tagName_);
		userSkillAsset(tagName_);

		// The guard tests the list passed in; a null storage list skips the whole loop.
		if(storageUCardObjList_ == null) { return; }

		int c = storageUCardObjList_.Count;
		if (c == 0) return;

		for (int i=0; i<c; ++i) {
			DialogCardDetail(storageUCardObjList_[i].card_id, tagName_);
		}
	}

	//---------------------------------------------------------------------------
	public static void VerifyCard(Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardOject, string path)
	{
		verify(path);
		// The ids are padded to three digits, so chara_id 5 and variation_no 12 give
		// "Img/Card02/Card02_005_012.png".
		verify(string.Format("Img/Card02/Card02_{0:000}_{1:000}.png", mCardOject.chara_id, mCardOject.variation_no));
		verify(string.Format("Img/Card03/Card03_{0:000}_{1:000}.png", mCardOject.chara_id, mCardOject.variation_no));
	}

	private static void verify(string path)
	{
		// The bool from IsDownloaded is not passed back, and verify itself returns nothing.
		AppResourceManager.IsDownloaded(path);
	}

	//---------------------------------------------------------------------------
	public static void Card01(int cardId, string tagName)
	{
		Download(SysPath.GetCardIcon(cardId), tagName);
	}

	//---------------------------------------------------------------------------
	public static void DialogCommon(string tagName)
	{
		// Hands a whole path collection to one of the collection overloads above; which one
		// depends on the type of Paths.
		Download(SysPath.Prefab.UI.Dialog.Paths, tagName);
	}

	//---------------------------------------------------------------------------
	public static void Scene()
	{
		// Nothing is requested when AppResourceManager.IsLocalOnly is set, and every request here
		// uses the static TagName.
		if (!AppResourceManager.IsLocalOnly) {
			DialogCommon(SysDownload.TagName);

			Download("Prefab/UI/CardIcon/CardIcon.prefab", TagName);
			Download("Prefab/3D/ShowMain/SdChr/SdChr01.prefab", TagName);
			Download("Prefab/3D/ShowMain/SdChr/SdChr_Kamekichi.prefab", TagName);
			Download("Prefab/3D/ShowMain/SdChr/SdChr_Sankaku.prefab", TagName);
			Download("Prefab/3D/Dialog/Dialog_Profile_SdChr01.prefab", TagName);
			Download("Prefab/3D/ScoutMain/Stage/Eff_KameGold.prefab", TagName);
			Download("Prefab/3D/ScoutMain/Stage/Eff_KameSilver.prefab", TagName);
			Download("Prefab/3D/ShowMain/EmoIcon/EmoIcon04.prefab", TagName);
			Download("Prefab/3D/ShowMain/EmoIcon/EmoIcon07.prefab", TagName);
			Download("Prefab/3D/ShowMain/EmoIcon/EmoIcon10.prefab", TagName);
			Download("Prefab/3D/ShowMain/EmoIcon/EmoIcon11.prefab", TagName);
			Download("Prefab/3D/ShowMain/EmoIcon/EmoIcon12.prefab", TagName);
			Download("ScriptableObject/Dialog/CardDetailSdChr.asset", TagName);
		}
	}

	//---------------------------------------------------------------------------
	public static void CreateBuy(string tagName)
	{
		var productList = SysMaster.Instance.m_product;
		// A null product list returns at once; each product yields
		// "Img/Item01/<icon_file_name>.png".
		if (productList == null) return;
		int n = productList.Length;
		for (int i = 0; i < n; ++i) {
			var p = productList[i];
			var path = string.Format("Img/Item01/{0}.png", p.icon_file_name);
			Download(path, tagName);
		}
	}


	//---------------------------------------------------------------------------
	public static void DialogLPSPEXP(string tagName)
	{
		// User items go first, followed by the icon of every master product.
		UserItems(tagName);

		CreateBuy(tagName);
	}

	//---------------------------------------------------------------------------
	public static void DialogMemberChange(string tagName)
	{
		UserCards(tagName);
	}

	public static void DialogMemberChangeAlbum(string tagName)
	{
		UserAlbum(tagName);
	}

	//---------------------------------------------------------------------------
	public static void DialogCardDetail(List<int> cardIDList, string tagName)
	{
		// The shared assets are requested here and then again inside each per-card call.
		userSkillAsset(tagName);
		userDefaultCardIcon(tagName);
		int n = cardIDList.Count;
		for (int i = 0; i < n; ++i) {
			SysDownload.DialogCardDetail(cardIDList[i], tagName);
		}
	}

	//---------------------------------------------------------------------------
	public static void DialogCardDetail(int card_id, string tagName)
	{
		userSkillAsset(tagName);
		userDefaultCardIcon(tagName);

		// Each card gets four assets: icon, Card02, Card03 and the SD character, each path built
		// by SysPath from the card id.
		Download(SysPath.GetCardIcon(card_id), tagName);

		Download(SysPath.GetCard02(card_id), tagName);
		Download(SysPath.GetCard03(card_id), tagName);

		Download(SysPath.GetSdChr(card_id), tagName);
	}



	//---------------------------------------------------------------------------
	public static void CreateReward(int item_type, int num, int? option_id, string tagName)
	{
		// The option_id may be null and is passed to SysPath.GetIcon unchanged.
		string path = SysPath.GetIcon(item_type, option_id);
		Download(path, tagName);
	}

	//---------------------------------------------------------------------------
	public static void CreateRankUp(string tagName)
	{
		Download("Prefab/UI/RankUp/RankUp.prefab", tagName);

		// RankUpSound
		Download(SysSound.GetRankUpSe().cueSheetAcbDownloadPath, tagName);
		// GetRankUpSe is called once for each half of the cue sheet, so both the acb and awb files
		// are fetched.
		Download(SysSound.GetRankUpSe().cueSheetAwbDownloadPath, tagName);
	}

	/// <summary>
	/// Removes by name the rank-up cue sheet that CreateRankUp downloads; call it once that sound
	/// is no longer needed.
	/// </summary>
	public static void UnloadCreateRankUp()
	{
		// RankUpSound
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetRankUpSe().cueSheetName);
	}

	//---------------------------------------------------------------------------
	public static void CreateBirthDay(string tagName)
	{
		Download("Prefab/UI/Tutorial/DialogContL_InputBirthday.prefab", tagName);
		Download("Prefab/UI/Tutorial/DialogContL_InputBirthday_Item.prefab", tagName);
	}

	//---------------------------------------------------------------------------
	public static void CreateInput(string tagName)
	{
		Download("ScriptableObject/Character/Character.asset", tagName);
	}

	//---------------------------------------------------------------------------
	public static void CreateGetRewardEventPt(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject, string tagName)
	{
		Download("Prefab/UI/Event/DialogContS_NextReward.prefab", tagName);

		// The prefab is requested before this point, so an empty array still fetches it, while a
		// null array throws here.
		var numberOfInfo = itemEventInfoObject.Length;
		if(numberOfInfo == 0){return;}
		for (int i = 0; i < numberOfInfo; i++)
		{
			var infoObject = itemEventInfoObject[i];
			if(infoObject == null){continue;}

			string path = SysPath.GetIcon(infoObject.type, infoObject.option_id);
			Download(path, tagName);
		}
	}

	//---------------------------------------------------------------------------
	public static void CreateGetEventRewardList
	(
		int  event_id,
		string  tagName
	)
	{

		// These three prefabs use the static TagName, while the reward icons below use the tagName
		// argument.
		Download("Prefab/UI/Event/DialogContL_Reward_Scroll.prefab",  TagName);
		Download("Prefab/UI/Event/DialogContL_Reward_Item01.prefab", TagName);
		Download("Prefab/UI/Event/DialogContL_Reward_Item02.prefab", TagName);


		// イベントpt報酬
		var eventPointRewardObjectList = SysMaster.GetEventPointRewardObjectList(event_id);
		// A null list counts as zero entries, so that section is skipped without asserting.
		int pointNum = eventPointRewardObjectList != null ? eventPointRewardObjectList.Count : 0 ;
		for (int i = 0; i < pointNum; ++i)
		{
			var eventPointRewardObject = eventPointRewardObjectList[i];
			if(eventPointRewardObject != null && eventPointRewardObject.reward != null && eventPointRewardObject.reward.item_event_info != null &&  0 < eventPointRewardObject.reward.item_event_info.Length){

				// Only the first item_event_info of a point reward supplies an icon; a reward with
				// missing data raises App.Assert and the loop moves on.
				var itemEventInfo = eventPointRewardObject.reward.item_event_info[0];
				var path = SysPath.GetIcon(itemEventInfo.type, itemEventInfo.option_id);
				Download(path, tagName);

			}else{
				App.Assert("ポイント報酬をAPIから取得できません");
				continue;

			}
		}
		// イベントループpt報酬
		var eventPointLoopRewardObjectList = SysMaster.GetEventPointLoopRewardObjectList(event_id);
		// Loop rewards follow the same rule: null means none, only the first info is used, and
		// gaps assert.
		int loopPointNum = eventPointLoopRewardObjectList != null ? eventPointLoopRewardObjectList.Count : 0 ;
		for (int i = 0; i < loopPointNum; ++i)
		{
			var loopRewardObject = eventPointLoopRewardObjectList[i];
			if(loopRewardObject != null && loopRewardObject.reward != null && loopRewardObject.reward.item_event_info != null &&  0 < loopRewardObject.reward.item_event_info.Length){
				var itemEventInfo = loopRewardObject.reward.item_event_info[0];
				var path = SysPath.GetIcon(itemEventInfo.type, itemEventInfo.option_id);
				Download(path, tagName);

			}else{
				App.Assert("ループ報酬をAPIから取得できません");
				continue;

			}
		}

		// イベントランキング報酬
		var rankingRewardList = SysMaster.GetEventRankingRewardObjectList(event_id);
		int rankingNum = rankingRewardList != null ? rankingRewardList.Count : 0 ;
		for (int i = 0; i < rankingNum ; ++i)
		{
			var rankingReward = rankingRewardList[i];
			if(rankingReward != null  && rankingReward.reward != null && rankingReward.reward.item_event_info != null){
				var infoList = rankingReward.reward.item_event_info;
				// Unlike point and loop rewards, every info entry of a ranking reward is
				// downloaded, and null entries assert and are skipped one by one.
				int num = infoList.Length;
				for (int j = 0; j <num; ++j)
				{
					if(infoList[j] != null){
						var info = infoList[j];
						var path = SysPath.GetIcon(info.type, info.option_id);
						Download(path, tagName);
					}else{
						App.Assert("ランキング報酬のアイテムをAPIから取得できません");
						continue;
					}
				}

			}else{
				App.Assert("ランキング報酬をAPIから取得できません");
				continue;

			}
		}
	}

	//---------------------------------------------------------------------------
	public static void CreateDialogResult_Petit(string tagName)
	{
		//ResultSound
		SysSound.CueSheetInfo seInfo = SysSound.GeResultSe();
		// The result sound's acb and awb files come first, then the next-reward prefab.
		Download(seInfo.cueSheetAcbDownloadPath, tagName);
		Download(seInfo.cueSheetAwbDownloadPath, tagName);
		string pathName = "Prefab/UI/Event/DialogContS_NextReward.prefab";
		Download(pathName, tagName);
	}

	//---------------------------------------------------------------------------
	public static void CreateDialogStopLesson(string tagName)
	{
		string pathName = "Prefab/UI/Dialog/DialogContM_Text.prefab";
		Download(pathName, tagName);
	}

	public static void CreateDialogLessonPartnerAll(int program_id, string tagName)
	{
		var pathName = "Prefab/UI/OutingSpotSel/DialogContL_LessonPartner.prefab";
		Download(pathName, tagName);
		var list_ds = SysMaster.GetProgramLessonSpotObjectList(program_id);
		// The prefab has already been requested when a missing spot list triggers the assert and
		// early return.
		if (list_ds == null) {
			App.Assert("program_id " + program_id.ToString() + " のSpotがありません");
			return;
		}
		for (int i=0, n=list_ds.Count; i<n; ++i) {
			var ptn_dss = list_ds[i].partner_ids;
			if (ptn_dss == null) continue;
			for (int n_ptn_dss=ptn_dss.Length, j=0; j<n_ptn_dss; ++j) {
				// Each partner yields two downloads, the card icon and the Card20 image, both
				// built from its pre and post filenames.
				Download(SysPath.GetCardIcon(ptn_dss[j].pre_filename, ptn_dss[j].post_filename), tagName);
				Download(SysPath.GetCard20(ptn_dss[j].pre_filename, ptn_dss[j].post_filename), tagName);
			}
		}
	}

	public static void CreateDialogLessonPartner(int program_id, int lesson_id, string tagName)
	{
		var LessonSpotObj = SysMaster.GetProgramLessonSpotObject(program_id, lesson_id);
		// Returns before any request when the spot is missing, unlike the All variant, which
		// fetches the prefab first; a null partner_ids would throw below.
		if (LessonSpotObj == null) { return; }
		var  pathName = "Prefab/UI/OutingSpotSel/DialogContL_LessonPartner.prefab";
		Download(pathName, tagName);
		var partner_ids = LessonSpotObj.partner_ids;
		// Here i holds the partner count and j is the index.
		for (int i = partner_ids.Length, j = 0; j<i; ++j){
			Download(SysPath.GetCardIcon(partner_ids[j].pre_filename, partner_ids[j].post_filename), tagName);
			Download(SysPath.GetCard20(partner_ids[j].pre_filename, partner_ids[j].post_filename), tagName);
		}
	}

	public static void CreatePreBg(string tagName){
		// Four fixed background assets, each tagged with the caller's tagName.
		Download("Prefab/3D/Mypage/Prep_Bg.prefab", tagName);
		Download("Img/3D/Mypage/Prep_Bg.png", tagName);
		Download("Img/StoryBg01/StoryBg01_004_01.png", tagName);
		Download("Img/StoryBg01/StoryBg01_028_01.png", tagName);
	}

	//===========================================================================
	// メソッドprivate

	private static void userDefaultCardIcon(string tagName)
	{
		// Card icon 0 is requested by every card helper in this class.
		Download(SysPath.GetCardIcon(0), tagName);
	}

	private static void userSkillAsset(string tagName)
	{
		// Both skill assets are requested at the start of every card helper.
		Download("ScriptableObject/Skill/SkillStar.asset"  , tagName);
		Download("ScriptableObject/Skill/SkillAdlib.asset", tagName);
	}
}
