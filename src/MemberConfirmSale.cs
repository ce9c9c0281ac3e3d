/*
 * Fills a sale-confirmation panel from the selected cards and the coin amount the sale adds. On
 * the first call it builds a fixed pool of icon slots by cloning linkIcon under grid. On every
 * call it shows one slot per selected card and hides the rest. It then writes the resulting coin
 * total and the selected-count label.
 */
using Comm.Core.Api.GenericObjects.User.UCard;
using System.Collections.Generic;
using UnityEngine;

public class MemberConfirmSale : MonoBehaviour
{
    private const int PossessionCoinMax = 999999999;

    public UILabel labelText;
    public UILabel coinNum;
    public UILabel labelCardNum;
    public GameObject linkIcon;
    public GameObject grid;

    private int m_nowCoin;
    private int m_addCoin;
    /// <summary>
    /// Stays true after the first OnStart, so later calls reuse the same slot pool instead of
    /// cloning again.
    /// </summary>
    private bool m_initFlag;
    private int m_maxSaleCount = 20;
    private List<GameObject> m_createObj = new List<GameObject>();

    private string m_strColorBlank;
    private string m_strColorPositive;
    private string m_strColorNegative;
    private string m_strColorWarning;

    public void OnStart(List<UCardObject> selectUCardObjList_, int addCoin_)
    {
        m_strColorBlank = "[323232FF]";
        m_strColorPositive = "[FF0099FF]";
        m_strColorNegative = "[1374E1FF]";
        m_strColorWarning = "[FF0000FF]";

        m_nowCoin = MonoSingleton<MemberManager>.Instance.PossessionCoin;
        m_addCoin = addCoin_;
        int selectCnt = selectUCardObjList_.Count;

        if (m_initFlag == false)
        {
            GameObject imgObj = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon", linkIcon, "Member");

            m_createObj.Add(linkIcon);
            // Starts at 1 because linkIcon itself is slot 0, giving m_maxSaleCount slots in total
            // (20 by default).
            for (int i = 1; i < m_maxSaleCount; i++)
            {
                GameObject obj = NGUITools.AddChild(grid, linkIcon);
                // サイズ調整
                obj.GetComponent<Transform>().localScale = linkIcon.GetComponent<Transform>().localScale;

                m_createObj.Add(obj);
            }

            m_initFlag = true;
        }

        for (int i = 0; i < m_maxSaleCount; i++)
        {
            // Each slot's first child is expected to hold the UICardIcon. The clones are made
            // after the icon is created for linkIcon.
            GameObject imgObj = m_createObj[i].transform.GetChild(0).gameObject;
            // Only the first m_maxSaleCount cards get icons. The count label still shows the full
            // count, e.g. "25/20".
            if (i < selectCnt)
            {
                m_createObj[i].SetActive(true);
                UICardIcon iconTexture = imgObj.GetComponent<UICardIcon>();
                iconTexture.SetTexture(selectUCardObjList_[i].card_id, true, "Member");
            }
            else
            {
                m_createObj[i].SetActive(false);
            }
        }

        // コイン
        string possessionCoin = SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet08);
        string coin = string.Empty;

        // With 999999990 coins and 20 added, the sum is 1000000010, which is over the cap, so only
        // 999999990 is shown.
        if (m_nowCoin + m_addCoin > PossessionCoinMax)
        {
            coin = m_strColorBlank + m_nowCoin.ToString();
        }
        else
        {
            coin = m_strColorBlank + (m_nowCoin + m_addCoin).ToString();
        }
        // Builds a string such as "(+20)" with the plus amount in the positive colour.
        string addText = m_strColorBlank + "(" + m_strColorPositive + "+" + m_addCoin.ToString() + m_strColorBlank + ")";

        coinNum.text = Sys.GetFixedString(coinNum, coin, addText);

        labelCardNum.text = selectCnt.ToString() + "/" + m_maxSaleCount.ToString();

    }
}
