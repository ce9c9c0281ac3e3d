/*
 * Fills one row of the scout history list from a history record: the card title and character
 * name, the scout's name, the draw date and a card icon. The icon object is created once under
 * linkIcon and reused when the row is filled again.
 */
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Others;

using PrideRia;

public class DialogContLHistoryItem : MonoBehaviour {

	public GameObject linkIcon;
	public UILabel	itemLabelName;
	public UILabel	itemLabelInfo;
	public UILabel	itemLabelData;

	/// <summary>
	/// The name is the card name wrapped by the Bracket02 format, followed by the character's full
	/// name. The date has every hyphen replaced with a slash.
	/// </summary>
	public void CardSetting(UScoutHistory.UScoutHistoryObject historyData_)
	{
		MCard.MCardObject cardData = SysMaster.GetCardObject(historyData_.card_id);

		string formatStr = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.Bracket02), SysString.GetD_CardName(cardData.card_name_id));
		itemLabelName.text = formatStr + SysString.GetCharaFullName(cardData.chara_id);
		itemLabelInfo.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, historyData_.scout_name_id);
		itemLabelData.text = Sys.GetFixedString(itemLabelData, new object[]{ historyData_.in_date.Replace("-", "/") });
		itemLabelData.text = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2409), historyData_.in_date.Replace("-", "/"));
		GameObject	gmIcon;
		// The icon is created only when linkIcon has no child, so filling the row again does not
		// stack a second icon.
		if (linkIcon.transform.childCount == 0)
		{
			gmIcon = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", linkIcon, "Scout");
		}
		else
		{
			gmIcon = linkIcon.transform.GetChild(0).gameObject;
		}
		MChara.MCharaObject	charaInfo = SysMaster.GetCharaObject(SysMaster.GetCharaObjectFromCardID(historyData_.card_id).chara_id);
		UICardIcon cardIcon = gmIcon.GetComponent<UICardIcon>();
		cardIcon.EnableGroup(true);
		// The group comes from the card's attribute, the class from its character's team, and the
		// rarity from the card's rarity and bloom.
		cardIcon.SetGroup((Sys.AttrType)cardData.attr_type );
		cardIcon.EnableClass(true);
		cardIcon.SetClass((Sys.TeamType)SysMaster.GetCharaObjectFromCardID(historyData_.card_id).team_type );
		cardIcon.EnableRarity(true);
		cardIcon.SetRarity((Sys.Rarity)cardData.rarity, cardData.bloom );
		gmIcon.GetComponent<UICardIcon>().SetTexture(historyData_.card_id, true, "Scout");
	}
}
