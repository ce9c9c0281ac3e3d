/*
 * Fills the header panel of one challenge tab: the bottom text, a speech balloon, a cleared/total
 * counter and a receive button. The button's colour and collider follow whether unreceived rewards
 * exist. Setup drives all of this for the given type. It reads user progress from SysUser and
 * totals from SysMaster, and for Limited it also uses the character and string IDs held by the
 * AppSceneChallenge scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;

public class ChallengeInfo : CommonAnimatorObject {
	/// <summary>
	/// Indexes into the colour containers: 0 gives the enabled look and 1 the disabled one. The
	/// balloon reuses them to style the manager versus a character.
	/// </summary>
	const int OnColorIndex  = 0;
	const int OffColorIndex = 1;

	[SerializeField] UILabel m_labelMain           = null;
    [SerializeField] UILabel m_labelListNum        = null;
	[SerializeField] UILabel m_labelBalloon        = null;
	[SerializeField] UILabel m_balloonLabelName    = null;

	[SerializeField] PrideRia.UILabelColorContainer m_balloonLabelColor  = null;
	[SerializeField] PrideRia.WidgetColorContainer  m_balloonWidgetColor = null;

	[SerializeField] BoxCollider m_btnCol  = null;

	[SerializeField] PrideRia.UILabelColorContainer m_btnLabelColor  = null;
	[SerializeField] PrideRia.WidgetColorContainer  m_btnWidgetColor = null;

	AppSceneChallenge.ChallengeType m_type;

    public void Setup( AppSceneChallenge.ChallengeType currentType, System.Action onClick = null )
    {
		setBottomText(currentType);
		setBalloonText(currentType);
        setListLabel(currentType);
		// Registers onClick on the button collider's click-sound event only when a callback is
		// supplied.
		if (onClick != null) {
			AppClickSoundEventOk.Get (m_btnCol.gameObject).onClick += (go) => {
				if (onClick != null)
					onClick ();
			};
		}
		// Runs last, after the texts, so the button reflects the unreceived rewards at the time of
		// Setup.
		setupButton (currentType);
	}

	public void setupButton(AppSceneChallenge.ChallengeType m_type)
	{
		List<int> idList = ChallengeUtil.GetNonReceiveIdList(m_type);
		// An empty list of unreceived IDs disables the button; one or more IDs enable it.
		EnableButton(idList.Count != 0);
	}

	public void EnableButton(bool enable)
	{
		int colorIndex = enable ? OnColorIndex : OffColorIndex;
		m_btnLabelColor.ApplyColorIndex  = colorIndex;
		m_btnWidgetColor.ApplyColorIndex = colorIndex;
		// Disabling the collider is what stops clicks; the colour indexes only change the look.
		m_btnCol.enabled = enable;
	}

	void setBottomText(AppSceneChallenge.ChallengeType type)
	{
		switch (type) {
		// Any type not listed leaves the label text unchanged.
		case AppSceneChallenge.ChallengeType.Daily  : m_labelMain.text = SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Text01_1); break;
		case AppSceneChallenge.ChallengeType.Weekly : m_labelMain.text = SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Text01_2); break;
		case AppSceneChallenge.ChallengeType.Limited: m_labelMain.text = SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Text01_4); break;
		}
	}

	void setBalloonText(AppSceneChallenge.ChallengeType type)
	{
		switch (type)
		{
		case AppSceneChallenge.ChallengeType.Daily:
		case AppSceneChallenge.ChallengeType.Weekly:
			m_balloonLabelName.text = SysString.GetCommon(FixedStringAppStringCmn.ID.Manager);
			m_labelBalloon.text = SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_ManagerText);
			m_balloonLabelColor.ApplyColorIndex = OnColorIndex;
			m_balloonWidgetColor.ApplyColorIndex = OnColorIndex;
			break;
		case AppSceneChallenge.ChallengeType.Limited:
			// Character 41 gets the manager name and the On colours; any other character gets its
			// own first name and the Off colours. In both cases the balloon text comes from the
			// scene's StringID.
			int charaID = AppScene<AppSceneChallenge>.Instance.CharaID.Value;
			if (charaID == 41)
			{
				m_balloonLabelName.text = SysString.GetCommon(FixedStringAppStringCmn.ID.Manager);
				m_labelBalloon.text = SysString.GetChallenge(AppScene<AppSceneChallenge>.Instance.StringID.Value);
				m_balloonLabelColor.ApplyColorIndex  = OnColorIndex;
				m_balloonWidgetColor.ApplyColorIndex = OnColorIndex;
			}
			else
			{
				m_balloonLabelName.text = SysString.GetCharaFirstName(AppScene<AppSceneChallenge>.Instance.CharaID.Value);
				m_labelBalloon.text = SysString.GetChallenge(AppScene<AppSceneChallenge>.Instance.StringID.Value);
				m_balloonLabelColor.ApplyColorIndex  = OffColorIndex;
				m_balloonWidgetColor.ApplyColorIndex = OffColorIndex;
			}
			break;
		}
	}

    private void setListLabel(AppSceneChallenge.ChallengeType type)
    {
        int clearNum = 0;
        int listNum = 0;
        switch (type)
        {
            case AppSceneChallenge.ChallengeType.Daily:
                {
                    // A null user array leaves the count at 0, while the total still comes from
                    // the master table.
                    if (SysUser.Instance.u_task_daily != null)
                    {
                        // Counts only non-null entries whose clear_flag is 1, over the master
                        // table length. For example, 3 cleared out of 10 master daily tasks shows
                        // "3/10".
                        for (int i = 0, max = SysUser.Instance.u_task_daily.Length; i < max; i++)
                        {
                            UTaskDaily.UTaskDailyObject obj = SysUser.Instance.u_task_daily[i];
                            if (obj != null)
                            {
                                if (obj.clear_flag == 1)
                                {
                                    clearNum++;
                                }
                            }
                        }
                    }
                    listNum = SysMaster.Instance.m_task_daily.Length;
                }
                break;
            case AppSceneChallenge.ChallengeType.Weekly:
                {
                    if (SysUser.Instance.u_task_weekly != null)
                    {
                        for (int i = 0, max = SysUser.Instance.u_task_weekly.Length; i < max; i++)
                        {
                            UTaskWeekly.UTaskWeeklyObject obj = SysUser.Instance.u_task_weekly[i];
                            if (obj != null)
                            {
                                if (obj.clear_flag == 1)
                                {
                                    clearNum++;
                                }
                            }
                        }
                    }
                    listNum = SysMaster.Instance.m_task_weekly.Length;
                }
                break;
            case AppSceneChallenge.ChallengeType.Limited:
                {
                    if (SysUser.Instance.u_task_limited != null)
                    {
                        for (int i = 0, max = SysUser.Instance.u_task_limited.Length; i < max; i++)
                        {
                            UTaskLimited.UTaskLimitedObject obj = SysUser.Instance.u_task_limited[i];
                            if (obj != null)
                            {
                                if (obj.clear_flag == 1)
                                {
                                    clearNum++;
                                }
                            }
                        }
                    }
                    listNum = SysMaster.Instance.m_task_limited.Length;
                }
                break;
        }
        setListLabel(clearNum, listNum);
    }

    private void setListLabel(int clearNum, int listNum)
    {
        m_labelListNum.text = clearNum + "/" + listNum;
    }
}
