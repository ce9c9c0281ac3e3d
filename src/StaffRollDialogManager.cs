/*
 * Builds one caution dialog for skipping the staff roll and shows it on demand. CreateSkipDialog
 * must run first, because until then SkipIn does nothing. Choosing OK turns AppUICollider on, then
 * runs ok_ after the dialog's Out animation. Cancel runs cancel_ after Out.
 */
using System;
using UnityEngine;
using PrideRia;

/// <summary>
/// ダイアログを管理するクラス
/// 今後の為にクラスを分けておく
/// </summary>
public class StaffRollDialogManager
{
    private UIDialog m_skipDialog;

    /// <summary>
    /// スキップダイアログを表示
    /// </summary>
    /// <param name="finish_"></param>
    public void SkipIn(Action finish_ = null)
    {
        if (this.m_skipDialog == null)
        {
            return;
        }

        // finish_ runs once the dialog's In animation ends.
        this.m_skipDialog.In(
            obj =>
            {
                if (finish_ != null)
                {
                    finish_();
                }
            }, null);
    }

    /// <summary>
    /// スキップダイアログを作成
    /// </summary>
    /// <param name="title_"></param>
    /// <param name="body_"></param>
    /// <param name="okBtn_"></param>
    /// <param name="cancelBtn_"></param>
    /// <param name="ok_"></param>
    /// <param name="cancel_"></param>
    public void CreateSkipDialog(string title_, string body_, string okBtn_, string cancelBtn_, Action ok_, Action cancel_)
    {
        this.m_skipDialog = UIDialogManager.CreateSimple_Ne_Po(UIDialog.Icon.Caution, title_, body_, cancelBtn_, obj =>
        {
            m_skipDialog.Out(obj_2 => cancel_(), null);
        }, okBtn_, obj =>
        {
            AppUICollider.On();
            m_skipDialog.Out(obj_2 => ok_(), null);
        }, App.UI.Front, "Performance");
        // The dialog is created hidden and stays so until SkipIn calls In.
        this.m_skipDialog.gameObject.SetActive(false);
    }
}
