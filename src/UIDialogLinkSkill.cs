/*
 * Lists link skills in a scrolling dialog. Additional must run before In, because In uses the
 * scroll view that only Additional fetches. Additional also sets the item layer, starts the scroll
 * camera with the row prefab and setupItem, and sets the blank text. In stores the list, passes
 * its count to the camera and shows the blank text when the list is empty.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Api = Comm.Core.Api;

public class UIDialogLinkSkill : UIDialog
{
    private const string PathLinkItem = "Prefab/UI/Dialog/DialogContL_LinkSkill_Item.prefab";
    
    private UIDialogScrollView m_scrollView;
    private List<SysUser.SkillParamator> m_currentList = new List<SysUser.SkillParamator>();

    public UIDialogLinkSkill()
    {
    }
    
    public void Additional()
    {
        m_scrollView = ui.GetComponent<UIDialogScrollView>();

        m_scrollView.linkItem.SetLayerChildren(LayerMask.NameToLayer("MainScrollView"));

        m_scrollView.scrollViewCamera.OnStart(
                 PathLinkItem
                , 0
                , TagName
                , setupItem
            );
        
        m_scrollView.blankText.text = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_BlankText_Skill);
    }
    
    public void In(List<SysUser.SkillParamator> linkObjectList, GameObjectDelegate finishDel = null)
    {
        // The list is stored by reference, and setupItem reads rows from it later.
        m_currentList = linkObjectList;
        
        m_scrollView.scrollViewCamera.OnFilter(linkObjectList.Count, true);

        setBlank( linkObjectList.Count==0 );

        base.In(finishDel);
    }
    /// <summary>
    /// Reads m_currentList at index, so the index must stay below the count given to OnFilter, and
    /// the list must not shrink while rows are being filled.
    /// </summary>
    private void setupItem(int index, GameObject prefab)
    {
        DialogContLLinkSkillItemMain linkItem = prefab.GetComponent<DialogContLLinkSkillItemMain>();

        linkItem.Setup(m_currentList[index]);

    }
    
    private void setBlank(bool enable)
    {
        m_scrollView.blankText.gameObject.SetActive( enable );
    }
}
