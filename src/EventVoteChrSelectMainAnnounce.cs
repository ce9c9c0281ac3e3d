/*
 * Sets up the results button on the vote screen. Its label depends on whether the final result is
 * out, and a tap opens either a web view of the cheer results or a dialog showing the middle
 * result date. Both the dialog and the web view are created on the first tap and reused
 * afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class EventVoteChrSelectMainAnnounce : EventVoteChrSelectMainBase {
	[SerializeField]
	private CommonButton m_btn;

	private EventVoteChrSelectData m_data;

	private UIDialogWebView m_dialogWebView;

	private EventVoteChrSelectDialogAnnounce m_dialog;

    public override void SetUp(EventVoteChrSelectData data_) {
        m_data = data_;
		setUp();
    }

	private void setUp() {
        clickEvent();
        enable();
		setLabel();
	}

	private void enable() {
        m_btn.SetGreyedOut(false);
        m_btn.EnableCollider(true);
    }

    private void disable() {
        m_btn.SetGreyedOut(true);
        m_btn.EnableCollider(false);
    }

	private void setLabel() {
		if (!m_data.ResultFinal) { m_btn.SetLabel(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Btn01)); }
		else { m_btn.SetLabel(SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Btn03)); }
	}

	private void clickEvent() {
        m_btn.SetDelegate(state_ => {
			if(m_data.ResultInterval) { webViewOpen(); }
			else { dialogOpen(); }
        });
    }

	private void dialogOpen() {
        if(m_dialog == null) { m_dialog = new EventVoteChrSelectDialogAnnounce(); }
		m_dialog.Set(m_data.MiddleResultDate);
        m_dialog.In();
    }

    private void webViewOpen() {
		if(m_dialogWebView == null) { createWebView(); }
		m_dialogWebView.In(obj => { });
    }

	/// <summary>
	/// Runs once per instance, since webViewOpen reuses m_dialogWebView afterwards; the URL
	/// parameter is built from the same results URL and EventId and then attached with Additional.
	/// </summary>
	private void createWebView() {
		m_dialogWebView = UIDialogManager.CreateWebViewParameter(()=> {},
			UIDialog.ParameterType.EventVote, AppWebViewManager.Instance.cheerResultURL, m_data.EventId, m_data.TagName);

        // The web view title uses the same string IDs as setLabel, so it matches the button text.
        if (!m_data.ResultFinal) { m_dialogWebView.title.label.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Btn01); }
		else { m_dialogWebView.title.label.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Btn03); }

        var param = m_dialogWebView.GetUrlParameter(UIDialog.ParameterType.EventVote, AppWebViewManager.Instance.cheerResultURL, m_data.EventId);
        m_dialogWebView.Additional(param);
    }
}
