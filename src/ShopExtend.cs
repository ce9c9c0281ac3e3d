/*
 * Fills a shop dialog in two steps: SetConfirm shows the card limit rising by five before buying,
 * and SetResult shows the outcome and the diamond change.
 */
using UnityEngine;

public class ShopExtend : MonoBehaviour {

    public UILabel labelText;
    public UILabel labelJewel;
    public UILabel labelExtend;
    public GameObject jewel;
    public GameObject extend;

    public int DiamondCount
    {
        get;
        private set;
    }

    public void SetConfirm()
    {
        // Snapshot taken at confirm time; SetResult does not read it.
        DiamondCount = SysUser.DiamondCount;

        jewel.SetActive(false);

        labelText.text = SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Text12);

        // A limit of 100 shows 100 beside a color-tagged 105.
        labelExtend.text = Sys.GetFixedString(labelExtend, SysUser.CardCountMax, "[FF0099FF]"+(SysUser.CardCountMax + 5));
    }

    public void SetResult(string extend, int beforeDiamondCount)
    {
        jewel.SetActive(true);

        labelText.text = SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Text13);

        Sys.GetFixedString(labelExtend);

        labelExtend.text = extend;

        // Shows the passed-in earlier count beside the current SysUser count.
        labelJewel.text = Sys.GetFixedString(labelJewel, beforeDiamondCount, "[1374E1FF]" + SysUser.DiamondCount);
    }
}
