/*
 * Fills the info panel for the card chosen on the training screen. It shows the icon, names,
 * current and next training and adlib levels, up to four items the next step needs, and the coin
 * cost against the coins held. SetInfo runs five setters in turn; SetItem and SetCoin each report
 * whether their requirement is met, and SetInfo calls the release delegate only when both are met,
 * otherwise the grey-out delegate. A null card puts every part into an empty state, and because
 * SetCoin returns false for null the grey-out delegate runs. Init supplies the two delegates;
 * without them SetInfo still updates the labels but leaves the button alone.
 */
using System.Collections.Generic;
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MItem;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;

public class MemberParamUpInfo : MonoBehaviour
{
	//-------------------------------------------------------------------------
	// Expose
	//-------------------------------------------------------------------------
	[SerializeField]
	GameObject			m_linkIcon			= null;
	[SerializeField]
	UILabel				m_labelByName		= null;
	[SerializeField]
	UILabel				m_labelName			= null;
	[SerializeField]
	UILabel				m_labelIconNum		= null;
	[SerializeField]
	List<UILabel>		m_labelItemNumList  = null;
	[SerializeField]
	UILabel				m_labelAdlibNum		= null;
	[SerializeField]
	List<GameObject>	m_imgItemList		= null;
	[SerializeField]
	UILabel				m_labelCoinNum		= null;
	[SerializeField]
	UILabel				m_labelRestCoin		= null;

	string				m_texture			= string.Empty;
	string				m_byName			= string.Empty;
	string				m_name				= string.Empty;
	string				m_currentSpecialtraining = string.Empty;
	string				m_futureSpecialtraining	 = string.Empty;
	string				m_currentAdlibSkillLevel = string.Empty;
	string				m_futureAdlibSkillLevel  = string.Empty;

	/// <summary>
	/// Number of item slots; ItemDataSet pads to this many entries for a null card and for training
	/// levels 0 to 2.
	/// </summary>
	const int			ItemMaxCount		= 4;

	int					m_useCoin			= 0;
	int					m_currentCoin		= 0;
	int					m_futureCoin		= 0;

	/// <summary>
	/// Supplied by Init; SetInfo calls one of these after every update.
	/// </summary>
	System.Action		m_grayedOutDel		= null;
	System.Action		m_grayedOutReleaseDel = null;

	//-------------------------------------------------------------------------
	// Public
	//-------------------------------------------------------------------------
  	public	void	Init(System.Action grayedOutDel_ = null, System.Action grayedOutReleaseDel_ = null)
	{
		m_grayedOutDel			= grayedOutDel_;
		m_grayedOutReleaseDel	= grayedOutReleaseDel_;
	}

	public	void	SetInfo(UCardObject uCardObj_)
	{		
		bool itemStat	= false;
		bool coinStat	= false;

		// カードとカードに紐づくデータが引数uCardObj_にnullで入っているかの判定にも使用
		// データが揃っているか
		SetTexture(uCardObj_);
		SetName(uCardObj_);
		SetParam(uCardObj_);
		itemStat		= SetItem(uCardObj_);
		coinStat		= SetCoin(uCardObj_);

		// Both checks must pass. Example: all items held but 200 coins short gives itemStat true
		// and coinStat false, so the button is greyed out.
		if(itemStat && coinStat)
		{
			if(m_grayedOutReleaseDel != null)
			{
				m_grayedOutReleaseDel();
			}
		}
		else
		{
			if(m_grayedOutDel != null)
			{
				m_grayedOutDel();		
			}
		}
	}

	//-------------------------------------------------------------------------
	// Private
	//-------------------------------------------------------------------------
	// カード画像
	void	SetTexture(UCardObject uCardObj_)
	{
		// Starts from the icon path for id 0 and switches to the card's own icon path when a card
		// is given.
		string texturePath  = SysPath.GetCardIcon(0);
		if(uCardObj_ != null)
		{
			texturePath = SysPath.GetCardIcon(uCardObj_.card_id);
		}
		
 		// The card icon prefab is created under m_linkIcon only on first use; later calls reuse
 		// child 0.
 		if(m_linkIcon.transform.childCount == 0)
		{
			AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", m_linkIcon, "Member");
		}
		GameObject cardIconObj	= m_linkIcon.transform.GetChild(0).gameObject;

		Texture cardTexture	= AppResourceManager.Load<Texture>(texturePath, "Member");
		cardIconObj.GetComponent<UICardIcon>().SetTexture(cardTexture);
		UICardIcon cardIcon = cardIconObj.GetComponent<UICardIcon>();

		if(uCardObj_ != null)
		{
			// The attribute, rarity and bloom come from the master card, and the team type from
			// its chara record.
			MCardObject cardObj		 	= SysMaster.GetCardObject(uCardObj_.card_id);
			MCharaObject charaObj		= SysMaster.GetCharaObject(cardObj.chara_id);

			// For a card, this id-based SetTexture is applied after the path-based texture set
			// above.
			cardIcon.SetTexture(cardObj.card_id, true, "Member");

			cardIcon.SetTraining(uCardObj_.specialtraining);
			cardIcon.EnableTraining(true);

			// グループ
			cardIcon.SetGroup((Sys.AttrType)cardObj.attr_type);
			cardIcon.EnableGroup(true);

			// クラス
			cardIcon.SetClass((Sys.TeamType)charaObj.team_type);
			cardIcon.EnableClass(true);

			// レアリティ
			cardIcon.SetRarity((Sys.Rarity)cardObj.rarity, cardObj.bloom);
			cardIcon.EnableRarity(true);
		}
		else
		{
			// With no card, every badge on the icon is hidden.
			cardIcon.EnableTraining(false);
			cardIcon.EnableGroup(false);
			cardIcon.EnableClass(false);
			cardIcon.EnableRarity(false);
		}

		var longTapHelper		= LongTapHelper.Get(cardIconObj);
		// OnLongTap is reset before adding, so repeated SetInfo calls do not stack handlers from
		// earlier cards; with no card no long-tap handler is attached.
		longTapHelper.OnLongTap	= null;
		if(uCardObj_ != null){
			longTapHelper.OnLongTap	+= () =>
			{
				MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(uCardObj_);
			};
		}
		cardIconObj.GetComponent<UICardIcon>().DisabledScrollViewItem();
	}

	// 名前
	void	SetName(UCardObject uCardObj_)
	{
		// Both labels keep the colour tag even when empty, so the prefix is the same in both
		// cases.
		if(uCardObj_ != null)
		{
			MCardObject cardObj	= SysMaster.GetCardObject(uCardObj_.card_id);
			string cardByName	= SysString.GetD_CardName(cardObj.card_name_id);
			string charaName	= SysString.GetCharaFullName(cardObj.chara_id);
			
			// The card's by-name is wrapped in the Bracket02 format string.
			m_labelByName.text	= "[323232FF]"+string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.Bracket02), cardByName);
			m_labelName.text	= "[323232FF]"+charaName;
		}
		else
		{
			m_labelByName.text	= "[323232FF]";
			m_labelName.text	= "[323232FF]";
		}
	}

	// それぞれのパラメ
	// スペシャル特訓. アドリブ

	void	SetParam(UCardObject uCardObj_)
	{
		string currentSpecialtraining	= string.Empty;
		string futureSpecialtraining	= string.Empty;
		string currentAdlibSkillLevel	= string.Empty;
		string futureAdlibSkillLevel	= string.Empty;

		if(uCardObj_ != null)
		{
			// Current and next values are shown against fixed maxima, 3 for training and 4 for
			// adlib, with the next value in a different colour tag. Example: specialtraining 1
			// gives 1/3 and 2/3, and adlib level L from GetAdlibSkillLevel(1) gives L/4 and L+1/4.
			int specialtraining		= uCardObj_.specialtraining;

			currentSpecialtraining	= "[323232FF]"+specialtraining.ToString() +"/"+ 3;
			futureSpecialtraining	= "[FF0099FF]"+(specialtraining+1).ToString()+"[323232FF]/"+3;
			
			currentAdlibSkillLevel	= "[323232FF]"+SysUser.GetAdlibSkillLevel(specialtraining)+"/"+ 4;			
			futureAdlibSkillLevel	= "[FF0099FF]"+(SysUser.GetAdlibSkillLevel(specialtraining) + 1).ToString()+"[323232FF]/" + 4;
		}
		else
		{
			// With no card, all four values read 0/0.
			currentSpecialtraining	= "[323232FF]0/0";
			futureSpecialtraining	= "[323232FF]0/0";
			
			currentAdlibSkillLevel	= "[323232FF]0/0";			
			futureAdlibSkillLevel	= "[323232FF]0/0";
		}

		// Mb_InfoSet02 takes two arguments, the current value and the next value.
		m_labelIconNum.text		= string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02),
            currentSpecialtraining, futureSpecialtraining);
		m_labelAdlibNum.text	= string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02),
            currentAdlibSkillLevel, futureAdlibSkillLevel);
	}

	// カードに必要なアイテム
	bool	SetItem(UCardObject uCardObj_)
	{
		List<ItemData> needItemInfo      = new List<ItemData>();
		needItemInfo = ItemDataSet(uCardObj_);
		
		List<bool> trueOrFalse = new List<bool>();

		// 現在所持（獲得、不足）, 必要
		for(int i=0; i < ItemMaxCount; i++)
		{	
			// Empty slots still load the icon path for item id 0.
			m_imgItemList[i].GetComponent<UITexture>().mainTexture = AppResourceManager.Load<Texture>(SysPath.GetItem(needItemInfo[i].itemId), "Member") ;
			// label
			string posItem	= string.Empty;
			if(needItemInfo[i].needItem == 0)
			{
				posItem	= string.Empty;
				trueOrFalse.Add (true);
			}
			else if(needItemInfo[i].posItem < needItemInfo[i].needItem)
			{
				posItem	= "[FF0000FF]"+needItemInfo[i].posItem+"[323232FF]/"+needItemInfo[i].needItem;
				trueOrFalse.Add (false);
			}
			else	// 所持 >= 必要
			{
				posItem	= "[323232FF]"+needItemInfo[i].posItem+ "/" + needItemInfo[i].needItem;
				trueOrFalse.Add (true);
			}

			m_labelItemNumList[i].text	= posItem;

			int itemId		= needItemInfo[i].itemId;
			var aObj		= m_imgItemList[i];
			// The click handler is cleared before it is added, which avoids stacking; slots with
			// item id 0 get no click.
			AppClickSoundEventClick.Get(aObj).onClick	= null;
			if(itemId != 0)
			{
				AppClickSoundEventClick.Get(aObj).onClick	+= (GameObject go) =>
				{
					MonoSingleton<MemberDialogManager>.Instance.ParamUpItemDialogOpen(itemId);
				};
			}

		}

		// 必要個数が足りているかの判定
		bool ok		= false;
		// IndexOf returns -1 only when no slot was marked false, which means every requirement is
		// met.
		int falseNum	= trueOrFalse.IndexOf (false);

		if(falseNum == -1)
		{
			ok	= true;
		}
		else
		{
			ok	= false;
		}

		return ok;
	}

	/// <summary>
	/// Chooses the master requirement set for the next step: specialtraining 0 uses
	/// specialtraining1, 1 uses specialtraining2 and 2 uses specialtraining3, each padded to
	/// ItemMaxCount entries. A card at any other level adds no entries.
	/// </summary>
	List <ItemData> ItemDataSet(UCardObject uCardObj_)
	{
		List <ItemData> itemInfoList	= new List<ItemData>();

		if(uCardObj_ != null)
		{
			MCardObject cardObj	= SysMaster.GetCardObject(uCardObj_.card_id);
			int itemNum			= 0;

			switch(uCardObj_.specialtraining)
			{
				case 0:
				{
					ItemEventInfoRootObject	needItemList	= cardObj.specialtraining1;

					itemNum		= needItemList.item_event_info.Length;
					
					for(int i=0 ; i < ItemMaxCount; i++)
					{
						ItemData needItemInfo		= new ItemData();
						if(i < itemNum)
						{
							// Each requirement's option_id is looked up as a master item to get
							// its item_id; the held count is 0 when the user has no record of that
							// item.
							needItemInfo.itemId			= SysMaster.GetItemObject(needItemList.item_event_info[i].option_id.Value).item_id;
							needItemInfo.needItem		= needItemList.item_event_info[i].num;
							if(SysUser.GetItemObject(needItemInfo.itemId) == null)
							{
								needItemInfo.posItem	= 0;
							}
							else
							{
								needItemInfo.posItem		= SysUser.GetItemObject(needItemInfo.itemId).num;
							}
						}
						else
						{
							needItemInfo.itemId			= 0;
							needItemInfo.needItem		= 0;
							needItemInfo.posItem		= 0;
						}
						itemInfoList.Add(needItemInfo);		
					}
				}
				break;
				
				case 1:
				{
					ItemEventInfoRootObject	needItemList	= cardObj.specialtraining2;
					
					itemNum		= needItemList.item_event_info.Length;
					
					for(int i=0 ; i < ItemMaxCount; i++)
					{
						ItemData needItemInfo		= new ItemData();
						if(i < itemNum)
						{
							needItemInfo.itemId			= SysMaster.GetItemObject(needItemList.item_event_info[i].option_id.Value).item_id;
							needItemInfo.needItem		= needItemList.item_event_info[i].num;
							if(SysUser.GetItemObject(needItemInfo.itemId) == null)
							{
								needItemInfo.posItem	= 0;
							}
							else
							{
								needItemInfo.posItem		= SysUser.GetItemObject(needItemInfo.itemId).num;
							}
						}
						else
						{
							needItemInfo.itemId			= 0;
							needItemInfo.needItem		= 0;
							needItemInfo.posItem		= 0;
						}
						itemInfoList.Add(needItemInfo);		
					}
				}
				break;
				
				case 2:
				{
					ItemEventInfoRootObject	needItemList	= cardObj.specialtraining3;
					
					itemNum		= needItemList.item_event_info.Length;
					
					for(int i=0 ; i < ItemMaxCount; i++)
					{
						ItemData needItemInfo		= new ItemData();
						if(i < itemNum)
						{
							needItemInfo.itemId			= SysMaster.GetItemObject(needItemList.item_event_info[i].option_id.Value).item_id;
							needItemInfo.needItem		= needItemList.item_event_info[i].num;
							if(SysUser.GetItemObject(needItemInfo.itemId) == null)
							{
								needItemInfo.posItem	= 0;
							}
							else
							{
								needItemInfo.posItem		= SysUser.GetItemObject(needItemInfo.itemId).num;
							}
						}
						else
						{
							needItemInfo.itemId			= 0;
							needItemInfo.needItem		= 0;
							needItemInfo.posItem		= 0;
						}
						itemInfoList.Add(needItemInfo);		
					}
				}
				break;
			}
		}
		else
		{
			// A null card yields four zero entries, which SetItem treats as met and shows with
			// blank labels.
			for(int i=0 ; i < ItemMaxCount; i++)
			{
				ItemData ida	= new ItemData();
				ida.itemId		= 0;
				ida.needItem	= 0;
				ida.posItem		= 0;
				itemInfoList.Add(ida);		
			}
		}
		
		return itemInfoList;
	}

	/// <summary>
	/// Returns true only when the held coins cover the cost of the next step; with no card it shows
	/// a cost of 0 with the held coins and returns false.
	/// </summary>
	bool	SetCoin(UCardObject uCardObj_)
	{
		bool	tf			= false;

		string	coinInfo	= string.Empty;
		string	posCoinInfo	= string.Empty;
		string	restCoinInfo = string.Empty;

		if(uCardObj_ != null)
		{
			// コイン値
			MCardObject cardObj = SysMaster.GetCardObject(uCardObj_.card_id);
			// The cost table is chosen by rarity and indexed by the next level; a card at level 1
			// uses consume_coin[rarity][2].
			var		consume_coin	= Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.specialtraining.consume_coin[cardObj.rarity];
		
            int cost			= consume_coin[uCardObj_.specialtraining+1];
			// Example: 5000 held and a cost of 3000 leaves 2000 in blue and returns true; a cost
			// of 6000 leaves -1000 in red and returns false.
			int restNum			= MonoSingleton<MemberManager>.Instance.PossessionCoin - cost;

			// カラーコード
			string colorCode	= "[1374E1FF]";
			if(restNum >= 0)
			{
				colorCode	= "[1374E1FF]";
				tf	= true;
			}
			else
			{
				colorCode	= "[FF0000FF]";
				tf = false;
			}

			// 消費コイン
			coinInfo		= "[1374E1FF]"+cost;
			// 所持コイン
			posCoinInfo		= "[323232FF]"+MonoSingleton<MemberManager>.Instance.PossessionCoin;
			// 残りコイン
			restCoinInfo 		= colorCode + restNum;
		}
		else
		{
			coinInfo		= "[323232FF]" + 0;
			posCoinInfo		= "[323232FF]"+MonoSingleton<MemberManager>.Instance.PossessionCoin;
			restCoinInfo    = "[323232FF]"+MonoSingleton<MemberManager>.Instance.PossessionCoin;
		}

		m_labelCoinNum.text	= coinInfo;
		// The remaining-coin label shows the held coins and what is left, through the same
		// two-value format.
		m_labelRestCoin.text= string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02), posCoinInfo, restCoinInfo);

		return tf;
	}

	/// <summary>
	/// Per-slot record of the item id, the needed count and the held count; every path in
	/// ItemDataSet overwrites the MinValue defaults.
	/// </summary>
	public class ItemData
	{
		public int itemId		= int.MinValue;
		public int needItem		= int.MinValue;
		public int posItem		= int.MinValue;
	}
}
