/*
 * Provides object pooling and a growable-array helper for the tap item classes. getGameObject
 * keeps one pool per prefab, keyed by the prefab's instance ID, and reuses an inactive pooled
 * object before instantiating a new one. poolObjectActive switches every pooled object on or off
 * at once.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ArbeitInGameItemBase
{
    public ArbeitInGameItemBase()
    {

    }

    /// <summary>
    /// A reused object keeps the parent it was first created under, so parentObj_ only applies to
    /// new instances. The position is set as local to that parent.
    /// </summary>
    protected GameObject getGameObject(GameObject prefab_, GameObject parentObj_, Vector3 position_, Quaternion rotate_)
    {
        int prefabId = prefab_.GetInstanceID();

        List<GameObject> pool;
        if (!m_poolGameObjects.TryGetValue(prefabId, out pool))
        {
            m_poolGameObjects.Add(prefabId, new List<GameObject>());
            m_poolGameObjects.TryGetValue(prefabId, out pool);
        }

        GameObject ret = null;
        int len = pool.Count;
        for (int i = 0; i < len; i++)
        {
            // Entries for destroyed objects compare equal to null in Unity and are skipped.
            if (pool[i] == null) { continue; }

            ret = pool[i];
            if (!ret.activeInHierarchy)
            {
                ret.transform.localPosition = position_;
                ret.transform.rotation = rotate_;
                ret.SetActive(true);
                return ret;
            }
        }

        ret = NGUITools.AddChild(parentObj_, prefab_);
        ret.transform.localPosition = position_;
        ret.transform.rotation = rotate_;
        m_poolGameObjects[prefabId].Add(ret);

        return ret;

    }

    protected void poolObjectActive(bool on_)
    {
        List<int> keys = new List<int>(m_poolGameObjects.Keys);
        int len = keys.Count;
        for (int i = 0; i < len; i++)
        {
            int key = keys[i];
            List<GameObject> objList = m_poolGameObjects[key];
            int objLen = objList.Count;
            for (int objIdx = 0; objIdx < objLen; objIdx++)
            {
                objList[objIdx].SetActive(on_);
            }
        }
    }

    /// <summary>
    /// Fills the last slot if it is empty, otherwise grows the array by one. Example: [null]
    /// becomes [a], and [a] then becomes [a, b]. A null array is left null.
    /// </summary>
    protected void arrayAdd<T>(ref T[] datalist_, T addData_)
    {
        if (datalist_ != null)
        {
            int len = datalist_.Length;
            if (datalist_[len - 1] != null)
            {
                Array.Resize<T>(ref datalist_, len + 1);
                datalist_[len] = addData_;
            }
            else
            {
                datalist_[len - 1] = addData_;
            }
        }
    }

    private Dictionary<int, List<GameObject>> m_poolGameObjects = new Dictionary<int, List<GameObject>>();
}
