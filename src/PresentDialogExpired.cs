/*
 * A caution dialog whose text is a fixed line, then a newline, then the body given through
 * Set(string). The base reapplies Set on every In, so a new body shows on the next In.
 */
using UnityEngine;
using PrideRia;

public class PresentDialogExpired : PresentDialogBase {
	override protected UIDialog Create(GameObjectDelegate finish_) {
		return UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1592), "Prefab/UI/Dialog/DialogContM_Text", UIDialog.Button.S_Mi, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), finish_,App.UI.Front,"Present");
	}

	private string m_body;
	
	override protected void Set(UIDialog dialog_) {
		var content = dialog_.ui.GetComponent<UIDialogText>();
		var text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1593);
		content.label.text = text + "\n" + m_body;
	}

	public PresentDialogExpired Set(string body_) {
		m_body = body_;
		return this;
	}
}
