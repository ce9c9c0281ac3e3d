/*
 * Shows a small caution dialog for a voice the player has not obtained. The negative button runs
 * the caller's finish delegate, the positive one runs the inherited m_moveDel, and Set fills the
 * text body from the voice string table.
 */
using PrideRia;

/// <summary>
/// 未入手ボイスダイアログ.
/// </summary>
public class MenuVoiceDialogNotGet : MenuVoiceDialogBaseMove {
    protected override UIDialog Create(GameObjectDelegate finish_) {
        return UIDialogManager.Create(
            /* type   */ UIDialog.Window.Small,
            /* icon   */ UIDialog.Icon.Caution,
            /* title  */ FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8299),
            /* body   */ "Prefab/UI/Dialog/DialogContS_Text.prefab".Replace(".prefab", string.Empty),
            /* button */ UIDialog.Button.S_Mi_Po, 
            /* No.    */ FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
            /* No.    */ finish_,
            /* Yes.   */ FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8301),
            /* Yes.   */ this.m_moveDel,
            /* up     */ App.UI.Front,
            /* seType */ "Present"
        );
    }

    /// <summary>
    /// セットアップ.
    /// </summary>
    protected override void Set(UIDialog dialog_) {
        // The body prefab must carry a UIDialogText component.
        var s = dialog_.ui.GetComponent<UIDialogText>();
        s.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Voice, 8300);
    }
}
