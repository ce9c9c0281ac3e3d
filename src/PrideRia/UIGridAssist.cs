/*
 * Keeps the UIGrid on the same object laid out as its children change. Each frame it compares the
 * child count, and also each child's active state when the grid hides inactive children, against a
 * snapshot taken by Init; on any difference it repositions the grid and retakes the snapshot.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrideRia
{
    public class UIGridAssist : MonoBehaviour
    {
        List<GameObject> m_childrenList;
        List<bool> m_isActiveList;
        UIGrid m_grid;

        void Awake()
        {
            // The lists are created in Awake so they exist before Start's first Init fills them.
            m_childrenList = new List<GameObject>();
            m_isActiveList = new List<bool>();
        }

        void Start()
        {
            m_grid = gameObject.GetComponent<UIGrid>();

            Init();
        }

        void Update()
        {
            if (transform.childCount != m_childrenList.Count)
            {
                m_grid.Reposition();
                Init();
            }
            else if (m_grid.hideInactive)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    // The count check above ensures m_isActiveList has one entry per child, so
                    // index i is in range; one mismatch is enough to relayout, hence the break.
                    if (transform.GetChild(i).gameObject.activeSelf != m_isActiveList[i])
                    {
                        m_grid.Reposition();
                        Init();
                        break;
                    }
                }
            }
        }

        void Init()
        {
            m_childrenList.Clear();
            for (int i = 0; i < transform.childCount; i++)
            {
                m_childrenList.Add(transform.GetChild(i).gameObject);
            }

            m_isActiveList.Clear();
            for (int i = 0; i < transform.childCount; i++)
            {
                m_isActiveList.Add(transform.GetChild(i).gameObject.activeSelf);
            }
        }
    }
}
