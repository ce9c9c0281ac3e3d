/*
 * Records, for each parent object, its child objects with a keep flag per child, so that Reset can
 * move every unflagged child back under its registered parent. Create builds one FluxParent per
 * parent and a reverse map from child to parent. Change uses that map to find the owning
 * FluxParent and set a child's flag. Change and Reset do nothing until Create has run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FluxParentManager
{

    public class FluxParent
    { // Parentのフラグ管理クラス

        public class ChildObject
        {
            public GameObject obj;
            public bool keep;
            public ChildObject(GameObject obj_, bool keep_ = false)
            {
                obj = obj_;
                keep = keep_;
            }
        }

        /// <summary>
        /// Stays null when Create gets a null or empty list. Dispose sets it back to null.
        /// </summary>
        List<ChildObject> m_childList;

        GameObject m_parent;

        public FluxParent(GameObject parent_)
        {
            m_parent = parent_;
        }

        public void Dispose()
        {
            if (m_childList != null)
            {
                m_childList.Clear();
                m_childList = null;
            }
        }

        public void Create(List<GameObject> objList_)
        {

            if (objList_ == null) { return; }
            if (objList_.Count < 1) { return; }

            // Each call replaces any earlier list. Every child starts with keep false, so Reset
            // will reparent it until Change flags it.
            m_childList = new List<ChildObject>();

            for (int index = 0, count = objList_.Count; index < count; ++index)
            {

                GameObject obj = objList_[index];
                ChildObject data = new ChildObject(obj, false);
                m_childList.Add(data);
            }
        }

        public void Change(GameObject target_, bool keep_)
        {
            for (int index = 0, count = m_childList.Count; index < count; ++index)
            {
                ChildObject obj = m_childList[index];

                // Every entry matching target_ is updated, so a child listed twice gets the same
                // flag in both places.
                if (obj.obj != target_)
                {
                    continue;
                }

                obj.keep = keep_;
            }

        }

        public void Reset()
        {
            if (m_childList != null)
            {
                for (int index = 0, count = m_childList.Count; index < count; ++index)
                {

                    ChildObject obj = m_childList[index];
                    if (obj.keep)
                    {
                        continue;
                    }
                    // Assigning transform.parent keeps the child's world position, so only its
                    // place in the hierarchy changes.
                    obj.obj.transform.parent = m_parent.transform;
                }
            }
        }
    }

    private Dictionary<GameObject, FluxParent> m_parents;
    /// <summary>
    /// Maps each child back to its parent, which is the key into m_parents.
    /// </summary>
    private Dictionary<GameObject, GameObject> m_searchs;

    public void Create(Dictionary<GameObject, List<GameObject>> targetDic_)
    {

        // Both maps are rebuilt from scratch, and earlier FluxParent entries are dropped without
        // calling Dispose on them.
        m_parents = new Dictionary<GameObject, FluxParent>();
        m_searchs = new Dictionary<GameObject, GameObject>();

        var keys = new List<GameObject>(targetDic_.Keys);
        int keyCount = keys.Count;
        for (int keyIndex = 0; keyIndex < keyCount; keyIndex++)
        {
            GameObject parent = keys[keyIndex];
            FluxParent flux = new FluxParent(parent);

            List<GameObject> childObjs = targetDic_[parent];
            flux.Create(childObjs);
            m_parents.Add(parent, flux);

            // A child listed under two parents ends up mapped to the later one, so Change only
            // updates the flag in that parent's list.
            createSearch(m_searchs, parent, childObjs);
        }
    }

    private void createSearch(Dictionary<GameObject,GameObject> searchs_,GameObject parent_,List<GameObject> childObjs_)
    {
        for (int index = 0, count = childObjs_.Count; index < count; ++index)
        {
            GameObject obj = childObjs_[index];
            searchs_[obj] = parent_;
        }
    }

    public void Reset()
    {
        if (m_parents == null) { return; }

        List<FluxParent> lists = new List<FluxParent>(m_parents.Values);

        for (int index = 0, count = lists.Count; index < count; ++index)
        {
            lists[index].Reset();
        }
    }

    public void Change(GameObject target_, bool keep_)
    {
        if (m_searchs == null){return;}

        GameObject obj;
        // Objects that were not registered as children in Create are ignored.
        if(m_searchs.TryGetValue(target_,out obj)){
            m_parents[obj].Change(target_, keep_);
        }
    }

    public void Dispose()
    {
        // Clears each parent's child list but leaves both maps in place.
        if (m_parents == null) { return; }

        var arrays = new List<FluxParent>(m_parents.Values);
        int count = arrays.Count;

        for (int i = 0; i < count; i++)
        {
            var val = arrays[i];
            val.Dispose();
        }

    }

}
