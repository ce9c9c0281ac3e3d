/*
 * Confirmation dialog for friend actions: it shows one player's card and, on close, sends the
 * matching request to AppSceneFriend only if the player confirmed. create builds the dialog
 * synchronously, initializes the card view and yes/no handling, and calls the caller's delegate
 * before showing it. Setup(data, type) then picks the texts and the finish callback. onOk and
 * onCancel record the answer in IsOk, which that callback reads.
 */
using System;
using UnityEngine;

/// <summary>フレンドダイアログ確認</summary>
public class FriendDialogConfirm : LoadingRequestDialog
{
    [SerializeField]
    AppSceneFriend.CardInfo m_card;
    [SerializeField]
    UILabel m_labelText;

    FriendData m_data;
    Action     m_requestDel;

    //- public ------------------------------
    public bool IsOk
    {
        // Reset to false by Setup(data) and set by onOk or onCancel, so a finish callback sees
        // only the latest answer.
        get; private set;
    }

    public static void CreateIn(Action<FriendDialogConfirm> del)
    {
        create("Friend", del);
    }

    /// <summary>ダイアログ作成</summary>
    public static void CreateIn(string title, string text, string tagName, System.Action finishDel, Action<FriendDialogConfirm> del)
    {
        // title, text and finishDel are applied before del runs, so a Setup(data, type) call
        // inside del replaces FinishDel with its own callback.
        Action<FriendDialogConfirm> delFunc = ui =>
        {
            ui.Dialog.title.label.text = title;
            ui.m_labelText.text = text;
            ui.FinishDel = finishDel;
            del(ui);
        };

        create(tagName, delFunc);
    }

    /// <summary>ダイアログ作成</summary>
    static void create(string tagName, Action<FriendDialogConfirm> del)
    {
        var request = LoadingRequestDialog.CreateDialog(UIDialog.Window.Middle, UIDialog.Icon.Caution, UIDialog.Button.L_Ne_Po, "", "Prefab/UI/Friend/DialogContM_ConfirmFriend.prefab", App.UI.Front, tagName);
        var dialog  = request.Dialog;
        // The prefab must carry a FriendDialogConfirm component on the dialog's content object.
        var ui      = dialog.ui.GetComponent<FriendDialogConfirm>();
        ui.Init();
        ui.SetDialogYesNo(dialog);
        del(ui);
        dialog.In();
    }

    /// <summary>初期化</summary>
    public void Init(string tagName = "Friend", System.Action<FriendData.Card> openProfileDel = null)
    {
        m_card.Init(false, tagName, openProfileDel);
    }

    /// <summary>セットアップ</summary>
    public void Setup(FriendData data, AppSceneFriend.RequestType type)
    {
        // Resets IsOk and binds the player card first; each case then sets the text ids and a
        // FinishDel that sends its request only if IsOk is true.
        this.Setup(data);

        FixedStringAppStringFriend.ID title;
        FixedStringAppStringFriend.ID text;
        switch(type)
        {
            case AppSceneFriend.RequestType.Delete:
                title = FixedStringAppStringFriend.ID.Fr_Dialog_Title01;
                text  = FixedStringAppStringFriend.ID.Fr_Dialog_Text01;
                FinishDel = () =>
                {
                    if(IsOk)
                    {
                        // m_data is read when the dialog finishes, so the request uses whichever
                        // entry the latest Setup stored.
                        AppSceneFriend.RequestDelete(m_data.playerId);
                    }
                };
                break;

            case AppSceneFriend.RequestType.Cancel:
                title = FixedStringAppStringFriend.ID.Fr_Dialog_Title05;
                text  = FixedStringAppStringFriend.ID.Fr_Dialog_Text05;
                FinishDel = () =>
                {
                    if(IsOk)
                    {
                        AppSceneFriend.RequestCancel(m_data.playerId);
                    }
                };
                break;

            case AppSceneFriend.RequestType.Deny:
                title = FixedStringAppStringFriend.ID.Fr_Dialog_Title09;
                text  = FixedStringAppStringFriend.ID.Fr_Dialog_Text09;
                FinishDel = () =>
                {
                    if(IsOk)
                    {
                        AppSceneFriend.RequestDeny(m_data.playerId);
                    }
                };
                break;

            case AppSceneFriend.RequestType.Agree:
                title = FixedStringAppStringFriend.ID.Fr_Dialog_Title07;
                text  = FixedStringAppStringFriend.ID.Fr_Dialog_Text07;
                FinishDel = () =>
                {
                    if(IsOk)
                    {
                        AppSceneFriend.RequestAgree(m_data.playerId);
                    }
                };
                break;

            case AppSceneFriend.RequestType.Request:
                title = FixedStringAppStringFriend.ID.Fr_Dialog_Title13;
                text  = FixedStringAppStringFriend.ID.Fr_Dialog_Text14;
                FinishDel = () =>
                {
                    if(IsOk)
                    {
                        AppSceneFriend.RequestRequest(m_data.playerId);
                    }
                };
                break;

            default:
                // Unknown types assert and return, leaving the title, text and FinishDel as they
                // were.
                App.Assert(false);
                return;
        }

        this.Dialog.title.label.text = SysString.GetFriend(title);
        m_labelText.text = SysString.GetFriend(text);
    }

    /// <summary>セットアップ</summary>
    public void Setup(FriendData data)
    {
        this.IsOk = false;

        m_data = data;
        m_card.Setup(data);
    }

    //- protected ---------------------------
    protected override bool onCancel()
    {
        // Only the answer is recorded here; the request itself is sent by FinishDel.
        this.IsOk = false;
        return true;
    }

    protected override bool onOk()
    {
        this.IsOk = true;
        return true;
    }
}
