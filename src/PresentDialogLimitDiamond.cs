using UnityEngine;
using PrideRia;

/// <summary>
/// A small caution dialog with a close button and one extra button labeled with a present string.
/// That button runs m_moveDel, which must be set before the first In.
/// </summary>
public class PresentDialogLimitDiamond : PresentDialogBaseMove {
	override protected UIDialog Create(GameObjectDelegate finish_) {
		return UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1588), "Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Mi_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), finish_, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1420),m_moveDel,App.UI.Front,"Present");
	}

	override protected void Set(UIDialog dialog_) {
		var content = dialog_.ui.GetComponent<UIDialogText>();
		content.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1589);
	}
}
