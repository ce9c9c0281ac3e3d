using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;

/// <summary>
/// 公演進行情報。公演選択(AppSceneDigest)で作られ、"digestInfo" として公演・エチュード・おでかけの各画面へ渡される
/// </summary>
public class DigestData
{
	/// <summary>
	/// ゲスト(サポート)情報
	/// </summary>
	public class GuestInfo
	{
		public Sys.DigestGuestType guestType;
		public uint playerId;
		public string playerName;
		public int playerRank;
		public int titleId;
		public int? titleIdSub;
		public DateTime lastLogin;
		public int? addFriendPoint;
		public int cardId;
		public int cardLevel;
		public int starSkillLevel;
		public int adlibSkillLevel;
		public int specialtraining;
		public int intimacy;
		public int attr;
		public int team;
		public bool boostFlag;
		public double? parameterCoefficient;
		public int paramAction;
		public int paramComedy;
		public int paramSerious;
		public int paramTotal;
	}

	/// <summary>
	/// ユニット情報(デッキ番号ごと)
	/// </summary>
	public class DeckInfo
	{
		public UDeckPerformanceObject deckInfo;
		// 画面に入った時のカード構成(DigestUnitSelUtil.GetUnitNumString)。変更されたデッキの判定に使う
		public string deckHash;
		// ブースト値ごとの満足度
		public long[] satisfyPoint = new long[6];
		public List<SysUser.SkillParamator> skillLinlList = new List<SysUser.SkillParamator>();
		public List<long> supporCardtList = new List<long>();
	}

	/// <summary>
	/// 公演の基本情報
	/// </summary>
	public class BasicInfoData
	{
		public int programId;
		public int programType;
		public int id;
		public int nameId;
		public int level;
		public int maxLevel;
		public int attrType;
		public int addPerformanceLevel;
	}

	/// <summary>
	/// 選択状態
	/// </summary>
	public class PlayInfoData
	{
		public int SelectedDeckNo;
		public int SelectedBoostNo;
		public uint GuestPlayerId;
		public Sys.DigestGuestType GuestType;

		public bool IsGuest()
		{
			return GuestType != Sys.DigestGuestType.None;
		}

		public bool IsCampMember()
		{
			return GuestType == Sys.DigestGuestType.CampMember;
		}

		/// <summary>
		/// 指定プレイヤーがゲストとして選択中か
		/// </summary>
		public bool IsChoosing( uint playerId )
		{
			return IsGuest() && GuestPlayerId == playerId;
		}
	}

	/// <summary>
	/// イベント情報
	/// </summary>
	public class EventInfoData
	{
		public int eventId;
		public int boostId;
		public int? unit_name_id;
		public int? item_icon_id;
		public int? event_point_name_id;
		public DateTime eventCloseDate = DateTime.MinValue;
		public DateTime eventEndDate = DateTime.MinValue;
		public long eventPointBefore;
		public long eventPointAfter;
		public long eventPointGet;
		public List<MEventBoostCardObject> boostCardList;
		public ItemEventInfoRootObject eventReward;
		public long? seasonCharBonus;
		public long? boostSetPoint;
		public long? eventLinkSkillPoint;
	}

	/// <summary>
	/// リザルト表示用
	/// </summary>
	public class ResultInfoData
	{
		// 公演前の所持コイン
		public long CurrentCoin;
	}

	/// <summary>
	/// 公演(ダイジェスト)・おでかけ固有の情報
	/// </summary>
	public class Digest
	{
		public class BasicInfoDigest
		{
			public int cardId;
			public int type;
			public int teamType;
		}

		public class PointDigest
		{
			public uint need;
			public uint gave;
			public uint remain;
		}

		public struct MemberSatisfyPoint
		{
			public long card1Point;
			public long card2Point;
			public long card3Point;
			public long card4Point;
			public long card5Point;
		}

		public class DeckPointDigest
		{
			// ブースト値ごとのメンバー別満足度
			public MemberSatisfyPoint[] memberSatisfyPoint = new MemberSatisfyPoint[6];
		}

		public class EventInfoDigest
		{
			// 緊急公演の発生
			public bool emergencyOpenFlag;
			public int emergencyProgramId;
			public int emergencyPerformanceId;
		}

		public class OutingInfoDigestData
		{
			public bool emergencyOpenFlag;
			public int emergencyProgramId;
			public int emergencyOutingId;
			public int emergencySpotId;
		}

		public class OutingInfoDigest
		{
			public int outing_id;
			public int spot_id;
			public bool isAddOutingLevel;
			public bool isNewOutingSpot;
			public OutingInfoDigestData outingInfoDigest = new OutingInfoDigestData();
		}

		public class CampInfoDigest
		{
			public UEventTrainingCardObject beforeCardObject = new UEventTrainingCardObject();
			public bool addPerformanceLevelFlag;
		}

		public BasicInfoDigest BasicInfo = new BasicInfoDigest();
		public PointDigest Point = new PointDigest();
		public Dictionary<int, DeckPointDigest> DeckPoint = new Dictionary<int, DeckPointDigest>();
		public EventInfoDigest EventInfo = new EventInfoDigest();
		public OutingInfoDigest OutingInfo = new OutingInfoDigest();
		public CampInfoDigest CampInfo = new CampInfoDigest();
	}

	/// <summary>
	/// エチュード固有の情報
	/// </summary>
	public class Etude
	{
		public class BasicInfoEtude
		{
			public string rivalLeader;
			public string rivalMob1;
			public string rivalMob2;
			public string rivalMob3;
			public string rivalMob4;
			public string rivalMob5;
		}

		public class PointEtude
		{
			public uint need;
			public uint max;
		}

		public class DeckPointEtude
		{
			// アドリブ発動率
			public double adlibRateLead;
			public double adlibRateGuest;
			// ブースト値ごとのポイント(発動無し・主演のみ・ゲストのみ・両方)と加算分
			public long[] pointDefault;
			public long[] pointLead;
			public long[] pointGuest;
			public long[] pointFull;
			public long[] addPointLead;
			public long[] addPointGuest;
		}

		public class EventInfoEtude
		{
			public int? m_rivalNameId;
			public long remainingPoint;
			// アドリブ発動の抽選結果
			public bool adlibLead;
			public bool adlibGuest;
		}

		public BasicInfoEtude BasicInfo = new BasicInfoEtude();
		public PointEtude Point = new PointEtude();
		public Dictionary<int, DeckPointEtude> DeckPoint = new Dictionary<int, DeckPointEtude>();
		public EventInfoEtude EventInfo = new EventInfoEtude();
	}

	/// <summary>
	/// 応援(投票)イベント固有の情報
	/// </summary>
	public class Vote
	{
		public class EventInfoVote
		{
			public long eventVoteBefore;
			public long eventVoteAfter;
			public long eventVoteGet;
		}

		public EventInfoVote EventInfo = new EventInfoVote();
	}

	/// <summary>
	/// 公演進行情報
	/// </summary>
	public class Info
	{
		public BasicInfoData BasicInfo = new BasicInfoData();
		public PlayInfoData PlayInfo = new PlayInfoData();
		public EventInfoData EventInfo = new EventInfoData();
		public ResultInfoData ResultInfo = new ResultInfoData();
		// デッキ番号 → ユニット情報
		public Dictionary<int, DeckInfo> DeckInfo = new Dictionary<int, DeckInfo>();
		public Digest Digest = new Digest();
		public Etude Etude = new Etude();
		public Vote Vote = new Vote();
	}
}
