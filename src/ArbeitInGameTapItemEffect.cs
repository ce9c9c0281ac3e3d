/*
 * Provides pooled coin and item effect objects under a child container named tapCacheEffect. Each
 * object is paired with an ArbeitLifeTimeActiveScript that the caller configures and runs. Scripts
 * are looked up by the pooled object's instance ID, so each object gets its component added only
 * once.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArbeitInGameTapItemEffect : ArbeitInGameItemBase
{
    public ArbeitInGameTapItemEffect(GameObject parent_, string tagName_)
    {
        m_tagName = tagName_;
        m_effectCache = NGUITools.AddChild(parent_);
        m_effectCache.name = "tapCacheEffect";
        m_prefabEffectCoin = AppResourceManager.Load<GameObject>("Prefab/Effect/ArbeitMain/Eff_Coin01.prefab", m_tagName);
        m_prefabEffectItem = AppResourceManager.Load<GameObject>("Prefab/Effect/ArbeitMain/Eff_Tbox01.prefab", m_tagName);
    }

    public void Init()
    {
        // Spawns one of each effect at y -3000 with a one-second lifetime and runs it with no
        // callback. Afterwards each pool already holds one object and its script.
        var eff1 = CoinEffect(new Vector3(0, -3000.0f, 0.0f));
        eff1.SetLifeTime(1.0f);
        eff1.Run(null);

        var eff2 = ItemEffect(new Vector3(0, -3000.0f, 0.0f));
        eff2.SetLifeTime(1.0f);
        eff2.Run(null);
    }

    public ArbeitLifeTimeActiveScript CoinEffect(Vector3 pos_)
    {
        return getScript(pos_, m_prefabEffectCoin);
    }

    public ArbeitLifeTimeActiveScript ItemEffect(Vector3 pos_)
    {
        return getScript(pos_, m_prefabEffectItem);
    }

    /// <summary>
    /// CoinEffect and ItemEffect differ only in the prefab passed here, and the prefab decides
    /// which pool is used.
    /// </summary>
    private ArbeitLifeTimeActiveScript getScript(Vector3 pos_, GameObject prefab_)
    {
        GameObject obj = getGameObject(prefab_, m_effectCache, pos_, Quaternion.identity);

        ArbeitLifeTimeActiveScript script;
        if (!m_effectTimePoolScripts.TryGetValue(obj.GetInstanceID(), out script))
        {
            script = obj.AddComponent<ArbeitLifeTimeActiveScript>();
            m_effectTimePoolScripts.Add(obj.GetInstanceID(), script);
        }
        return script;
    }

    private GameObject m_prefabEffectCoin;
    private GameObject m_prefabEffectItem;

    private GameObject m_effectCache;
    private string m_tagName;
    private Dictionary<int, ArbeitLifeTimeActiveScript> m_effectTimePoolScripts = new Dictionary<int, ArbeitLifeTimeActiveScript>();
}
