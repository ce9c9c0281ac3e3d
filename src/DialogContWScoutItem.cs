/*
 * Sets up one card row in a scout card list, either for a choice scout or for a revival scout.
 * Both paths call cardSetCommon to fill the name, stats, skill texts and icon, then decide whether
 * the row's button is usable. col.enabled toggles clicks, and both colour containers switch
 * between index 0 for usable and 1 for greyed out. Only the revival path wires a click handler,
 * which opens a one-card confirmation through ScoutManager.
 */
using UnityEngine;

using Comm.Core.Api.GenericObjects.Master;

using PrideRia;

public class DialogContWScoutItem : MonoBehaviour {
	public	GameObject	linkIcon;
	public	UILabel		labelName;
	public	UILabel		coLabelNum;
	public	UILabel		acLabelNum;
	public	UILabel		srLabelNum;
	public	UILabel		leadSkillLabel;
	public	UILabel		adlibSkillLabel;
	public	GameObject	btnScout;
	public	GameObject	ctrlAdlibSkill;

	/// <summary>
	/// The card currently shown, set by cardSetCommon.
	/// </summary>
	public	int			cardId;

	public	UILabel		labelSRest;
	public	UILabelColorContainer	labelColorContainer;
	public	WidgetColorContainer	widgetColorContainer;
	public BoxCollider col;
	public	UILabel		labelBtn;
	//リバイバル召喚
	System.Action m_revaivalDel;

	/// <summary>
	/// The row is usable only when the user holds the scout's first ticket item in at least
	/// ticket_consume_num1. Holding 2 against a cost of 3 greys it out, and so does having no item
	/// record. Both ticket fields are read with .Value, so the scout must define them.
	/// </summary>
	public void CardSettingChoice(int cardId_, int scoutId_)
	{
		cardSetCommon(cardId_);

		labelSRest.gameObject.SetActive(false);

		var scout = SysMaster.GetScoutObject(scoutId_);
		if (SysUser.GetItemObject(scout.ticket_item_id1.Value) != null)
		{
			if (SysUser.GetItemObject(scout.ticket_item_id1.Value).num >= scout.ticket_consume_num1.Value)
			{
				col.enabled = true;
				labelColorContainer.ApplyColorIndex = 0;
				widgetColorContainer.ApplyColorIndex = 0;
			}
			else
			{
				col.enabled = false;
				labelColorContainer.ApplyColorIndex = 1;
				widgetColorContainer.ApplyColorIndex = 1;
			}
		}
		else
		{
			col.enabled = false;
			labelColorContainer.ApplyColorIndex = 1;
			widgetColorContainer.ApplyColorIndex = 1;
		}
	}

	/// <summary>
	/// The stored action is replaced before the button is wired, so a reused row confirms the card
	/// it now shows. When rest_ is 0, the button text is overridden with string 7578 and the button
	/// is disabled. Otherwise the remaining count is shown, and the button works only when
	/// possessionCoin_ is nonzero.
	/// </summary>
	public void CardSettingRivaival(int cardId_, int rest_, int possessionCoin_, int scoutId_)
	{
		cardSetCommon(cardId_);
		m_revaivalDel = null;
		m_revaivalDel = () =>
		{
			string key = SysString.GetCardNameFull_oneLine(cardId_);
			string title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2155);

			string message = string.Format(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2173),
				SysString.GetCommon(FixedStringAppStringCmn.ID.RevivalMedal),
				1,
				SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet),		//枚
				key,					//カード名
				1						//1枚消費
			);

			// The message is prefixed with a colour tag; the dialog uses item consumption, an
			// OK-only result button and the card id.
			ScoutManager.instance.ScoutDialog(title, "[323232FF]"+message, scoutId_, Sys.ScoutType.Revival, Sys.ScoutConsumeType.Item, ScoutManager.ResultBtnType.okOnly, cardId_);
		};

		revaivalBtnSet();

		if (rest_ == 0)
		{
			labelSRest.gameObject.SetActive(false);
			labelBtn.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 7578);
			col.enabled = false;
			labelColorContainer.ApplyColorIndex = 1;
			widgetColorContainer.ApplyColorIndex = 1;
		}
		else
		{
			labelSRest.gameObject.SetActive(true);
			labelSRest.text = Sys.GetFixedString(labelSRest, new object[]{rest_});
			if (possessionCoin_ == 0)
			{
				col.enabled = false;
				labelColorContainer.ApplyColorIndex = 1;
				widgetColorContainer.ApplyColorIndex = 1;
			}
			else
			{
				col.enabled = true;
				labelColorContainer.ApplyColorIndex = 0;
				widgetColorContainer.ApplyColorIndex = 0;
			}
		}
	}

	/// <summary>
	/// Sets the default button text, which callers may override afterwards, and reuses the icon
	/// child under linkIcon in the same way the history rows do.
	/// </summary>
	void cardSetCommon(int cardId_)
	{
		labelBtn.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2410);
		MCard.MCardObject cardData = SysMaster.GetCardObject(cardId_);

		string formatStr = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.Bracket02), SysString.GetD_CardName(cardData.card_name_id));
		labelName.text = formatStr + SysString.GetCharaFullName(cardData.chara_id);

		coLabelNum.text = cardData.comedy.ToString();
		acLabelNum.text = cardData.action.ToString();
		srLabelNum.text = cardData.serious.ToString();

		leadSkillLabel.text = SysMaster.GetStarSkillEffectString(cardId_, 1, "Scout");
		adlibSkillLabel.text = SysMaster.GetAdlibSkillEffectString(cardId_, 1, "Scout");

		cardId = cardId_;
		GameObject	gmIcon;
		if (linkIcon.transform.childCount == 0)
		{
			gmIcon = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", linkIcon, "Scout");
		}
		else
		{
			gmIcon = linkIcon.transform.GetChild(0).gameObject;
		}
		MChara.MCharaObject	charaInfo = SysMaster.GetCharaObject(SysMaster.GetCharaObjectFromCardID(cardId_).chara_id);
		UICardIcon cardIcon = gmIcon.GetComponent<UICardIcon>();
		cardIcon.EnableGroup(true);
		cardIcon.SetGroup((Sys.AttrType)cardData.attr_type);
		cardIcon.EnableClass(true);
		cardIcon.SetClass((Sys.TeamType)SysMaster.GetCharaObjectFromCardID(cardId_).team_type);
		cardIcon.EnableRarity(true);
		cardIcon.SetRarity((Sys.Rarity)cardData.rarity, cardData.bloom);
		gmIcon.GetComponent<UICardIcon>().SetTexture(cardId_, true, "Scout");
	}
	/// <summary>
	/// onClick is cleared before the handler is added, so repeated setup leaves exactly one
	/// handler. The handler reads m_revaivalDel at click time and does nothing while it is null.
	/// </summary>
	void revaivalBtnSet()
	{
		AppClickSoundEventClick.Get(col.gameObject).onClick = null;
		AppClickSoundEventClick.Get(col.gameObject).onClick += (GameObject go) =>
		{
			if (m_revaivalDel != null)
			{
				m_revaivalDel();
			}
		};
	}
}
