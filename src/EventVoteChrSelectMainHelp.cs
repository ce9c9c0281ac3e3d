/*
 * Sets up the button that opens the cheer point description in a web view, and hides the button
 * once the vote section is End. The web view is created on the first tap and reused afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class EventVoteChrSelectMainHelp : EventVoteChrSelectMainBase {
	[SerializeField]
    private CommonButton m_btn;

	private EventVoteChrSelectData m_data;

	private UIDialogWebView m_dialogWebView;

	public override void SetUp(EventVoteChrSelectData data_) {
		m_data = data_;
		init();
	}

	/// <summary>
	/// At End the button is hidden without a click handler being registered, so it never opens the
	/// web view.
	/// </summary>
	private void init() {
		if(m_data.Section != Sys.VoteSection.End) { setUp(); }
        else {
            m_btn.SetActive(false);
        }
	}

	private void setUp() {
        clickEvent();
        enable();
    }

    private void enable() {
        m_btn.SetGreyedOut(false);
        m_btn.EnableCollider(true);
    }

    private void disable() {
        m_btn.SetGreyedOut(true);
        m_btn.EnableCollider(false);
    }

    private void clickEvent() {
        m_btn.SetDelegate(state_ => {
            webViewOpen();
        });
    }

    private void webViewOpen() {
        if(m_dialogWebView == null) { createWebView(); }
        m_dialogWebView.In(null);
    }

    /// <summary>
    /// Carriage returns and line feeds are stripped from the title string so the dialog title shows
    /// on one line.
    /// </summary>
    private void createWebView() {
        m_dialogWebView = UIDialogManager.CreateWebViewParameter(() => { },
            UIDialog.ParameterType.EventVote, AppWebViewManager.Instance.cheerPointDescriptionURL, m_data.EventId, m_data.TagName);

		string title = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Btn02);
        title = title.Replace("\r", string.Empty).Replace("\n", string.Empty);
        m_dialogWebView.title.label.text = title;

        var param = m_dialogWebView.GetUrlParameter(UIDialog.ParameterType.EventVote, AppWebViewManager.Instance.cheerPointDescriptionURL, m_data.EventId);
        m_dialogWebView.Additional(param);
    }
}
