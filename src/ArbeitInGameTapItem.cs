/*
 * Places tap targets for the sheet entries handed to Setting, reusing pooled objects and their
 * ArbeitTouchScript components. Each target gets its entry data and the display height, and the
 * class's hitCallBack is attached to its script. Update forwards the frame delta to every pooled
 * script, and End deactivates all pooled targets. The effect helper it owns is exposed through
 * Effect.
 */
using UnityEngine;
using System;

public class ArbeitInGameTapItem : ArbeitInGameItemBase
{
    public ArbeitInGameTapItem(GameObject parent_, string tagName_)
    {
        m_tapCache = NGUITools.AddChild(parent_);
        m_tapCache.name = "tapCache";

        m_tagName = tagName_;

        m_tapCache = parent_;
        // The target prefab is loaded once and serves as the pool key for every target.
        m_prefabTapItem = AppResourceManager.Load<GameObject>("Prefab/UI/ArbeitMain/ArbeitMain_Target.prefab", m_tagName);
        m_effect = new ArbeitInGameTapItemEffect(parent_, tagName_);
    }

    /// <summary>
    /// 演出用
    /// </summary>
    public ArbeitInGameTapItemEffect Effect
    {
        get { return m_effect; }
    }

    public void End()
    {
        poolObjectActive(false);
    }

    /// <summary>
    /// Every pooled script receives the delta, whether or not its object is currently active.
    /// </summary>
    public void Update(float delta_)
    {
        if (m_poolScripts != null)
        {
            int len = m_poolScripts.Length;
            for (int i = 0; i < len; i++)
            {
                m_poolScripts[i].TimeUpdate(delta_);
            }
        }
    }

    /// <summary>
    /// タップオブジェクトをセッティング
    /// </summary>
    /// <param name="list"></param>
    /// <param name="hitAct_"></param>
    public void Setting(ArbeitInGameData.SheetSpot.SheetData[] list, Action hitAct_)
    {
        // Null or empty lists do nothing.
        if (list == null) { return; }
        if (list.Length < 1) { return; }

        int len = list.Length;
        for (int i = 0; i < len; i++)
        {
            setTapItem(list[i], hitAct_);
        }
    }

    /// <summary>
    /// タップ用オブジェクトを生成する。
    /// </summary>
    /// <param name="line"></param>
    /// <param name="hitAct_"></param>
    private void setTapItem(ArbeitInGameData.SheetSpot.SheetData line, Action hitAct_)
    {
        GameObject objCache = getGameObject(m_prefabTapItem, m_tapCache, new Vector3(line.pos.x, line.pos.y, 0),
                                            Quaternion.identity);

        ArbeitTouchScript script = null;
        if (m_poolScripts != null)
        {
            script = getTouchScriptForGameObject(m_poolScripts, objCache);
        }
        else
        {
            // The array starts with one empty slot, which arrayAdd fills with the first script
            // instead of growing the array.
            m_poolScripts = new ArbeitTouchScript[1];
        }

        // A pooled object seen for the first time gets its script added and recorded. Later reuse
        // finds that script by instance ID.
        if (script == null)
        {
            script = objCache.AddComponent<ArbeitTouchScript>();
            this.arrayAdd<ArbeitTouchScript>(ref m_poolScripts, script);
        }

        script.Init();
        script.SetWorkerData(line, ArbeitDisplaySize.Instance.limitHeight);
        // Delegates are immutable, so this combines the value hitCallBack holds at this moment.
        // hitCallBack must be assigned before Setting for it to reach the targets.
        script.hitCallBack += hitCallBack;
    }

    /// <summary>
    /// Matches scripts by GameObject instance ID and returns null when the object has no recorded
    /// script.
    /// </summary>
    private ArbeitTouchScript getTouchScriptForGameObject(ArbeitTouchScript[] scripts_, GameObject targetObj_)
    {
        ArbeitTouchScript ret = null;
        int id = targetObj_.GetInstanceID();
        int len = scripts_.Length;
        for (int i = 0; i < len; i++)
        {
            if (id == m_poolScripts[i].gameObject.GetInstanceID())
            {
                ret = m_poolScripts[i];
                break;
            }
        }

        return ret;
    }

    //=======================================
    // private
    //=======================================
    private ArbeitTouchScript[] m_poolScripts;
    private GameObject m_prefabTapItem;
    private GameObject m_tapCache;
    private string m_tagName;
    private ArbeitInGameTapItemEffect m_effect;

    public ArbeitTouchScript.VoidHitDelegate hitCallBack;
}
