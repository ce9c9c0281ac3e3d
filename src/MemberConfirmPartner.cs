/*
 * Shows up to 20 picked card ids as icons in a grid, with an N/20 count label. The first call
 * builds the slots once; every call then fills and shows the first N slots and hides the rest.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UCard;

using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;

public class MemberConfirmPartner : MonoBehaviour
{
    public UILabel labelText;

    public GameObject linkIcon;
    public GameObject grid;

    public UILabel labelCardNum;

    bool m_initFlag;

    //固定値
    int m_maxLevelUpCount = 20;

    List<long> m_getListCards = new List<long>();

    //作成したインスタンスのリストを格納したもの
    List<GameObject> m_createObjList = new List<GameObject>();

    /// <summary>
    /// May be called again with a new list, since m_initFlag keeps the slots from being built
    /// twice.
    /// </summary>
    public void OnStart(List<int> selectCardIdList_, string label)
    {
        //テキスト情報の更新
        labelText.text = label;

        //選択状態のカードのリスト
        int selectCardNum = selectCardIdList_.Count;

        //データの更新
        if (!m_initFlag)
        {
            //設定を戻して生成したインスタンスをリストに追加
            GameObject createIcon = AppUIManager.CreateInstance(
                "Prefab/UI/CardIcon/CardIcon",
                linkIcon,
                AppSceneMember.TagNameMember
            );

            // Slot 0 is linkIcon itself. The CardIcon prefab is instanced under it before the 19
            // clones are made, so each clone copies that icon child and GetChild(0) below finds it
            // in every slot.
            GameObject initIcon = linkIcon;
            m_createObjList.Add(initIcon);

            //生成
            for (int i = 1; i < m_maxLevelUpCount; i++)
            {
                GameObject icon = NGUITools.AddChild(grid, linkIcon);

                //スケールが切り替わってしまうので修正
                icon.GetComponent<Transform>().localScale = linkIcon.GetComponent<Transform>().localScale;
                m_createObjList.Add(icon);
            }

            m_initFlag = true;
        }

        //アイコン状態(mCard、card_noなし)
        for (int iconCnt = 0; iconCnt < m_maxLevelUpCount; iconCnt++)
        {
            GameObject memberObj = m_createObjList[iconCnt];
            GameObject icon = memberObj.transform.GetChild(0).gameObject;
            // Ids past the 20th are not shown, though the label still counts them: 25 ids gives
            // 25/20. With 3 ids, slots 0–2 show and slots 3–19 are hidden.
            if (iconCnt < selectCardNum)
            {
                memberObj.SetActive(true);

                UICardIcon comBaseIcon = icon.GetComponent<UICardIcon>();
                comBaseIcon.SetTexture(selectCardIdList_[iconCnt], true, AppSceneMember.TagNameMember);

            }
            else
            {
                memberObj.SetActive(false);
            }
        }

        //数の演出
        labelCardNum.text = selectCardNum.ToString() + "/" + m_maxLevelUpCount.ToString();

    }


}
