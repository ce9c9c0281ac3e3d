/*
 * Shows an item information dialog for a reward entry. Each In overload first returns without
 * opening anything unless the type is a consume, other or training item. It then opens the base
 * dialog and titles it with the item name looked up from option_id. Last, it passes the data and
 * this dialog's tag name to a DialogContM_ItemInfo component that is fetched once and cached.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

/// <summary>
/// プレゼント情報ダイアログ
/// </summary>
public class UIDialogContM_ItemInfo : UIDialog
{
    private DialogContM_ItemInfo m_uiMain;

    public UIDialogContM_ItemInfo()
    {
    }


    public void In(ItemEventInfoObject info, GameObjectDelegate finishDel = null)
    {
        // アイテム以外のタイプはスルー
        if (!Sys.CheckItemType(info.type, Sys.ItemType.ConsumeItem, Sys.ItemType.OthersItem, Sys.ItemType.TrainingItem)) return;

        base.In(finishDel);
        
        // option_id.Value throws when option_id is null, so every item entry that reaches this
        // point must carry an option id.
        title.label.text = SysString.GetItemName(info.option_id.Value);

        if (m_uiMain == null)
            m_uiMain = ui.GetComponent<DialogContM_ItemInfo>();

        m_uiMain.Setup(info, this.TagName);
    }

    public void In(int type, int? option_id, GameObjectDelegate finishDel = null)
    {
        // アイテム以外のタイプはスルー
        if (!Sys.CheckItemType(type, Sys.ItemType.ConsumeItem, Sys.ItemType.OthersItem, Sys.ItemType.TrainingItem)) return;

        base.In(finishDel);

        // Same precondition as the other overload: a null option_id throws here, after the base
        // dialog has already been opened.
        title.label.text = SysString.GetItemName(option_id.Value);

        if (m_uiMain == null)
            m_uiMain = ui.GetComponent<DialogContM_ItemInfo>();

        m_uiMain.Setup(type, option_id, this.TagName);
    }
}
