/*
 * Reward dialog for music: it shows the music name in the TitleList 1826 template, with a close
 * button and a second button bound to the move handler.
 */
using UnityEngine;

public class MenuTitleListDialogRewardMusic : MenuTitleListDialogBaseReward
{
	private string m_musicName;

	/// <summary>
	/// Same layout as the item reward dialog; only the second button's label and the text template
	/// differ.
	/// </summary>
	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.Create(
			window_: UIDialog.Window.Small,
			icon_: UIDialog.Icon.Reward,
			title_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1823),
			path_: "Prefab/UI/Dialog/DialogContS_Text",
			buttonType_: UIDialog.Button.L_Mi_Po,
			labelYes_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921),
			yes_: finish_,
			labelNo_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1827),
			no_: m_moveDel,
			layer_: App.UI.Fore,
			tagName_: "TitleList"
		);
	}
	protected override void Set(UIDialog dialog_)
	{
		var label = dialog_.ui.GetComponent<UIDialogText>();
		label.label.text = string.Format(
			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1826),
			m_musicName
		);
	}

	/// <summary>
	/// Store the name before the dialog is filled; returns this for chaining.
	/// </summary>
	public MenuTitleListDialogRewardMusic Set(string musicName_)
	{
		m_musicName = musicName_;
		return this;
	}
}
