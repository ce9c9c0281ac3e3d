/*
 * Titles the result dialog by formatting the used item's type into a title string, fills the
 * result item component through its EXP setup, then plays the base In.
 */
using UnityEngine;

public class UIDialogEXPResult : UIDialog
{
    /// <summary>
	/// インする
	/// </summary>
    /// <param name="m_item">ダイアログ情報</param>
    public void In(UIDialogRecoverManager.UseItemInfo m_item)
    {
        // タイトルを受け取ったtypeで
        string title = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Exp_Title02);
        base.title.label.text = string.Format(title, m_item.typeString);

        var comp = ui.GetComponent<UIDialogResultItem>();
        comp.InitEXP(m_item);
        base.In();
    }
}
