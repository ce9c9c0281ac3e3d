using UnityEngine;
using PrideRia;

/// <summary>
/// A small caution dialog with a close button and two extra buttons. The ToMember button is wired
/// to m_moveDel and the ToExtend button to m_moveDel2. Both must be set before the first In.
/// </summary>
public class PresentDialogLimitCard : PresentDialogBaseMove {
	override protected UIDialog Create(GameObjectDelegate finish_) {
		return UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1414), "Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.S_Mi_Po_Po, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), finish_,SysString.GetCommon(FixedStringAppStringCmn.ID.ToMember),m_moveDel, SysString.GetCommon(FixedStringAppStringCmn.ID.ToExtend), m_moveDel2,App.UI.Front,"Present");
	}
	
	override protected void Set(UIDialog dialog_) {
		var content = dialog_.ui.GetComponent<UIDialogText>();
		content.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present, 1415);
		// The right button is enabled only while SysUser.CardCountMax is below
		// Sys.CardListCountMax. For example, 300 against a limit of 500 enables it.
		if (SysUser.CardCountMax < Sys.CardListCountMax) {
			dialog_.button.Enable(CommonDialogButton.Position.Right, true);
		}
		else {
			dialog_.button.Enable(CommonDialogButton.Position.Right, false);
		}
	}
}
