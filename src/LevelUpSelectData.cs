/*
 * Tracks the material cards picked to level up a card, drawn either from member cards or from
 * warehouse stock, and keeps the screen in step with those picks. Callers add or remove picks
 * through the overloads. Every change ends in ChangeSelectCardCount, which asks the m_setInfo
 * callback for cap and coin flags and pushes both pick counts to the populate callbacks.
 * checkCount then chooses which grey-out callbacks to fire and refreshes the scroll view filter.
 * Warehouse picks also adjust SelectNum on the matching MaterialCardDataList entry.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;

/// <summary>
/// One picked material. A member pick holds its UCardObject and copies its card_id, while a
/// warehouse pick has a null uCardObj and only a cardId; the removal methods use this to tell the
/// two kinds apart.
/// </summary>
public class SelectCardData
{
    public SelectCardData(UCardObject uCardObj_)
    {
        uCardObj = uCardObj_;
        cardId = uCardObj_.card_id;
    }
    public SelectCardData(int cardId_)
    {
        uCardObj = null;
        cardId = cardId_;
    }

    public UCardObject uCardObj { get; private set; }
    //もし倉庫の画像データが埋まっていない場合には判別に使用
    public int cardId { get; private set; }

    public void Set(UCardObject uCardObj_)
    {
        uCardObj = uCardObj_;
        cardId = uCardObj_.card_id;
    }
    public void Set(int cardId_)
    {
        uCardObj = null;
        cardId = cardId_;
    }
}

//素材選択データ
public class LevelUpSelectData
{
    //定数
    const int MaxSelect = 20;

    //メンバー選択枚数
    public int memberSelectCount;
    //倉庫選択枚数
    public int warehouseSelectCount;

    //選択状態　Populate関数　
    System.Action<int> m_memberPopControll;

    //カードの所持数を取得
    int m_materiCardDataListCount;

    //materialCardIdList
    public List<int> materialCardIdList;


    //選択状態　Populate関数　(倉庫)
    System.Action<int> m_warehousePopControll;

    //最大カード所持数
    public int materialCardCount;

    //素材選択した際に、ソートを行う
    MemberLevelUpData m_comScrollView;

    //カードが選択された場合
    System.Action m_cardGrayedOut;

    //カードが追加できる状態の場合
    System.Action m_cardGrayedOutRelease;

    //レベル上限時のグレーアウト
    System.Action m_normalCardGraydOut;

    //上限値計算用の関数
    System.Func<List<SelectCardData>, MemberLevelUpInfo.GrayedOutFlagCategory> m_setInfo;

    //ボタンの状態が変化した際に使われる
    System.Action m_buttonGrayedOut;
    System.Action m_buttonGrayedOutRelease;

    //共通系
    public List<SelectCardData> selectCardDataList = new List<SelectCardData>();

    public List<UCardObject> mamberSelectUCardObjList = new List<UCardObject>();

    /// <summary>
    /// The callbacks are stored here, not invoked, except buttonGrayedOut_, which runs at the end
    /// so the confirm button starts greyed out with nothing picked. materialCardIdList gets one id
    /// per stocked warehouse entry, in list order.
    /// </summary>
    public LevelUpSelectData(System.Action<int> memberPopControll_, System.Action<int> warehousePopControll_, System.Action grayedOut_, System.Action grayedOutRelease_, System.Action buttonGrayedOut_, System.Action buttonGrayedOutRelease_, MemberLevelUpData comScrollView_, System.Func<List<SelectCardData>, MemberLevelUpInfo.GrayedOutFlagCategory> setInfo_, System.Action normalGrayedOut_)
    {
        // This count is fixed here, so the SelectNum loops below scan only the entries that were
        // present when the object was built.
        m_materiCardDataListCount = MaterialCardDataList.Count;
        m_buttonGrayedOut = buttonGrayedOut_;
        m_buttonGrayedOutRelease = buttonGrayedOutRelease_;

        m_setInfo = setInfo_;

        m_comScrollView = comScrollView_;
        materialCardIdList = new List<int>();


        m_memberPopControll = memberPopControll_;
        m_warehousePopControll = warehousePopControll_;

        m_cardGrayedOut = grayedOut_;
        m_cardGrayedOutRelease = grayedOutRelease_;

        //所持カード枚数 
        materialCardCount = MonoSingleton<MemberCardDataManager>.Instance.materialCardDataList.Count;

        for (int CardCnt = 0; CardCnt < materialCardCount; CardCnt++)
        {
            //格納しているmCardデータを抜き取る
            MemberCardDataManager.MaterialCardData materialCardData = MonoSingleton<MemberCardDataManager>.Instance.materialCardDataList[CardCnt];
            int cardId = materialCardData.CardId;

            //更新用の配列
            materialCardIdList.Add(cardId);
        }
        //無効設定に
        m_normalCardGraydOut = normalGrayedOut_;

        m_buttonGrayedOut();
    }

    //倉庫の取得
    public List<MemberCardDataManager.MaterialCardData> MaterialCardDataList
    {
        get
        {
            return MonoSingleton<MemberCardDataManager>.Instance.materialCardDataList;
        }
    }

    public bool IsLevelMax
    {
        get; private set;
    }

    public bool IsMaxSelect
    {
        get
        {
            // With MaxSelect at 20, the 20th pick makes this true.
            return MaxSelect <= selectCardDataList.Count;
        }
    }
    public bool IsStatusMax
    {
        get;private set;
    }

    public void AddSelectCardData(UCardObject uCardObj_)
    {
        memberSelectCount++;

        selectCardDataList.Add(new SelectCardData(uCardObj_));
        mamberSelectUCardObjList.Add(uCardObj_);
        ChangeSelectCardCount();
    }

    /// <summary>
    /// A warehouse card may be picked several times; each call adds a separate list entry and one
    /// more SelectNum on the first stocked entry with that id.
    /// </summary>
    public void AddSelectCardData(int cardId_)
    {
        warehouseSelectCount++;

        for (var i = 0; i < m_materiCardDataListCount; i++)
        {
            var data = MaterialCardDataList[i];
            if (data.CardId == cardId_)
            {
                data.SelectNum++;
                break;
            }
        }

        selectCardDataList.Add(new SelectCardData(cardId_));
        ChangeSelectCardCount();
    }


    /// <summary>
    /// Matching is by card_no, so the same owned card is found even when a different UCardObject
    /// instance is passed, and only the first match in each list is removed. memberSelectCount
    /// drops even when nothing matches, so callers should pass only cards they added.
    /// </summary>
    public void RemoveSelectCardData(UCardObject uCardObj_)
    {
        memberSelectCount--;
        UCardObject selectUCardObj = mamberSelectUCardObjList.Find(x => x != null && uCardObj_ != null && x.card_no == uCardObj_.card_no);
        if (selectUCardObj != null)
        {
            mamberSelectUCardObjList.Remove(selectUCardObj);
        }
        //枚数
        var c = selectCardDataList.Count;
        for (int i = 0; i < c; i++)
        {
            SelectCardData data = selectCardDataList[i];
            if (data.uCardObj != null && uCardObj_ != null
                && data.uCardObj.card_no == uCardObj_.card_no)
            {
                selectCardDataList.RemoveAt(i);
                break;
            }
        }
        ChangeSelectCardCount();
    }

    public void RemoveSelectCardData(int cardId_)
    {
        warehouseSelectCount--;
        // The scan runs from the end, so the most recent warehouse pick of this id is removed
        // first.
        int selectCount = selectCardDataList.Count;

        //要素検索
        for (int id = selectCount - 1; id >= 0; id--)
        {
            SelectCardData data = selectCardDataList[id];
            // Only warehouse picks, which hold no uCardObj, are matched by cardId here, since
            // member entries store card_id too.
            if (data.uCardObj == null && data.cardId == cardId_)
            {
                selectCardDataList.RemoveAt(id);
                break;
            }
        }
        // Undoes the SelectNum increment made by AddSelectCardData(int) on the first entry with
        // this id.
        for (var i = 0; i < m_materiCardDataListCount; i++)
        {
            var data = MaterialCardDataList[i];
            if (data.CardId == cardId_)
            {
                data.SelectNum--;
                break;
            }
        }

        ChangeSelectCardCount();
    }

    public void ClearSelectCardData()
    {
        // Fresh lists are assigned rather than cleared, so a reference taken earlier to the old
        // lists keeps the previous picks.
        selectCardDataList = new List<SelectCardData>();
        mamberSelectUCardObjList = new List<UCardObject>();

        memberSelectCount = 0;
        warehouseSelectCount = 0;

        ChangeSelectCardCount();
    }

    public void ChangeSelectCardCount()
    {
        //計算式
        MemberLevelUpInfo.GrayedOutFlagCategory grayedOutFlagCategory = m_setInfo(selectCardDataList);

        // Flags are computed from the whole current pick and cached for IsLevelMax and IsStatusMax
        // before the UI callbacks run.
        IsLevelMax = grayedOutFlagCategory.levelMax;
        IsStatusMax = grayedOutFlagCategory.StatusMax;

        //結果を反映
        m_memberPopControll(memberSelectCount);
        m_warehousePopControll(warehouseSelectCount);

        checkCount(grayedOutFlagCategory);
    }

    /// <summary>
    /// Button: greyed out when nothing is picked or the coin flag is set. Cards: the first matching
    /// case wins. At 20 picks, or with StatusMax set, addable cards grey out even if levelMax is
    /// also set. Below 20 with only levelMax set, the level-cap grey-out runs; otherwise the
    /// grey-out is released. Example: 5 picks with levelMax set and StatusMax clear leads to
    /// maxLevel. Last, the scroll view filter is reapplied so the icons show the new state.
    /// </summary>
    void checkCount(MemberLevelUpInfo.GrayedOutFlagCategory grayedOutFlagCategory_)
    {
        //決定ボタン
        if (selectCardDataList.Count == 0 || grayedOutFlagCategory_.coin)
        {
            m_buttonGrayedOut();
        }
        else
        {
            m_buttonGrayedOutRelease();
        }
        //説明文
        if (selectCardDataList.Count >= MaxSelect || grayedOutFlagCategory_.StatusMax)
        {
            maxSelect();
        }
        else if (selectCardDataList.Count < MaxSelect && grayedOutFlagCategory_.levelMax)
        {
            //素材が戻る場合に再設定
            maxLevel();
        }
        else
        {
            nonMaxSelect();
        }

        //アイコンディスプレイ切替
        m_comScrollView.OnFilter(null, false);
    }

    void maxSelect()
    {
        m_cardGrayedOut();
    }

    void nonMaxSelect()
    {
        m_cardGrayedOutRelease();
    }

    void maxLevel()
    {
        m_normalCardGraydOut();
    }

}
