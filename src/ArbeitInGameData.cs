/*
 * Loads an ArbeitDataScriptableObject for one area and, for a chosen spot, turns it into timed
 * spawn entries and a set of instantiated presentation objects. The constructor loads the asset
 * and builds an InGameDataFlux and an InGameDataMaster. Each Change call then builds a fresh
 * SheetSpot, whose constructor draws a sheet kind and a sequence id by weighted random choice, and
 * runs the flux coroutine that instantiates that sequence's objects once and registers them with
 * ArbeitFluxManager. During play, SheetSpot.TargetSpot hands out and removes the entries whose
 * appear time has passed, while Ready and End switch the sequence's item objects on and off.
 * InGameDataMaster supplies the round length from a separate master asset.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class ArbeitInGameData
{
    /// <summary>
    /// Both fields must be set before create runs, because the asset path and resource tag it loads
    /// with come from m_areaId and m_tagName.
    /// </summary>
    public ArbeitInGameData(int areaId_, GameObject parentFlux_, GameObject parentFluxItem_, string tagName_)
    {
        m_areaId = areaId_;
        m_tagName = tagName_;
        create(parentFlux_, parentFluxItem_);
    }

    public ArbeitDataScriptableObject ArbeitData
    {
        get { return m_arbeitData; }
    }

    public InGameDataMaster Master
    {
        get;
        private set;
    }

    public InGameDataFlux Flux
    {
        get;
        private set;
    }

    public SheetSpot SheetData
    {
        get;
        private set;
    }

    //=============================================
    // private
    //=============================================
    private ArbeitDataScriptableObject m_arbeitData;
    private int m_areaId;
    private int m_spotId;
    private string m_tagName;

    private void create(GameObject parentFlux_, GameObject parentFluxItem_)
    {
        // create is only called from the constructor, so the field is null here and the asset is
        // loaded once per instance.
        if (m_arbeitData == null)
        {
            m_arbeitData = AppResourceManager.Load<ArbeitDataScriptableObject>(AppSceneArbeit.Path.GetArea(m_areaId), m_tagName);
        }

        Flux = new InGameDataFlux(parentFlux_, parentFluxItem_, m_tagName);

        Master = new InGameDataMaster();
    }

    /// <summary>
    /// Each call rebuilds SheetData, so the sheet kind and sequence id are drawn again. It then
    /// steps the flux coroutine inside this one and passes its yields through, so the caller's
    /// coroutine waits frame by frame with it.
    /// </summary>
    public IEnumerator Change(int spotId_)
    {
        m_spotId = spotId_;
        SheetData = new SheetSpot(m_arbeitData, m_spotId);
        var load = Flux.Change(SheetData);
        while (load.MoveNext())
        {
            yield return load.Current;
        }
    }

    /// <summary>
    /// Acts on whichever sequence id the last Change set. Before any Change no items are
    /// registered, so nothing happens.
    /// </summary>
    public void Ready()
    {
        Flux.Ready();
    }

    /// <summary>
    /// Items are first put back under the parents they were created under and then deactivated.
    /// </summary>
    public void End()
    {
        Flux.End();
    }

    /// <summary>
    /// TapShopの出現設定を行うためのデータ
    /// </summary>
    public class SheetSpot
    {
        /// <summary>
        /// All random choices for the spot happen here, once. m_arbeitData and m_spotId must be
        /// assigned before create reads them.
        /// </summary>
        public SheetSpot(ArbeitDataScriptableObject arbeitData_, int spotId_)
        {
            m_arbeitData = arbeitData_;
            m_spotId = spotId_;
            create();
        }

        public ArbeitDataScriptableObject ArbeitData
        {
            get { return m_arbeitData; }
        }

        /// <summary>
        /// 0 when the asset has no flux rate entry for the spot, or when the weighted pick reaches
        /// no band.
        /// </summary>
        public int SequenceId
        {
            get { return m_sequenceId; }
        }

        /// <summary>
        /// 表示対象を取得する
        /// </summary>
        /// <param name="currentTime_"></param>
        /// <returns></returns>
        public SheetData[] TargetSpot(float currentTime_)
        {
            // Entries are consumed: each one returned is removed, so a later call never returns it
            // again. The scan stops at the first entry that is still in the future, so it relies
            // on m_sheetData being in ascending appearTime order; createSpot keeps the asset's
            // order. Example: times 1.0, 1.0, 2.5 with currentTime_ 1.2 return the first two and
            // leave the 2.5 entry for a later call.
            List<SheetData> ret = new List<SheetData>();
            int len = m_sheetData.Count;
            for (int i = 0; i < len; i++)
            {
                // Null entries are skipped but not removed, so they stay in the list across calls.
                if (m_sheetData[i] == null) { continue; }

                if (m_sheetData[i].appearTime > currentTime_)
                {
                    break;
                }

                ret.Add(m_sheetData[i]);
                // After RemoveAt the next entry shifts into index i, so len is refreshed and i is
                // stepped back to read that slot next.
                m_sheetData.RemoveAt(i);
                len = m_sheetData.Count;
                i--;
            }

            return ret.ToArray();
        }

        //--------------------------
        // private
        //--------------------------
        private ArbeitDataScriptableObject m_arbeitData;
        private int m_spotId;
        private int m_sequenceId;
        private List<SheetData> m_sheetData = new List<SheetData>();

        /// <summary>
        /// Spot entries are built before the sequence draw, and both draws use UnityEngine.Random,
        /// so this order decides which draw gets which random value.
        /// </summary>
        private void create()
        {
            createSpot();
            m_sequenceId = getFluxSequenceId();
        }

        /// <summary>
        /// Returns null when no rate entry matches the spot; createSpot then leaves m_sheetData
        /// empty.
        /// </summary>
        private ArbeitRateData[] getRateList()
        {
            ArbeitRateData[] ret = null;
            int len = m_arbeitData.rateList.Length;
            for (int i = 0; i < len; i++)
            {
                // The first entry whose spotId matches wins, and later entries for the same spot
                // are ignored.
                if (m_arbeitData.rateList[i].spotId == m_spotId)
                {
                    ret = m_arbeitData.rateList[i].rateData;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Weighted pick: a value is drawn between 1 and the sum of the rates, and the list is
        /// walked with a running total until the value falls inside an entry's band. Example: rates
        /// 2, 3, 5 (total 10) and a draw of 4.2 pass the first band (up to 2) and pick the second
        /// (up to 5).
        /// </summary>
        private int getSpotKindId(ArbeitRateData[] rateList_)
        {
            float totalRate = getTotalRate(rateList_);
            float rand_val = Random.Range(1.0f, totalRate);
            float nowRate = 0.0f;
            // Stays 0 if no band is reached, for example when the list is empty.
            int ret = 0;

            int len = rateList_.Length;
            for (int i = 0; i < len; i++)
            {
                if (rand_val <= rateList_[i].rate + nowRate)
                {
                    ret = rateList_[i].kindId;
                    break;
                }
                nowRate += rateList_[i].rate;
            }

            return ret;
        }

        /// <summary>
        /// Finds the sheet whose spotId and kindId both match. With no match it falls back to index
        /// 0, the first sheet in the asset, whatever spot that sheet belongs to.
        /// </summary>
        private int kindIdToIdx(int kindId_)
        {
            int len = m_arbeitData.sheetList.Length;
            for (int i = 0; i < len; i++)
            {
                ArbeitSpotSheetData data = m_arbeitData.sheetList[i];
                if (data.spotId == m_spotId && data.kindId == kindId_)
                {
                    return i;
                }
            }

            return 0;
        }

        private void createSpot()
        {
            ArbeitRateData[] rateList = getRateList();
            // With no rate list for the spot, m_sheetData stays the empty list from its
            // initializer, so TargetSpot returns nothing.
            if (rateList == null) { return; }

            //--------------------------
            // 選出
            //--------------------------
            int kindId = getSpotKindId(rateList);
            int idx = kindIdToIdx(kindId);

            //--------------------------
            // 取得
            //--------------------------
            ArbeitSpotSheetData targetKindData = m_arbeitData.sheetList[idx];
            int lenAppear = targetKindData.sheetData.Length;
            m_sheetData = new List<SheetData>();
            Dictionary<int, ArbeitLaneData> laneDic = new Dictionary<int, ArbeitLaneData>();

            ArbeitLaneData[] ary = m_arbeitData.laneList;
            int len = ary.Length;
            for (int i = 0; i < len; i++)
            {
                ArbeitLaneData data = ary[i];
                // Dictionary.Add throws on a repeated key, so lane ids must be unique in laneList.
                laneDic.Add(data.laneId, data);
            }

            for (int appearIdx = 0; appearIdx < lenAppear; appearIdx++)
            {
                ArbeitAppearTimeDetailData appearData = targetKindData.sheetData[appearIdx];
                int lenLine = appearData.lineData.Length;

                for (int lineIdx = 0; lineIdx < lenLine; lineIdx++)
                {
                    ArbeitDetailData line = appearData.lineData[lineIdx];

                    // The indexer throws KeyNotFoundException if a line names a lane that is
                    // absent from laneList.
                    Vector2 pos = laneDic[line.laneId].pos;

                    // Entries are added per appearance block, then per line inside it. Every line
                    // of one block shares the block's appearTime, and each line's position comes
                    // from its lane.
                    m_sheetData.Add(new SheetData(appearData.appearTime, pos, line));
                }
            }
        }

        private ArbeitFluxSequenceRateData[] getFluxRateList()
        {
            ArbeitFluxSequenceRateData[] ret = null;
            int len = m_arbeitData.fluxRateList.Length;
            for (int i = 0; i < len; i++)
            {
                if (m_arbeitData.fluxRateList[i].spotId == m_spotId)
                {
                    ret = m_arbeitData.fluxRateList[i].rateData;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same weighted pick as getSpotKindId, run over the flux rate entries and returning a
        /// sequenceId. Returns 0 when the spot has no entry or no band is reached.
        /// </summary>
        private int getFluxSequenceId()
        {
            ArbeitFluxSequenceRateData[] rateList = getFluxRateList();
            if (rateList == null) { return 0; }

            float totalRate = getTotalRate(rateList);
            float rand_val = Random.Range(1.0f, totalRate);
            float nowRate = 0.0f;
            int ret = 0;

            int len = rateList.Length;
            for (int i = 0; i < len; i++)
            {
                if (rand_val <= rateList[i].rate + nowRate)
                {
                    ret = rateList[i].sequenceId;
                    break;
                }
                nowRate += rateList[i].rate;
            }

            return ret;
        }

        /// <summary>
        /// Takes the base element type so that both ArbeitRateData[] and
        /// ArbeitFluxSequenceRateData[] can be passed in through array covariance.
        /// </summary>
        private float getTotalRate(ArbeitRateDataBase[] rateList_)
        {
            float ret = 0.0f;

            int len = rateList_.Length;
            for (int i = 0; i < len; i++)
            {
                ret += rateList_[i].rate;
            }

            return ret;
        }

        //--------------------------
        // public class
        //--------------------------
        public class SheetData
        {
            /// <summary>
            /// Compared against the running time passed to TargetSpot to decide when the entry is
            /// handed out.
            /// </summary>
            public float appearTime;
            public Vector2 pos;

            public float speed;

            public ArbeitDetailData detailData;

            public SheetData(float appearTime_, Vector2 pos_, ArbeitDetailData workData_)
            {
                appearTime = appearTime_;

                detailData = workData_;

                // limitHeight is copied when the entry is built, so later changes to the display
                // size do not affect entries that already exist.
                float limitY = ArbeitDisplaySize.Instance.limitHeight;
                pos = pos_;

                // Example: limitY 600 and pos.y -400 give moveRange 1000, and a detail speed of 4
                // then gives speed 250. A detail speed of 0 gives infinity or NaN under float
                // division rather than an exception.
                float moveRange = limitY - pos.y;
                speed = (moveRange / detailData.speed) * 1.0f;

            }
        }
    }

    /// <summary>
    /// インゲーム共通データ
    /// </summary>
    public class InGameDataMaster
    {
        //-----------------------
        // public
        //-----------------------
        public InGameDataMaster()
        {
            init();
        }

        public ArbeitMasterDataScriptableObject Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// Loads the shared master asset once; the null check makes repeated calls do nothing.
        /// </summary>
        public void init()
        {
            if (m_data == null)
            {
                m_data = AppResourceManager.Load<ArbeitMasterDataScriptableObject>("ScriptableObject/Arbeit/master.asset", "Arbeit");
            }
        }

        /// <summary>
        /// Caches the round length on first use: the first timeList entry, or 30 when the list is
        /// empty. Any stored value below 1 counts as unset, so a configured gameTime under 1 is
        /// read again on every call.
        /// </summary>
        public float GetTime()
        {
            if (m_gameTime < 1.0f)
            {
                if (m_data.timeList.Length > 0)
                {
                    m_gameTime = m_data.timeList[0].gameTime;
                }
                else
                {
                    m_gameTime = 30.0f;
                }
            }

            return m_gameTime;
        }

        //-----------------------
        // private
        //-----------------------
        private float m_gameTime;
        private ArbeitMasterDataScriptableObject m_data;
    }

    /// <summary>
    /// ゲーム上演出用
    /// </summary>
    public class InGameDataFlux
    {
        //-------------------------------------------------
        // public
        //-------------------------------------------------
        public InGameDataFlux(GameObject parent_, GameObject parentItem_, string tagName_)
        {
            m_startObjList = new Dictionary<int, GameObject>();
            m_showObjList = new Dictionary<int, GameObject>();
            m_endObjList = new Dictionary<int, GameObject>();
            m_itemObjList = new Dictionary<int, List<GameObject>>();
            m_itemResetList = new Dictionary<GameObject, List<GameObject>>();

            m_parent = parent_;
            m_parentItem = parentItem_;
            m_tagName = tagName_;
        }

        /// <summary>
        /// Builds the sequence objects if they do not exist yet, then hands the start, show and end
        /// objects to ArbeitFluxManager with one frame between each handoff.
        /// </summary>
        public IEnumerator Change(SheetSpot sheetSpot_)
        {
            m_sequenceId = sheetSpot_.SequenceId;

            //生成
            var load = create(sheetSpot_);
            while (load.MoveNext())
            {
                yield return load.Current;
            }

            // The current id is set on the manager before any of the sequence's objects are passed
            // to it.
            MonoSingleton<ArbeitFluxManager>.Instance.SetCurrentSequenceId(m_sequenceId);
            MonoSingleton<ArbeitFluxManager>.Instance.SetFSequenceStart(m_startObjList[m_sequenceId], m_sequenceId);
            yield return null;

            MonoSingleton<ArbeitFluxManager>.Instance.SetFSequenceShow(m_showObjList[m_sequenceId], m_sequenceId);
            yield return null;

            MonoSingleton<ArbeitFluxManager>.Instance.SetFSequenceEnd(m_endObjList[m_sequenceId], m_sequenceId);
        }

        public void Ready()
        {
            itemActive(true);
        }

        public void End()
        {
            resetParentItem();

            itemActive(false);
        }

        public void Reset()
        {
            resetParentItem();
        }

        //-------------------------------------------------
        // private
        //-------------------------------------------------
        private Dictionary<int, GameObject> m_startObjList;
        private Dictionary<int, GameObject> m_showObjList;
        private Dictionary<int, GameObject> m_endObjList;
        /// <summary>
        /// Item objects per sequence id, used by Ready and End to switch them on and off.
        /// </summary>
        private Dictionary<int, List<GameObject>> m_itemObjList;
        /// <summary>
        /// Each item under the parent it was created in, used to reparent items back. Keys
        /// accumulate across sequences and are never removed.
        /// </summary>
        private Dictionary<GameObject, List<GameObject>> m_itemResetList;
        /// <summary>
        /// Set by Change and read by every later method, so Ready, End and itemActive act on the
        /// most recently changed sequence.
        /// </summary>
        private int m_sequenceId;

        private string m_tagName;
        private GameObject m_parent;
        private GameObject m_parentItem;

        /// <summary>
        /// Runs once per sequence id: a later Change to an id already present skips both
        /// instantiation and item creation. Each instantiation is followed by a one-frame wait. The
        /// three objects are stored only after all three exist, so a coroutine stopped midway
        /// leaves no partial dictionary entry.
        /// </summary>
        private IEnumerator create(SheetSpot sheetSpot_)
        {
            if (m_startObjList.ContainsKey(m_sequenceId)) { yield break; }

            GameObject startObj = AppUIManager.CreateInstance(AppSceneArbeit.Path.GetSeqAct01(m_sequenceId), m_parent, m_tagName);
            yield return null;

            GameObject showObj = AppUIManager.CreateInstance(AppSceneArbeit.Path.GetSeqAct02(m_sequenceId), m_parent, m_tagName);
            yield return null;

            GameObject endObj = AppUIManager.CreateInstance(AppSceneArbeit.Path.GetSeqAct03(m_sequenceId), m_parent, m_tagName);
            yield return null;


            m_startObjList.Add(m_sequenceId, startObj);
            m_showObjList.Add(m_sequenceId, showObj);
            m_endObjList.Add(m_sequenceId, endObj);

            createItem(sheetSpot_);
        }

        /// <summary>
        /// Instantiates every item listed in fluxPathList under its named parent and records it for
        /// reparenting and for the current sequence. Each item is left inactive until Ready.
        /// </summary>
        private void createItem(SheetSpot sheetSpot_)
        {
            ArbeitDataScriptableObject data = sheetSpot_.ArbeitData;
            int detailLen = data.fluxPathList.Length;

            Dictionary<string, GameObject> pathObjCache = new Dictionary<string, GameObject>();
            for (int i = 0; i < detailLen; i++)
            {
                ArbeitFluxPathData pathData = data.fluxPathList[i];
                int itemLen = pathData.dataList.Length;
                for (int j = 0; j < itemLen; j++)
                {
                    GameObject parent;
                    // The literal parent path Link_Obj selects the parentItem given to the
                    // constructor. Any other path goes through GameObject.Find, which only finds
                    // active objects.
                    if (pathData.dataList[j].parentPath == "Link_Obj")
                    {
                        parent = m_parentItem;
                    }
                    else
                    {
                        parent = GameObject.Find(pathData.dataList[j].parentPath);
                    }

                    // Entries whose parent cannot be found are skipped, and nothing is created for
                    // them.
                    if (parent == null) { continue; }

                    if (m_itemResetList.ContainsKey(parent) == false)
                    {
                        m_itemResetList.Add(parent, new List<GameObject>());
                    }

                    GameObject obj;
                    // Items are shared by objectName within one call. An empty name falls back to
                    // the prefab instance name as the cache key, so the lookup by empty name may
                    // miss. When two entries map to the same object name, the later instance
                    // replaces the earlier one in the cache.
                    if (pathObjCache.ContainsKey(pathData.dataList[j].objectName) == false)
                    {
                        obj = AppUIManager.CreateInstance(pathData.dataList[j].resourcePath, parent, m_tagName);

                        if(pathData.dataList[j].objectName.Length>0)obj.name = pathData.dataList[j].objectName;

                        pathObjCache[obj.name] = obj;
                    }
                    else
                    {
                        obj = pathObjCache[pathData.dataList[j].objectName];
                    }

                    // A cached object reached through several entries is added again each time, so
                    // it can appear more than once in both lists.
                    m_itemResetList[parent].Add(obj);

                    addItem(obj);

                    //生成時にだけ objをfalse(IEnumeratorの生成のみ適用したいので)
                    obj.SetActive(false);
                }
            }
        }

        private void addItem(GameObject itemObj_)
        {
            if (!m_itemObjList.ContainsKey(m_sequenceId))
            {
                m_itemObjList.Add(m_sequenceId, new List<GameObject>());
            }

            m_itemObjList[m_sequenceId].Add(itemObj_);
        }

        /// <summary>
        /// Only the current sequence's items are touched. If that sequence has none registered, the
        /// method returns at once.
        /// </summary>
        private void itemActive(bool on_)
        {
            List<GameObject> targetList;
            if (!m_itemObjList.TryGetValue(m_sequenceId, out targetList))
            {
                return;
            }

            int len = targetList.Count;
            for (int i = 0; i < len; i++)
            {
                targetList[i].SetActive(on_);

                // The Animator is disabled only when switching off; switching on does not
                // re-enable it here.
                if (!on_)
                {
                    Animator anim = targetList[i].GetComponent<Animator>();
                    if (anim != null)
                    {
                        anim.enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Covers the items of every sequence, not only the current one.
        /// </summary>
        private void resetParentItem()
        {
            if (m_itemResetList != null)
            {
                List<GameObject> keyObjs = new List<GameObject>(m_itemResetList.Keys);
                int keyLen = keyObjs.Count;
                for (int i = 0; i < keyLen; i++)
                {
                    GameObject keyObj = keyObjs[i];
                    int objLen = m_itemResetList[keyObj].Count;
                    for (int j = 0; j < objLen; j++)
                    {
                        // Setting transform.parent keeps the world position, so each item returns
                        // under its parent without moving on screen.
                        m_itemResetList[keyObj][j].transform.parent = keyObj.transform;
                    }
                }
            }
        }
    }
}
