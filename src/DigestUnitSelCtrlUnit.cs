/*
 * Builds six deck pages inside a paging scroll view and works out each deck's expected points at
 * every boost level. OnAwake instantiates the six item prefabs and builds a support-card list
 * filtered by the current attribute. It then initializes each item, passing maybePtCalculation as
 * its callback, and registers a page-change handler that selects the deck and refreshes the start
 * button and point display. maybePtCalculation reads the deck, its five cards, the guest card and
 * the support cards from the AppSceneDigest singleton. It writes ProtectionSorceryDouble results
 * into satisfyPoint and into the Etude or Digest DeckPoint data. In and Out need OnAwake to have
 * run first, because they use the animator helper it creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// デジェスト・ユニット選択・コントローラ - ユニット　※6分割する
/// </summary>
public class DigestUnitSelCtrlUnit : MonoBehaviour
{
    /// <summary>
    /// Only the Length (6) is read; it sizes every per-boost array and bounds the boost loops, so
    /// it must keep the same length as boostList_ and the six-slot satisfyPoint array, or
    /// boostList_[i] goes out of range.
    /// </summary>
    int[] m_boostList = { 0, 1, 3, 5, 8, 10 };
    /// <summary>
    /// Per-index boost multipliers. Index 0 multiplies by 0, so the Digest path writes 0 there and
    /// the Etude path skips it, leaving the default 0.
    /// </summary>
    ProtectionSorceryDouble[] boostList_ =
    {
        new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)),
        new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1)),
        new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(3)),
        new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(5)),
        new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(8)),
        new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(10))
    };

    [SerializeField]
    Animator m_animator;

    /// <summary>
    /// Parent that the six unit item prefabs are instantiated under.
    /// </summary>
    [SerializeField]
    GameObject m_linkItem;

    /// <summary>
    /// Repositioned once the items exist, refreshed by Refresh, and its pageChangeCallBack drives
    /// deck selection.
    /// </summary>
    [SerializeField]
    UIScrollViewCamera m_scrollViewCamera;

    /// <summary>
    /// Created in OnAwake; In and Out dereference it, so they must not be called before OnAwake.
    /// </summary>
    AnimatorHelper m_animatorHelper;

    /// <summary>
    /// Keyed by unit number 1 to 6; ChangeUnitInfo and SetPtLabelAdlib index these keys directly.
    /// </summary>
    Dictionary<int, DigestUnitSelUnitItemMain> m_digestUnitSelUnitItemMainList;
    /// <summary>
    /// Page index to deck number. It is filled 1→1 … 6→6, and the page-change handler needs the
    /// reported index to be one of these keys.
    /// </summary>
    Dictionary<int, int> m_pageList;

    /// <summary>
    /// 絞り込んだ交援カード
    /// </summary>
    List<long> m_supportExtractionList;

    System.Action m_setStartBtn;
    /// <summary>
    /// The page-change handler passes this a callback that shows the newly selected deck's points
    /// through m_maybePt.
    /// </summary>
    System.Action<System.Action> m_maybePtOut;
    System.Action<int> m_maybePt;
    ProtectionSorceryDouble m_resultDouble;

    /// <summary>
    /// 計算で使用する倍率パラメータ群
    /// </summary>
    private class CalculationValue
    {
        /// <summary>
        /// チーム考慮倍率
        /// </summary>
        public ProtectionSorceryDouble teamBonus;

        /// <summary>
        /// 基礎継
        /// </summary>
        public ProtectionSorceryDouble totalUnit;

        /// <summary>
        /// 基礎支
        /// </summary>
        public ProtectionSorceryDouble totalSupport;

        /// <summary>
        /// 支援カードの倍率
        /// </summary>
        public ProtectionSorceryDouble supportBonus;

        /// <summary>
        /// スキルスターレベル
        /// </summary>
        public ProtectionSorceryDouble skillLead;

        /// <summary>
        /// ゲストスキルスターレベル
        /// </summary>
        public ProtectionSorceryDouble skillGuest;

        /// <summary>
        /// スキルリンク
        /// </summary>
        public ProtectionSorceryDouble skilllink;
    }

    /// <summary>
    /// スキルの対象タイプ
    /// </summary>
    public enum SkillTargete
    {
        None,
        /// <summary>
        /// Only Score is tested; getSkillStartValue compares each mTargetType entry with its value
        /// (1), so Exp and Coin targets leave the multiplier at 1.
        /// </summary>
        Score,
        Exp,
        Coin,
    }

    /// <summary>
    /// アドリブスキル計算用クラス
    /// </summary>
    private class AdlibSkill
    {
        /// <summary>
        /// 発動率
        /// </summary>
        public double rateNum;

        /// <summary>
        /// 効果値
        /// </summary>
        public ProtectionSorceryDouble effectValue;
    }
    
    /// <summary>
    /// 表示有無
    /// </summary>
    /// <param name="enable"></param>
    public void SetActive(bool enable)
    {
        // Toggles the whole GameObject, which hides or shows all six items with it.
        gameObject.SetActive(enable);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="m_digestUnitSelCtrlBtnSet"></param>
    /// <param name="onClickItem"></param>
    public IEnumerator OnAwake(DigestUnitSelCtrlBtnSet m_digestUnitSelCtrlBtnSet, System.Action<uint, Sys.DigestGuestType> onClickItem)
    {
        // Activated first because the item coroutines are started with StartCoroutine later in
        // this method, and Unity cannot start a coroutine on an inactive object.
        SetActive(true);

        // Needed by In and Out for their animations.
        m_animatorHelper = AnimatorHelper.Get(m_animator);

        m_setStartBtn = m_digestUnitSelCtrlBtnSet.SetStartBtn;
        m_maybePtOut = m_digestUnitSelCtrlBtnSet.MaybePtOut;
        m_maybePt = m_digestUnitSelCtrlBtnSet.ViewMaybePt;

        // Fresh containers on every call, so a second OnAwake discards the previous item
        // references.
        m_digestUnitSelUnitItemMainList = new Dictionary<int, DigestUnitSelUnitItemMain>();
        m_pageList = new Dictionary<int, int>();
        m_supportExtractionList = new List<long>();

        // Creates six items numbered 1 to 6, yielding once per item so the instantiation is spread
        // over frames.
        for (int i = 0, count = 6; i < count; i++)
        {
            var _unitItem = AppUIManager.CreateInstance("Prefab/UI/DigestUnitSel/DigestUnitSel_Unit_Item.prefab", m_linkItem, "Digest");
            var _unitNo = i + 1;
            m_digestUnitSelUnitItemMainList.Add(_unitNo, _unitItem.GetComponent<DigestUnitSelUnitItemMain>());
            m_pageList.Add(i + 1, _unitNo);
            yield return false;
        }
        // 子要素をLayerを変更
        m_linkItem.SetLayerChildren(LayerMask.NameToLayer("MainScrollView"), false);
        // Run after the layer change so the scroll view lays out the newly added children.
        m_scrollViewCamera.Reposition();

        yield return false;
        {   // ユニット交援カード情報を取っておく
            SortFilterCommon.FilterData filterData = new SortFilterCommon.FilterData();//デフォルト値で
            // Three descending orders, one for each of the three sort types added below
            // (attribute, rarity, acquisition date).
            List<SortFilterCommon.OrderType> sortOption_ = new List<SortFilterCommon.OrderType>()
                                {   SortFilterCommon.OrderType.Descending, SortFilterCommon.OrderType.Descending , SortFilterCommon.OrderType.Descending  };

            List<SortFilterCommon.SortType> filterAllType_ = new List<SortFilterCommon.SortType>();
            // The first sort key follows the event attribute; any attribute other than Comedy,
            // Action or Serious falls back to Comedy.
            switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
            {
                case (int)Sys.AttrType.Comedy:
                    filterAllType_.Add(SortFilterCommon.SortType.Comedy);
                    break;
                case (int)Sys.AttrType.Action:
                    filterAllType_.Add(SortFilterCommon.SortType.Action);
                    break;
                case (int)Sys.AttrType.Serious:
                    filterAllType_.Add(SortFilterCommon.SortType.Serious);
                    break;
                default:
                    filterAllType_.Add(SortFilterCommon.SortType.Comedy);
                    break;
            }
            filterAllType_.Add(SortFilterCommon.SortType.Rarity);
            filterAllType_.Add(SortFilterCommon.SortType.GetDate);

            // Passes a new list holding the master event boost cards, so the master list itself is
            // not handed to the filter.
            List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> sampleEventList = new List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject>(SysMaster.Instance.m_event_boost_card);

            // The filtered card numbers are shared with every item through its OnAwake.
            m_supportExtractionList = CardSortFilterManager.SortFilter(sortOption_, filterAllType_, filterData, sampleEventList, false);
        }

        yield return false;

        // Items are initialized one after another; each item's coroutine must finish before the
        // next starts, and each receives maybePtCalculation to call for its deck.
        for (int i = 0, count = 6; i < count; i++)
        {
            var _unitNo = i + 1;
            yield return StartCoroutine(m_digestUnitSelUnitItemMainList[_unitNo].OnAwake(_unitNo, m_digestUnitSelCtrlBtnSet, onClickItem, m_supportExtractionList, maybePtCalculation));
        }

        // Handler for page changes: map the page to a deck, store it as the selected deck, refresh
        // the start button, then run m_maybePtOut with a callback that shows the selected deck's
        // points. Because it is added with +=, each OnAwake call adds another handler.
        m_scrollViewCamera.pageChangeCallBack += (index) =>
        {
            AppSceneDigest.Instance.data.PlayInfo.SelectedDeckNo = m_pageList[index];
            m_setStartBtn();
            m_maybePtOut(() => { m_maybePt(AppSceneDigest.Instance.data.PlayInfo.SelectedDeckNo); });
        };
        
        // The last value yielded, after the handler above is registered.
        yield return true;
    }
    /// <summary>
    /// インアニメ
    /// </summary>
    /// <param name="finishDel"></param>
    /// <param name="updateDel"></param>
    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // Reactivates first because Out deactivates the object when its animation ends.
        gameObject.SetActive(true);

        // Wraps finishDel so that a null callback is simply skipped when the animation finishes.
        GameObjectDelegate d = (GameObject go) =>
        {
            if (finishDel != null)
            {
                finishDel(go);
            }
        };

        // Stopping first cuts off any In or Out that is still playing before "In" starts.
        m_animatorHelper.Stop();
        m_animatorHelper.Play("In", d, updateDel);
    }

    /// <summary>
    /// Datat情報更新に合わせて再描画
    /// ページをずらした時用
    /// </summary>
    /// <param name="num"></param>
    public void Refresh(int num)
    {
        // Passes num straight to the scroll view so it redraws after the data has shifted by page.
        m_scrollViewCamera.Refresh(num);
    }

    /// <summary>
    /// アウト
    /// </summary>
    /// <param name="finDel"></param>
    /// <param name="updateDel"></param>
    public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
    {
        // Deactivates the object once the "Out" animation completes, then forwards to finDel if
        // one was given.
        GameObjectDelegate d = (GameObject go) =>
        {
            gameObject.SetActive(false);

            if (finDel != null)
            {
                finDel(go);
            }
        };

        m_animatorHelper.Stop();
        m_animatorHelper.Play("Out", d, updateDel);
    }

    /// <summary>
    /// 充足率更新
    /// </summary>
    public void ChangeUnitInfo()
    {
        // Dereferences the item dictionary without a null check, so this must only be called after
        // OnAwake has filled it.
        for (int i = 0, count = 6; i < count; i++)
        {
            var unitNo = i + 1;
            m_digestUnitSelUnitItemMainList[unitNo].SetUnitInfo();
        }
    }

    /// <summary>
    /// 各デッキのポイント表示を調整する
    /// </summary>
    public void SetPtLabelAdlib(int boost)
    {
        // Passes the same boost to both the lead and guest labels of every deck; before OnAwake
        // the null check turns this into a no-op.
        for (int i = 0, count = 6; i < count; i++)
        {
            var unitNo = i + 1;
            if (m_digestUnitSelUnitItemMainList != null)
            {
                m_digestUnitSelUnitItemMainList[unitNo].SetPtLabelAdlibLead(boost);
                m_digestUnitSelUnitItemMainList[unitNo].SetPtLabelAdlibGuest(boost);
            }
        }
    }

    /// <summary>
    /// 高い順で絞り込み用
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    private int compareSortFilter(SysUser.SkillParamator x, SysUser.SkillParamator y)
    {
        // Orders from highest to lowest on the current attribute: x.comedy 3 against y.comedy 5
        // returns 1, placing x after y. Unknown attributes compare on comedy.
        double x_, y_;
        switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
        {
            case (int)Sys.AttrType.Comedy:
            default:
                x_ = x.comedy;
                y_ = y.comedy;
                break;
            case (int)Sys.AttrType.Action:
                x_ = x.action;
                y_ = y.action;
                break;
            case (int)Sys.AttrType.Serious:
                x_ = x.serious;
                y_ = y.serious;
                break;
        }

        if (x_ < y_)
        {
            return 1;
        }
        if (x_ > y_)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// 見込み獲得ポイントの計算
    /// </summary>
    /// <param name="unitNo_"></param>
    private void maybePtCalculation(int unitNo_)
    {
        // 初期化
        CalculationValue cv = new CalculationValue();
        // Neutral starting values: team 1 (each matching card adds 0.025), support weight 0.30,
        // and skill multipliers 1.
        cv.teamBonus = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1));
        cv.totalUnit = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
        cv.totalSupport = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
        cv.supportBonus = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0.30));
        cv.skillLead = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1));
        cv.skillGuest = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1));
        cv.skilllink = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1));

        // A missing deck returns before the reset below, so its previous satisfyPoint stays as it
        // was.
        if (AppSceneDigest.Instance.data.DeckInfo[unitNo_] == null)
        {
            return;
        }
        // Reset to zero before the guest and card checks return, so a deck without a guest or without all five
        // cards shows 0 at every boost level instead of the previous estimate.
        AppSceneDigest.Instance.data.DeckInfo[unitNo_].satisfyPoint = new long[6]
            {
                new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)).OutputCrypted(),
                new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)).OutputCrypted(),
                new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)).OutputCrypted(),
                new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)).OutputCrypted(),
                new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)).OutputCrypted(),
                new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0)).OutputCrypted()
            };
        // Without a guest the deck keeps the all-zero points just written.
        if (!AppSceneDigest.Instance.data.PlayInfo.IsGuest())
        {
            return;
        }
        // All five card slots must be filled; any empty slot leaves the zeros in place.
        if (!AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_1.HasValue)
        {
            return;
        }
        if (!AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_2.HasValue)
        {
            return;
        }
        if (!AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_3.HasValue)
        {
            return;
        }
        if (!AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_4.HasValue)
        {
            return;
        }
        if (!AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_5.HasValue)
        {
            return;
        }
        // 要素入手
        Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card_1 = SysUser.GetCardObject(AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_1.Value);
        // Card numbers are resolved to the user's card objects, whose id, level, special training
        // and star level feed the calculation.
        Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card_2 = SysUser.GetCardObject(AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_2.Value);
        Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card_3 = SysUser.GetCardObject(AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_3.Value);
        Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card_4 = SysUser.GetCardObject(AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_4.Value);
        Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_card_5 = SysUser.GetCardObject(AppSceneDigest.Instance.data.DeckInfo[unitNo_].deckInfo.card_no_5.Value);

        // The guest's card is treated as a sixth member for the team bonus and base value.
        DigestData.GuestInfo adlib = MonoSingleton<DigestUnitSelDataManager>.Instance.GetGuestPlayerInfo(AppSceneDigest.Instance.data.PlayInfo.GuestPlayerId);

        //チーム考慮倍率
        if (DigestUnitSelUtil.EtudeFlag)
        {
            // The Etude path starts a new DeckPointEtude each run and leaves teamBonus at 1; that
            // path does not use teamBonus in its result anyway.
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_] = new DigestData.Etude.DeckPointEtude();
        }
        else if (DigestUnitSelUtil.EventVoteFlag)
        {
            // 無し
        }
        else
        {
            // Each of the six cards adds 0.025 when its team matches, so six matches give 1 + 6 ×
            // 0.025 = 1.15.
            cv.teamBonus += getTeamBonus_(u_card_1.card_id);
            cv.teamBonus += getTeamBonus_(u_card_2.card_id);
            cv.teamBonus += getTeamBonus_(u_card_3.card_id);
            cv.teamBonus += getTeamBonus_(u_card_4.card_id);
            cv.teamBonus += getTeamBonus_(u_card_5.card_id);
            cv.teamBonus += getTeamBonus_(adlib.cardId);
        }

        //基礎値
        ProtectionSorceryDouble unitValue1 = getCardParamValue_(u_card_1.card_id, u_card_1.card_level,u_card_1.specialtraining);
        // Attribute base values per card, with the guest card as the sixth. Their sum forms
        // totalUnit, while unitValue1 to unitValue5 are reused for the per-member breakdown.
        ProtectionSorceryDouble unitValue2 = getCardParamValue_(u_card_2.card_id, u_card_2.card_level, u_card_2.specialtraining);
        ProtectionSorceryDouble unitValue3 = getCardParamValue_(u_card_3.card_id, u_card_3.card_level, u_card_3.specialtraining);
        ProtectionSorceryDouble unitValue4 = getCardParamValue_(u_card_4.card_id, u_card_4.card_level, u_card_4.specialtraining);
        ProtectionSorceryDouble unitValue5 = getCardParamValue_(u_card_5.card_id, u_card_5.card_level, u_card_5.specialtraining);
        ProtectionSorceryDouble unitValue6 = getCardParamValue_(adlib.cardId, adlib.cardLevel, adlib.specialtraining);
        cv.totalUnit = unitValue1 + unitValue2 + unitValue3 + unitValue4 + unitValue5 + unitValue6;

        // スキルスターレベル取っておく
        Comm.Core.Api.GenericObjects.Master.MCard.MCardObject card_t = SysMaster.GetCardObject(u_card_1.card_id);
        // Only card 1 supplies the lead skill; the guest card supplies the guest skill.
        Comm.Core.Api.GenericObjects.Master.MCard.MCardObject adlibCard_t = SysMaster.GetCardObject(adlib.cardId);

        if (DigestUnitSelUtil.EtudeFlag)
        {   // アドリブ
            // In Etude the adlib skill is used instead of the star skill. The lead level comes
            // from card 1's special training, and the guest level from the guest info. An effect
            // value of 0 here later switches off that skill's bonus.
            AdlibSkill userValue = getSkillAdlibValue(card_t.card_id, SysUser.GetAdlibSkillLevel(u_card_1.specialtraining));
            AdlibSkill adlibUserValue = getSkillAdlibValue(adlibCard_t.card_id, adlib.adlibSkillLevel);

            cv.skillLead = userValue.effectValue;
            cv.skillGuest = adlibUserValue.effectValue;
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].adlibRateLead = userValue.rateNum;
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].adlibRateGuest = adlibUserValue.rateNum;

        }
        else
        {
            // Camp membership is passed only for the guest, letting the guest's star skill apply
            // whatever the attribute.
            bool campMember = AppSceneDigest.Instance.data.PlayInfo.IsCampMember();
            cv.skillLead = getSkillStartValue(card_t.skill_star_id, u_card_1.star_level);
            cv.skillGuest = getSkillStartValue(adlibCard_t.skill_star_id, adlib.starSkillLevel, campMember);
        }

        //スキルリンクボーナス
        for (int i = 0, count = AppSceneDigest.Instance.data.DeckInfo[unitNo_].skillLinlList.Count; i < count; i++)
        {
            // Skill links multiply together: links of 1.1 and 1.2 give 1.32. An empty list keeps
            // 1, and an unknown attribute contributes a factor of 1.
            ProtectionSorceryDouble total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1));
            switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
            {
                case (int)Sys.AttrType.Comedy:
                    total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(AppSceneDigest.Instance.data.DeckInfo[unitNo_].skillLinlList[i].comedy));
                    break;
                case (int)Sys.AttrType.Action:
                    total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(AppSceneDigest.Instance.data.DeckInfo[unitNo_].skillLinlList[i].action));
                    break;
                case (int)Sys.AttrType.Serious:
                    total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(AppSceneDigest.Instance.data.DeckInfo[unitNo_].skillLinlList[i].serious));
                    break;
                default:
                    break;
            }
            cv.skilllink = cv.skilllink * total;
        }

        //支援カードボーナス
        for (int i = 0, count = AppSceneDigest.Instance.data.DeckInfo[unitNo_].supporCardtList.Count; i < count; i++)
        {
            // Support cards are summed on the current attribute without the event boost
            // coefficient that getCardParamValue_ applies; an unknown attribute adds 0.
            var card_no = AppSceneDigest.Instance.data.DeckInfo[unitNo_].supporCardtList[i];
            Comm.Core.Api.GenericObjects.User.UCard.UCardObject u_support_card = SysUser.GetCardObject(card_no);

            //スキル取得
            SysMaster.CardParamator cardParamator = SysMaster.GetCardParamator(u_support_card.card_id, u_support_card.card_level, u_support_card.specialtraining);

            //基礎値換算
            ProtectionSorceryDouble total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
            switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
            {
                case (int)Sys.AttrType.Comedy:
                    total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(cardParamator.comedy));
                    break;
                case (int)Sys.AttrType.Action:
                    total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(cardParamator.action));
                    break;
                case (int)Sys.AttrType.Serious:
                    total = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(cardParamator.serious));
                    break;
                default:
                    break;
            }
            //足算
            cv.totalSupport = cv.totalSupport + total;
        }

        //ポイント獲得パターン
        if (DigestUnitSelUtil.EtudeFlag)
        {
            //総合結果
            ProtectionSorceryDouble tupUnitNormalPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
            ProtectionSorceryDouble tupAdLibLeadPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
            ProtectionSorceryDouble tupAdLibGuestPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
            ProtectionSorceryDouble tupResultPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
            ProtectionSorceryDouble tupResultLeadPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));

            // Etude base: members × links plus 30% of the support total, with neither skill nor
            // team bonus applied.
            tupUnitNormalPoint = cv.totalUnit * cv.skilllink;
            tupResultPoint = tupUnitNormalPoint + cv.totalSupport * cv.supportBonus;
            tupResultLeadPoint = tupResultPoint;

            //唯一発生加算
            if (cv.skillLead.Summon() > 0)
            {
                // Only the extra part of the lead skill is kept: normal 1000 with skillLead 1.2
                // gives 200. The Summon() > 0 test excludes the 0 left by getSkillAdlibValue when
                // the skill does not apply.
                tupAdLibLeadPoint = tupUnitNormalPoint * cv.skillLead - tupUnitNormalPoint;
            }
            //アドリブ２発生加算
            if (cv.skillGuest.Summon() > 0)
            {
                tupAdLibGuestPoint = tupUnitNormalPoint * cv.skillGuest - tupUnitNormalPoint;
            }

            //計算結果切り捨て
            tupResultLeadPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(Math.Floor(ProtectionSorceryDouble.Decrypt(tupResultLeadPoint.OutputCrypted()))));
            tupAdLibLeadPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(Math.Floor(ProtectionSorceryDouble.Decrypt(tupAdLibLeadPoint.OutputCrypted()))));
            tupAdLibGuestPoint = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(Math.Floor(ProtectionSorceryDouble.Decrypt(tupAdLibGuestPoint.OutputCrypted()))));

            // Six slots each, matching boostList_; entries that are not written stay 0.
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointDefault = new long[m_boostList.Length];
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointLead = new long[m_boostList.Length];
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointGuest = new long[m_boostList.Length];
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointFull = new long[m_boostList.Length];
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].addPointLead = new long[m_boostList.Length];
            AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].addPointGuest = new long[m_boostList.Length];
            for (int i = 0; i < m_boostList.Length; i++)
            {
                ProtectionSorceryDouble valLead = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
                ProtectionSorceryDouble valGuest = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));

                // Boosted base point with no skill firing. At index 0 the loop continues right
                // after this, so every array keeps 0 in slot 0.
                ProtectionSorceryDouble adlibLeadPoint_ = tupResultLeadPoint * boostList_[i];

                //10のブーストを常に発生することに決まったので、一応1以上はチェックを行うようにしておく
                if (boostList_[i].Summon() <= 0) continue;

                //唯一発生加算
                if (tupAdLibLeadPoint.Summon() > 0)
                {
                    // Stays 0 when the lead skill gives no bonus, so pointLead then equals
                    // pointDefault.
                    valLead = tupAdLibLeadPoint * boostList_[i];
                }
                //アドリブ２発生加算
                if (tupAdLibGuestPoint.Summon() > 0)
                {
                    valGuest = tupAdLibGuestPoint * boostList_[i];
                }

                // With base 1000, lead extra 200, guest extra 150 and boost 3, the four arrays get
                // 3000, 3600, 3450 and 4050.
                AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointDefault[i] = adlibLeadPoint_.OutputCrypted();
                AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointLead[i] = (adlibLeadPoint_ + valLead).OutputCrypted();
                AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointGuest[i] = (adlibLeadPoint_ + valGuest).OutputCrypted();
                AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].pointFull[i] = (adlibLeadPoint_ + valLead + valGuest).OutputCrypted();
                AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].addPointLead[i] = valLead.OutputCrypted();
                AppSceneDigest.Instance.data.Etude.DeckPoint[unitNo_].addPointGuest[i] = valGuest.OutputCrypted();

                //充足率用に加算してない状態(発動無し)を登録
                AppSceneDigest.Instance.data.DeckInfo[unitNo_].satisfyPoint[i] = adlibLeadPoint_.OutputCrypted();
            }
        }
        else
        {
            // Digest path: members × team × lead × guest × links, plus 30% of the support total,
            // then floored. For example, 10000 × 1.05 × 1.2 = 12600, plus 2000 × 0.3 = 13200.
            ProtectionSorceryDouble totalIds = cv.skillLead * cv.skillGuest * cv.skilllink;
            cv.totalUnit = cv.totalUnit * cv.teamBonus * totalIds;
            cv.totalUnit = cv.totalUnit + cv.totalSupport * cv.supportBonus;
            // Floored once before boosting, so every boosted total is a whole multiple of this
            // value.
            cv.totalUnit = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(Math.Floor(ProtectionSorceryDouble.Decrypt(cv.totalUnit.OutputCrypted()))));

            // The loop writes memberSatisfyPoint[0..5], so the new DeckPointDigest must provide
            // six entries.
            AppSceneDigest.Instance.data.Digest.DeckPoint[unitNo_] = new DigestData.Digest.DeckPointDigest();
            for (int i = 0; i < m_boostList.Length; i++)
            {
                // The total at boost 0 is 0, which is what slot 0 of satisfyPoint ends up holding.
                ProtectionSorceryDouble val = cv.totalUnit * boostList_[i];
                AppSceneDigest.Instance.data.DeckInfo[unitNo_].satisfyPoint[i] = val.OutputCrypted();
                // Per-member shares are unfloored and leave out both the guest card and the
                // support bonus, so they need not add up to satisfyPoint.
                AppSceneDigest.Instance.data.Digest.DeckPoint[unitNo_].memberSatisfyPoint[i].card1Point =
                    (unitValue1 * cv.teamBonus * totalIds * boostList_[i]).OutputCrypted();
                AppSceneDigest.Instance.data.Digest.DeckPoint[unitNo_].memberSatisfyPoint[i].card2Point =
                    (unitValue2 * cv.teamBonus * totalIds * boostList_[i]).OutputCrypted();
                AppSceneDigest.Instance.data.Digest.DeckPoint[unitNo_].memberSatisfyPoint[i].card3Point =
                    (unitValue3 * cv.teamBonus * totalIds * boostList_[i]).OutputCrypted();
                AppSceneDigest.Instance.data.Digest.DeckPoint[unitNo_].memberSatisfyPoint[i].card4Point =
                    (unitValue4 * cv.teamBonus * totalIds * boostList_[i]).OutputCrypted();
                AppSceneDigest.Instance.data.Digest.DeckPoint[unitNo_].memberSatisfyPoint[i].card5Point =
                    (unitValue5 * cv.teamBonus * totalIds * boostList_[i]).OutputCrypted();
            }
        }
    }

    /// <summary>
    /// チーム考慮時の倍率加算処理
    /// </summary>
    /// <param name="cardId_"></param>
    /// <returns></returns>
    private ProtectionSorceryDouble getTeamBonus_(int cardId_)
    {
        // Returns 0.025 when the card's character team matches the event team, otherwise 0.
        ProtectionSorceryDouble point = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
        ProtectionSorceryDouble teamSafety = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0.025));

        int charaId = SysMaster.GetCardObject(cardId_).chara_id;
        int charaType = SysMaster.GetCharaObject(charaId).team_type;
        // Team types above 5 are folded with % 5: 7 becomes 2 and 10 becomes 0, while 5 itself
        // stays 5.
        if (charaType > 5)
        {
            charaType %= 5;
        }

        // The match is checked against Digest.BasicInfo.teamType.
        if (charaType == AppSceneDigest.Instance.data.Digest.BasicInfo.teamType)
        {
            point = teamSafety;
        }

        return point;
    }

    /// <summary>
    /// カードレベルから基礎値算出
    /// </summary>
    /// <param name="cardId_"></param>
    /// <param name="cardLevel_"></param>
    /// <returns></returns>
    private ProtectionSorceryDouble getCardParamValue_(int cardId_,int cardLevel_, int specialtraining_)
    {

        ProtectionSorceryDouble value = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));
        // Stays null for cards with no event boost entry, in which case no coefficient is passed
        // on.
        double? cardBoostNum = null;
        //ブーストカードのために計算まで考慮する
        //カードのレアリティから、上昇率を取得
        Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject tupBoostCardInfo =
                DigestUnitSelUtil.GetBoostCardInfo(cardId_);
        if (tupBoostCardInfo != null)
        {
            // Parsed with the invariant culture so a value such as "1.5" reads the same on any
            // device locale; a malformed string throws.
            cardBoostNum = double.Parse(tupBoostCardInfo.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture);
        }

        // An attribute outside the three cases returns the initial 0.
        SysMaster.CardParamator cardParamator = SysMaster.GetCardParamator(cardId_, cardLevel_, specialtraining_, cardBoostNum);
        switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
        {
                case (int)Sys.AttrType.Comedy:
                    value = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(cardParamator.comedy));
                    break;
                case (int)Sys.AttrType.Action:
                    value = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(cardParamator.action));
                    break;
                case (int)Sys.AttrType.Serious:
                    value = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(cardParamator.serious));
                    break;
                default:
                    break;
            }
        return value;
    }

    /// <summary>
    /// スキル上昇値算出
    /// </summary>
    /// <returns>The skill start value.</returns>
    /// <param name="skillStarId_">Skill star identifier.</param>
    /// <param name="skillStarlevel_">Skill STARLEVEL</param>
    private ProtectionSorceryDouble getSkillStartValue(int? skillStarId_, int skillStarlevel_,bool allAttr_ = false)
    {
        // Starts at 1 so a missing skill, a wrong attribute or a non-score target leaves the
        // points unchanged.
        ProtectionSorceryDouble value = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(1));
        if (skillStarId_.HasValue)
        {
            // The star record is found by ID through Sys.GetBinarySearch over the manager's list.
            SkillStarData skillStarData = getSkillStarData(skillStarId_.Value, MonoSingleton<DigestUnitSelDataManager>.Instance.SkillStarData.skillStarDataList);

            // Begins as allAttr_, so a camp-member guest's skill applies even when the skill lacks
            // the current attribute.
            bool allFlag = allAttr_;

            //属性チェック
            switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
            {
                case (int)AppSceneDigest.DigestAttrType.COMEDY:
                    if (skillStarData.mComedy) allFlag = true;
                    break;
                case (int)AppSceneDigest.DigestAttrType.ACTION:
                    if (skillStarData.mAction) allFlag = true;
                    break;
                case (int)AppSceneDigest.DigestAttrType.SERIOUS:
                    if (skillStarData.mSerious) allFlag = true;
                    break;
                default:
                    break;
            }

            if (allFlag)
            {
                //効果値レベル取得
                SkillStarEffectData skillStarEffectData = getSkillStarEffectData(skillStarData.mEffectType,
                    skillStarlevel_, MonoSingleton<DigestUnitSelDataManager>.Instance.SkillStarData.skillStarEffectDataList);

                if (skillStarEffectData != null)
                {
                    //スキルの対象を確認する
                    string[] types = skillStarEffectData.mTargetType.Split(new char[] { ',' });
                    // mTargetType is a comma-separated list of integers; any entry equal to Score
                    // applies mEffectValue, so "2,1" applies it. A non-numeric entry makes
                    // int.Parse throw.
                    for (int j = 0, countz = types.Length; j < countz; j++)
                    {//スキルの対象を確認する
                        if (int.Parse(types[j]) == (int)SkillTargete.Score)
                        {
                            value = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(skillStarEffectData.mEffectValue));
                        }
                    }
                }
            }
        }
        return value;
    }

    /// <summary>
    /// スキルスターのデータを取得する
    /// </summary>
    /// <param name="skillStarId_"></param>
    /// <param name="skillStarData_"></param>
    /// <returns></returns>
    private SkillStarData getSkillStarData(int skillStarId_, List<SkillStarData> skillStarData_)
    {
        // Widened to long for use as the search key.
        long skillStarId = (long)skillStarId_;
        return Sys.GetBinarySearch(skillStarId, skillStarData_.Count, index => skillStarData_[index], obj => obj.mSkillStartID);
    }

    /// <summary>
    /// スキルスターの効果データを取得する
    /// </summary>
    /// <param name="skillEffectId_"></param>
    /// <param name="skillStarLevel_"></param>
    /// <param name="skillStarEffectData_"></param>
    /// <returns></returns>
    private SkillStarEffectData getSkillStarEffectData(int skillEffectId_, int skillStarLevel_, List<SkillStarEffectData> skillStarEffectData_)
    {
        // Linear scan for the first entry whose effect type and level both match. It returns null
        // when none match, which getSkillStartValue treats as no effect.
        SkillStarEffectData skillStarEffectData = null;
        for (int i = 0, count = skillStarEffectData_.Count; i < count; i++)
        {
            if (skillStarEffectData_[i].mEffectTypeId == skillEffectId_ && skillStarEffectData_[i].mSkillLevel == skillStarLevel_)
            {
                skillStarEffectData = skillStarEffectData_[i];
                break;
            }
        }
        return skillStarEffectData;
    }

    /// <summary>
    /// アドリブスキル取得
    /// </summary>
    /// <param name="cardId"></param>
    /// <param name="skillAdlivLevel"></param>
    /// <returns></returns>
    private AdlibSkill getSkillAdlibValue(int cardId,int skillAdlivLevel)
    {
        // Defaults are 0, unlike the star skill's 1; in the Etude path a 0 effect means no adlib
        // bonus at all.
        AdlibSkill adlibSkill = new AdlibSkill();
        adlibSkill.rateNum = 0;
        adlibSkill.effectValue = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(0));

        //アドリブスキル取得
        SysMaster.AdlibSkillSet adlibSkillSet = SysMaster.GetAdlibSkillSet(cardId, skillAdlivLevel, MonoSingleton<DigestUnitSelDataManager>.Instance.SkillAdlibData);

        if (adlibSkillSet != null)
        {
            //属性チェック
            bool effectCheck = false;
            switch (AppSceneDigest.Instance.data.BasicInfo.attrType)
            {
                case (int)AppSceneDigest.DigestAttrType.COMEDY:
                    if (adlibSkillSet.isEffect_co) effectCheck = true;
                    break;
                case (int)AppSceneDigest.DigestAttrType.ACTION:
                    if (adlibSkillSet.isEffect_ac) effectCheck = true;
                    break;
                case (int)AppSceneDigest.DigestAttrType.SERIOUS:
                    if (adlibSkillSet.isEffect_sr) effectCheck = true;
                    break;
                default:
                    break;
            }

            // Effect and rate are taken only when the skill applies to the current attribute;
            // otherwise both stay 0.
            if (effectCheck)
            {
                adlibSkill.effectValue = new ProtectionSorceryDouble(ProtectionSorceryDouble.Encrypt(adlibSkillSet.effectValue));
                adlibSkill.rateNum = adlibSkillSet.rateNum;
            }
        }

        return adlibSkill;
    }

}
