/*
 * A reusable error dialog. Create builds one simple error dialog, attaches this component to its
 * UI object and prepares four button sets whose list positions match ButtonType, then hides the
 * window. Each Open* method shows the window with a title, a message and exactly one button set,
 * and stores the callbacks. Close and Retry go through OnFinish, which hides the window and runs
 * the stored finish callback once. Top drops that callback, runs the top callback and jumps to the
 * top scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadingRequestDialogError : LoadingRequestDialog
{
    Action m_finishDel;
    Action m_topDel;
    /// <summary>
    /// The values are indices into m_buttons in the order init adds them, and setup compares them
    /// with the list index. Changing either order shows the wrong buttons.
    /// </summary>
    public enum ButtonType
    {
        Close = 0,
        Retry = 1,
        RetryTop = 2,
        Top = 3,
    }

    public bool IsActive
    {
        get
        {
            // Visibility is the active flag of the dialog window's GameObject.
            return Dialog.window.gameObject.activeSelf;
        }
        protected set
        {
            Dialog.window.gameObject.SetActive(value);
        }
    }
    
    List<UIDialogButton> m_buttons = new List<UIDialogButton>();
    public static LoadingRequestDialogError Create()
    {
        var request = CreateDialogSimple(
                        UIDialog.Window.Error, UIDialog.Icon.Caution,
                        UIDialog.Button.S_Mi, "", App.UI.System, "TagSingleton");

        var dialog = request.Dialog;

        // The component lives on the dialog's UI object.
        var error = dialog.ui.AddComponent<LoadingRequestDialogError>();
        error.SetDialog(dialog);
        error.init();
        return error;
    }

    UIDialogButton createButton(UIDialog.Button buttonType)
    {
        return CreateButton(buttonType, Dialog.window.linkButton, "TagSingleton");
    }

    void init()
    {
        // Hooks onFinish in as FinishDel so every OnFinish ends by hiding the window and running
        // m_finishDel.
        FinishDel = onFinish;
        this.IsActive = false;

        var button = Dialog.button;

        // Index 0 (Close) reuses the dialog's own button. The other three are created under the
        // window's button link.
        m_buttons.Add(button);
        button.SetLabel(CommonDialogButton.Position.Center, "Close");
        button.SetDelegate(CommonDialogButton.Position.Center, onClose);

        button = createButton(UIDialog.Button.S_Po);
        m_buttons.Add(button);
        button.SetLabel(CommonDialogButton.Position.Center, "Retry");
        button.SetDelegate(CommonDialogButton.Position.Center, onRetry);

        button = createButton(UIDialog.Button.S_Mi_Po);
        m_buttons.Add(button);
        button.SetLabel(CommonDialogButton.Position.Left, "Top");
        button.SetDelegate(CommonDialogButton.Position.Left, onTop);
        button.SetLabel(CommonDialogButton.Position.Right, "Retry");
        button.SetDelegate(CommonDialogButton.Position.Right, onRetry);

        button = createButton(UIDialog.Button.S_Mi);
        m_buttons.Add(button);
        button.SetLabel(CommonDialogButton.Position.Center, "Top");
        button.SetDelegate(CommonDialogButton.Position.Center, onTop);
    }

    void onClose()
    {
        // While Dialog.IsCollider is true, presses are ignored.
        if (Dialog.IsCollider)
        {
            return;
        }

        OnFinish();
    }
    void onRetry()
    {
        if (Dialog.IsCollider)
        {
            return;
        }

        OnFinish();
    }
    void onTop()
    {
        if (Dialog.IsCollider)
        {
            return;
        }

        // Clear comes first so the finish callback does not run when Top is chosen.
        Clear();
        OnFinish();

        // The callback is copied and cleared before it is invoked, so it runs at most once.
        var del = m_topDel;
        m_topDel = null;
        if (del != null)
        {
            del();
        }

        AppSceneManager.JumpTop();
    }

    void onFinish()
    {
        IsActive = false;

        // Clearing the field before invoking keeps a finish callback that reopens the dialog from
        // losing the new callback it stores.
        var del = m_finishDel;
        m_finishDel = null;
        if (del != null)
        {
            del();
        }
    }

    void setup(string title, string msg, ButtonType type)
    {
        IsActive = true;
        Dialog.In();

        var uiTitle = Dialog.title;
        uiTitle.label.text = title;

        var uiText = Dialog.ui.GetComponent<UIDialogText>();
        uiText.label.text = msg;

        int count = m_buttons.Count;
        for (int i = 0; i < count; ++i)
        {
            var button = m_buttons[i];
            // Example: RetryTop (2) activates the third set (the Top/Retry pair) and hides the
            // other three.
            if (i == (int)type)
            {
                button.gameObject.SetActive(true);
            }
            else
            {
                button.gameObject.SetActive(false);
            }
        }
    }
    public void Clear()
    {
        m_finishDel = null;
    }

    public void OpenClose(string title, string text, Action finishDel)
    {
        setup(title, text, ButtonType.Close);
        // The callback is stored after setup, replacing whatever an earlier Open* left.
        m_finishDel = finishDel;
    }
    public void OpenRetry(string title, string text, Action del)
    {
        setup(title, text, ButtonType.Retry);
        m_finishDel = del;
    }
    public void OpenRetryTop(string title, string text, Action retryDel, Action topDel = null)
    {
        setup(title, text, ButtonType.RetryTop);
        // Retry runs retryDel through onFinish. Top runs topDel and then jumps to the top scene.
        m_finishDel = retryDel;
        m_topDel = topDel;
    }
    public void OpenTop(string title, string text, Action topDel = null)
    {
        setup(title, text, ButtonType.Top);
        m_topDel = topDel;
    }
}
