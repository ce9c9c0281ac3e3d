using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 応援メンバーダイアログ (DialogContL_SupportMember.prefab): 説明文と、ユニットの応援メンバーのカードアイコン
/// </summary>
public class DialogContLSupportMemberMain : MonoBehaviour
{
	public UILabel label;
	public GameObject[] linkIcon;

	public void SetLabel(string text)
	{
		label.text = text;
	}

	/// <summary>
	/// One icon per card number, in order; slots past the list are hidden.
	/// </summary>
	public void Init(List<long> cardNoList)
	{
		for (int i = 0; i < linkIcon.Length; i++)
		{
			bool enable = i < cardNoList.Count;
			linkIcon[i].SetActive(enable);
			if (!enable) continue;
			// Reuses the icon of an earlier call, as DialogContLHistoryItem does.
			GameObject icon = linkIcon[i].transform.childCount == 0
				? AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", linkIcon[i], "Digest")
				: linkIcon[i].transform.GetChild(0).gameObject;
			icon.GetComponent<UICardIcon>().SetTexture(SysUser.GetCardObject(cardNoList[i]).card_id, true, "Digest");
		}
	}
}
