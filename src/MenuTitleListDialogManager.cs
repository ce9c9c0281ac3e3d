/*
 * Creates the four title-list dialogs once and exposes them through read-only properties;
 * MenuTitleListMain builds one in createDialogs and sets the move handlers of the two reward
 * dialogs.
 */
using Comm.Core.Api.Title;

/// <summary>メニュー称号リストのダイアログを一箇所にまとめるマネージャー.</summary>
public class MenuTitleListDialogManager
{
	private MenuTitleListDialogSet m_set;
	public MenuTitleListDialogSet Set { get { return m_set; } }

	// 確定につき注意喚起ダイアログ.
	private MenuTitleListDialogConfirm m_confirm;
	public MenuTitleListDialogConfirm Confirm { get { return m_confirm; } }

	// 【その他プレゼントへ】誘導ダイアログ.
	private MenuTitleListDialogRewardItem m_rewardItem;
	public MenuTitleListDialogRewardItem RewardItem { get { return m_rewardItem; } }

	// 【ジュークボックスへ】誘導ダイアログ.
	private MenuTitleListDialogRewardMusic m_rewardMusic;
	public MenuTitleListDialogRewardMusic RewardMusic { get { return m_rewardMusic; } }

	public MenuTitleListDialogManager()
	{
		// Every dialog exists from construction on, so the properties never return null.
		m_set = new MenuTitleListDialogSet();
		m_confirm = new MenuTitleListDialogConfirm();
		m_rewardItem = new MenuTitleListDialogRewardItem();
		m_rewardMusic = new MenuTitleListDialogRewardMusic();
	}
}
