/*
 * Holds the fixed asset paths and per-run data for a performance. PerformanceData builds a
 * UnitList from card ids or test characters. It then loads the per-theater master asset if it is
 * already downloaded and, when that asset lists an order, renumbers the units to it. AssetMaster
 * indexes the asset's entries by download type and extracts the order; UnitList keys units by
 * position and answers id lookups in key order. Without a downloaded master the asset is wrapped
 * as null, giving an empty index and no reordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Comm;
using Comm.Core;
using Comm.Core.Api.GenericObjects.Master;


/// <summary>
/// Marker attributes for fields, with no members.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class PlaySetFieldAttribute : Attribute { }

[AttributeUsage(AttributeTargets.Field)]
public class PlaySetFieldAttributeClass : Attribute { }

/// <summary>
/// ショータイムのデータ郡
/// </summary>
public class PerformanceData
{
    private int m_theaterId;
    private UnitList m_unitList;
    private AssetMaster m_asset;
    private string m_tagName;

    public readonly string PathAll = "Prefab/3D/ShowMain/All/All.prefab";    // 背景等必要なオブジェクト一式

    public readonly string PathMain = "Prefab/UI/ShowMain/ShowMain.prefab";    // 起動UI
    public readonly string PathResult = "Prefab/UI/ShowMain/ShowMain_Result.prefab";    // カード結果UI
    public readonly string PathRenderTex = "Prefab/3D/ShowMain/RenderTex/UIRoot_RenderTex.prefab"; // レンダーテクスチャ用のオブジェクト一式

    public readonly string PathTouchScreen = "Prefab/UI/Dialog/TouchScreen.prefab"; //　タッチ拾う用のオブジェクト

    /// <summary>
    /// Formatted with the theater id padded to three digits, e.g. theater 5 gives
    /// performance_005.asset.
    /// </summary>
    public readonly string PathAssetPerformance = "ScriptableObject/Performance/Master/performance_{0:000}.asset";   // エフェクト、カメラ、SD、音データ等が入ったマスター(ScriptableObject)

    /// <summary>
    /// Formatted with two-digit padding, so ids 1 to 6 give SdChr01 to SdChr06.
    /// </summary>
    public readonly string PathSdChr = "Prefab/3D/ShowMain/SdChr/SdChr{0:00}.prefab";  // SdChr

    public PerformanceData(int theaterId_, int[] cardIdList_, string tagName_)
    {
        m_unitList = UnitList.Create(cardIdList_);
        m_theaterId = theaterId_;
        m_tagName = tagName_;
        create();
    }

    public PerformanceData(int theaterId_, PerformanceTestMain.Charactor[] charaList_, string tagName_)
    {
        m_unitList = UnitList.Create(charaList_);
        m_theaterId = theaterId_;
        m_tagName = tagName_;
        create();
    }

    /// <summary>
    /// Builds a new array on each access: five fixed paths followed by the six SdChr prefabs.
    /// </summary>
    public string[] PrefabPaths
    {
        get
        {
            return new string[]
            {
                PathAll,
                PathMain,
                PathResult,
                PathRenderTex,
                PathTouchScreen,
                GetPathSdChr(1),
                GetPathSdChr(2),
                GetPathSdChr(3),
                GetPathSdChr(4),
                GetPathSdChr(5),
                GetPathSdChr(6),
            };
        }
    }

    public int TheaterId {get {return m_theaterId;}}
    public UnitList Unit {get {return m_unitList;}}
    public AssetMaster Asset {get{ return m_asset;}}

    /// <summary>
    /// Replaces Asset with a wrapper around the loaded master, which is null when not downloaded,
    /// and reapplies the order to the unit list.
    /// </summary>
    public void LoadAsset()
    {
        PerformanceDownloadScriptableObject asset = getAssetMaster();
        m_asset = new AssetMaster(asset);

        idxChange();
    }

    /// <summary>
    /// Skipped when the unit list, asset or order is missing; a null unit list comes from a null
    /// card id array.
    /// </summary>
    private void idxChange()
    {
        if (m_unitList == null) return;
        if (m_asset == null) return;
        if (m_asset.Order == null) return;
        m_unitList.ChangeOrder(m_asset.Order);
    }

    /// <summary>
    /// Returns null instead of loading when the master for this theater is not yet downloaded.
    /// </summary>
    private PerformanceDownloadScriptableObject getAssetMaster()
    {
        string path = GetPathMaster();
        if (AppResourceManager.IsDownloaded(path) == false) return null;
        return AppResourceManager.Load<PerformanceDownloadScriptableObject>(path, m_tagName);
    }

    public string GetPathMaster()
    {
        return string.Format(PathAssetPerformance, m_theaterId);
    }

    public string GetPathSdChr(int sdId_)
    {
        return string.Format(PathSdChr, sdId_);
    }

    private void create()
    {
        LoadAsset();
    }

    /// <summary>
    /// Wraps a possibly null master asset; a null asset gives an empty index and a null Order.
    /// </summary>
    public class AssetMaster
    {
        public AssetMaster(PerformanceDownloadScriptableObject asset_)
        {
            m_asset = asset_;
            m_assetData = getList();
            m_order = getOrder();
        }

        public PerformanceDownloadScriptableObject Asset {get{return m_asset;}}
        public Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> All { get { return m_assetData; } }
        public int[] Order { get { return m_order; } }

        /// <summary>
        /// Returns null for a type that has no placeList entry in the asset.
        /// </summary>
        public List<PerformanceDownloadScriptableData> Get(PerformanceDownloadType type_)
        {
            List<PerformanceDownloadScriptableData> data;
            m_assetData.TryGetValue(type_, out data);
            return data;
        }

        /// <summary>
        /// Each placeList entry must have a distinct type, since Dictionary.Add throws
        /// ArgumentException on a repeated key.
        /// </summary>
        private Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> getList()
        {
            Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> dic = new Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>>();
            if (m_asset == null) return dic;

            int cnt = m_asset.placeList.Length;
            for (int i = 0; i < cnt; i++)
            {
                PerformanceDownloadTypeListScriptableData typeList = m_asset.placeList[i];
                PerformanceDownloadType type = typeList.type;
                dic.Add(type, new List<PerformanceDownloadScriptableData>());

                int listCnt = typeList.dataList.Length;
                for (int k = 0; k < listCnt; k++)
                {
                    dic[type].Add(typeList.dataList[k]);
                }
            }
            return dic;
        }

        /// <summary>
        /// Null when the asset or its idxList is missing or empty; otherwise the order value of
        /// each idxList entry, in sequence.
        /// </summary>
        private int[] getOrder()
        {
            if (m_asset == null) return null;
            if (m_asset.idxList == null) return null;
            if (m_asset.idxList.Length < 1) return null;

            int num = m_asset.idxList.Length;
            int[] order = new int[num];
            for (int i = 0; i < num; i++)
            {
                PerformanceUnitSelCharactorIdxData data = m_asset.idxList[i];
                order[i] = data.order;
            }
            return order;
        }

        private PerformanceDownloadScriptableObject m_asset;
        private Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> m_assetData;
        private int[] m_order;
    }

    public class UnitList
    {
        /// <summary>
        /// Keyed by card number, which Create sets to positions starting at 0 in the order the ids
        /// were supplied.
        /// </summary>
        private Dictionary<long, UnitData> m_dataList;

        public UnitList()
        {
            m_dataList = new Dictionary<long, UnitData>();
        }

        public int Length { get { return m_dataList.Count; } }

        /// <summary>
        /// Returns null for a null array; each card id is looked up in the card master for its
        /// character and variation.
        /// </summary>
        public static UnitList Create(int[] cardIds_)
        {
            if (cardIds_ == null) return null;

            UnitList unitList = new UnitList();
            int num = cardIds_.Length;
            for (int i = 0; i < num; i++)
            {
                int cardId = cardIds_[i];
                MCard.MCardObject card = SysMaster.GetCardObject(cardId);
                unitList.Add(i, cardId, card.chara_id, card.variation_no);
            }
            return unitList;
        }

        /// <summary>
        /// Test variant: the card id is stored as 0, and character and variation come from the
        /// entries.
        /// </summary>
        public static UnitList Create(PerformanceTestMain.Charactor[] list_)
        {
            if (list_ == null) return null;

            UnitList unitList = new UnitList();
            int num = list_.Length;
            for (int i = 0; i < num; i++)
            {
                PerformanceTestMain.Charactor chara = list_[i];
                unitList.Add(i, 0, chara.charactorId, chara.variationNo);
            }
            return unitList;
        }

        /// <summary>
        /// Order values are 1-based positions: new key i takes the unit at old key order_[i]-1. For
        /// order {3,1,2} over three units, new 0 is old 2, new 1 is old 0 and new 2 is old 1. If
        /// any referenced position is absent, the method returns without changing the list. Units
        /// not referenced are dropped, and a repeated value puts one UnitData under two keys.
        /// </summary>
        public void ChangeOrder(int[] order_)
        {
            if (order_ == null) return;

            Dictionary<long, UnitData> newDic = new Dictionary<long, UnitData>();
            int num = order_.Length;
            for (int i = 0; i < num; i++)
            {
                int key = order_[i] - 1;
                UnitData data;
                if (m_dataList.TryGetValue(key, out data) == false) return;
                newDic.Add(i, data);
            }
            m_dataList = newDic;
        }

        /// <summary>
        /// Throws ArgumentException if the card number is already present.
        /// </summary>
        public void Add(long cardNo_, int cardId_, int charaId_, int variantId_)
        {
            m_dataList.Add(cardNo_, new UnitData(cardNo_, cardId_, charaId_, variantId_));
        }

        public long[] GetCardNos()
        {
            return new List<long>(m_dataList.Keys).ToArray();
        }

        public int[] GetCardIds()
        {
            List<int> ids = new List<int>();

            list((data_) =>
            {
                ids.Add(data_.cardId);
            });
            return ids.ToArray();
        }

        public int[] GetCharaIds()
        {
            List<int> ids = new List<int>();

            list((data_) =>
            {
                ids.Add(data_.charaId);
            });
            return ids.ToArray();
        }

        public int[] GetVariantIds()
        {
            List<int> ids = new List<int>();

            list((data_) =>
            {
                ids.Add(data_.variantId);
            });
            return ids.ToArray();
        }

        /// <summary>
        /// Snapshots the keys first and visits units in the dictionary's key enumeration order.
        /// Every Get...Ids method shares this order, so their arrays line up index by index.
        /// </summary>
        private void list(Action<UnitData> act_)
        {
            List<long> keyList = new List<long>(m_dataList.Keys);
            int num = keyList.Count;
            for (int i = 0; i < num; i++)
            {
                long key = keyList[i];
                act_.Invoke(m_dataList[key]);
            }
        }

        /// <summary>
        /// Null when no unit has that card number.
        /// </summary>
        public UnitData GetCardData(long cardNo_)
        {
            UnitData data = null;
            m_dataList.TryGetValue(cardNo_, out data);
            return data;
        }

        public class UnitData
        {
            public UnitData(long cardNo_, int cardId_, int charaId_, int variantId_)
            {
                cardNo = cardNo_;
                cardId = cardId_;
                charaId = charaId_;
                variantId = variantId_;
            }

            public long cardNo;
            public int cardId;
            public int charaId;
            public int variantId;
        }
    }
}
