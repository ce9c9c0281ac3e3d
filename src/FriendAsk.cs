/*
 * Drives the friend-request list tab. It supplies the item prefab path and the entries held in
 * AppSceneFriend.DataManager.Asks, keeps the cancel-all button usable only while that list has
 * entries, and updates the parent's count label. Tapping an entry opens a Cancel-type confirmation
 * for that player. The cancel-all button opens a shared No/Yes caution dialog whose confirming
 * callback calls AppSceneFriend.RequestCancelAll.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>フレンド申請リスト</summary>
public class FriendAsk : FriendItem
{
    [SerializeField]
    CommonButton m_buttonAllCancel;

    UIDialogSimple m_dialogCancel;

    //- public ------------------------------
    public override AppSceneFriend.ItemType GetType()
    {
        return AppSceneFriend.ItemType.Ask;
    }

    public override string GetPath()
    {
        return "Prefab/UI/Friend/Friend_Ask_Item.prefab";
    }

    public override List<FriendData> GetFriendData()
    {
        return AppSceneFriend.DataManager.Asks;
    }

    //- protected ---------------------------
    protected override void onAwake()
    {
        m_buttonAllCancel.SetDelegate(onClickAllCancel);
    }

    protected override void refresh()
    {
        var l = AppSceneFriend.DataManager.Asks;

        // Greying out and the collider are both set from the same empty test, so an empty list
        // shows a disabled button that also ignores taps.
        m_buttonAllCancel.SetGreyedOut(l.Count == 0);
        m_buttonAllCancel.EnableCollider(!(l.Count == 0));
    }

    protected override void resetLabel(bool playOn)
    {
        var l = AppSceneFriend.DataManager.Asks;
        Parent.SetListNumber(SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_AskNumber),
                             l.Count, 99, true, playOn);
    }

    protected override void onItemMain(FriendData data, FriendScrollItem item)
    {
        // Data holds the tapped entry before the Cancel-type confirmation opens for it.
        Data = data;
        MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();

        AppSceneFriend.OpenDialogConfirm(data, AppSceneFriend.RequestType.Cancel);
    }

    //- private -----------------------------
    void onClickAllCancel(CommonButton.State state)
    {
        // The dialog is built on the first tap and kept in m_dialogCancel; later taps only show it
        // again.
        if(m_dialogCancel == null)
        {
            var title = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Title20);
            var text = SysString.GetFriend(FixedStringAppStringFriend.ID.Fr_Dialog_Text21);

            m_dialogCancel = UIDialogManager.CreateSimple_NoYes
            (
                UIDialog.Icon.Caution,
                title,
                text,
                (go) =>
                {
                    m_dialogCancel.Out();
                },
                (go) =>
                {
                    // The second callback closes the dialog and sends the cancel-all request only
                    // from the close-completion callback, so the request follows the dialog's
                    // exit.
                    m_dialogCancel.Out
                    (
                        (go2) =>
                        {
                            AppSceneFriend.RequestCancelAll();
                        }
                    );
                },
                App.UI.Front, "Friend"
            );
        }

        m_dialogCancel.In();
    }
}
