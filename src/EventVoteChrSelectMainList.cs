/*
 * Builds the scrolling list of characters to cheer for and handles taps on their icons. SetUp sets
 * the heading by vote section and asks the scroll camera to fill CharaLength items through
 * setItem. A tapped icon does nothing until ClickItem stores a move delegate. That delegate
 * receives the scene change as a continuation to run when it is done.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventVoteChrSelectMainList : EventVoteChrSelectMainBase {
	[SerializeField]
	private UILabel m_title;

	[SerializeField]
	private UIScrollViewCamera m_camera;

	[SerializeField]
	private GameObject m_linkItem;

	[SerializeField]
	private GameObject m_item;

	private EventVoteChrSelectData m_data;

	private Action<Action> m_moveDel;

	public override void SetUp(EventVoteChrSelectData data_) {
		m_data = data_;
		create();
    }

	public void ClickItem(Action<Action> moveDel_) {
		m_moveDel = moveDel_;
	}

	private void create() {
		createTitile();
		createItems();
	}

	private void createTitile() {
		if (m_data.Section != Sys.VoteSection.End) { m_title.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Heading01); }
		else { m_title.text = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Heading02); }
	}

	private void createItems() {
		int size = m_data.CharaLength;
        AppUIManager.CreateInstance("Prefab/UI/Event/Event_Vote_ChrSelect_Item.prefab",m_item, m_data.TagName);
        m_camera.OnStart(m_item, size, m_data.TagName, setItem);
    }

    /// <summary>
    /// The item script sits on the first child of each scroll item and receives iconClick as its
    /// tap callback.
    /// </summary>
    void setItem(int idx_, GameObject obj_) {
        EventVoteChrSelectItemMain setItem = obj_.transform.GetChild(0).GetComponent<EventVoteChrSelectItemMain>();
        setItem.SetUp(m_data, idx_, obj_, iconClick);
    }

    private void iconClick(EventVoteChrSelectData.CharaData charaData_) {
        if(m_moveDel != null) {
            m_moveDel(() => {
                var param = new KeyValuePair<string, object>[] {
                    new KeyValuePair<string, object>("event_id" , m_data.EventId	),
                    new KeyValuePair<string, object>("chara_id" , charaData_.charaId	),
                };
                // The parameters come from the data and the tapped character, so the next screen
                // opens on that character.
                AppSceneManager.Next(AppScreen.ScreenType.Mypage_EventVoteChrMain, param);
            });
       }
    }

    public delegate void IconClickDel(EventVoteChrSelectData.CharaData data_);
}
