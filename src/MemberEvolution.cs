/*
 * Runs the member bloom screen: the user picks a partner card from the base card's bloom group,
 * confirms through dialogs, and the bloom request is sent before moving on to the staging screen.
 * Init configures the shared static menu and then starts the scroll view, whose completion
 * callback plays the in animation. Each of the three exits (back, menu begin and page top) plays
 * the out animation, then releases the selection and the icon and dialog hooks and hides this
 * object. The nested scroll view controller holds the shared state: the base card, the chosen
 * partner and the grayed-out list. Clicks toggle the partner, the sort delegate rebuilds the
 * visible list, and a profile-update delegate refreshes gray state and selection. The base card is
 * read from MemberManager, so it must be saved there before Init.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using static Sys;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User.UCard;

/// <summary>
/// メンバー開花画面
/// </summary>
public class MemberEvolution : MemberCommonBase
{
    #region SerealizeField
    /// <summary>
    /// Its Init loads the card list and reports completion; its Awake binds the bloom button
    /// handler and is called from this component's Awake.
    /// </summary>
    [Header("開花スクロールビュー")]
    [SerializeField]
    private EvolusionScrollViewCtrl m_evolutionScrollViewCtrl;
    [Header("アニメーショングループ")]
    [SerializeField]
    private AnimatorGroup m_animatorGroup;
    #endregion
    #region PrivateMethod
    /// <summary>
    /// カードを生成
    /// </summary>
    private void createCard()
    {
        // The in animation starts only from the scroll view's completion callback, after its sort,
        // count display and info panel setup have run.
        m_evolutionScrollViewCtrl.Init(delegate()
        {
            m_animatorGroup.AnimInAll(inAnimFinishDel);
        });
    }

    /// <summary>
    /// 戻る
    /// </summary>
    private void back()
    {
        // Teardown and the scene jump wait for the out animation to finish; listType is set before
        // JumpScene so the list scene knows which list type to show.
        m_animatorGroup.AnimOutAll(delegate ()
        {
            outAnimFinishDel();
            AppScene<AppSceneMember>.Instance.listType = AppSceneMember.ListType.Evolution;
            AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.List);
        });
    }

    /// <summary>
    /// 静的メニューセット
    /// </summary>
    private void staticMenuSet(StaticMenu staticMenu_)
    {
        staticMenu_.SetTitleBarText(
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title07),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title07_FlowText01),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title07_FlowText02),
            SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title07_FlowText03)
        );
        staticMenu_.AddDelegate(back);
        // Same out-animation teardown as back, but control goes back to the static menu through
        // Finish instead of a scene jump.
        staticMenu_.SetBeginDelegate(delegate ()
        {
            m_animatorGroup.AnimOutAll(delegate ()
            {
                outAnimFinishDel();
                staticMenu_.Finish();
            });
        });
        staticMenu_.SetPageTop(delegate ()
        {
            m_animatorGroup.AnimOutAll(delegate ()
            {
                outAnimFinishDel();
                AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
            });
        });
    }

    /// <summary>
    /// in時の終了関数
    /// </summary>
    private void inAnimFinishDel()
    {
        // Pairs with the AppUICollider.On call at the start of AnimOutAll.
        AppUICollider.Off();
    }

    /// <summary>
    /// out時の終了関数
    /// </summary>
    private void outAnimFinishDel()
    {
        // Release runs first, clearing the partner frame and the hooks registered in Init; then
        // the object is hidden.
        release();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// リリース
    /// </summary>
    private void release()
    {
        m_evolutionScrollViewCtrl.Release();

        // Removes the profile-update delegate that profileSetDel registered during Init, so later
        // profile edits no longer reach this screen's lists.
        MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelRemove();
        MonoSingleton<CardIconManager>.Instance.OnEnd();
    }

    private void Awake()
    {
        // Binds the bloom button handler here; Init only grays the button and does not rebind it.
        m_evolutionScrollViewCtrl.Awake();
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // Menu delegates are set first, then createCard starts the callback-based list load that
        // ends in the in animation.
        staticMenuSet(MonoSingleton<StaticMenu>.Instance);
        createCard();
    }
    #endregion
    #region Class
    /// <summary>
    /// アニメーショングループクラス
    /// </summary>
    [Serializable]
    class AnimatorGroup
    {
        #region SerealizeField
        [Header("アニメーション-Info")]
        [SerializeField]
        private AnimatorObject m_ctrlInfo;
        [Header("アニメーション-List")]
        [SerializeField]
        private AnimatorObject m_ctrlList;
        #endregion
        #region PublicMethod
        /// <summary>
        /// すべてのオブジェクトのIn演出
        /// </summary>
        /// <param name="finishDel_">演出用アニメーション終了時のデリゲート</param>
        public void AnimInAll(Action finishDel_ = null)
        {
            // Only the list animator reports completion; the info animator's In is started without
            // being awaited.
            m_ctrlInfo.In();
            m_ctrlList.In(delegate ()
            {
                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }

        /// <summary>
        /// すべてのオブジェクトのout演出
        /// </summary>
        /// <param name="finishDel_">演出用アニメーション終了時のデリゲート</param>
        public void AnimOutAll(Action finishDel_ = null)
        {
            // The collider is switched on before either out animation starts; inAnimFinishDel
            // switches it off again.
            AppUICollider.On();
            m_ctrlInfo.Out();
            m_ctrlList.Out(delegate ()
            {
                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }
        #endregion
    }

    ///<summary>
    ///メンバー開花スクロールビュー制御クラス
    /// </summary>
    [Serializable]
    class EvolusionScrollViewCtrl : ScrollViewCtrl
    {
        #region SerealizeField
        [Header("ソート表示物")]
        [SerializeField]
        private SortDisplay m_sortDisplay;
        [Header("開花するボタン")]
        [SerializeField]
        private ButtonGrayedOut m_btnEvolution;
        [Header("カード情報")]
        [SerializeField]
        private GameObject m_ctrlInfo;
        #endregion
        #region PrivateField
        /// <summary>
        /// ソートクラス
        /// </summary>
        SortFilter m_sortFilter = new SortFilter();
        /// <summary>
        /// 元開花カードID
        /// </summary>
        private int m_rearBaseCardId;
        /// <summary>
        /// 灰色状態リスト
        /// </summary>
        private List<UCardObject> m_grayedOutList = new List<UCardObject>();
        /// <summary>
        /// 選択されている開花対象カード
        /// </summary>
        private UCardObject m_currentPartnerUCardObj;
        /// <summary>
        /// 開花元カード
        /// </summary>
        private UCardObject m_baseUCardObj;
        /// <summary>
        /// メンバー進化情報
        /// </summary>
        private MemberEvolutionInfo m_evolutionInfo;
        #endregion
        #region PublicMethod
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init(Action finishDel_)
        {
            // State is reset on every Init: the grayed-out list is refetched, the base card is
            // taken from MemberManager (stored earlier through SaveCardNum), the partner is
            // cleared and the bloom button is grayed.
            m_grayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
            m_baseUCardObj = MonoSingleton<MemberManager>.Instance.LoadUCardObj();
            m_currentPartnerUCardObj = null;
            m_evolutionInfo = m_ctrlInfo.GetComponent<MemberEvolutionInfo>();
            m_btnEvolution.GrayedOut();
            profileSetDel();
            // Installs evolutionSettingSortFilter as the sort filter's delegate; it narrows the
            // list to the base card's bloom group.
            m_sortFilter.settingSortFilterDel = this.evolutionSettingSortFilter;
            ScrollViewInit(finishDel_);
        }

        /// <summary>
        /// Awake
        /// </summary>
        public void Awake()
        {
            m_btnEvolution.Set(onEvolutionButton);
        }

        public void Release()
        {
            selectCardRelease();
        }

        public void ScrollViewInit(Action finishDel_)
        {
            // Captures the base card's card_id before any bloom; productionPlay later sends it as
            // rearCardId.
            m_rearBaseCardId = m_baseUCardObj.card_id;
            base.Init(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList(), onClick, delegate ()
            {
                // After the base list loads, this sorts, sets up the count display and the info
                // panel (with the button gray and ungray callbacks), shows the current partner
                // (null right after Init, so the panel starts empty) and then reports completion.
                int maxNum = m_sortFilter.Sort();
                m_sortDisplay.Init(maxNum, SortDisplay.CardType.Member);
                m_evolutionInfo.Init(m_baseUCardObj, m_btnEvolution.GrayedOut, m_btnEvolution.GrayedOutRelease);
                m_evolutionInfo.SetInfo(m_currentPartnerUCardObj);
                finishDel_();
            }, m_sortFilter.OrderType, m_sortFilter.SortType, m_sortFilter.FilterData, m_grayedOutList);
        }
        #endregion
        #region PrivateMethod
        /// <summary>
        /// カード選択処理
        /// </summary>
        private void onClick(UCardObject uCardObj_)
        {
            selectCard(uCardObj_);
        }
        /// <summary>
        /// カード付加
        /// </summary>
        private void selectCard(UCardObject uCardObj_)
        {
            // Unframing the old partner first keeps the selection frame on at most one card.
            if (m_currentPartnerUCardObj != null)
            {
                List<UCardObject> releaseUCardObjList = new List<UCardObject>() { m_currentPartnerUCardObj };
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(releaseUCardObjList, false);
            }

            //Id一致
            if (m_currentPartnerUCardObj != null && uCardObj_ != null && m_currentPartnerUCardObj.card_no == uCardObj_.card_no)
            {
                // Clicking the card already chosen (same card_no) toggles it off and empties the
                // partner info.
                List<UCardObject> releaseUCardObjList = new List<UCardObject>() { uCardObj_ };
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(releaseUCardObjList, false);
                m_evolutionInfo.SetInfo(null);
                m_currentPartnerUCardObj = null;
            }
            //id不一致
            else
            {
                // Any other click makes the clicked card the partner; e.g. clicking B while A is
                // chosen unframes A above and frames B here.
                List<UCardObject> releaseUCardObjList = new List<UCardObject>() { uCardObj_ };
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(releaseUCardObjList, true);
                m_evolutionInfo.SetInfo(uCardObj_);
                m_currentPartnerUCardObj = uCardObj_;
            }
        }

        /// <summary>
        /// 画面遷移（演出を再生）
        /// </summary>
        private void productionPlay()
        {
            // rearCardId is the card_id captured in ScrollViewInit before the bloom API call, so
            // the staging screen gets both that card_id and the base card_no.
            AppSceneManager.Next(AppScreen.ScreenType.Member_Game,
               new KeyValuePair<string, object>("stagingCategory", (int)AppSceneMemberStaging.StagingCategory.Evolution),
               new KeyValuePair<string, object>("baseCardNum", m_baseUCardObj.card_no),
               new KeyValuePair<string, object>("rearCardId", m_rearBaseCardId)
            );
        }

        /// <summary>
        /// 開花するボタンを押したときの処理
        /// </summary>
        void onEvolutionButton()
        {
            // The check simulates losing the partner by counting what remains of the full member
            // list once the partner is removed.
            List<UCardObject> selectUCardObjList = new List<UCardObject>();
            selectUCardObjList.Add(m_currentPartnerUCardObj);

            if(MonoSingleton<MemberManager>.Instance.CheckMinCardCout(MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetUCardObjList(), selectUCardObjList))
            {
                // The bloom is refused with an info dialog when removing the partner would leave
                // fewer counted cards than MemberManager's minimum.
                minCheck();
                return;
            }

            // bloom comes from the master data of both cards; when the partner's value is higher
            // (e.g. base 1, partner 3), a caution dialog asks before the normal confirmation.
            int baseCardValue = SysMaster.GetCardObject(m_baseUCardObj.card_id).bloom;
            int selectCardValue = SysMaster.GetCardObject(m_currentPartnerUCardObj.card_id).bloom;

            if(baseCardValue < selectCardValue)
            {
                string dialogTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title12);
                string dialogText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text07);
                MonoSingleton<MemberDialogManager>.Instance.SimpleNoYesDialogOpen(dialogTitle, dialogText, UIDialog.Icon.Caution, 
                    delegate ()
                    {
                        bloomCheck();
                    }
                    , delegate ()
                    {
                        // Declining calls selectCard with the current partner; its card_no matches
                        // itself, so the partner is deselected.
                        selectCard(m_currentPartnerUCardObj);
                    }
                );
            }
            else
            {
                bloomCheck();
            }
        }

        void bloomCheck()
        {
            string dialogTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title11);
            string dialogText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text06);
            MonoSingleton<MemberDialogManager>.Instance.SimpleNoYesDialogOpen(dialogTitle, dialogText, UIDialog.Icon.Info, delegate ()
            {
                // The bloom API is called only after the second confirmation, with both card_no
                // values; productionPlay is its completion callback.
                MonoSingleton<MemberAPIManager>.Instance.CardBloom(m_baseUCardObj.card_no, m_currentPartnerUCardObj.card_no, productionPlay);
            });
        }

        /// <summary>
        /// 最低持数制限ダイアログ
        /// </summary>
        void minCheck()
        {
            string minTitle = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title17);
            string minText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Text09);
            MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen(minTitle, minText, UIDialog.Icon.Info);
        }

        /// <summary>
        /// プロフィール更新のデリゲートセット
        /// </summary>
        private void profileSetDel()
        {
            MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelSet(delegate (UCardObject uCardObj_)
            {
                // The old gray state is cleared before the list is refetched, so cards that left
                // the grayed-out set do not stay gray.
                MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, false);
                m_grayedOutList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
                MonoSingleton<CardIconManager>.Instance.SetGreyedOut(m_grayedOutList, true);

                // Looks up the updated card by card_no and, when found, passes its current data to
                // BaseCardUpdate.
                MemberCardDataManager.MemberCardData memberCardData = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Find(x => x.CardNo == uCardObj_.card_no);
                if (memberCardData != null)
                {
                    m_evolutionInfo.BaseCardUpdate(memberCardData.uCardObj);
                }

                // A partner card flagged favorite (favorite_flag 1) is dropped: selectCardRelease
                // unframes it and nulls the partner, so the following selectCard receives null,
                // takes its else branch and sets the info panel to null.
                if (uCardObj_.favorite_flag == 1)
                {
                    if (m_currentPartnerUCardObj != null && m_currentPartnerUCardObj.card_no == uCardObj_.card_no)
                    {
                        selectCardRelease();
                        selectCard(m_currentPartnerUCardObj);
                    }

                }

                // Re-sorts so the displayed list reflects the refreshed grayed-out list.
                m_sortFilter.Sort();
            });
        }

        private void selectCardRelease()
        {
            if (m_currentPartnerUCardObj != null)
            {
                List<UCardObject> releaseUCardObjList = new List<UCardObject>() { m_currentPartnerUCardObj };
                MonoSingleton<CardIconManager>.Instance.SetSelectFrame(releaseUCardObjList, false);
                m_currentPartnerUCardObj = null;
            }
        }

        private List<UCardObject> getBaseSameCardNumList(List<UCardObject> uCardObjList_, UCardObject baseUCardObj_)
        {
            // Keeps, in input order, the cards whose master bloom_group_id equals the base card's;
            // the base card itself matches, and the caller removes it.
            List<UCardObject> sameCardList = new List<UCardObject>();

            int max = uCardObjList_.Count;
            MCardObject baseCardObj = SysMaster.GetCardObject(baseUCardObj_.card_id);
            for (int index = 0; index < max; index++)
            {
                MCardObject cardObj = SysMaster.GetCardObject(uCardObjList_[index].card_id);

                if (baseCardObj.bloom_group_id == cardObj.bloom_group_id)
                {
                    sameCardList.Add(uCardObjList_[index]);
                }
            }

            return sameCardList;
        }

        #region delegate
        private int evolutionSettingSortFilter(SortFilterCommon.OrderType selectOrderType_, SortFilterCommon.SortType selectSortType_, SortFilterCommon.FilterData selectFilterData_)
        {
            List<UCardObject> updateUCardObjList = new List<UCardObject>();
            List<UCardObject> removeCardObjList = new List<UCardObject>();

            // Steps: sort and filter the full member list, keep the base card's bloom group, drop
            // the base card, then move grayed-out cards to the end.
            updateUCardObjList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Sort(selectOrderType_, selectSortType_, selectFilterData_).GetUCardObjList();
            updateUCardObjList = getBaseSameCardNumList(updateUCardObjList, m_baseUCardObj);

            //対象カードを削除
            int cardMax = updateUCardObjList.Count;
            for (int index = 0; index < cardMax; index++)
            {
                // Only the first entry with the base card_no is removed.
                if (m_baseUCardObj.card_no == updateUCardObjList[index].card_no)
                {
                    updateUCardObjList.RemoveAt(index);
                    break;
                }
            }
            cardMax = updateUCardObjList.Count;
            // OnSort always receives BloomCount as the sort type, whatever the user picked; the
            // user's filter data is passed through unchanged.
            SortFilterCommon.SortType changeSelectSortType = SortFilterCommon.SortType.BloomCount;

            //灰色リストを取得
            removeCardObjList = MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.GetGrayedOutList();
            List<UCardObject> grayedOutList = new List<UCardObject>();
            // 灰色にするカードリストに追加
            for (int index = 0; index < cardMax; index++)
            {
                UCardObject uCardObj = updateUCardObjList[index];
                // Membership uses List.Contains, that is, the element type's equality, against the
                // freshly fetched grayed-out list.
                if (removeCardObjList.Contains(uCardObj))
                {
                    grayedOutList.Add(uCardObj);
                }
            }
            //カード灰色用リストに対象カードを削除
            updateUCardObjList.RemoveAll(grayedOutList.Contains);
            //灰色対象リストを末尾に加える
            updateUCardObjList.AddRange(grayedOutList);
            // Example: a group of five including the base, with one grayed card G, becomes [A, B,
            // C, G], four entries with G last.
            MonoSingleton<CardIconManager>.Instance.OnSort(updateUCardObjList, changeSelectSortType, selectFilterData_, MonoSingleton<MemberCardDataManager>.Instance.refreshPos);

            // cardMax counts grayed cards too, so it equals the length of the list passed to
            // OnSort.
            m_sortDisplay.Init(cardMax, SortDisplay.CardType.Member);
            return cardMax;
        }
        #endregion delegate
        #endregion
    }
    #endregion
}
