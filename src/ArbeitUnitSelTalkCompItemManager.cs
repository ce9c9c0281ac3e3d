/*
 * Computes pair-completion counts for one selected character within a work area and fills a
 * recycled scroll list with that character's owned partners. Create sets up the scroll camera with
 * the item prefab and uses setItem as the fill callback. Change rebuilds the partner list and the
 * count for the selected character. It recomputes the area-wide count only when the area has
 * changed, then gives the camera the new item count. Results come from ArbeitUnitSelDataManager's
 * IsClearPair and the SysMaster workspots, and are exposed as "have/target" strings. Change uses
 * List.camera, so Create must run first.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MWorkspot;

public class ArbeitUnitSelTalkCompItemManager
{
    // スクロールビュー関連情報.
    private RelationList m_relationList;
    private RelationList List { get { return m_relationList; } }

    /// <summary>
    /// Holds the owned main characters other than the selected one, in display order; scroll item i
    /// pairs m_charaId with entry i.
    /// </summary>
    private List<MCharaObject> excludeCharaList;

    /// <summary>
    /// m_areaId starts at 0, so if the first Change uses area 0, changeArea returns early and
    /// CompAllNum stays null.
    /// </summary>
    private int m_areaId;
    private int m_charaId;

    public string CompAllNum { get { return m_compAll; } }
    public string CompCharaNum { get { return m_compChara; } }
    private string m_compChara;
    private string m_compAll;

    public ArbeitUnitSelTalkCompItemManager()
    {

        excludeCharaList = new List<MCharaObject>();
    }

    public void Create(int areaId_, UIScrollViewCamera camera_, string tagName_)
    {
        m_relationList = new RelationList(camera_);
        // The initial item count is the current list size, which is 0 unless Change has already
        // run; Change updates the count later through OnFilter.
        List.camera.OnStart(
            "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Item.prefab",
            excludeCharaList.Count,
            tagName_,
            (idx_, obj_) => setItem(idx_, obj_, tagName_),
            null);
    }

    public void Change(int areaId_, int charaId_, bool ascend)
    {
        change(areaId_, charaId_, ascend);
        // OnFilter is called after change so that the count matches the rebuilt list.
        List.camera.OnFilter(excludeCharaList.Count, true);
    }

    public string CharaFullName(bool isSpace_ = true)
    {
        string str = SysString.GetCharaFullName(m_charaId);
        if (!isSpace_)
        {
            // Removes every full-width space from the name.
            str = str.Replace("　", string.Empty);
        }
        return str;
    }

    //------------------------------
    // Private.
    //------------------------------
    private void change(int areaId_, int charaId_, bool ascend = true)
    {
        // The area is updated first, so m_areaId is current before any scroll items read it.
        changeArea(areaId_);
        changeChara(charaId_, ascend);
        changeCompChara(areaId_, charaId_);
    }

    private void changeArea(int areaId_)
    {
        if (m_areaId == areaId_) return;

        m_areaId = areaId_;
        changeCompAll(areaId_);
    }

    private void changeChara(int charaId_, bool ascend_)
    {
        m_charaId = charaId_;
        excludeCharaList.Clear();
        List<MCharaObject> hadList = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetUserTypeMain();
        for (int i = 0, imax = hadList.Count; i < imax; i++)
        {
            // The selected character is skipped. Descending order is made by reversing the
            // owned-list order.
            if (charaId_ == hadList[i].chara_id) continue;
            excludeCharaList.Add(hadList[i]);
        }
        if (!ascend_)
        {
            excludeCharaList.Reverse();
        }
    }

    private void changeCompChara(int areaId_, int charaId_)
    {

        MWorkspotObject[] spotList = getMasterSpotList(areaId_);
        int spotCnt = spotList.Length;


        // 自身以外のキャラとの取得組み合わせ数.
        List<MCharaObject> hadList = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetMasterTypeMain();
        int charaCnt = hadList.Count;
        int magnification = charaCnt;
        // Every spot allows one partner for each other master main character. For example, 4 spots
        // and 10 characters give 4 × 9 = 36.
        int targetCnt = spotCnt * (magnification - 1);

        // スポットリストを取得
        List<ArbeitUnitSelData.ArbeitData.SpotData> spots = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.GetSpotList(areaId_);

        // 対象キャラの取得済総数.
        int have = 0;
        int spotMax = spots.Count;

        // This loop walks the data manager's spot list for the area, not the master spot list used
        // for the target.
        for (int i = 0; i < spotMax; i++)
        {
            ArbeitUnitSelData.ArbeitData.SpotData item = spots[i];
             have += compCnt(item.areaId, item.spotId, charaId_);
        }
        m_compChara = have + "/" + targetCnt;
    }

    private void changeCompAll(int areaId_)
    {
        // スポットの取得組み合わせ数.
        List<MCharaObject> masters = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetMasterTypeMain();
        int charaCnt = masters.Count;

        List<MCharaObject> hadList = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetUserTypeMain();
        int len = hadList.Count;

        MWorkspotObject[] masterSpotList = getMasterSpotList(areaId_);
        int spotCnt = masterSpotList.Length;

        // Every spot counts unordered pairs, n(n-1)/2. For example, 3 spots and 10 characters give
        // 3 × 45 = 135.
        int targetCnt = spotCnt * (charaCnt * (charaCnt - 1) / 2);

        List<int> excludeList = new List<int>();
        int have = 0;
        // excludeList stops a pair from being counted twice. With owned A, B and C, A counts its
        // pairs with B and C, B skips A and counts C, and C counts nothing. The list is cleared
        // before each spot.
        for (int i = 0; i < spotCnt; i++)
        {
            MWorkspotObject spot = masterSpotList[i];
            for (int j = 0; j < len; j++)
            {
                have += compCnt(spot.workarea_id, spot.workspot_id, hadList[j].chara_id, excludeList);
                excludeList.Add(hadList[j].chara_id);
            }
            excludeList.Clear();
        }
        m_compAll = have + "/" + targetCnt;
    }

    /// <summary>
    /// エリア並びにスポット内の取得数.
    /// 組み合わせ対象となるキャラを中心に走査して取得済数を調べる. 
    /// 完了がどうかの情報はスポットで管理.
    /// </summary>
    private int compCnt(int areaId_, int spotId_, int targetCharaId_, List<int> excludeCharaIds_ = null)
    {
        // Counts owned characters, other than the target and any excluded IDs, whose pair with the
        // target is cleared at the spot; a null exclusion list excludes nothing.
        int retCnt = 0;
        List<MCharaObject> hadList = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.Chara.GetUserTypeMain();
        int len = hadList.Count;
    

        for (int i = 0; i < len; i++)
        {
            int charaId = hadList[i].chara_id;
            if (targetCharaId_ == charaId) continue;

            if (excludeCharaIds_ != null &&
                   excludeCharaIds_.Contains(charaId)) continue;
            
            // The pair is always passed with the target character first.
            bool has = MonoSingleton<ArbeitUnitSelDataManager>.Instance.Data.IsClearPair(areaId_, spotId_, new int[] { targetCharaId_, charaId });

            if (has) retCnt++;
        }

        return retCnt;
    }

    private void setItem(
        int idx_, // chara_idx.
        UnityEngine.GameObject obj_, 
        string tagName_)
    {

        ArbeitUnitSelTalkCompItemMain itemMain = obj_.GetComponent<ArbeitUnitSelTalkCompItemMain>();
        // The item gets the current area plus the pair of the selected character and the partner
        // at this index.
        itemMain.Set(m_areaId, new int[] { m_charaId, getCharaIdFromIdx(idx_) }, tagName_);
    }

    private int getCharaIdFromIdx(int idx_)
    {
        // An out-of-range index gives 0 instead of throwing.
        if (idx_ >= excludeCharaList.Count)
        {
            return 0;
        }
        return excludeCharaList[idx_].chara_id;
    }

    /// <summary>
    /// Does a linear filter of all master workspots by workarea_id; an area with no spots gives an
    /// empty array, and both targets then come out as 0.
    /// </summary>
    private MWorkspotObject[] getMasterSpotList(int areaId_)
    {
        List<MWorkspotObject> list = new List<MWorkspotObject>();
        MWorkspotObject[] total = SysMaster.Instance.m_workspot;
        int len = total.Length;
        for (int i = 0; i < len; i++)
        {
            MWorkspotObject p = total[i];
            if (p.workarea_id == areaId_)
            {
                list.Add(p);
            }
        }
        return list.ToArray();
    }

    public class RelationList
    {
        public UIScrollViewCamera camera;

        public RelationList(UIScrollViewCamera camera_)
        {
            camera = camera_;
        }
    }
}
