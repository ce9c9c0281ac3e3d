/*
 * Fills and opens the event reward list dialog through its scroll component. Init must run first,
 * because both openers use the scroll component it looks up. Each opener loads data into the
 * scroll, opens the dialog, then resets the scroll for a tab.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Others.RankingBorderInfo;
using Comm.Core.Api.GenericObjects.Master.MEvent;

public class UIDialogRewardList : UIDialog
{
    // Scrollスクリプト
    UIDialogRewardListScrollMain        m_scrollMainScript = null;

    public void Init(int eventID, string tagName)
    {
        m_scrollMainScript = ui.GetComponent<UIDialogRewardListScrollMain>();
        m_scrollMainScript.Init(eventID, tagName);

        MEventObject petitObj = SysMaster.GetPetitEventObject();

        if (petitObj != null)
        {
            MEventObject eventObj = SysMaster.GetEventObjectPassEventId(eventID);

            // The title changes only when a petit event exists and the given event is itself of
            // the Petit type.
            if (eventObj.event_type == (int)Sys.EventType.Petit)
            {
                string statusTitle = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title16);
                title.SetText(statusTitle);
            }
        }
    }

    public void In(UIDialogRewardListScrollMain.RewardTab rewardTab, RankingBorderInfoObject[] rankingBorderInfoObject, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // The point and ranking outing-top tabs clear the scroll's sort; every other tab calls
        // SetLoop instead.
        bool enableLoop = (
                rewardTab == UIDialogRewardListScrollMain.RewardTab.PointOutingTop ||
                rewardTab == UIDialogRewardListScrollMain.RewardTab.RankingOutingTop
            );

        if (enableLoop)
        {
            m_scrollMainScript.ClearSort();
        }
        else
        {
            m_scrollMainScript.SetLoop();
        }

        m_scrollMainScript.Body = rankingBorderInfoObject;

        base.In(finishDel, updateDel);

        // Runs after the dialog opens, so the list is rebuilt from Body for the chosen tab.
        m_scrollMainScript.AllReset(rewardTab);
    }

    public void InOutingMap(Sys.OutingSpot spot, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_scrollMainScript.SetOutingSpotList(spot);

        base.In(finishDel, updateDel);

        m_scrollMainScript.AllReset(UIDialogRewardListScrollMain.RewardTab.PointOutingMap);
    }
}
