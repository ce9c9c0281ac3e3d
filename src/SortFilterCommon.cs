/*
 * Builds, filters and orders card records for card list screens. ParamSetting turns card numbers,
 * card ids or user card objects into flat CardParam records that merge user, master, character and
 * album data. FilterSetting narrows such a list by intersecting the result of each criterion in a
 * FilterDataBase. CompareCardParam compares two records by walking a chain of sort keys held in
 * the static m_sortOrderData, so OnInit must run before CreateSortTypeList, CreateSortTypeList
 * must run before CompareCardParam, and every caller shares that one chain. SortFilterLabel turns
 * a sort key and filter settings into a short sort/filter display string.
 */
using System.Collections.Generic;
using System;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UCardAlbum;

/* ========================================================================
    INCLUDE
   ======================================================================== */

/* ========================================================================
    Class, Method define
   ======================================================================== */
/*!
    @~japanese
    @brief ソートフィルターの基底クラス.
   =========================================================================*/
public class SortFilterCommon {
/* ========================================================================
    ENUM
   ======================================================================== */
    /*! ソートタイプ */
    public enum SortType { None, CharaId, CardId, Rarity, CardIntimacy, CardLevel, GetDate, BloomCount, SpecialTrainingLevel, Comedy, Action, Serious, Total, TeamType, AttrType, BloomGroup, StarSkillLevel, BoostBounsPoint };
    /*! オーダータイプ */
    public enum OrderType { 
        /// <summary>
        /// Descending is 0, the enum default, so an OrderType left unset means descending;
        /// compareCardParamSub treats any value other than Ascending as descending.
        /// </summary>
        Descending  = 0,    // '降順
        Ascending            // '昇順
    };

    /*! フィルタータイプ */ 
    public enum FilterType { 
        /// <summary>
        /// None makes isFilterHit accept every card, which is why CommonFilterData starts with a
        /// one-item list holding None: the AND pass then keeps all cards.
        /// </summary>
        None = 0, 
        Comedy, Action , Serious, 
        NonComedy, NonAction, NonSerious, 
        /// <summary>
        /// Spring through Winter each match two teamType values in isFilterHit, while
        /// TeamTypeOthers matches a single one; the Non variants on the next line are their exact
        /// complements.
        /// </summary>
        Spring, Summer, Autumn, Winter, TeamTypeOthers,
        NonSpring, NonSummer, NonAutumn, NonWinter, NonTeamTypeOthers,


        /// <summary>
        /// These match rarity 1 to 4 in order from N to SSR, the same values as FilterTypeRarity,
        /// but they are checked through isFilterHit in the common filter, not through
        /// filterRaritySetting.
        /// </summary>
        N, R, SR, SSR,
        NonN, NonR, NonSR, NonSSR,
        /// <summary>
        /// Main, Sub and Mob test charaType 1, 2 and 3; Others covers charaType 4, 5 and 6, which
        /// ExpOthers, SkillOthers and SellOthers split one value each.
        /// </summary>
        Main, NonMain, Sub, NonSub, Mob, NonMob,
        Others, NonOthers, ExpOthers, SkillOthers, SellOthers,
        /// <summary>
        /// NonBlooming and NonSpecialTraining have no positive counterpart; they pass only cards
        /// whose bloomCount or specialTrainingLevel is zero.
        /// </summary>
        IntimacyMax, NonIntimacyMax, BestSeason, NonBestSeason, NonBlooming, NonSpecialTraining,  
        Lock, NonLock,
        /// <summary>
        /// NonGuest passes only cards whose album getType is 1; cards without an album entry get
        /// getType 0 in paramSettingBase and so fail it.
        /// </summary>
        NonGuest
    }
    /*! フィルタータイプ（Boost） */ 
    public enum FilterTypeBoost { All, Boost, NonBoost }
    /*! フィルタータイプ（Attr） */
    public enum FilterTypeAttr { All, Co, Ac, Sr }
    /*! フィルタータイプ（レアリティ） */
    public enum FilterTypeRarity { All, N, R, SR, SSR }
    /*! フィルタータイプ（Intimacy） */
    public enum FilterTypeIntimacy { All, Max, Unachieved }
    /*! 絞り込み条件 */
    public enum CommonFilterCalc {
        /// <summary>
        /// AND narrows the cards by every listed FilterType in turn; OR keeps a card that matches
        /// at least one of them.
        /// </summary>
        AND,
        OR 
    }
/* ========================================================================
    Class
   ======================================================================== */

    /*! カードパラムクラス */
    public sealed class CardParam {
        /// <summary>
        /// Null for cards the user does not own, which paramSettingBase produces when it is given a
        /// card id rather than a card number or user card.
        /// </summary>
        public UCardObject uCardObject;  	//!< UCardObject
        public long cardNo;                 //!< カードNo
        public int charaId;                 //!< キャラクタID
        public int cardId;                  //!< カードID
        public int rarity;                  //!< レアリティ
        public int intimacy;                //!< 絆
        public int maxIntimacy;             //!< 絆最大
        public int cardLevel;               //!< カードレベル
        /// <summary>
        /// Holds the card number, not a time, so sorting by GetDate orders by card number; cards
        /// without a user card carry -1 here.
        /// </summary>
        public long getDate;                //!< 獲得日付
        public int bloomCount;              //!< コマの数
        public int specialTrainingLevel;    //!< 特別修行レベル
        public int comedy;                  //!< 愉快
        public int action;                  //!< 奇抜
        public int serious;                 //!< 脅威
        public int total;                   //!< 合計
        public int teamType;                //!< シーズン
        public int attrType;                //!< 属性
        /// <summary>
        /// Null when the card has no entry in the boost list given to ParamSetting; the Boost and
        /// BestSeason filters and their negations test only this for null.
        /// </summary>
        public MEventBoostCardObject boostObj;      //!< イベントボーナス情報
        public int charaType;               //!< キャラタイプ
        public int bloomGroup;              //!< コマグループ
        public int starSkillLevel;          //!< ★スキルレベル
        /// <summary>
        /// 1 passes the Lock filter and 0 passes NonLock; any other value passes neither.
        /// </summary>
        public int isLock;                  //!< お気に入り
        /// <summary>
        /// Copied from the album object and left at 0 when no album entry exists.
        /// </summary>
        public int getType;                 //!< カード入手タイプ
        /// <summary>
        /// Taken from the master card's section_id and matched against
        /// FilterDataBase.filterTypePartList.
        /// </summary>
        public int part;                     //!< パート
        /// <summary>
        /// 0 when boostObj is null, otherwise the boost entry's bonus_event_point; read by the
        /// BoostBounsPoint sort key.
        /// </summary>
        public int boostBounsPoint;         //!< ブースト表示用の特訓シーズンポイント
    }

    /*! フィルター情報クラス（Package情報とStory情報用） */
    public class FilterDataBase {
        /// <summary>
        /// All skips boost filtering; Boost and NonBoost keep cards with and without a boostObj
        /// respectively.
        /// </summary>
        public FilterTypeBoost filterTypeBoost;                     //!< フィルタータイプ（Boost）
        /// <summary>
        /// Part ids a card must belong to; SortFilterLabel treats the list as unfiltered when its
        /// count equals the count from Sys.GetActList.
        /// </summary>
        public List<int> filterTypePartList;                        //!< フィルタータイプ（Part）
        /// <summary>
        /// A card passes if any entry matches it; a list holding All passes every card, and an
        /// empty list passes none.
        /// </summary>
        public List<FilterTypeAttr> filterTypeAttrList;             //!< フィルタータイプ（Attr）
        public List<FilterTypeRarity> filterTypeRarityList;         //!< フィルタータイプ（レアリティ）
        public FilterTypeIntimacy filterTypeIntimacy;               //!< フィルタータイプ（Intimacy）
        /// <summary>
        /// Character ids a card's charaId must appear in; an empty list filters out every card.
        /// </summary>
        public List<int> filterTypeCharaList;                       //!< フィルタータイプ（キャラ）
        /// <summary>
        /// Personality, season, rarity, role and other flags combined through isFilterHit; applied
        /// as the last step of FilterSetting.
        /// </summary>
        public CommonFilterData commonFilterData;
        public class CommonFilterData
        {
            public List<FilterType> filterTypeList;                     //!< 性格、属性での絞り込み用 type list
            /// <summary>
            /// Chooses between filterSettingForAND and filterSettingForOR; the constructor sets
            /// AND.
            /// </summary>
            public CommonFilterCalc filterCalc;

            /// <summary>
            /// Starting with None rather than an empty list matters: both the AND and the OR pass
            /// return no cards for an empty list, while None lets every card through.
            /// </summary>
            public CommonFilterData()
            {
                filterTypeList = new List<FilterType>() { FilterType.None };
                filterCalc = CommonFilterCalc.AND;
            }
        }

        /*! コンストラクタ */
        public FilterDataBase() {
            // Init is virtual, so when a FilterData is constructed this base constructor already
            // runs the FilterData override.
            Init();
        }
        /*! 初期化 */
        public virtual void Init() {
            // Resets each criterion to its pass-everything state: All for boost, attribute, rarity
            // and intimacy, every part from Sys.GetActList, and a character list from SysMaster.
            filterTypeBoost = FilterTypeBoost.All;
            filterTypePartList = Sys.GetActList();
            filterTypeAttrList = new List<FilterTypeAttr>(){ FilterTypeAttr.All };
            filterTypeRarityList = new List<FilterTypeRarity>() { FilterTypeRarity.All };
            filterTypeIntimacy = FilterTypeIntimacy.All;
            // The base and album filters start from GetCharactorIdList(null, null), while
            // FilterData starts from GetCharactorIdList_ExceptMaterial; the label method compares
            // counts against the latter.
            filterTypeCharaList = SysMaster.GetCharactorIdList(null, null);
            commonFilterData = new CommonFilterData();
        }
    }

    /*! フィルタ情報クラス(通常用) */
    public class FilterData : FilterDataBase {
        /*! コンストラクタ */
        public FilterData() {}
        /*! 初期化 */
        public override void Init() {
            // Same defaults as the base Init except the starting character list; the base Init is
            // not called, so a field added to the base Init must be set here as well.
            filterTypeBoost = FilterTypeBoost.All;
            filterTypePartList = Sys.GetActList();
            filterTypeAttrList = new List<FilterTypeAttr>(){ FilterTypeAttr.All };
            filterTypeRarityList = new List<FilterTypeRarity>() { FilterTypeRarity.All };
            filterTypeIntimacy = FilterTypeIntimacy.All;
            filterTypeCharaList = SysMaster.GetCharactorIdList_ExceptMaterial();
            commonFilterData = new CommonFilterData();
        }
    }

    /*! フィルター情報クラス（アルバム情報用） */
    public class AlbumFilterData : FilterDataBase {
        /*! コンストラクタ */
        public AlbumFilterData() {
        }
    }

    /*! ソート情報クラス */
    public class SortOrderData {
        /// <summary>
        /// sortTypeList and orderTypeList are read in parallel by index, with the first entry the
        /// highest-priority key.
        /// </summary>
        public List<SortType> sortTypeList;                         //!< ソートタイプリスト
        public List<OrderType> orderTypeList;                       //!< オーダータイプリスト
        /// <summary>
        /// Rebuilt from sortTypeList by compareSetting on every CompareCardParam call, so it
        /// follows the latest CreateSortTypeList.
        /// </summary>
        public List<Func<CardParam, CardParam, OrderType, int>> comapreList;    //!< 比較関数格納用
    }

    /// <summary>
    /// One sort chain shared by every caller of this class; it stays null until OnInit runs, and
    /// both CreateSortTypeList overloads and CompareCardParam dereference it.
    /// </summary>
    private static SortOrderData m_sortOrderData;

    // ソートラベル返す
    public static string SortFilterLabel(SortType sortType, FilterType filterType)
    {
        // The result has the form sort/filter, each half a localized common string; a half whose
        // value has no case stays string.Empty.
        string label = string.Empty;
        string sortStr = string.Empty;
        string filterStr = string.Empty;

        // When both are None the label is the single All string with no slash, rather than
        // All/All.
        if (sortType == SortType.None && filterType == FilterType.None)
        {
            return label += SysString.GetCommon(FixedStringAppStringCmn.ID.All); ;
        }

        // Keys without a case here, such as CharaId, CardId, TeamType and AttrType, leave the sort
        // half empty, so CardId with Spring yields a slash followed by the spring label.
        switch (sortType)
        {
            case SortType.None :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.All);
                break;
            case SortType.Rarity :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Rarity);
                break;
            case SortType.CardIntimacy :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Closeness);
                break;
			case SortType.CardLevel:
				sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
				break;
            case SortType.GetDate :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Join);
                break;
            case SortType.BloomCount :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Blooming);
                break;
            case SortType.SpecialTrainingLevel :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.TrainingCount);
                break;
            case SortType.Action :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Ac);
                break;
            case SortType.Comedy :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Co);
                break;
            case SortType.Serious :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Sr);
                break;
            case SortType.Total :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.TotalActing);
                break;
            default:
                break;
        }
        // Only None, the three personality filters and the five season filters have labels; every
        // other FilterType, including all Non variants, leaves the filter half empty.
        switch (filterType)
        {
            case FilterType.None :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.All);
                break;
            case FilterType.Comedy :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Category_Co);
                break;
            case FilterType.Action :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Category_Ac);
                break;
            case FilterType.Serious :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Category_Sr);
                break;
            case FilterType.Spring :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSpring);
                break;
            case FilterType.Summer :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSummer);
                break;
            case FilterType.Autumn :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassAutumn);
                break;
            case FilterType.Winter :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassWinter);
                break;
            case FilterType.TeamTypeOthers :
                filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Other);
                break;
            default:
                break;
        }
        // The slash is always present once past the early return, even when one or both halves are
        // empty.
        label = sortStr + "/" + filterStr;
        return label;
    }

    // ソートラベル返す
    public static string SortFilterLabel(SortType sortType_, FilterDataBase filterData_)
    {
        // Unlike the other overload, the filter half never names a single criterion: it is All
        // when every criterion is in its reset state and Mix otherwise.
        string label = string.Empty;
        string sortStr = string.Empty;
        string filterStr = string.Empty;

        // This key set differs from the other overload: CharaId and StarSkillLevel get labels
        // here, while None falls to the default and leaves the sort half empty.
        switch (sortType_)
        {
            case SortType.CharaId:
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Character);
                break;
            case SortType.Rarity :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Rarity);
                break;
            case SortType.CardLevel :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
                break;
            case SortType.StarSkillLevel:
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Skill);
                break;
            case SortType.CardIntimacy :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Closeness);
                break;
            case SortType.GetDate :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Join);
                break;
            case SortType.BloomCount :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Blooming);
                break;
            case SortType.SpecialTrainingLevel :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.TrainingCount);
                break;
            case SortType.Total :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.TotalActing);
                break;
            case SortType.Comedy :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Co);
                break;
            case SortType.Action :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Ac);
                break;
            case SortType.Serious :
                sortStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Sr);
                break;
            default:
                break;
        }

        // Each flag turns true only when its criterion is in the state Init gives it.
        bool boostAll = false;
        bool partAll = false;
        bool attrAll = false;
        bool rarimyAll = false;
        bool intimacyAll = false;
        bool charaAll = false;

        if (filterData_.filterTypeBoost == FilterTypeBoost.All)
        {
            boostAll = true;
        }
        
        // Only the count is compared, so any part list as long as the one from Sys.GetActList
        // counts as all parts.
        if (filterData_.filterTypePartList.Count == Sys.GetActList().Count)
        {
            partAll = true;
        }

        // Attribute and rarity count as unfiltered when All appears anywhere in the list, matching
        // how filterAttrSetting and filterRaritySetting let All pass every card.
        for (int i = 0; i < filterData_.filterTypeAttrList.Count; i++)
        {
            if ( filterData_.filterTypeAttrList[i] == FilterTypeAttr.All)
            {
                attrAll = true;
                break;
            }
        }

        for (int i = 0; i < filterData_.filterTypeRarityList.Count; i++)
        {
            if ( filterData_.filterTypeRarityList[i] == FilterTypeRarity.All)
            {
                rarimyAll = true;
                break;
            }
        }

        if (filterData_.filterTypeIntimacy == FilterTypeIntimacy.All)
        {
            intimacyAll = true;
        }

        // Compared with the ExceptMaterial count for every FilterDataBase subtype, so a filter
        // whose Init used GetCharactorIdList(null, null) counts as all characters only when both
        // lists have the same length.
        if (filterData_.filterTypeCharaList.Count == SysMaster.GetCharactorIdList_ExceptMaterial().Count)
        {
            charaAll = true;
        }

        // commonFilterData plays no part in this test, so the label can read All while the common
        // filter still narrows the cards.
        if (boostAll == true && partAll == true && attrAll == true 
            && rarimyAll == true && intimacyAll == true && charaAll == true)
        {
            filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.All);
        }
        else
        {
            // Mix is shown as soon as any one of the six criteria differs from its reset state.
            filterStr = SysString.GetCommon(FixedStringAppStringCmn.ID.Mix);
        }

        label = sortStr + "/" + filterStr;
        return label;
    }

    /*ソート情報作成*/
    protected static void OnInit() {
        // Must run before either CreateSortTypeList overload or CompareCardParam; calling it again
        // discards the current sort chain.
        m_sortOrderData = new SortOrderData();
    }

    /// <summary>
    /// Tie-break keys used after the requested one; each index pairs with the same index in
    /// m_defaultOrderTypeArray, so both arrays must keep equal length.
    /// </summary>
    private static SortType[] m_defaultSortTypeArray = new SortType[] {
        SortType.Rarity, SortType.BloomCount, SortType.CardLevel, SortType.CardId,
        SortType.SpecialTrainingLevel, SortType.CardIntimacy, SortType.AttrType, SortType.GetDate
    };

    /// <summary>
    /// Complete chain for a character sort, paired by index with m_defaultOrderTypeCharaArry.
    /// </summary>
    private static SortType[] m_defaultSortTypeCharaArry = new SortType[]{
        SortType.CharaId, SortType.Rarity, SortType.BloomCount, SortType.CardId,
        SortType.CardLevel,SortType.SpecialTrainingLevel,SortType.CardIntimacy,SortType.GetDate
    };

    /// <summary>
    /// All ascending, so for a descending request every tie-break key becomes descending too.
    /// </summary>
    private static OrderType[] m_defaultOrderTypeArray = new OrderType[] {
        OrderType.Ascending, OrderType.Ascending, OrderType.Ascending, OrderType.Ascending, 
        OrderType.Ascending, OrderType.Ascending,OrderType.Ascending, OrderType.Ascending
    };

    /// <summary>
    /// With a descending request each entry is flipped, giving Descending, Ascending, Descending,
    /// Descending and then four Ascending.
    /// </summary>
    private static OrderType[] m_defaultOrderTypeCharaArry = new OrderType[] {
        OrderType.Ascending, OrderType.Descending, OrderType.Ascending,OrderType.Ascending,
        OrderType.Descending,OrderType.Descending,OrderType.Descending,OrderType.Descending
    };
    
    /// <summary>
    /// Builds the chain with the requested key first and the default keys after it; compareSetting
    /// reads the result when CompareCardParam next runs.
    /// </summary>
    protected static void CreateSortTypeList(SortType sortType, OrderType orderType) {
        var sortTypeList = new List<SortType>();
        var orderTypeList = new List<OrderType>();
        // The loop below indexes the order array with positions taken from the sort array, which
        // relies on the two default arrays having the same length.
        var sortTypeCount = m_defaultSortTypeArray.Length;
        var orderTypeCount = m_defaultOrderTypeArray.Length;
        
        // キャラIDソートならキャラ用の並び順を使い、降順ならオーダータイプを逆にする
        if(sortType == SortType.CharaId)
        {
            m_sortOrderData.orderTypeList = new List<OrderType>();
            if(orderType == OrderType.Descending){
                for (int i = 0; i < m_defaultOrderTypeCharaArry.Length; i++)
                {
                    if( m_defaultOrderTypeCharaArry[i] == OrderType.Ascending){
                        m_sortOrderData.orderTypeList.Add( OrderType.Descending );
                    }else{
                        m_sortOrderData.orderTypeList.Add( OrderType.Ascending );
                    }
                }
            }else{
                // Copying the array into a new list keeps later changes to the chain from reaching
                // the static default.
                m_sortOrderData.orderTypeList = new List<OrderType>(m_defaultOrderTypeCharaArry);
            }
            // The requested order only decides whether to flip; CharaId is always the first key
            // because it heads the character array.
            m_sortOrderData.sortTypeList = new List<SortType>(m_defaultSortTypeCharaArry);
            
        }else{
            // The requested key goes first with the requested order unchanged.
            sortTypeList.Add(sortType);
            orderTypeList.Add(orderType);

            //指定したソートタイプ以外のソートタイプを格納する
            //先にソートされたものの優先度が高くなる。
            for (int i = 0; i < sortTypeCount; i++) {
                // Skipping the requested key keeps it from appearing twice. Example: Rarity
                // descending gives Rarity, BloomCount, CardLevel, CardId, SpecialTrainingLevel,
                // CardIntimacy, AttrType, GetDate, all descending; a key outside the defaults,
                // such as Total, yields nine keys with Total first.
                if (sortType != m_defaultSortTypeArray[i]) {
                    sortTypeList.Add(m_defaultSortTypeArray[i]);
                    // The flip applies to tie-break keys too, so a descending request reverses the
                    // whole chain rather than only its first key.
                    if(orderType == OrderType.Descending)
                    {
                        // 降順ならオーダータイプは反転させる
                        if(m_defaultOrderTypeArray[i] == OrderType.Ascending){
                            orderTypeList.Add(OrderType.Descending);
                        }else{
                            orderTypeList.Add(OrderType.Ascending);
                        }
                    }else{
                        orderTypeList.Add(m_defaultOrderTypeArray[i]);
                    }
                }
            }
            // Copies are stored so the static chain does not share the local lists.
            m_sortOrderData.orderTypeList = new List<OrderType>(orderTypeList);
            m_sortOrderData.sortTypeList = new List<SortType>(sortTypeList);
        }
    }

    /// <summary>
    /// Takes a caller-built chain as it is, copying both lists; CompareCardParam pairs them by
    /// index, so the caller must give them matching lengths and order.
    /// </summary>
    protected static void CreateSortTypeList(List<SortType> sortTypeList_, List<OrderType> orderTypeList_) {
        m_sortOrderData.orderTypeList = new List<OrderType>(orderTypeList_);
        m_sortOrderData.sortTypeList = new List<SortType>(sortTypeList_);
    }

    /// <summary>
    /// ソート比較
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    protected static int CompareCardParam(CardParam x, CardParam y)
    {
        // The compare list is rebuilt from sortTypeList on each call, so a chain set between two
        // sorts takes effect at once.
        m_sortOrderData.comapreList = compareSetting();

        int s = m_sortOrderData.comapreList.Count;
        int compareResult = 0;

        // Keys are tried in priority order and the first nonzero result decides; 0 is returned
        // only when every key ties or the compare list is empty.
        for (int i = 0; i < s; i++)
        {
            // The compare function at position i is paired with orderTypeList at the same
            // position.
            compareResult = m_sortOrderData.comapreList[i](x, y, m_sortOrderData.orderTypeList[i]);

            // Example: two cards with equal rarity and bloom counts 2 and 1 under an ascending
            // Rarity, BloomCount chain tie on the first key and return 1 from the second.
            if (compareResult != 0)
                break;
        }

        return compareResult;
    }

    /// <summary>
    /// フィルタ
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterType_"></param>
    /// <returns></returns>
    protected static List<CardParam> FilterSetting(List<CardParam> cardParamsList_, FilterDataBase filterData_)
    {
        // Each criterion is computed over the full input, and FindAll keeps only cards already in
        // the running result, so the output is the intersection of all criteria in input order;
        // Contains compares CardParam references, since CardParam does not override Equals.
        List<CardParam> returnList = new List<CardParam>();

        // Boost filtering seeds the running result directly from the input list.
        returnList = filterBoostSetting(cardParamsList_, filterData_.filterTypeBoost);
        // This step and those after it are evaluated over the original cardParamsList_, not the
        // running result; only the Contains intersection links the steps.
        returnList = returnList.FindAll(filterPartSetting(cardParamsList_, filterData_.filterTypePartList).Contains);
        returnList = returnList.FindAll(filterAttrSetting(cardParamsList_, filterData_.filterTypeAttrList).Contains);
        returnList = returnList.FindAll(filterRaritySetting(cardParamsList_, filterData_.filterTypeRarityList).Contains);
        returnList = returnList.FindAll(filterIntimacySetting(cardParamsList_, filterData_.filterTypeIntimacy).Contains);
        returnList = returnList.FindAll(filterCharaSetting(cardParamsList_, filterData_.filterTypeCharaList).Contains);
        // The common filter runs last; when it hands back the input list itself, the intersection
        // lets every remaining card through.
        returnList = returnList.FindAll(commonFilterSetting(cardParamsList_, filterData_.commonFilterData).Contains);

        return returnList;
    }

    /// <summary>
    /// 性格、属性での絞り込み、絞り込み条件とリストは外で作って渡す想定
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterType_"></param>
    /// <returns></returns>
    private static List<CardParam> commonFilterSetting(List<CardParam> cardParamsList_, FilterDataBase.CommonFilterData commonFilterData_)
    {
        // An unknown filterCalc value skips both branches and returns the input list unfiltered.
        switch (commonFilterData_.filterCalc)
        {
            case CommonFilterCalc.AND:
                return filterSettingForAND(cardParamsList_, commonFilterData_.filterTypeList);
            case CommonFilterCalc.OR:
                return filterSettingForOR(cardParamsList_, commonFilterData_.filterTypeList);
            default:
                break;
        }
        return cardParamsList_;
    }

    private static List<CardParam> filterSettingForAND(List<CardParam> cardParamsList_, List<FilterType> filterTypeList_)
    {
        // A copy is narrowed, so the caller's list is not modified.
        var objectList = new List<CardParam>(cardParamsList_);
        var filterTypeCount = filterTypeList_.Count;
        var returnList = new List<CardParam>();

        // Each pass keeps only cards hitting that one filter, so survivors satisfy every entry.
        // Example: Comedy then Spring keeps cards with attrType 1 and teamType 1 or 6. An empty
        // filter list skips the loop and returns an empty list.
        for (int k = 0; k < filterTypeCount; k++)
        {
            var objectListCount = objectList.Count;

            //フィルタリング対象のオブジェクトがなかったら死(フィルタリングできない)
            if (objectListCount == 0)
                return new List<CardParam>();

            returnList.Clear();

            for (int i = 0; i < objectListCount; i++)
            {
                var cardParams = objectList[i];

                if (isFilterHit(cardParams, filterTypeList_[k]))
                {
                    returnList.Add(cardParams);
                }
            }

            // The copy matters: returnList is cleared at the start of the next pass, while
            // objectList must keep this pass's survivors.
            objectList = new List<CardParam>(returnList);
        }
        return returnList;
    }

    private static List<CardParam> filterSettingForOR(List<CardParam> cardParamsList_, List<FilterType> filterTypeList_)
    {
        //各オブジェクトにおいて要求されてるフィルターが一つでも宛てはまっていたら重複を防ぎつつリストに追加
        var returnList = new List<CardParam>();
        // Cards keep input order and are added at their first matching filter; cards matching none
        // are dropped, so an empty filter list yields an empty result.
        int objectListCount = cardParamsList_.Count;
        int filterTypeCount = filterTypeList_.Count;

        for (int i = 0; i < objectListCount; i++)
        {
            var cardParams = cardParamsList_[i];
            //各オブジェクトに対してフィルタリングできるか試行
            for (int k = 0; k < filterTypeCount; k++)
            {
                if (isFilterHit(cardParams, filterTypeList_[k]))
                {
                    returnList.Add(cardParams);
                    break;
                }
            }
        }
        return returnList;
    }

    private static bool isFilterHit(CardParam cardParams_, FilterType filterType_)
    {
        switch (filterType_)
        {
            // None matches every card, so in an OR list it makes the pass keep all cards, and in
            // an AND list its pass changes nothing.
            case FilterType.None:
                return true;

            //性格、属性
            case FilterType.Comedy:
                // Comedy, Action and Serious test attrType 1, 2 and 3, the same values
                // filterAttrSetting uses for Co, Ac and Sr.
                if (cardParams_.attrType == 1)
                    return true;
                break;
            case FilterType.Action:
                if (cardParams_.attrType == 2)
                    return true;
                break;
            case FilterType.Serious:
                if (cardParams_.attrType == 3)
                    return true;
                break;
            case FilterType.NonComedy:
                if (cardParams_.attrType != 1)
                    return true;
                break;
            case FilterType.NonAction:
                if (cardParams_.attrType != 2)
                    return true;
                break;
            case FilterType.NonSerious:
                if (cardParams_.attrType != 3)
                    return true;
                break;

            //季節
            case FilterType.Spring:
                // Each season matches two teamType values, for example Spring hits 1 or 6; the Non
                // season cases require a card to match neither value.
                if (cardParams_.teamType == 1 || cardParams_.teamType == 6)
                    return true;
                break;
            case FilterType.Summer:
                if (cardParams_.teamType == 2 || cardParams_.teamType == 7)
                    return true;
                break;
            case FilterType.Autumn:
                if (cardParams_.teamType == 3 || cardParams_.teamType == 8)
                    return true;
                break;
            case FilterType.Winter:
                if (cardParams_.teamType == 4 || cardParams_.teamType == 9)
                    return true;
                break;
            // TeamTypeOthers is the only season-type filter tied to a single value, 5.
            case FilterType.TeamTypeOthers:
                if (cardParams_.teamType == 5)
                    return true;
                break;
            case FilterType.NonSpring:
                if (cardParams_.teamType != 1 && cardParams_.teamType != 6)
                    return true;
                break;
            case FilterType.NonSummer:
                if (cardParams_.teamType != 2 && cardParams_.teamType != 7)
                    return true;
                break;
            case FilterType.NonAutumn:
                if (cardParams_.teamType != 3 && cardParams_.teamType != 8)
                    return true;
                break;
            case FilterType.NonWinter:
                if (cardParams_.teamType != 4 && cardParams_.teamType != 9)
                    return true;
                break;
            case FilterType.NonTeamTypeOthers:
                if (cardParams_.teamType != 5)
                    return true;
                break;

            //レアリティ
            case FilterType.N:
                // Same rarity values 1 to 4 as filterRaritySetting uses.
                if (cardParams_.rarity == 1)
                    return true;
                break;
            case FilterType.R:
                if (cardParams_.rarity == 2)
                    return true;
                break;
            case FilterType.SR:
                if (cardParams_.rarity == 3)
                    return true;
                break;
            case FilterType.SSR:
                if (cardParams_.rarity == 4)
                    return true;
                break;
            case FilterType.NonN:
                if (cardParams_.rarity != 1)
                    return true;
                break;
            case FilterType.NonR:
                if (cardParams_.rarity != 2)
                    return true;
                break;
            case FilterType.NonSR:
                if (cardParams_.rarity != 3)
                    return true;
                break;
            case FilterType.NonSSR:
                if (cardParams_.rarity != 4)
                    return true;
                break;

            //適正
            case FilterType.Main:
                if (cardParams_.charaType == 1)
                    return true;
                break;
            case FilterType.NonMain:
                if (cardParams_.charaType != 1)
                    return true;
                break;
            case FilterType.Sub:
                if (cardParams_.charaType == 2)
                    return true;
                break;
            case FilterType.NonSub:
                if (cardParams_.charaType != 2)
                    return true;
                break;
            case FilterType.Mob:
                if (cardParams_.charaType == 3)
                    return true;
                break;
            case FilterType.NonMob:
                if (cardParams_.charaType != 3)
                    return true;
                break;
            // Others is the union of the three single-value cases below it, and NonOthers is its
            // complement.
            case FilterType.Others:
                if (
                    cardParams_.charaType == 4 ||
                    cardParams_.charaType == 5 ||
                    cardParams_.charaType == 6
                )
                    return true;
                break;
            case FilterType.NonOthers:
                if (
                    cardParams_.charaType != 4 &&
                    cardParams_.charaType != 5 &&
                    cardParams_.charaType != 6
                )
                    return true;
                break;
            case FilterType.ExpOthers:
                if (cardParams_.charaType == 4)
                    return true;
                break;
            case FilterType.SkillOthers:
                if (cardParams_.charaType == 5)
                    return true;
                break;
            case FilterType.SellOthers:
                if (cardParams_.charaType == 6)
                    return true;
                break;
            //絆
            case FilterType.IntimacyMax:
                // Only equality is tested, so a card whose intimacy and maximum are both 0 also
                // counts as maxed.
                if (cardParams_.maxIntimacy == cardParams_.intimacy)
                    return true;
                break;
            case FilterType.NonIntimacyMax:
                if (cardParams_.maxIntimacy != cardParams_.intimacy)
                    return true;
                break;
            //BestSeason
            case FilterType.BestSeason:
                // BestSeason and NonBestSeason apply the same null test on boostObj as
                // FilterTypeBoost.Boost and NonBoost.
                if (cardParams_.boostObj != null)
                    return true;
                break;
            case FilterType.NonBestSeason:
                if (cardParams_.boostObj == null)
                    return true;
                break;
            //コマ
            case FilterType.NonBlooming:
                if (cardParams_.bloomCount == 0)
                    return true;
                break;
            //特訓
            case FilterType.NonSpecialTraining:
                if (cardParams_.specialTrainingLevel == 0)
                    return true;
                break;
            //お気に入り
            case FilterType.Lock:
                // isLock values other than 0 and 1 pass neither Lock nor NonLock.
                if (cardParams_.isLock == 1)
                    return true;
                break;
            case FilterType.NonLock:
                if (cardParams_.isLock == 0)
                    return true;
                break;
            //入手タイプ
            case FilterType.NonGuest:
                if (cardParams_.getType == 1)
                    return true;
                break;
            // A FilterType without a case matches no card; a listed case whose test fails breaks
            // out and also returns false below.
            default:
                return false;
        }

        return false;
    }


    /// <summary>
    /// フィルタブースト
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterTypeBoost_"></param>
    /// <returns></returns>
    private static List<CardParam> filterBoostSetting(List<CardParam> cardParamsList_, FilterTypeBoost filterTypeBoost_)
    {
        var s = cardParamsList_.Count;
        var returnList = new List<CardParam>();

        for (int i = 0; i < s; i++)
        {
            CardParam cardParams = cardParamsList_[i];

            // The switch sits inside the card loop, so an undefined FilterTypeBoost value drops
            // every card.
            switch (filterTypeBoost_)
            {
                case FilterTypeBoost.All:
                    returnList.Add(cardParams);
                    break;
                case FilterTypeBoost.Boost:
                    if(cardParams.boostObj != null){
                        returnList.Add(cardParams);
                    }
                    break;
                case FilterTypeBoost.NonBoost:
                    if(cardParams.boostObj == null){
                        returnList.Add(cardParams);
                    }
                    break;
                default:
                    break;
            }
        }

        return returnList;
    }

    /// <summary>
    /// フィルタパート
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterTypeAttrList_"></param>
    /// <returns></returns>
    private static List<CardParam> filterPartSetting(List<CardParam> cardParamsList_, List<int> filterTypePartList_ )
    {
        var partListCount = filterTypePartList_.Count;
        var s = cardParamsList_.Count;
        var returnList = new List<CardParam>();

        for (int i = 0; i < s; i++)
        {
            CardParam cardParams = cardParamsList_[i];
            
            // A card whose part id is not in the list is dropped, so an empty part list removes
            // every card.
            if (filterTypePartList_.Contains(cardParams.part))
            {
                returnList.Add(cardParams);
            }
        }
        return returnList;

    }


    /// <summary>
    /// フィルタ属性
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterTypeAttrList_"></param>
    /// <returns></returns>
    private static List<CardParam> filterAttrSetting(List<CardParam> cardParamsList_, List<FilterTypeAttr> filterTypeAttrList_)
    {
        var s = cardParamsList_.Count;
        var filterNum = filterTypeAttrList_.Count;
        var returnList = new List<CardParam>();

        for (int i = 0; i < s; i++)
        {
            CardParam cardParams = cardParamsList_[i];

            // Entries act as OR: the first matching entry adds the card and breaks, so a card is
            // added at most once even if several entries match it.
            for (int k = 0; k < filterNum; k++)
            {
                var hitFlg = false;

                switch (filterTypeAttrList_[k])
                {
                    // All matches unconditionally, so a list containing All passes every card
                    // whatever else it holds.
                    case FilterTypeAttr.All:
                        hitFlg = true;
                        break;
                    case FilterTypeAttr.Co:
                        if (cardParams.attrType == 1)
                        {
                            hitFlg = true;
                        }
                        break;
                    case FilterTypeAttr.Ac:
                        if (cardParams.attrType == 2)
                        {
                            hitFlg = true;
                        }
                        break;
                    case FilterTypeAttr.Sr:
                        if (cardParams.attrType == 3)
                        {
                            hitFlg = true;
                        }
                        break;

                    default:
                        break;
                }

                if (hitFlg)
                {
                    returnList.Add(cardParams);
                    break;
                }
            }
        }

        return returnList;
    }

    /// <summary>
    /// フィルタレアリティ
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterTypeAttrList_"></param>
    /// <returns></returns>
    private static List<CardParam> filterRaritySetting(List<CardParam> cardParamsList_, List<FilterTypeRarity> filterTypeRarityList_)
    {
        var s = cardParamsList_.Count;
        var filterNum = filterTypeRarityList_.Count;
        var returnList = new List<CardParam>();

        for (int i = 0; i < s; i++)
        {
            CardParam cardParams = cardParamsList_[i];

            for (int k = 0; k < filterNum; k++)
            {
                var hitFlg = false;

                // Same OR logic as filterAttrSetting, with rarity 1 to 4 standing for N, R, SR and
                // SSR.
                switch (filterTypeRarityList_[k])
                {
                    case FilterTypeRarity.All:
                        hitFlg = true;
                        break;
                    case FilterTypeRarity.N:
                        if (cardParams.rarity == 1)
                        {
                            hitFlg = true;
                        }
                        break;
                    case FilterTypeRarity.R:
                        if (cardParams.rarity == 2)
                        {
                            hitFlg = true;
                        }
                        break;
                    case FilterTypeRarity.SR:
                        if (cardParams.rarity == 3)
                        {
                            hitFlg = true;
                        }
                        break;
                    case FilterTypeRarity.SSR:
                        if (cardParams.rarity == 4)
                        {
                            hitFlg = true;
                        }
                        break;
                    default:
                        break;
                }

                if (hitFlg)
                {
                    returnList.Add(cardParams);
                    break;
                }
            }
        }

        return returnList;
    }

    /// <summary>
    /// フィルタ絆
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterTypeAttrList_"></param>
    /// <returns></returns>
    private static List<CardParam> filterIntimacySetting(List<CardParam> cardParamsList_, FilterTypeIntimacy filterTypeIntimacy_)
    {
        var s = cardParamsList_.Count;
        var returnList = new List<CardParam>();

        for (int i = 0; i < s; i++)
        {
            CardParam cardParams = cardParamsList_[i];

            var hitFlg = false;

            // Max keeps cards whose intimacy equals maxIntimacy and Unachieved keeps the rest, so
            // the two are exact complements and All is their union.
            switch (filterTypeIntimacy_)
            {
                case FilterTypeIntimacy.All:
                    hitFlg = true;
                    break;
                case FilterTypeIntimacy.Max:
                    if (cardParams.maxIntimacy == cardParams.intimacy)
                    {
                        hitFlg = true;
                    }
                    break;
                case FilterTypeIntimacy.Unachieved:
                    if (cardParams.maxIntimacy != cardParams.intimacy)
                    {
                        hitFlg = true;
                    }
                    break;
                default:
                    break;
            }

            if (hitFlg)
            {
                returnList.Add(cardParams);
            }
        
        }

        return returnList;
    }

    /// <summary>
    /// キャラクタフィルタ設定
    /// </summary>
    /// <param name="cardParamsList_"></param>
    /// <param name="filterTypeAttrList_"></param>
    /// <returns></returns>
    private static List<CardParam> filterCharaSetting(List<CardParam> cardParamsList_, List<int> filterTypeCharaList_)
    {
        var s = cardParamsList_.Count;
        var filterNum = filterTypeCharaList_.Count;

        var returnList = new List<CardParam>();

        var cardParamCount = cardParamsList_.Count;
        // A card passes only when its charaId appears in the list; an empty list drops every card.
        for (int i = 0; i < cardParamCount; i++)
        {
            CardParam cardParams = cardParamsList_[i];

            //条件にキャラIDが含まれている場合
            if (filterTypeCharaList_.Contains(cardParams.charaId))
            {
                returnList.Add(cardParams);
            }
        }
      
        return returnList;
    }

    /// <summary>
    /// 比較関数作成
    /// </summary>
    /// <returns></returns>
    private static List<Func<CardParam, CardParam, OrderType, int>> compareSetting()
    {
        // Maps each sort key to its compare function, keeping chain order.
        var returnList = new List<Func<CardParam, CardParam, OrderType, int>>();

        int f = m_sortOrderData.sortTypeList.Count;

        for (int i = 0; i < f; i++)
        {
            switch (m_sortOrderData.sortTypeList[i])
            {
                // None adds nothing, so the returned list can be shorter than sortTypeList.
                case SortType.None:
                    break;
                case SortType.CharaId:
                    // Each other key maps to a function that compares one CardParam field through
                    // compareCardParamSub.
                    returnList.Add(compareCardParamCharaId);
                    break;
                case SortType.CardId:
                    returnList.Add(compareCardParamCardId);
                    break;
                case SortType.Rarity:
                    returnList.Add(compareCardParamRarity);
                    break;
                case SortType.CardIntimacy:
                    returnList.Add(compareCardParamCardIntimacy);
                    break;
                case SortType.CardLevel:
                    returnList.Add(compareCardParamCardLevel);
                    break;
                case SortType.GetDate:
                    returnList.Add(compareCardParamGetDate);
                    break;
                case SortType.BloomCount:
                    returnList.Add(compareCardParamBloomCount);
                    break;
                case SortType.SpecialTrainingLevel:
                    returnList.Add(compareCardParamSpecialTrainingLevel);
                    break;
                case SortType.Comedy:
                    returnList.Add(compareCardParamComedy);
                    break;
                case SortType.Action:
                    returnList.Add(compareCardParamAction);
                    break;
                case SortType.Serious:
                    returnList.Add(compareCardParamSerious);
                    break;
                case SortType.Total:
                    returnList.Add(compareCardParamTotal);
                    break;
                case SortType.TeamType:
                    returnList.Add(compareCardParamTeamType);
                    break;
                case SortType.AttrType:
                    returnList.Add(compareCardParamAttrType);
                    break;
                case SortType.BloomGroup:
                    returnList.Add(compareCardparamBloomGroup);
                    break;
                case SortType.StarSkillLevel:
                    returnList.Add(compareCardparamStarSkillLevel);
                    break;
                case SortType.BoostBounsPoint:
                    returnList.Add(compareCardparamBoostBounsPoint);
                    break;
                // A SortType without a case is skipped the same way as None.
                default:
                    break;
            }
        }

        return returnList;
    }

    /// <summary>
    /// 比較関数
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    private static int compareCardParamCharaId(CardParam x, CardParam y, OrderType orderType)
    {
        // Each compare function below reads one field of both cards and leaves the direction to
        // compareCardParamSub.
        return compareCardParamSub(x.charaId, y.charaId, orderType);
    }

    private static int compareCardParamRarity(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.rarity, y.rarity, orderType);
    }

    private static int compareCardParamBloomCount(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.bloomCount, y.bloomCount, orderType);
    }

    private static int compareCardParamCardLevel(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.cardLevel, y.cardLevel, orderType);
    }

    private static int compareCardParamSpecialTrainingLevel(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.specialTrainingLevel, y.specialTrainingLevel, orderType);
    }

    private static int compareCardParamCardIntimacy(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.intimacy, y.intimacy, orderType);
    }

    private static int compareCardParamAttrType(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.attrType, y.attrType, orderType);
    }

    private static int compareCardParamCardId(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.cardId, y.cardId, orderType);
    }

    private static int compareCardParamGetDate(CardParam x, CardParam y, OrderType orderType)
    {
        // getDate is a long, so this call resolves to the long overload of compareCardParamSub.
        return compareCardParamSub(x.getDate, y.getDate, orderType);
    }

    private static int compareCardParamComedy(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.comedy, y.comedy, orderType);
    }

    private static int compareCardParamAction(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.action, y.action, orderType);
    }

    private static int compareCardParamSerious(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.serious, y.serious, orderType);
    }

    private static int compareCardParamTotal(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.total, y.total, orderType);
    }

    private static int compareCardParamTeamType(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.teamType, y.teamType, orderType);
    }

    private static int compareCardparamBloomGroup(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.bloomGroup, y.bloomGroup, orderType);
    }

    private static int compareCardparamStarSkillLevel(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.starSkillLevel, y.starSkillLevel, orderType);
    }

    private static int compareCardparamBoostBounsPoint(CardParam x, CardParam y, OrderType orderType)
    {
        return compareCardParamSub(x.boostBounsPoint, y.boostBounsPoint, orderType);
    }

    /// <summary>
    /// Returns 1 when x should come after y: for Ascending a larger x sorts later, for any other
    /// order a smaller x does. Example: x 3 and y 5 return -1 ascending and 1 descending.
    /// </summary>
    private static int compareCardParamSub(int x, int y, OrderType orderType)
    {
        //前の要素のほうが大きい場合
        if (orderType == OrderType.Ascending)
        {
            if (x > y)
                return 1;
            else if (x < y)
                return -1;
            else
                return 0;
        }
        //後の要素が大きい場合
        else
        {
            if (x < y)
                return 1;
            else if (x > y)
                return -1;
            else
                return 0;
        }
    }


    /// <summary>
    /// Same logic for long fields, used here only for getDate; comparing instead of subtracting
    /// keeps large card numbers from overflowing the int result.
    /// </summary>
    private static int compareCardParamSub(long x, long y, OrderType orderType)
    {
        //前の要素のほうが大きい場合
        if (orderType == OrderType.Ascending)
        {
            if (x > y)
                return 1;
            else if (x < y)
                return -1;
            else
                return 0;
        }
        //後の要素が大きい場合
        else
        {
            if (x < y)
                return 1;
            else if (x > y)
                return -1;
            else
                return 0;
        }
    }



    /// <summary>
    /// パラメタセッティング
    /// </summary>
    /// <typeparam name="Type"></typeparam>
    protected static List<CardParam> ParamSetting<Type>(List<Type> cardNumList_, List<MEventBoostCardObject> boostCardObjList_, bool isBoostParam_)
    {
        // One CardParam per input element in input order; the boost list and the flag are passed
        // unchanged to each element.
        List<CardParam> returnList = new List<CardParam>();

        int s = cardNumList_.Count;

        for (int i = 0; i < s; i++)
        {
            returnList.Add(paramSettingBase<Type>( cardNumList_[i], boostCardObjList_, isBoostParam_));
        }

        return returnList;
    }

    /// <summary>
    /// Resolves the user card, master card, character and album entries for one element, then fills
    /// every CardParam field from them; Type decides how the element is read.
    /// </summary>
    private static CardParam paramSettingBase<Type>(Type cardData_, List<MEventBoostCardObject> boostCardObjList_, bool isBoostParam_)
    {
        
        // All four lookups stay null unless Type is long, int or UCardObject.
        UCardObject uCardObject = null;
        UCardAlbumObject uCardAlbumObject = null;
        Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObject = null;
        Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObject = null;
        var cardparam = new CardParam();
        // ソートするカードの情報を引っ張る
        if (typeof(Type) == typeof(long))
        {
            // A long is read as the number of an owned card, so the user card is looked up first
            // and the master card comes from its card_id.
            long cardNo = Convert.ToInt64(cardData_);
            uCardObject = SysUser.GetCardObject(cardNo);
            mCardObject = SysMaster.GetCardObject(uCardObject.card_id);
            mCharaObject = SysMaster.GetCharaObject(mCardObject.chara_id);
            uCardAlbumObject = SysUser.GetCardAlbumObject(uCardObject.card_id);
        }
        else if (typeof(Type) == typeof(int))
        {
            // An int is read as a master card id; no user card is looked up, so the fields below
            // fall back to their defaults for cards without a user card.
            int cardId = Convert.ToInt32(cardData_);
            uCardObject = null;
            mCardObject = SysMaster.GetCardObject(cardId);
            mCharaObject = SysMaster.GetCharaObject(mCardObject.chara_id);
            uCardAlbumObject = SysUser.GetCardAlbumObject(mCardObject.card_id);
        }
        else if (typeof(Type) == typeof(UCardObject))
        {
            // The cast goes through object because an unconstrained generic Type cannot be cast
            // directly to UCardObject.
            UCardObject cardObj = (UCardObject)(object)cardData_;
            uCardObject = cardObj;
            mCardObject = SysMaster.GetCardObject(uCardObject.card_id);
            mCharaObject = SysMaster.GetCharaObject(mCardObject.chara_id);
            uCardAlbumObject = SysUser.GetCardAlbumObject(uCardObject.card_id);
        }

        // Looks up this card's boost entry in the given list; a null result means no boost and
        // gives boostBounsPoint 0.
        cardparam.boostObj = SysMaster.GetBoostCardObject(boostCardObjList_, mCardObject.card_id);
        double? boostParam = null;
        // The coefficient is parsed only when the caller asked for boosted values, with the
        // invariant culture so a period is always the decimal separator; double.Parse throws if
        // the string is not a number.
        if (cardparam.boostObj != null && isBoostParam_ )
            boostParam = double.Parse(cardparam.boostObj.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture);

        cardparam.boostBounsPoint = cardparam.boostObj == null ? 0 : cardparam.boostObj.bonus_event_point;

        cardparam.uCardObject = uCardObject;
        cardparam.cardNo = uCardObject == null ? -1 : uCardObject.card_no; // 未所持カードはNoがない
        // Without a user card the record gets level 1, special training 0, star level 1 and no
        // lock; the level and training defaults also feed GetCardParamator below.
        cardparam.cardLevel = uCardObject == null ? 1 : uCardObject.card_level;
        cardparam.specialTrainingLevel = uCardObject == null ? 0 : uCardObject.specialtraining;
        cardparam.starSkillLevel = uCardObject == null ? 1 : uCardObject.star_level;
        cardparam.isLock = uCardObject == null ? 0 : uCardObject.favorite_flag;

        // With the -1 default, cards without a user card sort before any owned card with a
        // non-negative number when GetDate is ascending, and after them when descending.
        cardparam.getDate = cardparam.cardNo; // カード番号をソートに使いたいため
        // Album data is looked up even for card-id input, so getType can be nonzero for a card
        // without a user card.
        cardparam.getType = uCardAlbumObject == null ? 0 : uCardAlbumObject.get_type;
        cardparam.charaId = mCardObject.chara_id;
        cardparam.cardId      = mCardObject.card_id;
        cardparam.rarity = mCardObject.rarity;
        // Intimacy and its maximum are looked up by card id rather than card number.
        cardparam.intimacy = SysUser.GetIntimacy(cardparam.cardId);
        cardparam.bloomCount = mCardObject.bloom;
        cardparam.attrType = mCardObject.attr_type;
        cardparam.maxIntimacy = SysMaster.GetIntimacyMax_01(cardparam.cardId);
        cardparam.bloomGroup = mCardObject.bloom_group_id;
        // part comes from section_id; filterPartSetting compares it with the part list.
        cardparam.part = mCardObject.section_id;
        cardparam.teamType = mCharaObject.team_type;
        cardparam.charaType = mCharaObject.chara_type;
        // Values come from the card id, the level and training level set above and the optional
        // boost coefficient; boostParam stays null when there is no boost entry or isBoostParam_
        // is false.
        var paramerter = SysMaster.GetCardParamator(cardparam.cardId, cardparam.cardLevel, cardparam.specialTrainingLevel, boostParam);
        cardparam.comedy = paramerter.comedy;
        cardparam.action = paramerter.action;
        cardparam.serious = paramerter.serious;
        // total is the plain sum read by the Total sort key; for example 100, 80 and 120 give 300.
        cardparam.total = paramerter.comedy + paramerter.action + paramerter.serious;
        
        return cardparam;
    }
}
