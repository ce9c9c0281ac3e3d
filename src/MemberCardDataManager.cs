/*
 * Builds the member screen's card data. Each owned card is joined with its master card and
 * character rows and given grey-out flags that decide which level-up, parameter-up, evolution,
 * sale and storage roles it may take. CreateCardData first refreshes the deck ribbon lists from
 * the SysUser lesson, performance, favorite and work-spot arrays. It then loads the skill-star
 * asset once, converts the cards, sets their flags, sorts them by bloom group and builds the
 * sorted material list. Static helpers pick and order up to twenty recommended material ids.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UCardMaterial;
using Comm.Core.Api.GenericObjects.User.UDeckLesson;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UContinue;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using Comm.Core.Api.GenericObjects.User.UDeckWorkspot;

/// <summary>
/// Being a MonoSingleton, one instance holds these lists for every caller of Instance. Each
/// CreateCardData call replaces memberCardDataList and materialCardDataList with new lists, while
/// the four ribbon lists are cleared and refilled in place.
/// </summary>
public class MemberCardDataManager : MonoSingleton<MemberCardDataManager> {

    public enum SelectRarity
    {
        None,
        N,
        R,
        SR,
    }

    public enum MaterialCardType
    {
        Exp,
        Skill,
        All
    }

    /// <summary>
    /// Per-card menu flags filled by GrayedOutMain; true means the card is greyed out for that
    /// role. A fresh instance is created on every GrayedOutMain call, so flags never carry over
    /// between recalculations.
    /// </summary>
    public class GrayedOutData
    {
        public bool levelUpBase;
        public bool levelUpPertner;
        public bool paramUp;
        public bool evolutionBase;
        public bool evolutionPertner;
        public bool sale;
        public bool listStorage;
    }

    /// <summary>
    /// Joins one owned card with its master card and character rows; the properties below read
    /// through those three references. One of the ConvertMemberCardData overloads must run before
    /// any property is read, because until then the references are null and every getter would
    /// throw.
    /// </summary>
    public class MemberCardData
    {
        /// <summary>
        /// User-side record: card number, level, star level, special-training value and favorite
        /// flag are read from here.
        /// </summary>
        public UCardObject uCardObj;
        /// <summary>
        /// Master record for the card id: character id, bloom group, rarity, bloom and skill star
        /// id are read from here.
        /// </summary>
        public MCardObject mCardData;
        /// <summary>
        /// Master character record; only chara_type is read from it in this file.
        /// </summary>
        public MCharaObject mCharaData;

        /// <summary>
        /// Null until GrayedOutMain has run for this card.
        /// </summary>
        public GrayedOutData grayedOutData;

        public long CardNo
        {
            get { return uCardObj.card_no; }
        }
        public int CardId
        {
            get { return mCardData.card_id; }
        }
        public int CharaId
        {
            get { return mCardData.chara_id; }
        }
        public int BloomGroupId
        {
            get { return mCardData.bloom_group_id; }
        }
        public int Rarity
        {
            get { return mCardData.rarity; }
        }
        public int Bloom
        {
            get { return mCardData.bloom; }
        }
        public int Favorite
        {
            get { return uCardObj.favorite_flag; }
        }

        /// <summary>
        /// Null when the card has no skill star; gatStarSkillLevelMax then returns 0 for it.
        /// </summary>
        public int? StarId
        {
            get { return mCardData.skill_star_id; }
        }
        public int StarLevel
        {
            get { return uCardObj.star_level; }
        }
        public int CardLevel
        {
            get { return uCardObj.card_level; }
        }

        public int Specialtraining
        {
            get { return uCardObj.specialtraining; }
        }

        public int CharaType
        {
            get { return mCharaData.chara_type; }
        }

        /// <summary>
        /// Looked up from master data on every read rather than cached, unlike StarLevelMax, which
        /// is fixed at conversion time.
        /// </summary>
        public int LevelMax
        {
            get { return SysMaster.GetCardMaxLevel(CardId); }
        }

        /// <summary>
        /// Set only by ConvertMemberCardData; stays 0 before conversion and for cards without a
        /// skill star id.
        /// </summary>
        public int StarLevelMax { get; private set; }


        /// <summary>
        /// Resolves the user card from its card number, then its master card and character rows.
        /// SkillStarDataSet must already be loaded, because the star-level lookup asserts on it.
        /// Returns this so the call can be chained.
        /// </summary>
        public MemberCardData ConvertMemberCardData(long cardNum_)
        {
            uCardObj = SysUser.GetCardObject(cardNum_);
            mCardData = SysMaster.GetCardObject(uCardObj.card_id);
            mCharaData = SysMaster.GetCharaObject(mCardData.chara_id);

            // Must run after mCardData is assigned, since StarId reads the master record.
            StarLevelMax = gatStarSkillLevelMax(StarId);

            return this;
        }

        /// <summary>
        /// Same as the card-number overload, but takes the user card object directly and skips the
        /// SysUser lookup by number.
        /// </summary>
        public MemberCardData ConvertMemberCardData(UCardObject uCardObject_)
        {
            uCardObj = uCardObject_;
            mCardData = SysMaster.GetCardObject(uCardObj.card_id);
            mCharaData = SysMaster.GetCharaObject(mCardData.chara_id);

            StarLevelMax = gatStarSkillLevelMax(StarId);

            return this;
        }

        /// <summary>
        /// Derives the star skill's level cap in two passes. First it finds the first star entry
        /// whose id equals skillStarId and takes its effect type, then it returns the highest
        /// mSkillLevel among effect entries of that type. Example: star id 7 maps to effect type 3,
        /// and type-3 effect entries have levels 1, 2 and 5, so the result is 5. A null id returns
        /// 0. If no star entry matches, tempId stays 0 and effect entries with type id 0 are
        /// scanned.
        /// </summary>
        private int gatStarSkillLevelMax(int? skillStarId)
        {
            App.Assert(SkillStarDataSet != null, "m_skillStarDataSet is Null");
            int level = 0;

            if (skillStarId != null)
            {
                int n = SkillStarDataSet.skillStarDataList.Count;
                int m = SkillStarDataSet.skillStarEffectDataList.Count;

                int tempId = 0;
                for (int i = 0; i < n; ++i)
                {
                    SkillStarData data = SkillStarDataSet.skillStarDataList[i];
                    if (data.mSkillStartID == skillStarId && skillStarId != null)
                    {
                        tempId = data.mEffectType;
                        break;
                    }
                }
                for (int j = 0; j < m; ++j)
                {
                    SkillStarEffectData data = SkillStarDataSet.skillStarEffectDataList[j];
                    if (tempId == data.mEffectTypeId && data.mSkillLevel > level)
                    {
                        level = data.mSkillLevel;
                    }
                }
            }
            return level;
        }
    }

    /// <summary>
    /// Wraps one owned material record, looked up by card id, together with a writable SelectNum
    /// counter; ResetSelectNum zeroes these counters across the whole material list.
    /// </summary>
    public class MaterialCardData
    {
        public UCardMaterialObject uCardMaterial;

        private MCardObject mCardData;

        public int CardId
        {
            get { return uCardMaterial.card_id; }
        }
        public int Num
        {
            get { return uCardMaterial.num; }
        }

        /// <summary>
        /// True only for rarity-1 materials, and only while MemberManager's level-up selection
        /// reports IsLevelMax. The shared state is read on every access, so the value follows the
        /// current selection rather than being stored.
        /// </summary>
        public bool LevelMaxFlag
        {
            get
            {
                return mCardData.rarity == 1 &&
                       MonoSingleton<MemberManager>.Instance.levelUpSelectData.IsLevelMax;
            }
        }


        /// <summary>
        /// Starts at 0; nothing in this class bounds it against Num.
        /// </summary>
        public int SelectNum { get; set; }

        /// <summary>
        /// Scans the user's material array for the first entry with this card id. If none matches,
        /// uCardMaterial and mCardData stay null, and CardId, Num and LevelMaxFlag throw when read.
        /// If several entries share the id, the first one is always the one bound.
        /// </summary>
        public MaterialCardData(int cardId_)
        {
            for (int i = 0, n = SysUser.Instance.u_card_material.Length; i < n; ++i)
            {
                UCardMaterialObject uCardMaterialObject = SysUser.Instance.u_card_material[i];
                if (cardId_ == uCardMaterialObject.card_id)
                {
                    uCardMaterial = uCardMaterialObject;
                    mCardData = SysMaster.GetCardObject(uCardMaterialObject.card_id);
                    SelectNum = 0;
                    break;
                }
            }
        }

    }



    /// <summary>
    /// Loaded lazily by createCardData and never cleared here; shared by every MemberCardData
    /// instance when it computes StarLevelMax.
    /// </summary>
    private static SkillStarDataSet SkillStarDataSet;
    private const string PathStarAsset = "ScriptableObject/Skill/SkillStar.asset";
    private const int FavoritLock = 1;

    public bool refreshPos;

    /// <summary>
    /// Filled by RibbonSet. The lesson list holds cards of the continuing lesson deck. The lead
    /// list holds slot 1 of the other lesson decks and of the performance decks. The set list holds
    /// the remaining lesson and performance slots plus work-spot cards, and the favorite list holds
    /// the favorite deck. A card placed in several decks appears once per placement.
    /// </summary>
    private List<UCardObject> m_lessonRibbonList = new List<UCardObject>();
    private List<UCardObject> m_leadRibbonList = new List<UCardObject>();
    private List<UCardObject> m_setRibbonList = new List<UCardObject>();
    private List<UCardObject> m_favoriteRibbonList = new List<UCardObject>();

    /// <summary>
    /// All four ribbon getters return null while the member scene was opened for storage, or for
    /// sale with the storage tab active, so callers must handle null. Otherwise they return the
    /// same list instance that RibbonSet clears and refills.
    /// </summary>
    public List<UCardObject> LessonRibbonList
    {
        get
        {

            // Jump type and tab type are read from the AppSceneMember singleton at call time, so
            // the same manager returns null or a list depending on the screen currently open.
            if (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Storage ||
                (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Sale  &&
                 AppScene<AppSceneMember>.Instance.CurrentTabListType == AppSceneMember.TabListType.Storage))
            {
                return null;
            }

            return m_lessonRibbonList;
        }
    }
    public List<UCardObject> LeadRibbonList
    {
        get
        {
            if (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Storage ||
                (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Sale &&
                 AppScene<AppSceneMember>.Instance.CurrentTabListType == AppSceneMember.TabListType.Storage))
            {
                return null;
            }

            return m_leadRibbonList;
        }
    }
    public List<UCardObject> SetRibbonList
    {
        get
        {
            if (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Storage ||
                (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Sale &&
                 AppScene<AppSceneMember>.Instance.CurrentTabListType == AppSceneMember.TabListType.Storage))
            {
                return null;
            }

            return m_setRibbonList;
        }
    }
    public List<UCardObject> FavoriteRibbonList
    {
        get
        {
            if (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Storage ||
                (AppScene<AppSceneMember>.Instance.CurrentJumpType == AppSceneMember.Jump.Sale &&
                 AppScene<AppSceneMember>.Instance.CurrentTabListType == AppSceneMember.TabListType.Storage))
            {
                return null;
            }

            return m_favoriteRibbonList;
        }
    }

    //レッスンデッキ情報
    public UDeckLessonObject[] LessonUnitData
    {
        // Each deck property reads straight from SysUser.Instance on every access, so
        // checkUnitSet, checkContinueDeckNo and RibbonSet always see the current deck arrays. When
        // not null, this array is indexed at 0 to 4 and must hold at least five entries.
        get
        {
            return SysUser.Instance.u_deck_lesson;
        }
        private set
        {
            SysUser.Instance.u_deck_lesson = value;
        }
    }

    //ユニットデッキ情報
    public UDeckPerformanceObject[] PerformanceUnitData
    {
        // When not null, indexed at 0 to 5 by checkUnitSet and RibbonSet, so it must hold at least
        // six entries.
        get
        {
            return SysUser.Instance.u_deck_performance;
        }
        private set
        {
            SysUser.Instance.u_deck_performance = value;
        }
    }

    //お気に入りメンバーデッキ情報
    public UDeckFavoriteObject[] FavoriteUnitData
    {
        // Only entry 0 is read, and no length check precedes it, so a non-null array must not be
        // empty.
        get
        {
            return SysUser.Instance.u_deck_favorite;
        }
        private set
        {
            SysUser.Instance.u_deck_favorite = value;
        }
    }

    //ワークスポットデッキ情報
    public UDeckWorkspotObject[] WorkSpotUnitData
    {
        // Only entry 0 is read. RibbonSet checks for an empty array and a null entry first, while
        // checkUnitSet does not.
        get
        {
            return SysUser.Instance.u_deck_workspot;
        }
        private set
        {
            SysUser.Instance.u_deck_workspot = value;
        }
    }

    #region StorageCardData

    /// <summary>
    /// Replaces storageCardDataList with a fresh list populated from the card-storage response.
    /// Unlike CreateCardData, it sets no grey-out flags and does no sorting.
    /// </summary>
    public void CreateCardDataSotrage()
    {
        storageCardDataList = new List<MemberCardData>();

        // Read from the API data store's cached storage response rather than from SysUser, unlike
        // the other lists built here.
        UCardObject[] uCardObject = Comm.ApiCommManager.Instance.DataStoreReader.CardstorageList.body.u_card_storage;

        storageCardDataList.Add(uCardObject);
    }

    #endregion //StorageCardData


    /// <summary>
    /// All three lists are null until their builder has run, so ResetSelectNum and any reader must
    /// wait for CreateCardData.
    /// </summary>
    public List<MemberCardData> memberCardDataList;
    public List<MaterialCardData> materialCardDataList;
    public List<MemberCardData> storageCardDataList;

    /// <summary>
    /// Public rebuild entry: refreshes the ribbon lists, then the card and material lists. The card
    /// build reads deck membership from the SysUser deck arrays directly, not from the ribbon
    /// lists.
    /// </summary>
    public void CreateCardData()
    {
        RibbonSet();
        createCardData();
    }

    private void createCardData()
    {
        // Loaded only on first use; later rebuilds reuse the same asset. It must be in place
        // before any card is converted, because conversion computes StarLevelMax from it.
        if (SkillStarDataSet == null)
        {
            SkillStarDataSet = AppResourceManager.Load<SkillStarDataSet>(PathStarAsset, "Member");
        }

        memberCardDataList = new List<MemberCardData>();
        // One entry per owned card, in SysUser order until the grey-out step re-sorts them.
        UCardObject[] uCardObject = SysUser.Instance.u_card;
        for (int i = 0, n = (int)uCardObject.Length; i < n; ++i)
        {
            memberCardDataList.Add(uCardObject[i]);
        }

        // Replaced by the list grayedOutSetting returns, so memberCardDataList ends up ordered by
        // BloomGroupId rather than by SysUser order.
        memberCardDataList = grayedOutSetting(memberCardDataList);
        materialCardDataList = CreateMaterialCardData();
    }

    /// <summary>
    /// Sets flags on each card, then hands the list to CheckSumBloomGroupCardList. That method
    /// calls GrayedOutMain again on every card, replacing the GrayedOutData created in this loop,
    /// before applying its bloom-group rule. The result is a new sorted list of the same card
    /// objects.
    /// </summary>
    private List<MemberCardData> grayedOutSetting(List<MemberCardData> memberCardDataList_)
    {
        for (int i = memberCardDataList_.Count, j = 0; j < i; ++j)
        {
            MemberCardData card = memberCardDataList_[j];
            GrayedOutMain(card);
        }

        memberCardDataList_ = CheckSumBloomGroupCardList(memberCardDataList_);

        return memberCardDataList_;
    }

    /// <summary>
    /// Recomputes all seven flags for one card. The rules combine by OR: a flag set by an earlier
    /// rule is never cleared later, and checks guarded by !flag are skipped once it is set.
    /// </summary>
    public void GrayedOutMain(MemberCardData memberCardData_)
    {
        // A new object replaces any previous flags, so calling this again after deck or level
        // changes gives a clean result.
        memberCardData_.grayedOutData = new GrayedOutData();

        //レッスンブーストとかの対象のキャラの場合は全てのメニューがグレーアウト
        if (memberCardData_.CharaType == (int)Sys.CharaType.ExpOthers ||
            memberCardData_.CharaType == (int)Sys.CharaType.SkillOthers ||
            memberCardData_.CharaType == (int)Sys.CharaType.ReadTraining)
        {
            // Special-purpose character types are blocked from every base role and from serving as
            // evolution partner. Their levelUpPertner and sale flags stay open unless another rule
            // closes them.
            memberCardData_.grayedOutData.levelUpBase = true;
            memberCardData_.grayedOutData.paramUp = true;
            memberCardData_.grayedOutData.evolutionBase = true;
            memberCardData_.grayedOutData.evolutionPertner = true;
        }

        //すでにセット済みの場合
        if (checkUnitSet(memberCardData_.CardNo) || memberCardData_.Favorite == 1)
        {
            // Cards in any deck, and cards whose favorite_flag is 1, cannot be used as partners or
            // sold.
            memberCardData_.grayedOutData.levelUpPertner = true;
            memberCardData_.grayedOutData.evolutionPertner = true;
            memberCardData_.grayedOutData.sale = true;
        }

        //レベル強化の場合でレべルがマックスの場合
        if (!memberCardData_.grayedOutData.levelUpBase &&
            memberCardData_.StarLevel >= memberCardData_.StarLevelMax &&
            memberCardData_.CardLevel >= memberCardData_.LevelMax)
        {
            // Greyed out only when both caps are reached. Example: card level 40 with LevelMax 40
            // and star level 5 with StarLevelMax 5 sets the flag, while star level 4 leaves the
            // card selectable as a base. With no skill star, StarLevelMax is 0, so any
            // non-negative star level passes that half of the test.
            memberCardData_.grayedOutData.levelUpBase = true;
        }

        // ReadTraining cards are always blocked as level-up partners; ExpOthers and SkillOthers
        // are not blocked by this rule.
        if (!memberCardData_.grayedOutData.levelUpPertner &&
            memberCardData_.CharaType == (int)Sys.CharaType.ReadTraining)
        {
            memberCardData_.grayedOutData.levelUpPertner = true;
        }

        //特訓レベルがマックスの場合
        if (!memberCardData_.grayedOutData.paramUp &&
            memberCardData_.Specialtraining >= 3)
        {
            // Special-training values 0 to 2 keep parameter-up open; 3 or more closes it.
            memberCardData_.grayedOutData.paramUp = true;
        }

        //進化がマックスの場合
        if (!memberCardData_.grayedOutData.evolutionBase &&
            memberCardData_.Bloom >= 2)
        {
            // Bloom 2 or more counts as fully evolved.
            memberCardData_.grayedOutData.evolutionBase = true;
        }

        //進化対象のカードが途中で止まっている場合
        if (!memberCardData_.grayedOutData.evolutionBase &&
            checkContinueDeckNo(memberCardData_.CardNo))
        {
            // A card in the lesson deck recorded as continuing in SysUser.u_continue cannot be an
            // evolution base.
            memberCardData_.grayedOutData.evolutionBase = true;
        }

        //すでに使用中の場合
        if (checkUnitSet(memberCardData_.CardNo))
        {
            // Only deck membership sets listStorage; the favorite flag alone does not.
            memberCardData_.grayedOutData.listStorage = true;
        }
    }
    /// <summary>
    /// Sorts a copy by BloomGroupId and recomputes each card's flags. A card stays eligible as
    /// evolution base only if a card with the same BloomGroupId sits next to it in sorted order,
    /// meaning the list holds at least two cards of that group. Example: group ids 10, 10, 12 leave
    /// both 10s as they were and grey out the 12. Only the neighbour's group id is compared, not
    /// its flags.
    /// </summary>
    public List<MemberCardData> CheckSumBloomGroupCardList(List<MemberCardData> memberCardData_)
    {
        int n = memberCardData_.Count;
        MemberCardData[] listArray = new MemberCardData[n];
        for (int i = 0; i < n; ++i)
        {
            listArray[i] = memberCardData_[i];
        }

        // Array.Sort is not stable, so cards sharing a BloomGroupId may come out in any relative
        // order. The neighbour test only needs equal ids to be adjacent, which sorting guarantees.
        Array.Sort<MemberCardData>(listArray, compareArray);
        for (int i = 0; i < n; ++i)
        {
            MemberCardData card = listArray[i];
            // Flags are recomputed here after the sort, so the values tested below are current
            // even when this method is called directly rather than through grayedOutSetting.
            GrayedOutMain(card);

            int nextIndex = i + 1;
            int backIndex = i - 1;

            // Cards already blocked by GrayedOutMain stay blocked. The two false assignments leave
            // the flag unchanged, so the neighbour test can only add a block, never remove one.
            if (!card.grayedOutData.evolutionBase)
            {
                if (nextIndex < n && card.BloomGroupId == listArray[nextIndex].BloomGroupId)
                {
                    card.grayedOutData.evolutionBase = false;
                }

                else if (backIndex >= 0 && card.BloomGroupId == listArray[backIndex].BloomGroupId)
                {
                    card.grayedOutData.evolutionBase = false;
                }
                else
                {
                    card.grayedOutData.evolutionBase = true;
                }
            }
        }
        // Built from the sorted array; the caller's list keeps its original order.
        return new List<MemberCardData>(listArray);
    }
    /// <summary>
    /// Ascending by BloomGroupId only; cards with equal ids compare as equal.
    /// </summary>
    private int compareArray(MemberCardData x, MemberCardData y)
    {
        if (x.BloomGroupId > y.BloomGroupId) return 1;
        if (x.BloomGroupId < y.BloomGroupId) return -1;
        return 0;
    }

    //継続中のデッキに対象のカードナンバーが含まれているか確認
    private bool checkContinueDeckNo(long cardNum_)
    {
        // The continue record and its deck number are both nullable. Without either, nothing is
        // continuing and the result is false. SysUser.Instance.u_continue itself must not be null.
        if (SysUser.Instance.u_continue.continue_main != null)
        {
            if (SysUser.Instance.u_continue.continue_main.use_deck_no != null)
            {
                // Cast to int only after the null check; each lesson deck's deck_no is compared
                // against it.
                int cardContinueDeckNo = (int)SysUser.Instance.u_continue.continue_main.use_deck_no;

                if (LessonUnitData != null)
                {
                    // Scans lesson decks at indices 0 to 4, and searches only the deck whose
                    // deck_no equals the continue deck number.
                    for (int i = 0; i < 5; i++)
                    {
                        UDeckLessonObject uDeckLesson = LessonUnitData[i];
                        if (uDeckLesson.deck_no == cardContinueDeckNo)
                        {
                            if (uDeckLesson.card_no_1 != null)
                            {
                                if (uDeckLesson.card_no_1 == cardNum_)
                                {
                                    return true;
                                }
                            }
                            if (uDeckLesson.card_no_2 != null)
                            {
                                if (uDeckLesson.card_no_2 == cardNum_)
                                {
                                    return true;
                                }
                            }
                            if (uDeckLesson.card_no_3 != null)
                            {
                                if (uDeckLesson.card_no_3 == cardNum_)
                                {
                                    return true;
                                }
                            }
                            if (uDeckLesson.card_no_4 != null)
                            {
                                if (uDeckLesson.card_no_4 == cardNum_)
                                {
                                    return true;
                                }
                            }
                            if (uDeckLesson.card_no_5 != null)
                            {
                                if (uDeckLesson.card_no_5 == cardNum_)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    //使用中のカードナンバーが含まれているか確認
    private bool checkUnitSet(long cardNum_)
    {
        // Returns true as soon as the card number sits in any filled slot of any deck. The decks
        // checked are lesson decks 0 to 4 and performance decks 0 to 5 (five slots each), favorite
        // deck 0 (six slots) and work-spot deck 0 (two slots). Empty nullable slots are skipped.
        if (LessonUnitData != null)
        {
            for (int i = 0; i < 5; i++)
            {
                UDeckLessonObject uDeckLesson = LessonUnitData[i];
                if (uDeckLesson.card_no_1 != null)
                {
                    if (uDeckLesson.card_no_1 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckLesson.card_no_2 != null)
                {
                    if (uDeckLesson.card_no_2 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckLesson.card_no_3 != null)
                {
                    if (uDeckLesson.card_no_3 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckLesson.card_no_4 != null)
                {
                    if (uDeckLesson.card_no_4 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckLesson.card_no_5 != null)
                {
                    if (uDeckLesson.card_no_5 == cardNum_)
                    {
                        return true;
                    }
                }
            }
        }

        // The order of the deck checks does not change the result, because any match returns true.
        if (PerformanceUnitData != null)
        {
            for (int i = 0; i < 6; i++)
            {
                UDeckPerformanceObject uDeckPerformance = PerformanceUnitData[i];
                if (uDeckPerformance.card_no_1 != null)
                {
                    if (uDeckPerformance.card_no_1 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckPerformance.card_no_2 != null)
                {
                    if (uDeckPerformance.card_no_2 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckPerformance.card_no_3 != null)
                {
                    if (uDeckPerformance.card_no_3 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckPerformance.card_no_4 != null)
                {
                    if (uDeckPerformance.card_no_4 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckPerformance.card_no_5 != null)
                {
                    if (uDeckPerformance.card_no_5 == cardNum_)
                    {
                        return true;
                    }
                }
            }
        }

        if (FavoriteUnitData != null)
        {
            // Only entry 0 of the favorite deck array is read.
            for (int i = 0; i < 1; i++)
            {
                UDeckFavoriteObject uDeckFavorite = FavoriteUnitData[i];
                // The favorite deck's first slot is compared with no empty check, unlike slots 2
                // to 6.
                if (uDeckFavorite.card_no_1 == cardNum_)
                {
                    return true;
                }
                if (uDeckFavorite.card_no_2 != null)
                {
                    if (uDeckFavorite.card_no_2 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckFavorite.card_no_3 != null)
                {
                    if (uDeckFavorite.card_no_3 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckFavorite.card_no_4 != null)
                {
                    if (uDeckFavorite.card_no_4 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckFavorite.card_no_5 != null)
                {
                    if (uDeckFavorite.card_no_5 == cardNum_)
                    {
                        return true;
                    }
                }
                if (uDeckFavorite.card_no_6 != null)
                {
                    if (uDeckFavorite.card_no_6 == cardNum_)
                    {
                        return true;
                    }
                }
            }
        }

        if (WorkSpotUnitData != null)
        {
            for (int i = 0; i < 1; i++)
            {
                UDeckWorkspotObject uDeckWorkSpot = WorkSpotUnitData[i];
                // Work-spot slots are plain numbers where 0 marks an empty slot, so a card number
                // of 0 never matches here.
                if (uDeckWorkSpot.card_no_1 != 0 && uDeckWorkSpot.card_no_1 == cardNum_)
                {
                    return true;
                }
                if (uDeckWorkSpot.card_no_2 != 0 && uDeckWorkSpot.card_no_2 == cardNum_)
                {
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Clears and refills the four ribbon lists from the current deck arrays, turning each card
    /// number into its user card object through SysUser.GetCardObject. Nothing is deduplicated, so
    /// each list's size equals the number of filled slots routed to it. Example: with
    /// continueDeckNo 3, the lesson deck whose deck_no is 3 sends all its filled slots to the
    /// lesson list. Every other lesson deck sends slot 1 to lead and slots 2 to 5 to set.
    /// </summary>
    public void RibbonSet()
    {
        // The lists are cleared rather than replaced, so references returned earlier by the ribbon
        // getters see the refreshed contents.
        m_lessonRibbonList.Clear();
        m_leadRibbonList.Clear();
        m_setRibbonList.Clear();
        m_favoriteRibbonList.Clear();

        if (LessonUnitData != null)
        {
            for (int i = 0; i < 5; i++)
            {
                UDeckLessonObject uDeckLesson = LessonUnitData[i];
                // The continuing deck comes from MemberManager.continueDeckNo here, whereas
                // checkContinueDeckNo reads SysUser.u_continue. A value of 0 means no deck is
                // continuing, so every lesson deck then takes the lead/set route.
                if (MonoSingleton<MemberManager>.Instance.continueDeckNo != 0 && MonoSingleton<MemberManager>.Instance.continueDeckNo == uDeckLesson.deck_no)
                {
                    if (uDeckLesson.card_no_1 != null)
                    {
                        m_lessonRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_1.Value));
                    }
                    if (uDeckLesson.card_no_2 != null)
                    {
                        m_lessonRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_2.Value));
                    }
                    if (uDeckLesson.card_no_3 != null)
                    {
                        m_lessonRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_3.Value));
                    }
                    if (uDeckLesson.card_no_4 != null)
                    {
                        m_lessonRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_4.Value));
                    }
                    if (uDeckLesson.card_no_5 != null)
                    {
                        m_lessonRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_5.Value));
                    }
                }
                else
                {
                    if (uDeckLesson.card_no_1 != null)
                    {
                        m_leadRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_1.Value));
                    }
                    if (uDeckLesson.card_no_2 != null)
                    {
                        m_setRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_2.Value));
                    }
                    if (uDeckLesson.card_no_3 != null)
                    {
                        m_setRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_3.Value));
                    }
                    if (uDeckLesson.card_no_4 != null)
                    {
                        m_setRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_4.Value));
                    }
                    if (uDeckLesson.card_no_5 != null)
                    {
                        m_setRibbonList.Add(SysUser.GetCardObject(uDeckLesson.card_no_5.Value));
                    }
                }
            }
        }

        if (PerformanceUnitData != null)
        {
            // Performance decks never feed the lesson list: slot 1 goes to lead and slots 2 to 5
            // go to set.
            for (int i = 0; i < 6; i++)
            {
                UDeckPerformanceObject uDeckPerformance = PerformanceUnitData[i];
                if (uDeckPerformance.card_no_1 != null)
                {
                    m_leadRibbonList.Add(SysUser.GetCardObject(uDeckPerformance.card_no_1.Value));
                }
                if (uDeckPerformance.card_no_2 != null)
                {
                    m_setRibbonList.Add(SysUser.GetCardObject(uDeckPerformance.card_no_2.Value));
                }
                if (uDeckPerformance.card_no_3 != null)
                {
                    m_setRibbonList.Add(SysUser.GetCardObject(uDeckPerformance.card_no_3.Value));
                }
                if (uDeckPerformance.card_no_4 != null)
                {
                    m_setRibbonList.Add(SysUser.GetCardObject(uDeckPerformance.card_no_4.Value));
                }
                if (uDeckPerformance.card_no_5 != null)
                {
                    m_setRibbonList.Add(SysUser.GetCardObject(uDeckPerformance.card_no_5.Value));
                }
            }
        }

        if (FavoriteUnitData != null)
        {
            for (int i = 0; i < 1; i++)
            {
                UDeckFavoriteObject uDeckFavorite = FavoriteUnitData[i];
                // Slot 1 of the favorite deck is added with no empty check, so the favorite list
                // always gains at least one entry here. Slots 2 to 6 are added only when set.
                m_favoriteRibbonList.Add(SysUser.GetCardObject(uDeckFavorite.card_no_1));
                if (uDeckFavorite.card_no_2 != null)
                {
                    m_favoriteRibbonList.Add(SysUser.GetCardObject(uDeckFavorite.card_no_2.Value));
                }
                if (uDeckFavorite.card_no_3 != null)
                {
                    m_favoriteRibbonList.Add(SysUser.GetCardObject(uDeckFavorite.card_no_3.Value));
                }
                if (uDeckFavorite.card_no_4 != null)
                {
                    m_favoriteRibbonList.Add(SysUser.GetCardObject(uDeckFavorite.card_no_4.Value));
                }
                if (uDeckFavorite.card_no_5 != null)
                {
                    m_favoriteRibbonList.Add(SysUser.GetCardObject(uDeckFavorite.card_no_5.Value));
                }
                if (uDeckFavorite.card_no_6 != null)
                {
                    m_favoriteRibbonList.Add(SysUser.GetCardObject(uDeckFavorite.card_no_6.Value));
                }
            }
        }

        // Work-spot cards go only to the set list, never to lead.
        if (WorkSpotUnitData != null && WorkSpotUnitData.Length != 0 )
        {
            for (int i = 0; i < 1; i++)
            {
                if (WorkSpotUnitData[i] != null)
                {
                    UDeckWorkspotObject uDeckWorkSpot = WorkSpotUnitData[i];
                    if (uDeckWorkSpot.card_no_1 != 0)
                    {
                        m_setRibbonList.Add(SysUser.GetCardObject(uDeckWorkSpot.card_no_1));
                    }
                    if (uDeckWorkSpot.card_no_2 != 0)
                    {
                        m_setRibbonList.Add(SysUser.GetCardObject(uDeckWorkSpot.card_no_2));
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Zeroes every material's SelectNum. materialCardDataList must already be built by
    /// CreateCardData. A freshly built list already starts at 0, so this only matters for reusing
    /// the current list.
    /// </summary>
    public void ResetSelectNum()
    {
        int n = materialCardDataList.Count;
        for (int i = 0; i < n; ++i)
        {
            materialCardDataList[i].SelectNum = 0;
        }
    }

    /// <summary>
    /// Creates one entry per element of u_card_material. Each entry is built from its card id, so
    /// the constructor binds it to the first material record with that id; if two records share an
    /// id, both entries wrap the first. The result is sorted by compareMaterialCard.
    /// </summary>
    public List<MaterialCardData> CreateMaterialCardData()
    {
        List<MaterialCardData> materialCardData = new List<MaterialCardData>();
        for (int i = 0, n = SysUser.Instance.u_card_material.Length; i < n; ++i)
        {
            UCardMaterialObject uCardMaterialObject = SysUser.Instance.u_card_material[i];
            materialCardData.Add(new MaterialCardData(uCardMaterialObject.card_id));
        }
        materialCardData.Sort(compareMaterialCard);
        return materialCardData;
    }

    /// <summary>
    /// Orders by character id ascending, then rarity descending, then attribute ascending. Example:
    /// two materials of character 5 with rarity 3 and rarity 1 put the rarity-3 one first; equal
    /// character and rarity fall back to attr_type. List.Sort is not stable, so entries with all
    /// three keys equal may come out in either order.
    /// </summary>
    private int compareMaterialCard(MaterialCardData x, MaterialCardData y)
    {
        MCardObject mCardObjX = SysMaster.GetCardObject(x.CardId);
        MCardObject mCardObjY = SysMaster.GetCardObject(y.CardId);

        int compareValue = 0;
        compareValue = compareMaterialCardInt(mCardObjX.chara_id, mCardObjY.chara_id, SortFilterCommon.OrderType.Ascending);

        if (compareValue == 0)
        {
            compareValue = compareMaterialCardInt(mCardObjX.rarity, mCardObjY.rarity, SortFilterCommon.OrderType.Descending);
            if (compareValue == 0)
            {
                compareValue = compareMaterialCardInt(mCardObjX.attr_type, mCardObjY.attr_type, SortFilterCommon.OrderType.Ascending);
            }
        }
        return compareValue;
    }

    /// <summary>
    /// Three-way comparison; any order type other than Ascending is treated as descending. Example:
    /// x 3 and y 1 give 1 when ascending and -1 otherwise.
    /// </summary>
    private int compareMaterialCardInt(int x, int y, SortFilterCommon.OrderType orderType_)
    {
        if (orderType_ == SortFilterCommon.OrderType.Ascending)
        {
            if (x > y) return 1;
            if (x < y) return -1;
            return 0;
        }
        else
        {
            if (x < y) return 1;
            if (x > y) return -1;
            return 0;
        }
    }

    /// <summary>
    /// Builds the recommended enhancement materials for a base card and returns at most twenty card
    /// ids. A material qualifies only if its character type matches the requested type: ExpOthers for
    /// Exp, SkillOthers for Skill, either for All. Rarity must also match the requested tier (N = 1,
    /// R = 2, SR = 3; None accepts any). With baseSumAttr_ true only materials of the base card's
    /// attribute are kept; with false only materials of other attributes are kept, so no call
    /// returns both.
    /// </summary>
    public static List<int> MaterialRecommeded(Sys.AttrType baseCardAttrType_, MaterialCardType materialCardType_, SelectRarity selectRarity_, bool baseSumAttr_)
    {
        // Holds the final id list, where each id appears once per unit held, so the same id can
        // occur many times.
        List<int> materialIDList = new List<int>();
        List<UCardMaterialObject> sortwordObj = new List<UCardMaterialObject>();
        // Filtering runs once per material record, whatever its count; the count is applied later
        // by materialRecommededSort.
        UCardMaterialObject[] uCardMaterialObject = SysUser.Instance.u_card_material;
        for (int i = 0, n = uCardMaterialObject.Length; i < n; ++i)
        {
            MCardObject mCardObj = SysMaster.GetCardObject(uCardMaterialObject[i].card_id);
            MCharaObject mCharaObj = SysMaster.GetCharaObject(mCardObj.chara_id);

            // The three outer cases differ only in which character types pass. Any card whose
            // character type is neither ExpOthers nor SkillOthers is never recommended. Each inner
            // case applies the same attribute test behind a different rarity check.
            switch (materialCardType_)
            {
                case MaterialCardType.Exp:
                    if (mCharaObj.chara_type == (int)Sys.CharaType.ExpOthers)
                    {
                        switch (selectRarity_)
                        {
                            case SelectRarity.N:
                                if (mCardObj.rarity == 1)
                                {
                                    // The enum value is compared as an integer against the master
                                    // attr_type.
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.R:
                                if (mCardObj.rarity == 2)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.SR:
                                if (mCardObj.rarity == 3)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.None:
                                if (baseSumAttr_)
                                {
                                    if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                    {
                                        sortwordObj.Add(uCardMaterialObject[i]);
                                    }
                                }
                                else
                                {
                                    if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                    {
                                        sortwordObj.Add(uCardMaterialObject[i]);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case MaterialCardType.Skill:
                    if (mCharaObj.chara_type == (int)Sys.CharaType.SkillOthers)
                    {
                        switch (selectRarity_)
                        {
                            case SelectRarity.N:
                                if (mCardObj.rarity == 1)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.R:
                                if (mCardObj.rarity == 2)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.SR:
                                if (mCardObj.rarity == 3)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.None:
                                if (baseSumAttr_)
                                {
                                    if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                    {
                                        sortwordObj.Add(uCardMaterialObject[i]);
                                    }
                                }
                                else
                                {
                                    if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                    {
                                        sortwordObj.Add(uCardMaterialObject[i]);
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case MaterialCardType.All:
                    // All accepts both material character types, but keeps the same rarity and
                    // attribute filters.
                    if ((mCharaObj.chara_type == (int)Sys.CharaType.ExpOthers) || (mCharaObj.chara_type == (int)Sys.CharaType.SkillOthers))
                    {
                        switch (selectRarity_)
                        {
                            case SelectRarity.N:
                                if (mCardObj.rarity == 1)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.R:
                                if (mCardObj.rarity == 2)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.SR:
                                if (mCardObj.rarity == 3)
                                {
                                    if (baseSumAttr_)
                                    {
                                        if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                    else
                                    {
                                        if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                        {
                                            sortwordObj.Add(uCardMaterialObject[i]);
                                        }
                                    }
                                }
                                break;
                            case SelectRarity.None:
                                if (baseSumAttr_)
                                {
                                    if ((int)baseCardAttrType_ == mCardObj.attr_type)
                                    {
                                        sortwordObj.Add(uCardMaterialObject[i]);
                                    }
                                }
                                else
                                {
                                    if ((int)baseCardAttrType_ != mCardObj.attr_type)
                                    {
                                        sortwordObj.Add(uCardMaterialObject[i]);
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        // Ids come back already ranked and expanded by quantity, so truncation keeps the
        // best-ranked units. Example: 12 units of A ranked before 15 units of B give 27 ids, and
        // the first 20 kept are 12 of A followed by 8 of B.
        materialIDList.AddRange(materialRecommededSort(sortwordObj));
        // Exactly 20 ids produce a copy of the same 20; fewer than 20 are returned unchanged.
        if (materialIDList.Count >= 20)
        {
            List<int> resultIDList = new List<int>(materialIDList);
            materialIDList = new List<int>();
            for (int i = 0; i < 20; i++)
            {
                materialIDList.Add(resultIDList[i]);
            }
            return materialIDList;
        }
        else
        {
            return materialIDList;
        }
    }

    /// <summary>
    /// Sorts the given list in place, then writes each record's card_id once per unit held.
    /// Example: a record with num 3 for card 42 adds 42, 42, 42, and a num of 0 or less adds
    /// nothing.
    /// </summary>
    private static List<int> materialRecommededSort(List<UCardMaterialObject> materialObjList_)
    {
        List<int> materialList = new List<int>();
        // The sort mutates the caller's list; MaterialRecommeded passes its own local list, so no
        // shared data is reordered.
        materialObjList_.Sort(compareMaterialRecommeded);
        for (int i = 0, n = materialObjList_.Count; i < n; ++i)
        {
            UCardMaterialObject materialObj = materialObjList_[i];
            if (materialObj.num != 0)
            {
                for (int j = 0; j < materialObj.num; j++)
                {
                    materialList.Add(materialObj.card_id);
                }
            }

        }
        return materialList;
    }


    /// <summary>
    /// Ranks higher rarity first. Within a rarity, the lower sum of action, comedy and serious
    /// comes first, using card parameters fetched with the arguments 1 and 0. Example: two rarity-2
    /// cards with sums 120 and 150 put the 120 card first. Ties compare as equal, and List.Sort may
    /// order them either way.
    /// </summary>
    private static int compareMaterialRecommeded(UCardMaterialObject x, UCardMaterialObject y)
    {
        MCardObject mCardObjX = SysMaster.GetCardObject(x.card_id);
        MCardObject mCardObjY = SysMaster.GetCardObject(y.card_id);

        if (mCardObjX.rarity < mCardObjY.rarity) return 1;
        if (mCardObjX.rarity > mCardObjY.rarity) return -1;

        // Master data and parameters are looked up on every comparison; results are not cached
        // between calls.
        SysMaster.CardParamator cardParamX = SysMaster.GetCardParamator(mCardObjX.card_id, 1, 0);
        SysMaster.CardParamator cardParamY = SysMaster.GetCardParamator(mCardObjY.card_id, 1, 0);

        int cardSumX = (cardParamX.action) + (cardParamX.comedy) + (cardParamX.serious);
        int cardSumY = (cardParamY.action) + (cardParamY.comedy) + (cardParamY.serious);


        if (cardSumX > cardSumY) return 1;
        if (cardSumX < cardSumY) return -1;
        return 0;
    }


}
