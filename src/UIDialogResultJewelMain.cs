/*
 * Shows the result of a diamond purchase. It looks up the product and, when the product exists,
 * shows its icon, a message with the product's count and the user's current diamond total.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects;
using Comm.Core.Api.GenericObjects.Master.MProduct;

public class UIDialogResultJewelMain : MonoBehaviour {
	/// <summary>
	/// 宝石
	/// </summary>
	public UITexture imgIcon;
	/// <summary>
	/// テキスト
	/// </summary>
	public UILabel labelText;
	/// <summary>
	/// 所持数
	/// </summary>
	public UILabel labelHaveNum;

	/// <summary>
	/// セットリザルト時の処理
	/// </summary>
	public void SetResult(int product_id)
	{
		var pro = SysMaster.GetProductObject(product_id);
		// An unknown product id leaves all three widgets as they were.
		if (pro == null) {
			return;
		}
		int num = pro.num;
		//アイコン
		imgIcon.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetItem(pro.icon_file_name), UIDialogBuyManager.TagName );
		//テキスト
		labelText.text = string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Buy_Text_01),num);
		// Shows the total as it stands when this runs, so the purchase should already be counted
		// in it.
		labelHaveNum.text = Sys.GetFixedString(labelHaveNum, SysUser.DiamondCount);
	}
}
