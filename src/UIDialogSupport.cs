using UnityEngine;

/// <summary>
/// サポートダイアログ (DialogContW_Support, its buttons in UIDialogSupportItem): the first button
/// opens the frequently asked questions (Su_Btn01), the fourth the inquiry dialog (Su_Btn04).
/// </summary>
public class UIDialogSupport : UIDialog
{
	private UIDialogWebView m_beforeInquiryDialog;
	private UIDialogInquiry m_inquiryDialog;

	/// <summary>
	/// Called once by the builder; each sub-dialog is made on first use and kept.
	/// </summary>
	public void Additional(string tagName)
	{
		UIDialogSupportItem item = ui.GetComponent<UIDialogSupportItem>();
		AppClickSoundEventClick.Get(item.btn01Col.gameObject).onClick += delegate (GameObject go)
		{
			if (m_beforeInquiryDialog == null)
			{
				m_beforeInquiryDialog = UIDialogManager.CreateWebView(null, (int)AppWebViewManager.URLType.BeforeInquiry, tagName);
			}
			m_beforeInquiryDialog.In();
		};
		AppClickSoundEventClick.Get(item.btn04Col.gameObject).onClick += delegate (GameObject go)
		{
			if (m_inquiryDialog == null)
			{
				m_inquiryDialog = UIDialogManager.CreateInquiry(null, App.UI.Fore, tagName);
			}
			m_inquiryDialog.In();
		};
	}
}
