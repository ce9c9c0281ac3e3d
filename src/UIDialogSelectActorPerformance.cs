// ======================================================================================
/// <summary>
/// UIDialogSelectActorPerformance.cs
/// メンバー選択ダイアログ
/// アルバムモード
/// ======================================================================================
public class UIDialogSelectActorPerformance : UIDialogMemberChangeAlbum
{
    #region メソッド
    /// <summary>
    /// タップしたら
    /// </summary>
    override protected void onClick(int card_id)
    {
        // Every tap selects, with no grey-out check. Out plays, and its end callback passes
        // card_id to the select callback, then runs the finish callback.
        Out(
            go =>
            {
                if (m_selectFinishDel != null)
                {
                    m_selectFinishDel(card_id);
                }
                if (m_finishDel != null)
                {
                    m_finishDel();
                }
            }, null);
    }
    #endregion
}
