/*
 * Shows the vote data's update time on the select screen, and hides the whole group once the
 * section is End.
 */
using System;
using UnityEngine;

[Serializable]
public class EventVoteChrSelectMainUpdateTime : EventVoteChrSelectMainBase {
	[SerializeField]
	private GameObject m_parent;

    [SerializeField]
    private UILabel m_explain;

    [SerializeField]
    private UILabel m_time;

	private EventVoteChrSelectData m_data;

	public override void SetUp(EventVoteChrSelectData data_) {
		m_data = data_;
		check();
    }

	private void check() {
		if (m_data.Section != Sys.VoteSection.End) { setUp(); }
		else {
			m_parent.SetActive(false);
		}
	}

	private void setUp() {
		setTime();
		setExplain();
	}

	private void setTime() {
		// The format comes from Sys.GetFixedString, or from the label's own text when that returns
		// null; UpDateTime fills its placeholder.
		string format = Sys.GetFixedString(m_time);
		if (format == null) { format = m_time.text; }
		m_time.text =  string.Format(format, m_data.UpDateTime);
	}

	private void setExplain() {
	}
}
