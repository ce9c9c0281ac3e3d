/*
 * Builds the data behind the arbeit unit-selection screen: work areas and their spots from the
 * user's workspot records joined with master workspot rows, campaign strings, Main-type
 * characters, and a left/right character relation table read from the talk master asset.
 * ArbeitData.Create groups user workspots by area and turns each one into SpotData with name,
 * open, clear and time values. The instance-level Create coroutine runs that first and loads the
 * relation table on its second step. Lookup methods then serve spots by area and id or index,
 * relation text for a character pair, and whether a pair has cleared a spot, read from a per-spot
 * character bit mask.
 */
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.GenericObjects.User;
using PrideRia;
using System;
using System.Collections;
using System.Collections.Generic;
public class ArbeitUnitSelData
{
    /// <summary>
    /// Static list of the prefab and asset paths this screen loads, which the manager adds to its
    /// download list; it refers only to constants, so it is complete whatever order the static
    /// members are declared in.
    /// </summary>
    public  static string[] Paths = new string[] { PathMain, PathSpotItem, PathAssetTalkMaster, ArbeitUnitSelData.Dialog.PathTalkCompItem, ArbeitUnitSelData.Dialog.PathTalkCompScroll ,ArbeitUnitSelData.Dialog.PathTalkCompFilterBtn};
    public const string PathMain= "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel.prefab";
    public const string PathSpotItem = "Prefab/UI/ArbeitUnitSel/ArbeitUnitSel_SpotList_Item.prefab";
    public const string PathAssetTalkMaster = "ScriptableObject/Arbeit/Talk/talk_master.asset";

    /// <summary>
    /// Maps left character id to right character id to relation text, filled by CreateRelationData;
    /// it stays null until that runs, so GetRelationText needs both steps of Create to have
    /// finished.
    /// </summary>
    private Dictionary<int, Dictionary<int, string>> m_relationList = null;
    /// <summary>
    /// Resource tag passed to AppResourceManager.Load when the talk master asset is loaded.
    /// </summary>
    private string m_tagName = string.Empty;
    /// <summary>
    /// Set by Create; getArea and every spot lookup read it, so they need Create to have run first.
    /// </summary>
    public ArbeitData Arbeit { get; private set; }
    public Dictionary<int, CharaRelation> RelationList { get; private set; }
    public CharaData Chara { get; private set; }

    public class CharaData
    {
        /// <summary>
        /// Returns every master character of the Main type, sorted by ascending chara_id; the
        /// comparator subtracts ids, so comparing 3 with 8 gives -5 and 3 comes first.
        /// </summary>
        public List<MChara.MCharaObject> GetMasterTypeMain()
        {
            List<MChara.MCharaObject> workspotCharaList = new List<MChara.MCharaObject>();
            MChara.MCharaObject[] charaObjs = SysMaster.Instance.m_chara;
            int max = charaObjs.Length;
            for(int i = 0; i < max; i++)
            {
                MChara.MCharaObject charaObj = charaObjs[i];
                if (charaObj.chara_type != (int)Sys.CharaType.Main)
                {
                    continue;
                }
                workspotCharaList.Add(charaObj);
            }
            workspotCharaList.Sort((MChara.MCharaObject a, MChara.MCharaObject b) => {
                return a.chara_id - b.chara_id;
            });
            return workspotCharaList;
        }
        /// <summary>
        /// Maps each owned character to its master row and keeps only Main types, in the user
        /// array's order and without the sort that GetMasterTypeMain applies.
        /// </summary>
        public List<MChara.MCharaObject> GetUserTypeMain()
        {
            List<MChara.MCharaObject> workspotCharaList = new List<MChara.MCharaObject>();
            UChara.UCharaObject[] charaObjs = SysUser.Instance.u_chara;
            foreach (UChara.UCharaObject charaObj in charaObjs)
            {
                MChara.MCharaObject mCharaObj = SysMaster.GetCharaObject(charaObj.chara_id);
                if (mCharaObj.chara_type != (int)Sys.CharaType.Main)
                {
                    continue;
                }
                workspotCharaList.Add(mCharaObj);
            }
            return workspotCharaList;
        }
    }

    public class Dialog
    {
        public const string PathTalkCompItem = "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Item.prefab";
        public const string PathTalkCompScroll = "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Scroll.prefab";
        public const string PathTalkCompFilterBtn = "Prefab/UI/ArbeitUnitSel/DialogContW_FilterBtn_ChrName.prefab";
    }

    public class CharaRelation
    {

        public int charactorId;
        public Dictionary<int, PareCharaRelationData> pareDataList;
        public Dictionary<int, Dictionary<int, Dictionary<int, AreaSpotRelationState>>> clearList;
    }

    public class PareCharaRelationData
    {
        public int pareCharactorId;
        public string relation;
        public PareCharaRelationData(int pareCharactorId_, string relation_)
        {
            pareCharactorId = pareCharactorId_;
            relation = relation_;
        }

    }

    public class AreaSpotRelationState
    {
        public int areaId;
        public int spotId;
        public bool clearFlg;

        public AreaSpotRelationState(int areaId_, int spotId_, bool clearFlg_)
        {
            areaId = areaId_;
            spotId = spotId_;
            clearFlg = clearFlg_;
        }
    }

    /// <summary>
    /// Holds the campaign strings and the areas keyed by area id, each area holding its spots keyed
    /// by spot id; the static Create builds it from the user's current workspot state.
    /// </summary>
    public class ArbeitData
    {
        public List<string> campaignList;
        public Dictionary<int, AreaData> areaList;

        public class AreaData
        {
            public int areaId;
            public Dictionary<int, SpotData> spotDataList;

            public AreaData(int areaId_, Dictionary<int, SpotData> spotDataList_)
            {
                areaId = areaId_;
                spotDataList = spotDataList_;

            }

            /// <summary>
            /// Returns the spot stored under that id, or null when the id is absent.
            /// </summary>
            public SpotData GetSpotFromId(int spotId_)
            {
                SpotData spot = null;
                if (spotDataList.TryGetValue(spotId_, out spot))
                {
                    spot = spotDataList[spotId_];
                }

                return spot;
            }

            /// <summary>
            /// Copies the keys into a list and picks the idx_-th one in the dictionary's
            /// enumeration order; an index at or past the count, such as 4 with 4 spots, gives
            /// null.
            /// </summary>
            public SpotData GetSpotFromIndex(int idx_)
            {
                List<int> keys = new List<int>(spotDataList.Keys);
                int max = keys.Count;
                if (max <= idx_)
                {
                    return null;
                }
                int key = keys[idx_];
                return spotDataList[key];
            }
        }

        public class SpotData
        {
            public int areaId;
            public int spotId;
            public string spotName;
            public bool openFlg;
            public bool clearFlg;
            public DateTime enableTime;
            public int maxCoin;
            public ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemList;

        }

        public ArbeitData(List<string> campaignList_, Dictionary<int, AreaData> areaList_)
        {
            campaignList = campaignList_;
            areaList = areaList_;

        }


        /// <summary>
        /// A null campaign list counts as zero campaigns.
        /// </summary>
        public int GetCampaignCount()
        {
            if (campaignList == null)
            {
                return 0;
            }
            return campaignList.Count;
        }

        /// <summary>
        /// Gives an empty string when there are no campaigns or idx_ is at or past the count, so
        /// callers can index up to any bound without checking first.
        /// </summary>
        public string GetCampaignString(int idx_)
        {
            int max = GetCampaignCount();
            if (max < 1)
            {
                return string.Empty;
            }
            if (max <= idx_)
            {
                return string.Empty;
            }
            return campaignList[idx_];
        }

        /// <summary>
        /// Builds the campaign list, then one AreaData per area id found in the user's workspots;
        /// the ids come from dictionary keys, so each Add uses a distinct key.
        /// </summary>
        public static ArbeitData Create()
        {
            ArbeitData arbeitData = new ArbeitData(createCampaign(), new Dictionary<int, AreaData>());

            Dictionary<int, List<UWorkspot.UWorkspotObject>> spotsForArea = getOrganizeWorkSpot();
            List<int> keys = new List<int>(spotsForArea.Keys);
            int max = keys.Count;
            for(int i = 0; i < max; i++)
            {
                int key = keys[i];
                arbeitData.areaList.Add(key, createArea(key, spotsForArea[key]));
            }
            return arbeitData;
        }

        /// <summary>
        /// Resolves each arbeit campaign's detail name id to a display string through
        /// FixedStringManager; with no campaigns the result is an empty list, not null.
        /// </summary>
        private static List<string> createCampaign()
        {
            List<MCampaign.MCampaignObject> campains = SysMaster.GetCampaignInfoArbeit();
            List<string> campainStrList = new List<string>();
            int count = campains.Count;
            if(count < 1)
            {
                return campainStrList;
            }
            for(int i = 0; i < count; i++)
            {
                campainStrList.Add(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ArbeitUnitSel, campains[i].campaign_detail_name_id.Value));
            }
            return campainStrList;
        }

        /// <summary>
        /// Returns null for a null list; otherwise keys each spot by workspot_id, so two records
        /// with the same workspot_id in one area would make Dictionary.Add throw.
        /// </summary>
        private static AreaData createArea(int areaId_, List<UWorkspot.UWorkspotObject> workSpots_ )
        {
            if(workSpots_ == null)
            {
                return null;
            }
            AreaData spotArea = new AreaData(areaId_, new Dictionary<int, SpotData>());
            int max = workSpots_.Count;

            for (int i = 0; i < max; i++)
            {
                UWorkspot.UWorkspotObject workSpot = workSpots_[i];
                spotArea.spotDataList.Add(workSpot.workspot_id, createSpot(workSpot));
            }
            return spotArea;
        }
       

        /// <summary>
        /// Joins one user workspot with its master row; returns null when either is missing, and
        /// createArea stores that null as the spot's value.
        /// </summary>
        private static SpotData createSpot(UWorkspot.UWorkspotObject workSpot_)
        {
            if(workSpot_ == null)
            {
                return null;
            }

            int areaId = workSpot_.workarea_id;
            int spotId = workSpot_.workspot_id;
            MWorkspot.MWorkspotObject masterSpot = getMasterData(areaId, spotId);
            if(masterSpot == null)
            {
                return null;
            }

                
            // openFlg is true once the player rank reaches spot_open_rank (rank 10 against open
            // rank 10 is open, 9 is not). clearFlg is true when new_flag is below 1. A null or
            // one-character limited_date makes enableTime the current app date, so the countdown
            // reads as available at once; otherwise the string is parsed. maxCoin starts at 0 and
            // the items are the master's random reward list.
            return new SpotData()
            {
                areaId = areaId,
                spotId = spotId,
                spotName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_ArbeitSpot, masterSpot.workspot_name_id),
                openFlg = (SysUser.Instance.u_status.player_rank >= masterSpot.spot_open_rank),
                clearFlg = (workSpot_.new_flag < 1),
                enableTime = (workSpot_.limited_date == null || workSpot_.limited_date.Length <= 1) ? AppUser.Date : SysRequest.StringToDate(workSpot_.limited_date),
                maxCoin = 0,
                itemList = masterSpot.random_reward_item.item_event_info
            };
        }

        /// <summary>
        /// Groups the user's workspot records by workarea_id, creating each area list the first
        /// time its id appears and keeping array order within each list; areas 1, 2, 1 give {1:
        /// [first, third], 2: [second]}.
        /// </summary>
        private static Dictionary<int, List<UWorkspot.UWorkspotObject>> getOrganizeWorkSpot()
        {
            Dictionary<int, List<UWorkspot.UWorkspotObject>> data = new Dictionary<int, List<UWorkspot.UWorkspotObject>>();
            int max = SysUser.Instance.u_workspot.Length;
            for(int i =0; i < max; i++)
            {
                int areaId = SysUser.Instance.u_workspot[i].workarea_id;
                List<UWorkspot.UWorkspotObject> area;
                if (!data.TryGetValue(areaId, out area))
                {
                    area = new List<UWorkspot.UWorkspotObject>();
                    data.Add(areaId, area);
                }
                area.Add(SysUser.Instance.u_workspot[i]);
            }
            return data;
        }


    }

    /// <summary>
    /// Only stores the resource tag; no data exists until Create runs.
    /// </summary>
    public ArbeitUnitSelData(string tagName_)
    {
        m_tagName = tagName_;
    }

    /// <summary>
    /// Coroutine in two steps: the first MoveNext builds the area data and the character helper and
    /// yields false, and the second loads the relation table. Callers must drive it to the end
    /// before calling GetRelationText.
    /// </summary>
    public IEnumerator Create()
    {
        Arbeit = ArbeitData.Create();
        Chara = new CharaData();
        yield return false;
        CreateRelationData();
    }

    /// <summary>
    /// Returns 0 for an unknown area.
    /// </summary>
    public int SpotCount(int areaId_)
    {
        ArbeitData.AreaData area = getArea(areaId_);
        if (area == null)
        {
            return 0;
        }
        return area.spotDataList.Count;
    }


    /// <summary>
    /// Null for an unknown area or for an index at or past that area's spot count.
    /// </summary>
    public ArbeitData.SpotData GetSpotDataFromIdx(int areaId_, int idx_)
    {
        ArbeitData.AreaData area = getArea(areaId_);
        if (area == null)
        {
            return null;
        }
        return area.GetSpotFromIndex(idx_);
    }

    /// <summary>
    /// Null when either the area id or the spot id is unknown.
    /// </summary>
    public ArbeitData.SpotData GetSpotDataFromId(int areaId_, int spotId_)
    {
        ArbeitData.AreaData area = getArea(areaId_);
        if (area == null)
        {
            return null;
        }
        return area.GetSpotFromId(spotId_);
    }

    /// <summary>
    /// Returns the area's own dictionary, not a copy, so any change the caller makes shows in later
    /// lookups.
    /// </summary>
    public Dictionary<int, ArbeitData.SpotData> GetSpotDictionary(int areaId_)
    {
        ArbeitData.AreaData area = getArea(areaId_);
        if (area == null)
        {
            return null;
        }
        return area.spotDataList;
    }

    /// <summary>
    /// Returns the spot values in the dictionary's enumeration order, in a new list.
    /// </summary>
    public List<ArbeitData.SpotData> GetSpotList(int areaId_)
    {
        Dictionary<int, ArbeitData.SpotData> dataList = GetSpotDictionary(areaId_);
        return new List<ArbeitData.SpotData>(dataList.Values);
    }

    /// <summary>
    /// TryGetValue leaves area null on a miss, so both return paths give null for an unknown id.
    /// </summary>
    private ArbeitData.AreaData getArea(int areaId_)
    {
        ArbeitData.AreaData area;
        if (Arbeit.areaList.TryGetValue(areaId_, out area))
        {
            return area;
        }
        return area;
    }

    /// <summary>
    /// Icon paths for the random reward items of each user workspot that has a master row and is
    /// open at the current player rank, the same open test createSpot uses; the list is not
    /// de-duplicated, so an item shared by two spots appears twice.
    /// </summary>
    public string[] GetPathItemIcons()
    {
        List<string> list = new List<string>();
        int max = SysUser.Instance.u_workspot.Length;
        for (int i = 0; i < max; i++)
        {
            int areaId = SysUser.Instance.u_workspot[i].workarea_id;
            int spotId = SysUser.Instance.u_workspot[i].workspot_id;
            MWorkspot.MWorkspotObject spotObj = getMasterData(areaId, spotId);

            if (spotObj == null)
            {
                continue;
            }

            if (SysUser.Instance.u_status.player_rank < spotObj.spot_open_rank)
            {
                continue;
            }
            ItemEventInfoRoot.ItemEventInfoRootObject itemRoot = spotObj.random_reward_item;
            int count = itemRoot.item_event_info.Length;
            ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] items = itemRoot.item_event_info;
            for (int j = 0; j < count; j++)
            {
                list.Add(SysPath.GetIcon(items[j].type, items[j].option_id));
            }

        }
        return list.ToArray();
    }

    /// <summary>
    /// One talk-comp card image path per owned character, in the user array's order.
    /// </summary>
    public string[] GetPathTalkCompIcons()
    {
        List<string> list = new List<string>();
        UChara.UCharaObject[] chars = SysUser.Instance.u_chara;
        int max = chars.Length;
        for(int i = 0; i < max; i++)
        {
            UChara.UCharaObject chr = chars[i];
            list.Add(GetTalkCompIconPath(chr.chara_id));
        }

        return list.ToArray();
    }


    /// <summary>
    /// Example: charaId_ 7 gives Img/Card01/Card01_007_001.png, with the id padded to three digits
    /// and the last part fixed at 1.
    /// </summary>
    public static string GetTalkCompIconPath(int charaId_)
    {
        return string.Format("Img/{0}/{0}_{1:000}_{2:000}.png", "Card01", charaId_, 1);
    }

    /// <summary>
    /// Linear scan of the master workspots that returns the first row matching both area and spot
    /// id, or null if none does.
    /// </summary>
    private static MWorkspot.MWorkspotObject getMasterData(int areaId_, int spotId_)
    {

        MWorkspot.MWorkspotObject[] workspotObjs = SysMaster.Instance.m_workspot;
        int max = workspotObjs.Length;
        for (int i = 0; i < max; i++)
        {
            MWorkspot.MWorkspotObject obj = workspotObjs[i];
            if (obj.workarea_id == areaId_
                && obj.workspot_id == spotId_
                )
            {
                return obj;
            }
        }
        return null;
    }

    /// <summary>
    /// Rebuilds the table from scratch on each call. For each asset entry it creates the inner
    /// dictionary for the left id on first use and keeps only the first relation text seen for a
    /// left/right pair, so later duplicates are ignored. Pairs are stored only left to right;
    /// GetRelationText checks both directions.
    /// </summary>
    public void CreateRelationData()
    {
        m_relationList = new Dictionary<int, Dictionary<int, string>>();
        ArbeitTalkMasterDataScriptableObject talkAssets = AppResourceManager.Load<ArbeitTalkMasterDataScriptableObject>(ArbeitUnitSelData.PathAssetTalkMaster, m_tagName);
        int max = talkAssets.relationList.Length;
        for (int i = 0; i < max; i++)
        {
            int leftCharId = talkAssets.relationList[i].charaLeftId;
            int rightCharId = talkAssets.relationList[i].charaRightId;
            Dictionary<int, string> second;
            if (!m_relationList.TryGetValue(leftCharId, out second))
            {
                m_relationList.Add(leftCharId, new Dictionary<int, string>());
                second = m_relationList[leftCharId];
            }
            string relatioName;
            if (!second.TryGetValue(rightCharId, out relatioName))
            {
                second.Add(rightCharId, talkAssets.relationList[i].relation);
            }
        }

    }

    /// <summary>
    /// Needs exactly two ids and otherwise returns empty. It tries the table as (first, second) and
    /// then (second, first), using i ^ 1 to pick the other index: for ids {3, 5}, i=0 looks up
    /// [3][5] and i=1 looks up [5][3]. The first hit ends the loop, and with no hit the result is
    /// empty.
    /// </summary>
    public string GetRelationText(int[] chrIds_)
    {
        string text = string.Empty;
        if (chrIds_ == null)
        {
            return text;
        }
        if (chrIds_.Length != 2)
        {
            return text;
        }
        Dictionary<int, string> dictionary;
        int max = chrIds_.Length;
        for (int i = 0; i < max; i++)
        {
            if (!m_relationList.TryGetValue(chrIds_[i], out dictionary))
            {
                continue;
            }
            if (!dictionary.TryGetValue(chrIds_[i ^ 1], out text))
            {
                // A failed TryGetValue sets text to null, so this reset keeps the result an empty
                // string.
                text = string.Empty;
                continue;
            }
            break;
        }
        return text;
    }

    /// <summary>
    /// False when there are no workspot character records or the id array is not exactly two long.
    /// </summary>
    public bool IsClearPair(int areaId_, int spotId_, int[] charaIds_ )
    {
        UWorkspotChara.UWorkspotCharaObject[] spotCharaObjs = SysUser.Instance.u_workspot_chara;
        if(spotCharaObjs == null)
        {
            return false;
        }
        if(spotCharaObjs.Length < 1)
        {
            return false;
        }
        if(charaIds_ == null)
        {
            return false;
        }
        if(charaIds_.Length != 2)
        {
            return false;
        }

        // Character id n maps to bit n-1 of workspot_chara_bit, so ids 1 and 3 give masks 1 and 4.
        // A record matches only when it belongs to this area and spot and has both bits set.
        long one = 1;
        long bit1 = one << (charaIds_[0] - 1);
        long bit2 = one << (charaIds_[1] - 1);
        int max = spotCharaObjs.Length;
        for(int i = 0; i < max; i++)
        {
            if(spotCharaObjs[i].workarea_id != areaId_)
            {
                continue;
            }
            if(spotCharaObjs[i].workspot_id != spotId_)
            {
                continue;
            }
            if ((spotCharaObjs[i].workspot_chara_bit & bit1) < 1)
            {
                continue;
            }

            if ((spotCharaObjs[i].workspot_chara_bit & bit2) < 1)
            {
                continue;
            }
            return true;
        }


        return false;
    }
}
