/*
 * Fills one row of the purchase list from master and user product data and wires its buy button.
 * Init looks up the product and bonus records and decides whether a bonus badge is shown. It then
 * calls initProduct, which sets the icon, name, price and badge and binds the click to pressBuy.
 * pressBuy checks the diamond cap, then sends minors to a confirmation dialog and everyone else
 * straight to purchase. If the cap would be exceeded, it opens an info dialog instead.
 */
using UnityEngine;
using Comm.Api;
using Comm.Core.Api;

public class UIDialogBuyItemMain : MonoBehaviour
{
    public UITexture imgItem;
    public UILabel labelNum;
    public UILabel labelPrice;
    public GameObject badgeObject;
    public UILabel labelBadge;
    public BoxCollider buttonCol;

    public void Init(int product_id)
    {
        GenericObjects.Master.MProduct.MProductObject mProduct = SysMaster.GetProductObject(product_id);
        GenericObjects.Master.MProductBonus.MProductBonusObject mProductBonus = SysMaster.GetProductBonusObject(product_id);

        GenericObjects.User.UProduct.UProductObject uProduct = SysUser.GetProductObject(product_id);
        GenericObjects.User.UProductBonus.UProductBonusObject uProductBonus = SysUser.GetProductBonusObject(product_id);

        // With no master bonus there is no badge. Otherwise the bonus is shown when the master
        // count is 0, when there is no user bonus record, or when uses remain. For example, max 3
        // with 1 used leaves 2 and shows the badge; max 3 with 3 used leaves 0 and takes the plain
        // path. A master count of 0 also passes here and ends in the assert branch of initProduct.
        if (mProductBonus != null)
        {
            /* 非達成ボーナスデータは元データの存在しない場合がありますので、
             * ボーナスなしは優先してリストに表示させます 
             */
            bool is_achievement =
                (mProductBonus.max_bonus_count == 0) ||
                (uProductBonus == null) ||
                (mProductBonus.max_bonus_count - uProductBonus.get_bonus_count > 0);

            if (is_achievement) {
                initProduct(product_id, mProduct, uProduct, mProductBonus, uProductBonus);
            }
            else {
                initProduct(product_id, mProduct, uProduct);
            }
        }
        else
        {
            initProduct(product_id, mProduct, uProduct);
        }
    }

    private void initProduct
        ( int product_id
        , GenericObjects.Master.MProduct.MProductObject mProduct
        , GenericObjects.User.UProduct.UProductObject uProduct
        , GenericObjects.Master.MProductBonus.MProductBonusObject mProductBonus = null
        , GenericObjects.User.UProductBonus.UProductBonusObject uProductBonus = null)
    {
        // The icon path is built from the master icon file name and loaded under the buy dialog's
        // shared tag.
        string file_name = string.Format("Img/Item01/{0}.png", mProduct.icon_file_name);
        imgItem.mainTexture = AppResourceManager.Load<Texture>(file_name, UIDialogBuyManager.TagName);

        // ジェムの名前を表示する事になった
        labelNum.text = Sys.GetFixedString(labelNum,SysString.GetCommon(mProduct.product_name_id),string.Empty);

        // The price label gets the fixed colour markup prefix in front of the formatted price.
        labelPrice.text = "[323232FF]" + Sys.GetFixedString(labelPrice, mProduct.price);

        // The badge object is visible exactly when bonus data was passed in, which Init only does
        // when the bonus still applies.
        badgeObject.SetActive(mProductBonus != null);

        if (mProductBonus == null)
        {
            labelBadge.text = string.Empty;
        }
        else if (mProductBonus.max_bonus_count == 0)
        {
            // プロダクトボーナス使用回数が0の場合は使われない想定になります.
            App.Assert("ver1.13.0:プロダクトボーナスが無制限は想定されていません");
        }
        else
        {
            // Without a user bonus record nothing has been used, so the full count remains. For
            // example, max 5 with 2 used gives 3, which fills the placeholder of the badge's
            // format string.
            int remaining_purchase_count = mProductBonus.max_bonus_count;
            if (uProductBonus != null)
            {
                remaining_purchase_count = mProductBonus.max_bonus_count - uProductBonus.get_bonus_count;
            }

            int bonus_product_bonus_name_id = mProductBonus.product_bonus_name_id;
            string badge_label_text = string.Format(SysString.GetCommon(bonus_product_bonus_name_id), remaining_purchase_count);
            labelBadge.text = badge_label_text;
        }

        // The handler is assigned, not added, so calling Init again on the same row replaces the
        // earlier click binding; it captures product_id for pressBuy.
        AppClickSoundEventClick
            .Get(buttonCol.gameObject).onClick = (GameObject go) => {
                pressBuy(product_id);
            };
    }

    private void pressBuy(int product_id)
    {
        GenericObjects.Master.MProduct.MProductObject mProduct = SysMaster.GetProductObject(product_id);
        // The current diamond count plus the product's amount must not exceed 99999. For example,
        // 99990 + 20 = 100010 fails and opens the info dialog below.
        if ((99999 >= SysUser.DiamondCount + mProduct.num)) //99999
        {
            // Minors get a confirmation window from the buy manager rather than an immediate
            // purchase request.
            if (SysUser.IsMinor) {
                // 未成年は購入Windowを表示
                UIDialogBuyManager
                    .Instance
                    .InConfirmMinor(product_id);
            } else {
                // 購入
                InAppPurchaseManager
                    .Instance
                    .DiaPurchase(product_id, UIDialogBuyManager.TagName)
                    ;
            }
            return;
        }

        // 入らない
        UIDialogBuyManager.Instance.InSimpleMi(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_BuyInfo_04), SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Buy_Text_05), null);
    }
}
