/*
 * Reward dialog for an item. Its text names the received item with its number and unit, and
 * besides the close button it offers a second button that runs the stored move handler.
 */
using UnityEngine;

public class MenuTitleListDialogRewardItem : MenuTitleListDialogBaseReward
{
	private string m_itemName;
	private string m_num;
	private string m_suffix;

	/// <summary>
	/// Yes closes through finish_; No runs m_moveDel, which MenuTitleListMain sets to leave for the
	/// present list.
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
			labelNo_: PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 1825),
			no_: m_moveDel,
			layer_: App.UI.Fore,
			tagName_: "TitleList"
		);
	}
	protected override void Set(UIDialog dialog_)
	{
		var label = dialog_.ui.GetComponent<UIDialogText>();

		label.label.text = string.Format(
			PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.TitleList, 1824),
			m_itemName,
			m_num,
			m_suffix
		);
	}


	/// <summary>
	/// Stores the values the protected Set reads when it fills the dialog, and returns this so
	/// calls can chain.
	/// </summary>
	public MenuTitleListDialogRewardItem Set(string itemName_, string num_, string suffix_)
	{
		m_itemName = itemName_;
		m_num = num_;
		m_suffix = suffix_;
		return this;
	}
}
