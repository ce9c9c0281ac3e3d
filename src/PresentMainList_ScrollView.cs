/*
 * Defines the list panels and small widgets behind PresentMainList. ScrollView holds the shared
 * behaviour: it creates rows only once the filter has items, shows a blank label when it has none,
 * and hands each visible row to the overridable setItem through the scroll camera. ScrollViewBox
 * and ScrollViewHistory differ in the blank text and in which id list and dictionary they read,
 * and only the box panel wires a click handler into each row. Count and Caution forward show and
 * hide calls to their animators, and Count also writes its label.
 */
using System;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

public partial class PresentMainList
{
    [Serializable]
    public class ScrollViewBox : ScrollView
    {
        PresentData m_data;
        PresentMainSort m_sort;

        Action<long> m_getEvent;

        public void Init(PresentData data_, PresentMainFilter filter_, PresentMainSort sort_)
        {
            m_data = data_;
            m_sort = sort_;
            // The blank text is read from the fixed string table before base Init, which resets
            // isCreate and deactivates the panel.
            blank.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 2564);
            Init(filter_, m_data.TagName);
        }

        public List<long> GetIdList()
        {
            // Maps filter indices to box ids in the current sort order. Filter indices [0, 2, 5]
            // give BoxIdList[0], [2], [5] when descending and BoxIdList[5], [2], [0] when
            // ascending.
            List<int> newList = m_filter.GetIdxList();
            if (newList == null) return null;

            List<long> list = new List<long>();
            //ソートの取得
            //これ以降は取得したソート順通りにする
            List<int> newSort = m_sort.GetSort(newList);
            int length = newSort.Count;
            for (int i = 0; i < length; i++)
            {
                int idx = newSort[i];
                list.Add(m_data.BoxIdList[idx]);
            }
            return list;
        }


        public void GetEvent(Action<long> event_)
        {
            m_getEvent = event_;
        }

        protected override void setItem(int idx_, GameObject obj_)
        {
            // idx_ is the row's position in the sorted view. The filter and sort are read again
            // for every row, so each row reflects the state when it is drawn, and the item
            // component comes from the row's first child.
            PresentItemMain cp = obj_.transform.GetChild(0).GetComponent<PresentItemMain>();

            List<int> newList = m_filter.GetIdxList();
            if (newList == null) return;

            //ソートの取得
            //これ以降は取得したソート順通りにする
            List<int> newSort = m_sort.GetSort(newList);
            int idx = newSort[idx_];

            long id = m_data.BoxIdList[idx];

            // The handler stored by GetEvent is passed to every row before its content is set, and
            // it is passed as null if GetEvent was never called.
            cp.BtnEvent(m_getEvent);
            cp.Change(m_data.Box[id]);
        }
    }

    [Serializable]
    public class ScrollViewHistory : ScrollView
    {
        PresentData m_data;
        PresentMainSort m_sort;

        public void Init(PresentData data_, PresentMainFilter filter_, PresentMainSort sort_)
        {
            m_data = data_;
            m_sort = sort_;
            blank.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 2565);
            Init(filter_, m_data.TagName);
        }

        protected override void setItem(int idx_, GameObject obj_)
        {
            PresentItemMain cp = obj_.transform.GetChild(0).GetComponent<PresentItemMain>();

            List<int> newList = m_filter.GetIdxList();
            if (newList == null) return;

            //ソートの取得
            //これ以降は取得したソート順通りにする
            List<int> newSort = m_sort.GetSort(newList);
            int idx = newSort[idx_];

            // Same mapping as the box panel, but through HistoryIdList and the History dictionary,
            // and with no click handler.
            long id = m_data.HistoryIdList[idx];

            cp.Change(m_data.History[id]);
        }
    }

    [Serializable]
    public class ScrollView
    {
        public AnimatorObject anim;
        public UIScrollViewCamera camera;
        //リストに出る文字
        public GameObject parent;
        public GameObject linkItem;
        public GameObject item;
        public UILabel blank;
        public Caution caution;
        //------------------------------------------
        protected string m_tagName;
        protected PresentMainFilter m_filter;
        //------------------------------------------
        public bool isCreate { private set; get; }
        public bool IsActive => camera.gameObject.activeInHierarchy;
        //------------------------------------------
        protected void Init( PresentMainFilter filter_ , string tagName_ )
        {
            isCreate = false;
            m_filter = filter_;
            m_tagName = tagName_;
            Active(false);
        }

        public void Create()
        {
            //リストが空の際
            if (!checkList()) return;

            // Reached only when checkList found items, so an empty list never starts the scroll
            // camera.
            isCreate = true;
            createItems();
        }

        public void In(Action finish_ = null)
        {
            caution.In();
            anim.In(finish_);
        }

        public void Out(Action finish_ = null)
        {
            caution.Out();
            anim.Out(finish_);
        }

        public void On(Action finish_ = null)
        { 
            caution.On();
            anim.On(finish_);
        }

        public void Off(Action finish_ = null)
        {
            caution.Off();
            anim.Off(finish_);
        }

        public void Update(bool refresh_ = true)
        {
            // The blank label is refreshed before the camera is told the new row count.
            checkList();
            camera.OnFilter( m_filter.Count  , refresh_ );
        }
        #region プライベートメソッド

        protected void createItems()
        {
            //リストアイテム生成
            AppUIManager.CreateInstance("Prefab/UI/Present/Present_Item.prefab", item, m_tagName);

            // setItem is handed to the camera as the row callback, so the subclass override fills
            // each row.
            camera.OnStart( item , m_filter.Count , m_tagName  , setItem , null );
        }

        protected virtual void setItem(int idx_, GameObject obj_ )
        {
        }

        //リストが空の際の処理
        bool checkList()
        {
            // EnableBlank hides the blank label and DisableBlank shows it. A non-empty list
            // therefore hides the label and an empty one shows it.
            if (m_filter.Count > 0)
            {
                EnableBlank();
                return true;
            }

            DisableBlank();
            return false;
        }
        #endregion

        public void Active(bool on_)
        {
            // Turning a panel off hides its blank label first. Turning it on leaves the label
            // alone until the next checkList.
            if (!on_) EnableBlank();
            parent.SetActive(on_);
            caution.Active(on_);
        }

        public void EnableBlank()
        {
            blank.gameObject.SetActive(false);
        }

        public void DisableBlank()
        {
            blank.gameObject.SetActive(true);
        }
    }

    [Serializable]
    public class Count
    {
        [SerializeField] AnimatorObject m_anim;
        [SerializeField] UILabel m_title;
        [SerializeField] UILabel m_num;


        //------------------------------------------
        public readonly int limit = 500;
        //------------------------------------------
        public void In()
        {
            m_anim.In();
        }

        public void Out()
        {
           m_anim.Out();
        }

        public void SetCount( int cnt , int max )
        {
            // Shows the count against the fixed limit, so a count of 12 reads "12/500".
            m_num.text = cnt + "/" + limit;
        }
    }

    [Serializable]
    public class Caution
    {
        [SerializeField] AnimatorObject m_anim;
        [SerializeField] GameObject m_obj;
        [SerializeField] UILabel m_label;
        [SerializeField] UISprite m_markSprite;
        public void In()
        {
            m_anim.In();
        }

        public void Out()
        {
            m_anim.Out();
        }

        public void On()
        {
            m_anim.On();
        }

        public void Off()
        {
            m_anim.Off();
        }

        public void Active( bool on_ )
        {
            // Only toggles the caution object. Its animation is driven separately by In, Out, On
            // and Off.
            m_obj.SetActive(on_);
        }
    }
}
