/*
 * Opens the event point reward dialog in normal mode or outing mode. Every overload fetches the
 * UIDialogEventPtRewardMain component from ui on first use and caches it. It hands that component
 * the caption text, the reward info and this dialog's tag name, and calls base.In only afterwards,
 * so the contents are filled before the dialog opens.
 */
using UnityEngine;
using PrideRia;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds;
using Api = Comm.Core.Api;

/// <summary>
/// プレゼント情報ダイアログ
/// </summary>
public class UIDialogEventPtReward : UIDialog
{
    private UIDialogEventPtRewardMain m_main;

    public UIDialogEventPtReward()
    {
    }


    //　通常モードの見出し
    public void In(string uiText, ItemEventInfoObject info, GameObjectDelegate finishDel = null)
    {
        if(m_main == null)
            m_main = ui.GetComponent<UIDialogEventPtRewardMain>();

        // This overload passes a null event id to Setup; the overload below forwards the caller's
        // nullable event_id unchanged.
        m_main.Setup(null, uiText, info, this.TagName);

        base.In(finishDel);
    }

    //　通常モードの見出し
    public void In(int? event_id, string uiText, ItemEventInfoObject info, GameObjectDelegate finishDel = null)
    {
        if(m_main == null)
            m_main = ui.GetComponent<UIDialogEventPtRewardMain>();

        m_main.Setup(event_id, uiText, info, this.TagName);

        base.In(finishDel);
    }

    // 外出モードの見出し
    public void In(string uiText,int event_id,  Sys.OutingSpot spot, ItemEventInfoObject info, GameObjectDelegate finishDel = null)
    {
        if(m_main == null)
            m_main = ui.GetComponent<UIDialogEventPtRewardMain>();
        // Outing mode calls SetupOuting instead of Setup and needs a non-null event id and the
        // outing spot.
        m_main.SetupOuting(uiText, event_id, spot, info, this.TagName);

       
        base.In(finishDel);
    }


}
