using UnityEngine;

/// <summary>
/// スタミナ回復ダイアログ
/// Its content (DialogContL_Scroll_RecoverSp) is UIDialogRecoverSpScrollMain; the recover manager
/// holds it as BaseDialogSP while it is open.
/// </summary>
public class UIDialogRecoverSP : UIDialog
{
    private UIDialogRecoverSpScrollMain m_main;

    /// <summary>
    /// Called once by the builder; the first recover dialog creates the shared manager.
    /// </summary>
    public void Init(System.Action finishDel, string tagName)
    {
        if (MonoSingleton<UIDialogRecoverManager>.Instance == null)
        {
            AppSceneManager.CurrentGameObject.AddComponent<UIDialogRecoverManager>();
            MonoSingleton<UIDialogRecoverManager>.Instance.TagName = tagName;
        }
        m_main = ui.GetComponent<UIDialogRecoverSpScrollMain>();
        m_main.Init(finishDel, tagName);
    }

    public override void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        In(0, finishDel, updateDel);
    }

    /// <summary>
    /// useSp: the stamina wanted (0: as much as is missing).
    /// </summary>
    public void In(int useSp, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialogSP = this;
        m_main.ResetAll(useSp);
        base.In(finishDel, updateDel);
    }

    public override void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        MonoSingleton<UIDialogRecoverManager>.Instance.BaseDialogSP = null;
        base.Out(finishDel, updateDel);
    }
}
