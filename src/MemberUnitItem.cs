/*
 * Shows one deck row of member cards and lets the player edit it. UnitInitData reads the deck at a
 * given index from MemberManager into m_cardNum in display-slot order and initialises each slot's
 * UICard. Start wires every slot so that a long tap opens the card's profile and a tap opens a
 * selection or comparison dialog. That dialog's callback runs changeChr, which places or swaps
 * cards, writes the slots back into the shared deck object, records the deck number on
 * MemberAPIManager and refreshes MemberCardDataManager; UnitClear empties the deck through the
 * same path. UnitInitData has to run before any tap, because the handlers index into m_cardNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;


/// <summary>
/// Slot order in m_ctrlCards is the display order. For Lesson and Performance units the five slots
/// map to card_no_4, 2, 1, 3, 5, which puts card_no_1 in the middle slot (index 2). Favorite units
/// map six slots to card_no_1 through card_no_6 in order.
/// </summary>
public class MemberUnitItem : MonoBehaviour
{


    /// <summary>
    /// Overlay that is shown while m_nowLessonFlag is set, marking the row as not editable.
    /// </summary>
    public GameObject filter;
    //基底のアイテム
    public UISprite baseItem;

    /// <summary>
    /// One entry per on-screen card slot. buttonSetting wires at most the first six, and Lesson and
    /// Performance units use only the first five.
    /// </summary>
    [SerializeField]
    CtrlCardBase[] m_ctrlCards;

    UIScrollViewItem m_itemCs;
    /// <summary>
    /// Card numbers per slot, in display order. A null entry marks an empty slot; when changeChr
    /// writes back to the deck, it also treats -1 as empty.
    /// </summary>
    List<Nullable<long>> m_cardNum = new List<Nullable<long>>();
    /// <summary>
    /// Card picked in the most recent dialog. The dialog callback sets it just before it calls
    /// changeChr, which reads it.
    /// </summary>
    Nullable<long> m_selectCardNum;
    /// <summary>
    /// Index of the slot tapped last; changeChr edits this slot.
    /// </summary>
    int m_selectNum;
    /// <summary>
    /// Index into MemberManager's unit data lists. On every edit, this index plus one is written to
    /// MemberAPIManager as the deck number.
    /// </summary>
    int m_unitArrayNum;
    /// <summary>
    /// deck_no of the loaded deck, passed to the dialogs as the unit order.
    /// </summary>
    int m_unitNum;
    /// <summary>
    /// When true, taps show a caution dialog instead of opening the editor.
    /// </summary>
    bool m_nowLessonFlag;

    /// <summary>
    /// Caller-supplied callback run at the end of UnitInitData, UnitClear and changeChr so that
    /// labels can refresh after any change.
    /// </summary>
    System.Action m_labelUpdateDel;

    /// <summary>
    /// Set by UnitInitData. It decides the slot count (5 or 6) and which deck list is read and
    /// written.
    /// </summary>
    Sys.UnitType m_unitType;

    //初期化時
    void Start()
    {
        m_itemCs = this.GetComponent<UIScrollViewItem>();
        // Handlers are attached once. They read m_cardNum when they fire, so later UnitInitData
        // calls change what they act on without rewiring.
        buttonSetting();
    }

    /// <summary>
    /// Loads the deck at index num of the list chosen by unitType. del replaces any earlier
    /// callback and runs at the end; nowLessonFlag shows the filter and blocks editing.
    /// </summary>
    public void UnitInitData(Sys.UnitType unitType,int num,System.Action del = null,bool nowLessonFlag = false)
    {
        if (m_labelUpdateDel != null)
        {
            m_labelUpdateDel = null;
        }
        m_unitType = unitType;
        m_labelUpdateDel = del;
        m_nowLessonFlag = nowLessonFlag;

        filter.SetActive(m_nowLessonFlag);

        // Cleared so that reusing this row for another deck rebuilds the list instead of appending
        // to it.
        m_cardNum.Clear();
        m_unitArrayNum = num;
        int count = 0;

        switch(m_unitType)
        {
            case Sys.UnitType.Lesson:
                count = 5;
                UDeckLesson.UDeckLessonObject lessonObj = MonoSingleton<MemberManager>.Instance.LessonUnitData[m_unitArrayNum];
                m_unitNum = lessonObj.deck_no;
                // The order 4, 2, 1, 3, 5 keeps card_no_1 in the centre slot, index 2.
                m_cardNum.Add(lessonObj.card_no_4);
                m_cardNum.Add(lessonObj.card_no_2);
                m_cardNum.Add(lessonObj.card_no_1);
                m_cardNum.Add(lessonObj.card_no_3);
                m_cardNum.Add(lessonObj.card_no_5);
                for (int i = 0; i < count;i++)
                {
                    m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member",m_unitType);
                }
                break;
            case Sys.UnitType.Performance:
                count = 5;
                UDeckPerformance.UDeckPerformanceObject performanceObj = MonoSingleton<MemberManager>.Instance.PerformanceUnitData[m_unitArrayNum];
                // Boost parameters for this deck. A slot gets the season flag only when a boost
                // entry's card_id matches its card's card_id; empty or unmatched slots get false.
                List<SysUser.BoostCardParamator> boostObj = SysUser.GetBoostCardObjectList(performanceObj.deck_no);
                m_unitNum = performanceObj.deck_no;
                m_cardNum.Add(performanceObj.card_no_4);
                m_cardNum.Add(performanceObj.card_no_2);
                m_cardNum.Add(performanceObj.card_no_1);
                m_cardNum.Add(performanceObj.card_no_3);
                m_cardNum.Add(performanceObj.card_no_5);
                for (int i = 0; i < count; i++)
                {
                    Nullable<long> num_card = m_cardNum[i];
                    bool seasonEff = false;
                    if (num_card != null)
                    {
                        int currentCardId = SysUser.GetCardObject((long)num_card).card_id;
                        SysUser.BoostCardParamator currentCardObj = boostObj.Find(x => x.boostObject.card_id == currentCardId);
                        if (currentCardObj != null) seasonEff = currentCardObj.effSeason;
                    }
                    m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member",m_unitType, seasonEff);
                }
                break;
            case Sys.UnitType.Favorite:
                count = 6;
                UDeckFavorite.UDeckFavoriteObject favoriteObj = MonoSingleton<MemberManager>.Instance.FavoriteUnitData[m_unitArrayNum];
                m_unitNum = favoriteObj.deck_no;
                // Favorite slots follow the field order directly.
                m_cardNum.Add(favoriteObj.card_no_1);
                m_cardNum.Add(favoriteObj.card_no_2);
                m_cardNum.Add(favoriteObj.card_no_3);
                m_cardNum.Add(favoriteObj.card_no_4);
                m_cardNum.Add(favoriteObj.card_no_5);
                m_cardNum.Add(favoriteObj.card_no_6);
                for (int i = 0; i < count; i++)
                {
                    m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member",m_unitType);
                }
                break;
        }

        // Runs after every slot has been initialised, so the callback sees the new state.
        if (m_labelUpdateDel != null)
        {
            m_labelUpdateDel();
        }

    }

    /// <summary>
    /// Empties every slot of the loaded deck, both in the shared deck object and on screen. A copy
    /// of the old numbers is kept so that MemberCardDataManager can refresh the cards that were
    /// removed.
    /// </summary>
    public void UnitClear()
    {
        List<Nullable<long>> beforeCardNum = new List<Nullable<long>>(m_cardNum);
        m_cardNum.Clear();
        int count = 0;
        switch (m_unitType)
        {
            case Sys.UnitType.Lesson:
                count = 5;
                // Records the deck edited, as a 1-based number, for MemberAPIManager.
                MonoSingleton<MemberAPIManager>.Instance.LessonDeckNoSet = m_unitArrayNum + 1;
                UDeckLesson.UDeckLessonObject lessonObj = MonoSingleton<MemberManager>.Instance.LessonUnitData[m_unitArrayNum];
                lessonObj.card_no_1 = null;
                lessonObj.card_no_2 = null;
                lessonObj.card_no_3 = null;
                lessonObj.card_no_4 = null;
                lessonObj.card_no_5 = null;
                break;
            case Sys.UnitType.Performance:
                count = 5;
                MonoSingleton<MemberAPIManager>.Instance.PerformanseDeckNoSet = m_unitArrayNum + 1;
                UDeckPerformance.UDeckPerformanceObject performanceObj = MonoSingleton<MemberManager>.Instance.PerformanceUnitData[m_unitArrayNum];
                performanceObj.card_no_1 = null;
                performanceObj.card_no_2 = null;
                performanceObj.card_no_3 = null;
                performanceObj.card_no_4 = null;
                performanceObj.card_no_5 = null;
                break;
            case Sys.UnitType.Favorite:
                count = 6;
                MonoSingleton<MemberAPIManager>.Instance.FavoriteDeckNoSet = m_unitArrayNum + 1;
                UDeckFavorite.UDeckFavoriteObject favoriteObj = MonoSingleton<MemberManager>.Instance.FavoriteUnitData[m_unitArrayNum];
                // The first Favorite slot is cleared to -1 rather than null, which matches
                // changeChr, where an empty first Favorite slot is also written as -1.
                favoriteObj.card_no_1 = -1;
                favoriteObj.card_no_2 = null;
                favoriteObj.card_no_3 = null;
                favoriteObj.card_no_4 = null;
                favoriteObj.card_no_5 = null;
                favoriteObj.card_no_6 = null;
                break;
        }

        // Refilled with count nulls so that the tap handlers' index lookups stay in range and read
        // every slot as empty.
        for (int i = 0; i < count;i++)
        {
            m_cardNum.Add(null);
        }

        for (int i = 0; i < count; i++)
        {
            m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member", m_unitType);
        }

        MemberCardDataManager memberCardData = MonoSingleton<MemberCardDataManager>.Instance;
        // Only the numbers of the removed cards are passed here, since no card was added.
        memberCardData.memberCardDataList.Update(beforeCardNum);
        memberCardData.RibbonSet();

        if (m_labelUpdateDel != null)
        {
            m_labelUpdateDel();
        }

    }

    /// <summary>
    /// The dialog is chosen from MemberManager.selectUnit, not from this row's m_unitType. Lesson
    /// and Favorite open the select dialog, Performance opens the compare dialog, and an empty slot
    /// is passed as -1.
    /// </summary>
    void selectUnitCheck(Nullable<long> cardNum)
    {
        switch(MonoSingleton<MemberManager>.Instance.selectUnit)
        {
            case Sys.UnitType.Lesson:
                if (cardNum != null) setSelectActDialog((long)cardNum, Sys.UnitType.Lesson, m_unitNum);
                else setSelectActDialog(-1, Sys.UnitType.Lesson, m_unitNum);
                break;
            case Sys.UnitType.Performance:
                if (cardNum != null) setCompareActDialog((long)cardNum, Sys.UnitType.Performance, m_unitNum);
                else setCompareActDialog(-1, Sys.UnitType.Performance, m_unitNum);
                break;
            case Sys.UnitType.Favorite:
                if (cardNum != null) setSelectActDialog((long)cardNum, Sys.UnitType.Favorite, m_unitNum);
                else setSelectActDialog(-1, Sys.UnitType.Favorite, m_unitNum);
                break;
        }
    }

    /// <summary>
    /// For each of the first six controls present, a long tap on a filled slot opens its profile
    /// through SysUser.GetCardObject, and a long tap on an empty slot does nothing. A tap goes
    /// through unitCheckSet with that slot's index.
    /// </summary>
    void buttonSetting()
    {
        int count = m_ctrlCards.Length;
        if (count >= 1)
        {
            LongTapHelper.Get(m_ctrlCards[0].CtrlCard).OnLongTap += () =>
            {
                if (m_cardNum[0] != null)
                {
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(SysUser.GetCardObject((long)m_cardNum[0]));
                }
                else { }
            };

            AppClickSoundEventClick.Get(m_ctrlCards[0].CtrlCard).onClick += delegate (GameObject go) {
                unitCheckSet(0);
            };
        }

        if (count >= 2)
        {
            LongTapHelper.Get(m_ctrlCards[1].CtrlCard).OnLongTap += () =>
            {
                if (m_cardNum[1] != null)
                {
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(SysUser.GetCardObject((long)m_cardNum[1]));
                }
                else { }

            };

            AppClickSoundEventClick.Get(m_ctrlCards[1].CtrlCard).onClick += delegate (GameObject go) {
                unitCheckSet(1);
            };

        }

        if (count >= 3)
        {
            LongTapHelper.Get(m_ctrlCards[2].CtrlCard).OnLongTap += () =>
            {
                if (m_cardNum[2] != null)
                {
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(SysUser.GetCardObject((long)m_cardNum[2]));
                }
                else { }

            };

            AppClickSoundEventClick.Get(m_ctrlCards[2].CtrlCard).onClick += delegate (GameObject go) {
                unitCheckSet(2);
            };
        }

        if (count >= 4)
        {
            LongTapHelper.Get(m_ctrlCards[3].CtrlCard).OnLongTap += () =>
            {
                if (m_cardNum[3] != null)
                {
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(SysUser.GetCardObject((long)m_cardNum[3]));
                }
                else { }

            };

            AppClickSoundEventClick.Get(m_ctrlCards[3].CtrlCard).onClick += delegate (GameObject go) {
                unitCheckSet(3);
            };
        }

        if (count >= 5)
        {
            LongTapHelper.Get(m_ctrlCards[4].CtrlCard).OnLongTap += () =>
            {
                if (m_cardNum[4] != null)
                {
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(SysUser.GetCardObject((long)m_cardNum[4]));
                }
                else { }

            };
            AppClickSoundEventClick.Get(m_ctrlCards[4].CtrlCard).onClick += delegate (GameObject go) {
                unitCheckSet(4);
            };
        }

        if (count >= 6)
        {
            LongTapHelper.Get(m_ctrlCards[5].CtrlCard).OnLongTap += () =>
            {
                if (m_cardNum[5] != null)
                {
                    MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(SysUser.GetCardObject((long)m_cardNum[5]));
                }
                else { }

            };

            AppClickSoundEventClick.Get(m_ctrlCards[5].CtrlCard).onClick += delegate (GameObject go) {
                unitCheckSet(5);
            };
        }
    }


    /// <summary>
    /// Editing is allowed only when m_nowLessonFlag is false. m_selectNum is stored before the
    /// dialog opens so that changeChr knows which slot to change.
    /// </summary>
    void unitCheckSet(int selectNum)
    {

        if (m_nowLessonFlag != true)
        {

            m_selectNum = selectNum;

            selectUnitCheck(m_cardNum[m_selectNum]);
        }
        else
        {
            // Title and message come from the member string table by fixed IDs and are shown with
            // the caution icon.
            string title = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title19);
            string message = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text12);
            MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen(title, message, UIDialog.Icon.Caution);
        }
    }

    /// <summary>
    /// Places cardNum in the tapped slot. If SumUnitCardCheck returns a slot index other than -1,
    /// the card that was in the tapped slot moves to that index, so the two cards swap. Example:
    /// slots [A,B,C,D,E], tap index 1, pick D, the check returns 3, and the slots become
    /// [A,D,C,B,E]. The slots are then written to the deck and the display is refreshed.
    /// </summary>
    void changeChr(long cardNum)
    {
        //選択したアイコンの変更
        List<Nullable<long>> beforeCardNum = new List<Nullable<long>>(m_cardNum);

        // Early update of the tapped slot only. Every slot is initialised again after the
        // write-back below.
        m_ctrlCards[m_selectNum].UICard.Init(cardNum, "Member", m_unitType);

        //先の子がいるかのチェック
        int hasChild = SysUser.SumUnitCardCheck(cardNum,m_unitType,m_unitArrayNum+1);

        //他のパーティにいた場合
        if (hasChild != -1)
        {
            // Read before the tapped slot is overwritten below, so that the displaced card is
            // kept.
            Nullable<long> setCard = m_cardNum[m_selectNum];
            m_ctrlCards[hasChild].UICard.Init(setCard, "Member", m_unitType);
            m_cardNum.RemoveAt(hasChild);
            m_cardNum.Insert(hasChild, setCard);
        }

     
        // Uses m_selectCardNum, which the dialog callback set to the same value as cardNum.
        m_cardNum.RemoveAt(m_selectNum);
        m_cardNum.Insert(m_selectNum, m_selectCardNum);

        // The guards below skip any slot beyond the length of the list.
        int nowChildCount = m_cardNum.Count;
        int count = 0;

        //マスタをいじる
        switch (m_unitType)
        {
            case Sys.UnitType.Lesson:
                count = 5;
                MonoSingleton<MemberAPIManager>.Instance.LessonDeckNoSet = m_unitArrayNum + 1;
                UDeckLesson.UDeckLessonObject lessonObj = MonoSingleton<MemberManager>.Instance.LessonUnitData[m_unitArrayNum];


                if (nowChildCount >= 1)
                {
                    // A -1 from a dialog (meaning empty) is stored as null. A null entry compares
                    // unequal to -1 and is copied as null.
                    if (m_cardNum[0] == -1)
                    {
                        lessonObj.card_no_4 = null;
                    }
                    else
                    {
                        lessonObj.card_no_4 = m_cardNum[0];
                    }
                }

                if (nowChildCount >= 2)
                {
                    if (m_cardNum[1] == -1)
                    {
                        lessonObj.card_no_2 = null;
                    }
                    else
                    {
                        lessonObj.card_no_2 = m_cardNum[1];
                    }
                }

                if (nowChildCount >= 3)
                {
                    if (m_cardNum[2] == -1)
                    {
                        lessonObj.card_no_1 = null;
                    }
                    else
                    {
                        lessonObj.card_no_1 = m_cardNum[2];
                    }
                }

                if (nowChildCount >= 4)
                {
                    if (m_cardNum[3] == -1)
                    {
                        lessonObj.card_no_3 = null;
                    }
                    else
                    {
                        lessonObj.card_no_3 = m_cardNum[3];
                    }
                }
                if (nowChildCount >= 5)
                {
                    if (m_cardNum[4] == -1)
                    {
                        lessonObj.card_no_5 = null;
                    }
                    else
                    {
                        lessonObj.card_no_5 = m_cardNum[4];
                    }
                }

                for (int i = 0; i < count; i++)
                {
                    m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member", m_unitType);
                }
                break;
            case Sys.UnitType.Performance:
                count = 5;
                MonoSingleton<MemberAPIManager>.Instance.PerformanseDeckNoSet = m_unitArrayNum + 1;
                UDeckPerformance.UDeckPerformanceObject performanceObj = MonoSingleton<MemberManager>.Instance.PerformanceUnitData[m_unitArrayNum];
                if (nowChildCount >= 1)
                {
                    if (m_cardNum[0] == -1)
                    {
                        performanceObj.card_no_4 = null;
                    }
                    else
                    {
                        performanceObj.card_no_4 = m_cardNum[0];
                    }
                }

                if (nowChildCount >= 2)
                {
                    if (m_cardNum[1] == -1)
                    {
                        performanceObj.card_no_2 = null;
                    }
                    else
                    {
                        performanceObj.card_no_2 = m_cardNum[1];
                    }
                }

                if (nowChildCount >= 3)
                {
                    if (m_cardNum[2] == -1)
                    {
                        performanceObj.card_no_1 = null;
                    }
                    else
                    {
                        performanceObj.card_no_1 = m_cardNum[2];
                    }
                }

                if (nowChildCount >= 4)
                {
                    if (m_cardNum[3] == -1)
                    {
                        performanceObj.card_no_3 = null;
                    }
                    else
                    {
                        performanceObj.card_no_3 = m_cardNum[3];
                    }
                }
                if (nowChildCount >= 5)
                {
                    if (m_cardNum[4] == -1)
                    {
                        performanceObj.card_no_5 = null;
                    }
                    else
                    {
                        performanceObj.card_no_5 = m_cardNum[4];
                    }
                }

                // The season flag is recomputed as in UnitInitData, because cards may have moved
                // between slots.
                List<SysUser.BoostCardParamator> boostObj = SysUser.GetBoostCardObjectList(performanceObj.deck_no);
                for (int i = 0; i < count; i++)
                {
                    Nullable<long> num_card = m_cardNum[i];
                    bool seasonEff = false;
                    if (num_card != null)
                    {
                        int currentCardId = SysUser.GetCardObject((long)num_card).card_id;
                        SysUser.BoostCardParamator currentCardObj = boostObj.Find(x => x.boostObject.card_id == currentCardId);
                        if (currentCardObj != null) seasonEff = currentCardObj.effSeason;
                    }
                    m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member",m_unitType,seasonEff);
                }
                break;
            case Sys.UnitType.Favorite:
                count = 6;
                MonoSingleton<MemberAPIManager>.Instance.FavoriteDeckNoSet = m_unitArrayNum + 1;
                UDeckFavorite.UDeckFavoriteObject favoriteObj = MonoSingleton<MemberManager>.Instance.FavoriteUnitData[m_unitArrayNum];
                if (nowChildCount >= 1)
                {
                    // An empty first Favorite slot is stored as -1, whether the list holds -1 or
                    // null. Otherwise the value is cast to long.
                    if (m_cardNum[0] == -1 || m_cardNum[0] == null)
                    {
                        favoriteObj.card_no_1 = -1;
                    }
                    else
                    {
                        favoriteObj.card_no_1 = (long)m_cardNum[0];
                    }
                }

                if (nowChildCount >= 2)
                {
                    if (m_cardNum[1] == -1)
                    {
                        favoriteObj.card_no_2 = null;
                    }
                    else
                    {
                        favoriteObj.card_no_2 = m_cardNum[1];
                    }
                }

                if (nowChildCount >= 3)
                {
                    if (m_cardNum[2] == -1)
                    {
                        favoriteObj.card_no_3 = null;
                    }
                    else
                    {
                        favoriteObj.card_no_3 = m_cardNum[2];
                    }
                }

                if (nowChildCount >= 4)
                {
                    if (m_cardNum[3] == -1)
                    {
                        favoriteObj.card_no_4 = null;
                    }
                    else
                    {
                        favoriteObj.card_no_4 = m_cardNum[3];
                    }
                }
                if (nowChildCount >= 5)
                {
                    if (m_cardNum[4] == -1)
                    {
                        favoriteObj.card_no_5 = null;
                    }
                    else
                    {
                        favoriteObj.card_no_5 = m_cardNum[4];
                    }
                }
                if (nowChildCount >= 6)
                {
                    if (m_cardNum[5] == -1)
                    {
                        favoriteObj.card_no_6 = null;
                    }
                    else
                    {
                        favoriteObj.card_no_6 = m_cardNum[5];
                    }
                }

                for (int i = 0; i < count; i++)
                {
                    m_ctrlCards[i].UICard.Init(m_cardNum[i], "Member",m_unitType);
                }
                break;
        }
        // The old snapshot followed by the new numbers, so the update covers both the cards
        // removed and the cards added. Slots that did not change appear twice.
        beforeCardNum.AddRange(m_cardNum);
        MemberCardDataManager memberCardData = MonoSingleton<MemberCardDataManager>.Instance;
        memberCardData.memberCardDataList.Update(beforeCardNum);
        memberCardData.RibbonSet();

        if (m_labelUpdateDel != null)
        {
            m_labelUpdateDel();
        }
    }

    /// <summary>
    /// Opens the select dialog. Its callback receives the chosen card, stores it in m_selectCardNum
    /// and applies it through changeChr.
    /// </summary>
    void setSelectActDialog(long cardNum,Sys.UnitType unitType,int unitOrder)
    {
        MonoSingleton<MemberDialogManager>.Instance.SelectActDialogOpen(cardNum, unitType,unitOrder, (selectCardNum) =>
        {
            m_selectCardNum = selectCardNum;
            changeChr(selectCardNum);
        });
    }


    /// <summary>
    /// center is true only for Performance rows at index 0 to 2 when the tapped card equals that
    /// deck's card_no_1, the middle slot. For an empty tap cardNum is -1, and comparing it with a
    /// null card_no_1 gives false.
    /// </summary>
    void setCompareActDialog(long cardNum, Sys.UnitType unitType, int unitOrder)
    {

        bool center = false;

        if (m_unitType == Sys.UnitType.Performance && m_unitArrayNum <= 2)
        {
            Nullable<long> setCard = MonoSingleton<MemberManager>.Instance.PerformanceUnitData[m_unitArrayNum].card_no_1;
            if (setCard == cardNum)
            {
                center = true;
            }
        }

        MonoSingleton<MemberDialogManager>.Instance.CompareActDialogOpen(cardNum, unitType, unitOrder, (selectCardNum) =>
        {
            m_selectCardNum = selectCardNum;
            changeChr(selectCardNum);
        },center);
    }


    /// <summary>
    /// Serializable so that each card GameObject can be assigned in the Inspector. UICard calls
    /// GetComponent on m_ctrlCard each time it is read.
    /// </summary>
    [Serializable]
    class CtrlCardBase
    {

        [SerializeField]
        [Header("カードオブジェクト")]
        GameObject m_ctrlCard;

        public GameObject CtrlCard
        {
            get { return m_ctrlCard; }
        }

        public UICard UICard
        {
            get { return m_ctrlCard.GetComponent<UICard>(); }
        }
    }
}
