/*
 * Shows an information dialog with one close button that announces the interim result date given
 * through Set(string).
 */
using static Sys;

/// <summary>
/// 投票：中間発表
/// </summary>
public class EventVoteChrSelectDialogAnnounce : EventVoteChrSelectDialogBase
{
	string m_title;
	string m_body;
	/// <summary>
	/// 発表日
	/// </summary>
	string m_resultDate;
	
	/// <summary>
	/// Runs only when the base creates the dialog, so Set(string) must come before the first In; a
	/// later date does not change an existing body.
	/// </summary>
	protected override UIDialog Create( GameObjectDelegate finish_)
    {
		m_title = SysString.GetEvent(
			FixedStringAppStringEvent.ID.Ev_Vo_Btn01
		);

		m_body = string.Format( 
			SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Text12),
			m_resultDate
		);
		
		return UIDialogManager.CreateSimple(
			UIDialog.Window.Small,
			UIDialog.Icon.Info,
			m_title,
			m_body,
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			finish_,
			null,
			null,
			App.UI.Front,
			"EventVoteChrSelect"
		);
	}

	protected override void Set(UIDialog dialog_)
	{
	}
	
	public void Set(
	string resultDate_
	)
	{
		m_resultDate = resultDate_;
	}
}
