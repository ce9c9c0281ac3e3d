/*
 * Base for the story panels. It keeps the panel's animator, the parent that list items are created
 * under and its scroll view camera. It also supplies the button sprite names, show and play
 * helpers, and the refresh and reposition calls that subclasses override.
 */
using UnityEngine;

/// <summary>
/// StoryPanel01BaseクラスのState.
/// </summary>
public class StoryPanel01Base : MonoBehaviour
{
    [SerializeField] private Animator m_animator = null;
    [SerializeField] private GameObject m_linkItem = null;
    [SerializeField] private UIScrollViewCamera m_scrollViewCamera = null;


    private const string filterSpriteName1 = "St_BtnDisp_1";
    private const string filterSpriteName0 = "St_BtnDisp_0";
    private const string sortSpriteNameDw = "SortBtn_Dw";
    private const string sortSpriteNameUp = "SortBtn_Up";

    public GameObject LinkItem { get { return m_linkItem; } }
    
    public void SetLayerChildren()
    {
        // Puts m_linkItem and its children on the MainScrollView layer; panels call it after
        // creating their items.
        CommonExtensions.SetLayerChildren(this.m_linkItem, LayerMask.NameToLayer("MainScrollView"), true);
    }
    
    public UIScrollViewCamera ScrollViewCamera { get { return m_scrollViewCamera; } }

    public string GetFilterSpriteName(bool filter) 
    {
        return filter ? filterSpriteName1 : filterSpriteName0;
    }

    public string GetSortSpriteName(bool order)
    {
        // order true shows SortBtn_Dw and false shows SortBtn_Up; the panels' sub buttons use this
        // for their sort toggle.
        return order ? sortSpriteNameDw : sortSpriteNameUp;
    }

    public virtual void SetActive(bool enable)
    {
        gameObject.SetActive(enable);
    }

    public virtual void Play(string animeName, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        gameObject.SetActive(true);
        GameObjectDelegate callObjDel = (GameObject go) =>
        {
            // CALL
            if (finishDel != null) finishDel(go);
        };
        AnimatorHelper.Get(m_animator).Stop();
        AnimatorHelper.Get(m_animator).Play(animeName, callObjDel, updateDel);
    }

    public virtual void Reposition()
    {
        m_scrollViewCamera.Reposition();
    }

    public virtual void Refresh()
    {
        m_scrollViewCamera.Refresh(true);
    }

    /// <summary>
    /// Lets a panel jump to a given page; StoryCtrlCross sends its no-argument Refresh through this
    /// overload.
    /// </summary>
    public virtual void Refresh(int pageNum)
    {
        m_scrollViewCamera.Refresh(pageNum);
    }
}
