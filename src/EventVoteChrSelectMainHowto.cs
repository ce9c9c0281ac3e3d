/*
 * Sets up the how-to button, which is hidden at End and reopens the sub tutorial when tapped.
 */
using System;
using UnityEngine;

[Serializable]
public class EventVoteChrSelectMainHowto : EventVoteChrSelectMainBase {
	[SerializeField]
	private CommonButton m_btn;

	private EventVoteChrSelectData m_data;

    public override void SetUp(EventVoteChrSelectData data_) {
        m_data = data_;
        init();
    }

    private void init() {
        if (m_data.Section != Sys.VoteSection.End) { setUp(); }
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
            // Passing send_ as false skips the IsSub check in the tutorial's isEnable, so this tap
            // always shows it, unlike the automatic showing in the main screen's begin.
            AppScene<AppSceneEventVoteChrSelect>.Instance.TutorialSub.In(null, false);
        });
    }
}
