// ======================================================================================
/// <summary>
/// UIDialogSelectActor.cs
/// メンバー選択ダイアログ
/// ======================================================================================
using Comm.Core.Api.GenericObjects.User.UCard;

using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;

/// <summary>
/// Turns a card tap in the member change dialog into a selection that closes the dialog.
/// </summary>
public class UIDialogSelectActor : UIDialogMemberChange
{
    #region メソッド
    /// <summary>
    /// タップしたら
    /// </summary>
    override protected void onClick(UCardObject u_card)
    {
        // Taps on greyed-out cards do nothing. Otherwise Out plays, and when it invokes its
        // callback the card's card_no goes to the select callback, then the finish callback runs.
        var virtualData = MonoSingleton<CardIconManager>.Instance.GetVirtualData(u_card);
        if (!virtualData.tempData.greyedOut)
        {
            Out(
                go =>
                {
                    if (m_selectFinishDel != null)
                    {
                        m_selectFinishDel(u_card.card_no);
                    }
                    if (m_finishDel != null)
                    {
                        m_finishDel();
                    }
                }, null);
        }
    }
    #endregion
}
