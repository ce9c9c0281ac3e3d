/*
 * Builds and manages one tab's scrolling list of program rows, choosing between two row prefabs by
 * program type. OnAwake stores the click and scaling callbacks and hooks the scroll view's scaling
 * event. CreateItem then fills the container once from the user's visible programs that belong to
 * this window's tab. After that, OnFilter hides rows by program id and Reverse flips their order,
 * while SetPageWeek and GetPageNum turn rows into 1-based pages that count only visible rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.User.UProgram;
using UnityEngine;

[SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "MonoBehaviour")]
public class ActingActSelectWindow : MonoAutoHierarchy
{
    [SerializeField]
    private UIScrollViewScaling m_scrollView;

    [SerializeField]
    private Transform m_linkItem;

    [SerializeField]
    private ActingUtil.TabType m_tabType;

    [SerializeField]
    private CommonLabelObject m_blankText;

    protected override void Reset()
    {
        base.Reset();
        this.setHierarchy(out m_scrollView);
        this.setHierarchy(out m_blankText);
        this.setHierarchy(out m_linkItem, "Link_Item", true);
    }

    /// <summary>
    /// Guards createItemCheck so rows are built only once per window. Resetting it to false would
    /// let a later CreateItem call add a second set of rows.
    /// </summary>
    public bool IsCreate { get; set; }

    public ActingUtil.TabType Tab
    {
        get { return m_tabType; }
    }

    private bool m_isReverse;

    private Action<int> onClickItem { get; set; }

    private Action<int> onScaling { get; set; }

    private List<ActingActSelectItem> m_hideList = new List<ActingActSelectItem>();

    public void OnAwake(Action<int> onScaling, Action<int> onClickItem)
    {
        this.onClickItem = onClickItem;
        this.onScaling = onScaling;
        m_scrollView.OnScaling += onScalingItem;
        m_blankText.SetLabel(SysString.GetActing(FixedStringAppStringActing.ID.Ac_BlankText02));
    }

    /// <summary>
    /// Reads the program id from whichever row component the item carries, checking the
    /// single-prefab row first. An item with neither component sends nothing.
    /// </summary>
    private void onScalingItem(UIScrollViewItem item)
    {
        ActingActSelectItem comp = item.GetComponent<ActingActSelectItem>();
        ActingActSelectItem2 comp2 = item.GetComponent<ActingActSelectItem2>();

        if (comp != null && onScaling != null)
        {
            onScaling(comp.ProgramID);
        }
        else if (comp2 != null && onScaling != null)
        {
            onScaling(comp2.ProgramID);
        }
    }

    /// <summary>
    /// activeInHierarchy is true only when this window and the blank text are both active. The 0
    /// notification therefore fires only when the window is shown with its blank text up, never
    /// when it is hidden.
    /// </summary>
    public void SetActive(bool enable)
    {
        gameObject.SetActive(enable);

        if (m_blankText.gameObject.activeInHierarchy)
        {
            if(onScaling != null)
            {
                onScaling(0);
            }
        }
    }

    public void DisabledDraggableCamera()
    {
        m_scrollView.DisabledDraggableCamera();
    }

    public void Refresh(int pageNum)
    {
        m_scrollView.Refresh(pageNum);
    }

    /// <summary>
    /// Scrolls to the first row not hidden by the filter; pages are 1-based and count only visible
    /// rows.
    /// </summary>
    public void SetPageWeek()
    {
        int page = 0;
        int size = m_linkItem.childCount;
        for(int i = 0; i < size; ++i)
        {
            Transform trans = m_linkItem.GetChild(i);
            UIScrollViewScalingItem fCmp = trans.GetComponent<UIScrollViewScalingItem>();
            if (fCmp.Hide)
                continue;
            // A visible row counts as a page even when it is flagged IsFilter and passed over.
            // ActingActSelectItem2 rows have no such flag and are always eligible. If no row
            // qualifies, no Refresh happens.
            ++page;
            ActingActSelectItem comp = trans.GetComponent<ActingActSelectItem>();
            if (comp != null && comp.IsFilter)
                continue;

            Refresh(page);
            return;
        }
    }

    private static int getProgramID(Transform trans)
    {
        ActingActSelectItem comp = trans.GetComponent<ActingActSelectItem>();
        if (comp != null) return comp.ProgramID;
        ActingActSelectItem2 comp2 = trans.GetComponent<ActingActSelectItem2>();
        return comp2 != null ? comp2.ProgramID : 0;
    }

    public void CreateItem()
    {
        createItemCheck();
    }

    private void createItemCheck()
    {
        if (IsCreate) return;
        IsCreate = true;

        UProgramObject[] uobjs = SysUser.Instance.u_program;

        for(int i = 0; i < uobjs.Length; ++i)
        {
            UProgramObject uobj = uobjs[i];
            MProgramObject mobj = SysMaster.GetProgramObject(uobj.program_id);

            // Programs missing from the master data or with show_flag 0 are skipped. The remaining
            // rows keep the order of the user's program array.
            if (mobj == null || mobj.show_flag == 0)
                continue;

            ActingUtil.TabType tabType = ActingUtil.GetTabType(mobj.program_type);

            if (tabType == m_tabType)
            {
                createItem(mobj);
            }
        }

        // Reposition runs once after all rows are added rather than once per row.
        m_scrollView.Reposition();
    }

    private void createItem(MProgramObject mProgram)
    {
        // BOTH追加に伴い、処理を変更
        bool isBothProg = (mProgram.program_type == 6);
        // program_type 6 uses the second prefab and ActingActSelectItem2. Every other type uses
        // ActingActSelectItem, and both row types receive the same click callback.
        string prefabName = "Prefab/UI/Acting/Acting_ActSel_Item.prefab";
        string prefabNameByBoth = "Prefab/UI/Acting/Acting_ActSel_Item2.prefab";
        string resPath = isBothProg ? prefabNameByBoth : prefabName;
        GameObject go = AppUIManager.CreateInstance(resPath, m_linkItem.gameObject, "Acting");
        // Lookups in this class go through the row components, not through this name.
        go.name = "program_id = " + mProgram.program_id; //debug info

        go.SetLayerChildren(AppUIManager.GetLayer(App.UI.MainScrollView), true);

        if (isBothProg)
        {
            ActingActSelectItem2 comp = go.GetComponent<ActingActSelectItem2>();
            comp.Init(mProgram.program_id, onClickItem);
        }
        else
        {
            ActingActSelectItem comp = go.GetComponent<ActingActSelectItem>();
            comp.Init(mProgram.program_id, onClickItem);
        }
    }

    public int GetPageNum(int program_id)
    {
        // Counts visible rows up to and including the match, so rows A, hidden B and C put C on
        // page 2. If the id is absent or its row is hidden, the method returns the total number of
        // visible rows, which is 0 for an empty list.
        int page = 0;
        int size = m_linkItem.childCount;
        for (int i = 0; i < size; ++i)
        {
            Transform trans = m_linkItem.GetChild(i);
            UIScrollViewScalingItem fCmp = trans.GetComponent<UIScrollViewScalingItem>();
            int programID = getProgramID(trans);
            if (!fCmp.Hide)
            {
                ++page;
                if (programID == program_id)
                {
                    return page;
                }
            }
        }
        return page;
    }

    /// <summary>
    /// Each pass moves the current first child to index size-1-i, which reverses the order: A B C
    /// becomes B C A, then C B A, and the last pass leaves C at index 0. The view then repositions
    /// and goes back to page 1.
    /// </summary>
    public void Reverse()
    {
        m_isReverse = !m_isReverse;

        int size = m_linkItem.childCount;

        for (int i = 0; i < size; ++i)
        {
            Transform trans = m_linkItem.GetChild(0);
            int index = size - 1 - i;
            trans.SetSiblingIndex(index);
        }

        m_scrollView.Reposition();
        m_scrollView.Refresh(1);
    }

    /// <summary>
    /// Hides every row whose program id is not in the filtered set and returns the visible ids in
    /// current row order. When every row is hidden, including when there are no rows, the scaling
    /// callback gets 0 and the blank text is shown. Otherwise the blank text is hidden and the view
    /// is repositioned and refreshed a second time.
    /// </summary>
    public List<int> OnFilter(List<Enum> enumList)
    {
        List<int> onList = new List<int>();

        List<int> program_ids = ActingUtil.Get_program_ids(enumList);

        int num = 0, size = m_linkItem.childCount;

        for (int i = 0; i < size; ++i)
        {
            Transform trans = m_linkItem.GetChild(i);
            int programID = getProgramID(trans);
            UIScrollViewScalingItem fCmp = trans.GetComponent<UIScrollViewScalingItem>();
            if (!program_ids.Contains(programID))
            {
                fCmp.Hide = true;
                ++num;
            }
            else
            {
                onList.Add(programID);
                fCmp.Hide = false;
            }
        }

        m_scrollView.Reposition();
        m_scrollView.Refresh(1);

        if (num == size)
        {
            if(onScaling != null)
            {
                onScaling(0);
            }
            m_blankText.SetActive(true);
        }
        else
        {
            m_blankText.SetActive(false);

            m_scrollView.Reposition();
            m_scrollView.Refresh(1);
        }
        return onList;
    }

    private void hideItem(int program_id)
    {
        int size = m_linkItem.childCount;
        for (int i = 0; i < size; ++i)
        {
            Transform trans = m_linkItem.GetChild(i);
            ActingActSelectItem comp = trans.GetComponent<ActingActSelectItem>();

            if (comp.ProgramID == program_id)
            {
                trans.gameObject.SetActive(false);
                return;
            }
        }
        m_scrollView.Reposition();
        m_scrollView.Refresh(1);
    }
}
