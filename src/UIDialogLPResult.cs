/*
 * Titles the LP result dialog by formatting the used item's type into a title string, fills the
 * result item component with the item info, then plays the base dialog's In.
 */
using UnityEngine;

/// <summary>
/// LP回復アイテム回復結果リザルトダイアログ
/// <para></para>
/// 何のアイテムを何個使用したかの情報をダイアログに渡してインするメソッドを保持する
/// </summary>
public class UIDialogLPResult : UIDialog
{
    #region メソッド

    /// <summary>
	/// インする
	/// </summary>
    /// <param name="m_item">ダイアログ情報</param>
    public void In(UIDialogRecoverManager.UseItemInfo m_item)
    {
        // タイトルを受け取ったtypeで
        string title = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title03);
        base.title.label.text = string.Format(title, m_item.typeString);

        var comp = ui.GetComponent<UIDialogResultItem>();
        comp.Init(m_item);
        base.In();
    }
    #endregion
}
