/*
 * Keeps the skill data sets and the guest list for unit selection. The skill data sets are loaded
 * through AppResourceManager. SetGuestList builds the guest list from friend and guest arrays, an
 * optional camp member and the previously chosen guest. The list is then sorted so the entries to
 * show first come first. The chosen guest is stored from outside through SetcurrentGuestInfo,
 * usually with an entry found by GetGuestPlayerInfo. Each later SetGuestList call re-adds that
 * entry when a fresh request no longer returns it. Each SetGuestList call replaces the list, so
 * references to the old list keep the old entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DigestUnitSelDataManager : MonoSingleton<DigestUnitSelDataManager>
{
	/// <summary>
	/// Each skill data set stays null until its Set method runs; every Set call replaces the
	/// reference with whatever AppResourceManager.Load returns.
	/// </summary>
	private SkillStarDataSet m_skillStarDataSet;
	private SkillLinkDataSet m_skillLinkDataSet;
	private SkillAdlibDataSet m_skillAdlibDataSet;
	private SkillEventDataSet m_skillEventDataSet;

	/// <summary>
	/// A new list is made on each SetGuestList call and is null before the first one;
	/// GetGuestPlayerInfo treats null and empty alike.
	/// </summary>
	private List<DigestData.GuestInfo> m_guestInfoList;
	/// <summary>
	/// Matched by playerId against the rebuilt list and appended when absent, so a guest picked
	/// earlier stays in the list even if the latest request did not return it.
	/// </summary>
	private DigestData.GuestInfo m_currentGuestInfo;

	public SkillStarDataSet SkillStarData
	{
		get { return m_skillStarDataSet; }
	}

	public SkillLinkDataSet SkillLinkData
	{
		get { return m_skillLinkDataSet; }
	}

	public SkillAdlibDataSet SkillAdlibData
	{
		get { return m_skillAdlibDataSet; }
	}

	public SkillEventDataSet SkillEventData
	{
		get { return m_skillEventDataSet; }
	}

	public List<DigestData.GuestInfo> GuestInfoList
	{
		get { return m_guestInfoList; }
	}

	/// <summary>
	/// Write-only: this class reads the value only inside SetGuestList.
	/// </summary>
	public DigestData.GuestInfo SetcurrentGuestInfo
	{
		set
		{
			m_currentGuestInfo = value;
		}
	}

	public void SetSkillStarData(string skillLinkAssetPath, string tagName)
	{
		m_skillStarDataSet = AppResourceManager.Load<SkillStarDataSet>(skillLinkAssetPath, tagName);
	}

	public void SetSkillLinkData(string skillLinkAssetPath, string tagName)
	{
		m_skillLinkDataSet = AppResourceManager.Load<SkillLinkDataSet>(skillLinkAssetPath, tagName);
	}

	public void SetSkillAdlibData(string skillAdlibAssetPath, string tagName)
	{
		m_skillAdlibDataSet = AppResourceManager.Load<SkillAdlibDataSet>(skillAdlibAssetPath, tagName);
	}

	public void SetSkillEventData(string skillEventAssetPath, string tagName)
	{
		m_skillEventDataSet = AppResourceManager.Load<SkillEventDataSet>(skillEventAssetPath, tagName);
	}

	/// <summary>
	/// Entries are added as friends, then guests, then the camp member, then the stored current
	/// guest, and the whole list is sorted last; List.Sort is not stable, so entries that compare
	/// equal may come out in any order.
	/// </summary>
	public void SetGuestList(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friendListObjects, Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] guestListObjects, bool eventFlag)
	{
		m_guestInfoList = new List<DigestData.GuestInfo>();
		setGuestList(Sys.DigestGuestType.Friend, friendListObjects);
		setGuestList(Sys.DigestGuestType.Guest, guestListObjects);

		if (DigestUnitSelUtil.EventCampFlag)
		{
			setCampMember();
		}

		// The camp member uses playerId 0, so a stored guest with id 0 is found as that entry and
		// is not added again.
		if (m_currentGuestInfo != null)
		{
			DigestData.GuestInfo guestInfo = GetGuestPlayerInfo(m_currentGuestInfo.playerId);
			if (guestInfo == null)
			{
				m_guestInfoList.Add(m_currentGuestInfo);
			}
		}

		eventFlag = true;

		if (eventFlag)
		{
			m_guestInfoList.Sort(compareSortEvent);
		}
		else
		{
			m_guestInfoList.Sort(compareSort);
		}

	}

	/// <summary>
	/// Builds one entry from the camp's beforeCardObject with playerId 0; playerRank, titles,
	/// lastLogin, adlibSkillLevel, intimacy and team are not assigned here.
	/// </summary>
	private void setCampMember()
	{
		var campInfo = AppScene<AppSceneDigest>.Instance.data.Digest.CampInfo;
		var charaObject = SysMaster.GetCharaObjectFromCardID(campInfo.beforeCardObject.card_id);
		string playerName = SysString.GetCharaFullName(charaObject.chara_id);

		DigestData.GuestInfo guestInfo = new DigestData.GuestInfo();
		guestInfo.guestType = Sys.DigestGuestType.CampMember;
		guestInfo.playerId = 0u;
		guestInfo.playerName = playerName;
		guestInfo.cardId = campInfo.beforeCardObject.card_id;
		guestInfo.cardLevel = campInfo.beforeCardObject.card_level;

		guestInfo.starSkillLevel = campInfo.beforeCardObject.star_level;

		// 特訓状態
		guestInfo.specialtraining = campInfo.beforeCardObject.specialtraining;
		// ステータスタイプ
		guestInfo.attr = AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType;

		bool boostFlag = false;
		double? parameterCoefficient = null;

		// A card that has boost info gets boostFlag set, and its parsed coefficient goes into
		// GetCardParamator, so boosted cards get their parameters from that coefficient.
		var boostCardInfo = DigestUnitSelUtil.GetBoostCardInfo(guestInfo.cardId);
		if (boostCardInfo != null)
		{
			boostFlag = true;
			// double.Parse throws if parameter_coefficient is null or not a number; it reads
			// the string with the invariant culture.
			parameterCoefficient = double.Parse(boostCardInfo.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture);
		}

		guestInfo.boostFlag = boostFlag;
		guestInfo.parameterCoefficient = parameterCoefficient;

		// 各能力パラメータ
		var actParam = SysMaster.GetCardParamator(guestInfo.cardId, guestInfo.cardLevel, guestInfo.specialtraining, guestInfo.parameterCoefficient);
		guestInfo.paramAction = actParam.action;
		guestInfo.paramComedy = actParam.comedy;
		guestInfo.paramSerious = actParam.serious;
		// Sum of the three stats, e.g. action 1200, comedy 800, serious 500 gives 2500.
		guestInfo.paramTotal = (actParam.action + actParam.comedy + actParam.serious);

		m_guestInfoList.Add(guestInfo);
	}


	/// <summary>
	/// A null array adds nothing; every element becomes one entry tagged with the given type.
	/// </summary>
	private void setGuestList(Sys.DigestGuestType type, Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] friendListObjects)
	{
		if (friendListObjects == null)
		{
			return;
		}

		int page = friendListObjects.Length;
		for (int i = 0; i < page; i++)
		{
			Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject f = friendListObjects[i];

			DigestData.GuestInfo guestInfo = new DigestData.GuestInfo();
			guestInfo.guestType = type;
			guestInfo.playerId = f.player_id;
			guestInfo.playerName = f.player_name;
			guestInfo.playerRank = f.player_rank;
			guestInfo.titleId = f.title_id;
			guestInfo.titleIdSub = f.title_id2;
			guestInfo.lastLogin = SysRequest.StringToDate(f.last_access_date);
			guestInfo.addFriendPoint = f.add_friend_point;

			/// ゲストデータ：各属性ステータス
			// ステータスタイプ
			int typeNo = AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType - 1;
			var deckPerformance = f.deck_performance[typeNo];

			// 使用ステータスタイプのキャラの master_id
			var charaObject = SysMaster.GetCharaObjectFromCardID(deckPerformance.card_id);

			// カードID
			guestInfo.cardId = deckPerformance.card_id;
			// カードレベル
			guestInfo.cardLevel = deckPerformance.card_level;
			// ☆スキルレベル
			guestInfo.starSkillLevel = deckPerformance.star_level;
			// アドリブスキルレベル
			guestInfo.adlibSkillLevel = SysUser.GetAdlibSkillLevel(deckPerformance.specialtraining);
			// 特訓状態
			guestInfo.specialtraining = deckPerformance.specialtraining;
			// 信頼度
			guestInfo.intimacy = deckPerformance.intimacy;
			// ステータスタイプ
			guestInfo.attr = AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType;

			// チーム
			guestInfo.team = charaObject.team_type;

			bool boostFlag = false;
			double? parameterCoefficient = null;

			// Same boost handling as for the camp member.
			var boostCardInfo = DigestUnitSelUtil.GetBoostCardInfo(guestInfo.cardId);
			if (boostCardInfo != null)
			{
				boostFlag = true;
				parameterCoefficient = double.Parse(boostCardInfo.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture);
			}

			guestInfo.boostFlag = boostFlag;
			guestInfo.parameterCoefficient = parameterCoefficient;

			// 各能力パラメータ
			var actParam = SysMaster.GetCardParamator(guestInfo.cardId, guestInfo.cardLevel, guestInfo.specialtraining, guestInfo.parameterCoefficient);
			guestInfo.paramAction = actParam.action;
			guestInfo.paramComedy = actParam.comedy;
			guestInfo.paramSerious = actParam.serious;
			guestInfo.paramTotal = (actParam.action + actParam.comedy + actParam.serious);

			m_guestInfoList.Add(guestInfo);
		}
	}

	/// <summary>
	/// Sorts in descending order: returning 1 when x is smaller puts the larger value first. Keys
	/// are guestType's underlying value, then the stat that matches the scene's attrType, then the
	/// newer lastLogin.
	/// </summary>
	private int compareSort(DigestData.GuestInfo x, DigestData.GuestInfo y)
	{
		int z = 0;
		int w = 0;

		// 属性値
		switch (AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType)
		{
			// Any attrType not listed falls through to the comedy stat.
			case (int)Sys.AttrType.Comedy:
			default:
				z = x.paramComedy;
				w = y.paramComedy;

				break;
			case (int)Sys.AttrType.Action:
				z = x.paramAction;
				w = y.paramAction;

				break;
			case (int)Sys.AttrType.Serious:
				z = x.paramSerious;
				w = y.paramSerious;

				break;
		}

		// Convert.ToInt32 gives the enum's underlying number, so the guest type with the higher
		// value is listed first.
		int int_x = Convert.ToInt32(x.guestType);
		int int_y = Convert.ToInt32(y.guestType);

		if (int_x < int_y)
		{ return 1; }
		if (int_x > int_y)
		{ return -1; }
		if (z < w)
		{ return 1; }
		if (z > w)
		{ return -1; }
		if (x.lastLogin < y.lastLogin)
		{ return 1; }
		if (x.lastLogin > y.lastLogin)
		{ return -1; }
		return 0;
	}

	/// <summary>
	/// Like compareSort, but boosted cards come first. For example, a boosted friend with comedy
	/// 500 is placed before an unboosted guest with comedy 900, whatever their guest types.
	/// </summary>
	private int compareSortEvent(DigestData.GuestInfo x, DigestData.GuestInfo y)
	{
		int z = 0;
		int w = 0;

		// 属性値
		switch (AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType)
		{
			case (int)Sys.AttrType.Comedy:
			default:
				z = x.paramComedy;
				w = y.paramComedy;

				break;
			case (int)Sys.AttrType.Action:
				z = x.paramAction;
				w = y.paramAction;

				break;
			case (int)Sys.AttrType.Serious:
				z = x.paramSerious;
				w = y.paramSerious;

				break;
		}

		// ブーストカード
		if (Convert.ToInt32(x.boostFlag) < Convert.ToInt32(y.boostFlag))
		{ return 1; }
		if (Convert.ToInt32(x.boostFlag) > Convert.ToInt32(y.boostFlag))
		{ return -1; }
		// ゲスト:自分・キャンペーンメンバー
		if (Convert.ToInt32(x.guestType) < Convert.ToInt32(y.guestType))
		{ return 1; }
		if (Convert.ToInt32(x.guestType) > Convert.ToInt32(y.guestType))
		{ return -1; }

		// 属性値順
		if (z < w)
		{ return 1; }
		if (z > w)
		{ return -1; }

		// ログイン更新日
		if (x.lastLogin < y.lastLogin)
		{ return 1; }
		if (x.lastLogin > y.lastLogin)
		{ return -1; }
		return 0;
	}

	/// <summary>ゲスト情報取得</summary>
	public DigestData.GuestInfo GetGuestPlayerInfo(uint guestPlayerId_)
	{
		// Returns null for a null or empty list or when no id matches; when ids repeat, the first
		// match in list order is returned.
		if (m_guestInfoList == null || m_guestInfoList.Count == 0)
		{ return null; }

		// リスト内から playerId が一致するものを取得
		DigestData.GuestInfo guestInfo = null;

		int iMax = m_guestInfoList.Count;
		for (int i = 0; i < iMax; i++)
		{
			if (m_guestInfoList[i].playerId == guestPlayerId_)
			{
				guestInfo = m_guestInfoList[i];

				break;
			}
		}

		return guestInfo;
	}

}
