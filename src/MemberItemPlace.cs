/*
 * Fills a member item panel from an item id. It loads the item texture, writes the item name and
 * the place text after a black color tag, and sets a fixed description string. The labels only
 * change when OnStart is called.
 */
using UnityEngine;

public class MemberItemPlace : MonoBehaviour {

	public UITexture itemTexture;
	public UILabel labelName;
	public UILabel labelSText;
	public UILabel placeLabel;

	/// <summary>
	/// NGUI color tag put in front of the name and place text; it is assigned in OnStart.
	/// </summary>
	private string m_strColorBlack;

	/// <summary>
	/// Looks up the resource path and master object for itemId and loads the texture from the
	/// "Member" group. The place label is read through the object's detail_name_id. The description
	/// label ignores itemId and always gets the same Member fixed string.
	/// </summary>
	public void OnStart(int itemId){

		// 文字色Black
		m_strColorBlack = "[323232FF]";

		// アイテムパス取得
		string itemPath = SysPath.GetItem(itemId);

		// アイテム情報取得
		Comm.Core.Api.GenericObjects.Master.MItem.MItemObject itemObject = SysMaster.GetItemObject(itemId);

		// テクスチャ
		this.itemTexture.mainTexture = AppResourceManager.Load<Texture>(itemPath, "Member");

		// 限定アイテム名
		this.labelName.text = this.m_strColorBlack + SysString.GetItemName(itemId);

		// 限定アイテム説明文
		this.labelSText.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, (int)FixedStringAppStringMember.ID.Mb_ItemText);

		// 場所
		this.placeLabel.text = this.m_strColorBlack + SysString.GetItemText(itemObject.detail_name_id);
	}
}
