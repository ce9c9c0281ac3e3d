/*
 * Fills an item exchange dialog: it shows the textures of an item and the item it changes into,
 * and writes the first item's name and the count into the label through the fixed-string
 * formatter.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Master;

public class DialogChangeLetter : MonoBehaviour 
{
	[SerializeField]private UITexture		m_item01;
	[SerializeField]private UITexture		m_item02;
	[SerializeField]private UILabel			m_label;

	public void Initialize(int itemId_, int changeItemId_, uint num_)
	{
		// {0:000} pads the id to three digits, so item id 7 loads Img/Item01/Item01_007.png; ids
		// above 999 keep all their digits.
		string path01 = string.Format("Img/Item01/Item01_{0:000}.png", itemId_);
		m_item01.mainTexture 	= AppResourceManager.Load<Texture>(path01, eXlsPageDefineMypage.Mypage.ToString());

		string path02 = string.Format("Img/Item01/Item01_{0:000}.png", changeItemId_);
		m_item02.mainTexture 	= AppResourceManager.Load<Texture>(path02, eXlsPageDefineMypage.Mypage.ToString());

		string message = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Mypage, 8218);
		m_label.text 	= Sys.GetFixedString(m_label, new object[] { 
				SysString.GetItemName(itemId_),					// アイテム名
				num_												// 数量
		});
	}
}
