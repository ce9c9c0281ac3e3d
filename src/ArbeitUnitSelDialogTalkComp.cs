/*
 * Builds a wide info dialog whose content is a talk-completion scroll list, and points that list
 * at an area each time the dialog is opened. create runs only while no dialog is held and passes
 * the area to the scroll script's onAwake. After that, every In calls Change with the area and
 * then opens the dialog. The close button closes the same dialog instance.
 */
using System;

using PrideRia;

public class ArbeitUnitSelDialogTalkComp
{
    private UIDialog m_dialog;
    private UIDialogArbeitUnitSelTalkCompScrollMain m_script;
    private String m_tagName;

    public Action<long> ClickEvent;
    public ArbeitUnitSelDialogTalkComp(string tagName_)
    {
        m_tagName = tagName_;
    }

    public void In(int areaId_)
    {
        if (m_dialog == null)
        {
            create(areaId_);
        }

        // Change runs on every call, including the first one, right after onAwake has been given
        // the same area.
        m_script.Change(areaId_);
        m_dialog.In(null, null);
    }

    private void create(int areaId_)
    {
        if (m_dialog != null)
        {
            UnityEngine.Object.Destroy(m_dialog.gameObject);
            m_dialog = null;
        }
        m_dialog = UIDialogManager.Create(
            UIDialog.Window.Wide,
            UIDialog.Icon.Info,
            FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ArbeitUnitSel, 5381),
            "Prefab/UI/ArbeitUnitSel/DialogContW_TalkComp_Scroll.prefab",
            UIDialog.Button.S_Mi,
            "閉じる",
            (go) =>
            {
                // The lambda reads m_dialog when it runs, so it closes whichever dialog this
                // instance holds at that point.
                m_dialog.Out(null, null);
            }, App.UI.Front,
            m_tagName);

        m_script = m_dialog.ui.GetComponent<UIDialogArbeitUnitSelTalkCompScrollMain>();
        m_script.onAwake(areaId_, m_tagName);
        // The dialog stays hidden until In opens it.
        m_dialog.gameObject.SetActive(false);
    }
}
