/*
 * Base for loading objects that own a UIDialog. Static factories create dialogs through
 * UIDialogManager and return them in a Request before any component exists. The SetDialog* helpers
 * label the dialog's buttons and route presses to OnOk or OnCancel. Those call the overridable
 * onOk and onCancel hooks, and when a hook returns true, OnFinish plays the dialog's Out
 * transition and then runs FinishDel.
 */
using System;
using UnityEngine;

public class LoadingRequestDialog : LoadingRequestObject
{
    /// <summary>
    /// Carries a freshly created dialog out of the static factories so a caller can attach a
    /// component to it afterwards.
    /// </summary>
    public class Request
    {
        public UIDialog Dialog
        {
            get;
            set;
        }
    }

    UIDialog m_dialog;

    public Action FinishDel
    {
        get;
        set;
    }

    public UIDialog Dialog
    {
        get
        {
            return m_dialog;
        }
    }

    public static Request CreateDialog(UIDialog.Window window, UIDialog.Icon icon, UIDialog.Button button,
                string title, string path, App.UI ui, string tagName)
    {
        UIDialog dialog = UIDialogManager.Create(
                            window, icon, title, path, button, null,
            null, null, null, null,
            null, ui, tagName);

        return new Request() { Dialog = dialog };
    }
    public static Request CreateDialogSimple(UIDialog.Window window, UIDialog.Icon icon, UIDialog.Button button,
                string title, App.UI ui, string tagName)
    {
        UIDialogSimple dialog = UIDialogManager.CreateSimple(
                            window, icon, title, null, button, null,
            null, null, null, null,
            null, ui, tagName);

        return new Request() { Dialog = dialog };
    }

    public static UIDialogButton CreateButton(UIDialog.Button buttonType, GameObject parent, string tagName)
    {
        // Instantiates the button prefab for buttonType under parent. The result is null if that
        // prefab has no UIDialogButton.
        var obj = AppUIManager.CreateInstance(UIDialogManager.GetButtonPath(buttonType), parent, tagName);
        var button = obj.GetComponent<UIDialogButton>();
        return button;
    }

    protected void SetDialog(UIDialog dialog, Action finishDel = null)
    {
        m_dialog = dialog;
        FinishDel = finishDel;
    }

    /// <summary>
    /// Single-button layout: the centre button gets the label and is wired to OnOk.
    /// </summary>
    protected void SetDialogSingle(UIDialog dialog, Action finishDel, string label, bool isClose = true)
    {
        SetDialog(dialog, finishDel);

        var button = dialog.button;

        button.SetLabel(CommonDialogButton.Position.Center, label);

        if (isClose)
        {
            button.SetDelegate(CommonDialogButton.Position.Center, OnOk);
        }
        else
        {
            button.SetDelegate(CommonDialogButton.Position.Center, OnOk);
        }
    }
    protected void SetDialogSingle(UIDialog dialog, Action finishDel,
                        UIDialog.ButtonLabel label, bool isClose = true)
    {
        // Resolves the label enum to display text with UIDialogManager.GetButtonLabel.
        SetDialogSingle(dialog, finishDel, UIDialogManager.GetButtonLabel(label));
    }
    protected void SetDialogClose(UIDialog dialog, Action finishDel = null)
    {
        SetDialogSingle(dialog, finishDel, UIDialog.ButtonLabel.Close);
    }
    protected void SetDialogOk(UIDialog dialog, Action finishDel)
    {
        SetDialogSingle(dialog, finishDel, UIDialog.ButtonLabel.Ok, false);
    }
    protected void SetDialogStartGame(UIDialog dialog, Action finishDel)
    {
        SetDialogSingle(dialog, finishDel, SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_GameStart), false);
    }

    /// <summary>
    /// Two-button layout: the left button is wired to OnCancel and the right one to OnOk.
    /// </summary>
    protected void SetDialogDouble(UIDialog dialog, Action finishDel, string cancel, string ok)
    {
        SetDialog(dialog, finishDel);

        var button = dialog.button;

        button.SetLabel(CommonDialogButton.Position.Left, cancel);
        button.SetDelegate(CommonDialogButton.Position.Left, OnCancel);

        button.SetLabel(CommonDialogButton.Position.Right, ok);
        button.SetDelegate(CommonDialogButton.Position.Right, OnOk);
    }
    protected void SetDialogDouble(UIDialog dialog, Action finishDel,
                        UIDialog.ButtonLabel cancel, UIDialog.ButtonLabel ok)
    {
        SetDialogDouble(dialog, finishDel, UIDialogManager.GetButtonLabel(cancel), UIDialogManager.GetButtonLabel(ok));
    }
    protected void SetDialogOkCancel(UIDialog dialog, Action finishDel = null)
    {
        SetDialogDouble(dialog, finishDel, UIDialog.ButtonLabel.Cancel, UIDialog.ButtonLabel.Ok);
    }
    protected void SetDialogYesNo(UIDialog dialog, Action finishDel = null)
    {
        // "No" goes on the left (cancel path) and "Yes" on the right (ok path).
        SetDialogDouble(dialog, finishDel, UIDialog.ButtonLabel.No, UIDialog.ButtonLabel.Yes);
    }

    protected void SetDialogReadSkip(UIDialog dialog, Action finishDel)
    {
        SetDialogDouble(dialog, finishDel,
            SysString.GetCommon(FixedStringAppStringCmn.ID.Skip),
            SysString.GetTutorial(FixedStringAppStringTutorial.ID.Tu_Read));
    }

    /// <summary>
    /// If onCancel returns false the dialog stays open and FinishDel does not run.
    /// </summary>
    void OnCancel()
    {
        if (onCancel())
        {
            OnFinish();
        }
    }
    void OnOk()
    {
        if (onOk())
        {
            OnFinish();
        }
    }

    /// <summary>
    /// Default hooks return true, so any button press closes the dialog.
    /// </summary>
    protected virtual bool onCancel()
    {
        return true;
    }
    protected virtual bool onOk()
    {
        return true;
    }

    protected void OnFinish()
    {
        if (m_dialog != null)
        {
            // FinishDel is read when Out's callback runs, not when OnFinish is called, so a
            // delegate swapped in during the transition is the one invoked.
            m_dialog.Out(go =>
            {
                if (FinishDel != null)
                {
                    FinishDel();
                }
            }, null);
        }
        else
        {
            if (FinishDel != null)
            {
                FinishDel();
            }
        }
    }
}
