/*
 * Builds one view record for each master title of a requested type. Each record combines master
 * data (name, explanation, first reward item) with the user's progress, stored as State flags for
 * opened, equipped as main, equipped as sub and reward received. ReCreate refreshes only that
 * State after user data changes and leaves names and reward text as first built. Download requests
 * the title image under the TitleList tag, and the nested Reward helpers turn a reward type,
 * option id and count into display text or an icon.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;
using System.Collections.Generic;

/// <summary>メニュー称号リスト情報クラス.</summary>
public class MenuTitleListData
{
	public int titleId;
	public string titleName;
	public string explain;
	public int eventType;
	public int rewardType;
	public int? optionId;
	public int rewardNum;
	public State state;
	/// <summary>
	/// Starts null; the list cell caches the image here the first time it loads it.
	/// </summary>
	public UnityEngine.Texture texture;

	/// <summary>
	/// Built once in create; ReCreate does not touch it.
	/// </summary>
	public string rewardBody;

	public class State
	{
		public bool open;
		public bool main;
		public bool sub;
		public bool get;
	}

	public AppResourceManager.Request[] Download()
	{
		return new AppResourceManager.Request[]
		{
			AppResourceManager.Download(SysPath.GetTitle(titleId), "TitleList"),
		};
	}

	public void ReCreate()
	{
		state = createState(titleId);
	}

	public static List<MenuTitleListData> Create(Sys.TitleType type_)
	{
		var list = new List<MenuTitleListData>();
		// Order follows the master table; titles of other types are skipped.
		foreach (var tData in SysMaster.Instance.m_title)
		{
			if (type_ != (Sys.TitleType)tData.title_type)
			{
				continue;
			}

			list.Add(create(tData));
		}

		return list;
	}

	private static MenuTitleListData create(MTitle.MTitleObject mTitle_)
	{
		var data = new MenuTitleListData();
		data.titleId = mTitle_.title_id;
		data.titleName = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Title, mTitle_.title_name_id);
		data.explain = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_TitleText, mTitle_.get_explanation_id);
		data.eventType = mTitle_.title_type;

		var itemInfo = mTitle_.reward.item_event_info;
		// A title without reward items gets type 0, option 0 and count 0, so GetRewardName returns
		// NoItem because the count is not above zero.
		if(itemInfo != null && itemInfo.Length > 0)
		{
			data.rewardType = itemInfo[0].type;
			data.optionId = itemInfo[0].option_id;
			data.rewardNum = itemInfo[0].num;
		}
		else
		{
			data.rewardType = 0;
			data.optionId = 0;
			data.rewardNum = 0;
		}

		// 称号報酬仕様変更。data.rewardBodyにFontColor付きで文言代入。
		data.rewardBody = MenuTitleListData.Reward.GetRewardName(data.rewardType, data.optionId, data.rewardNum);
		data.state = createState(data.titleId);

		return data;
	}

	private static State createState(int titleId_)
	{
		var uData = SysUser.GetTitleObject(titleId_);

		var state = new State();
		// Main and sub are checked separately, so both flags are true if the same id sits in both
		// equip slots.
		state.main = SysUser.Instance.title_id == titleId_;
		state.sub = SysUser.Instance.title_id2 == titleId_;

		// A user record means the title is obtained, and receipt_flag above 0 means its reward was
		// received; with no record, both flags stay false.
		if (uData != null)
		{
			state.open = true;
			state.get = uData.receipt_flag > 0 ? true : false;
			return state;
		}

		state.open = false;
		state.get = false;
		return state;
	}

	/// <summary>報酬系.</summary>
	public static class Reward
	{
		/// <summary>string定数.</summary>
		public class RewardString
		{
			public string name;
			public string suffix;

			public RewardString(string name_,string suffix_)
			{
				name = name_;
				suffix = suffix_;
			}
		}

		/// <summary>報酬アイテム無し定義.</summary>
		public static readonly string NoItem = "[323232FF]-";

		/// <summary>ミュージック系か.</summary>
		public static bool IsTypeMusic(int itemType_)
		{
			var result = false;

			// Only item type 21 counts as music.
			if (itemType_ == 21)
			{
				result = true;
			}

			return result;
		}

		/// <summary>報酬アイテム名.</summary>
		public static string GetRewardName(int itemType_, int? optionId_, int num_)
		{
			// A count of 0 or less yields NoItem; a count of 3 yields the template filled with the
			// item name, the formatted 3 and the unit.
			if (num_ > 0)
			{
				return rewardName(GetName(itemType_, optionId_), GetRewardNum(itemType_, optionId_, num_), GetSuffix(itemType_, optionId_));
			}

			return NoItem;
		}

		public static UnityEngine.Texture GetIcon(int itemType_, int? optionId_, string tagName_)
		{
			return AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetIcon(itemType_, optionId_), tagName_);
		}

		/// <summary>報酬単位.</summary>
		public static string GetSuffix(int itemType_, int? optionId_)
		{
			return SysString.GetRewardUnit(itemType_, optionId_);
		}

		/// <summary>報酬アイテムタイプ名.</summary>
		public static string GetName(int itemType_, int? optionId_)
		{
			return SysString.GetRewardItem(itemType_, optionId_, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
		}

		/// <summary>Number系チェック.</summary>
		public static string GetRewardNum(int itemType_, int? optionId_, int num_)
		{
			return SysString.GetRewardNum(itemType_, num_, optionId_);
		}

		/// <summary>括弧を合わせる.</summary>
		private static string rewardName(string name_, string body_, string unit_)
		{
			// The template takes {0} as the name, {1} as the formatted number and {2} as the unit.
			return string.Format(
				format: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1745),
				arg0: name_,
				arg1: body_,
				arg2: unit_
			);
		}
	}
}
