/*
 * Single-button dialog that reports a title was set, inserting the stored title name into the
 * TitleList 1822 template.
 */
using UnityEngine;

public class MenuTitleListDialogSet : MenuTitleListDialogBase
{
	private string m_titleName;

	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		// No icon and only a close button; finish_ runs when it is pressed.
		return UIDialogManager.Create(
			window_: UIDialog.Window.Small,
			icon_: UIDialog.Icon.None,
			title_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1821),
			path_: "Prefab/UI/Dialog/DialogContS_Text",
			buttonType_: UIDialog.Button.S_Mi,
			labelYes_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
			yes_: finish_,
			layer_: App.UI.Fore,
			tagName_: "TitleList"
		);
	}

	protected override void Set(UIDialog dialog_)
	{
		var label = dialog_.ui.GetComponent<UIDialogText>();
		label.label.text = string.Format(
			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1822),
			m_titleName
		);
	}

	/// <summary>
	/// Store the name before the dialog fills its text; returns this so the call can chain.
	/// </summary>
	public MenuTitleListDialogSet Set(string titleName_)
	{
		m_titleName = titleName_;
		return this;
	}
}
