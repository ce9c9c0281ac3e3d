/*
 * Sets a dialog title's text and belt icon; each setter does nothing while its inspector reference
 * is unassigned. The sprite name comes from UIDialogManagerBase.GetBeltIconName for the given
 * UIDialog.Icon value.
 */
using UnityEngine;

public class UIDialogTitle : MonoBehaviour
{
    [Header("タイトルのラベル")]
    public UILabel label;
    [Header("タイトルのアイコン")]
    public UISprite icon;

    /// <summary>
    /// タイトルのテキストのセット
    /// </summary>
    /// <param name="text"></param>
    public void SetText(string text)
    {
        if (this.label != null)
        {
            this.label.text = text;
        }
    }

    /// <summary>
    /// タイトルの帯のアイコンのセット
    /// </summary>
    /// <param name="iconType"></param>
    public void SetIcon(UIDialog.Icon iconType)
    {
        if (this.icon != null)
        {
            //アイコンタイプからスプライト名取得する関数を使いたかったので、UIDIalogManagerBaseのstaticでアイコン名取得する関数を使う
            this.icon.spriteName = UIDialogManagerBase.GetBeltIconName(iconType);
        }
    }
}
