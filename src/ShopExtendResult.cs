/*
 * Init puts the shop result message in labelText. For the extend and jewel labels it calls
 * Sys.GetFixedString first, then overwrites each label's text with the strings passed in.
 */
using PrideRia;
using UnityEngine;

/// <summary>
/// ショップのカード拡張結果のやつ
/// </summary>
public class ShopExtendResult : MonoBehaviour
{
    public UILabel labelText;
    public UILabel labelJewel;
    public UILabel labelExtend;

    /// <summary>
    /// プレハブからの初期化(外部からの初期化もこれを使用)
    /// </summary>
    /// <param name="extendText"></param>
    /// <param name="jewelText"></param>
    public void Init(string extendText, string jewelText)
    {
        labelText.text = SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Text13);
        Sys.GetFixedString(labelExtend);
        labelExtend.text = extendText;
        Sys.GetFixedString(labelJewel);
        labelJewel.text = jewelText;
    }
}
