using UnityEngine;
using PrideRia;

/// <summary>
/// A small caution dialog with a fixed title and text and a single close button. The button plays
/// the out animation and then runs the finish delegate.
/// </summary>
public class PresentDialogLimitAll : PresentDialogBase {
	override protected UIDialog Create(GameObjectDelegate finish_) {
		return UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1590), "Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Mi, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), finish_,App.UI.Front,"Present");
	}
	
	override protected void Set(UIDialog dialog_) {
		var content = dialog_.ui.GetComponent<UIDialogText>();
		content.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1591);
	}
}
