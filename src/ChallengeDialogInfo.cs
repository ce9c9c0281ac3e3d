/*
 * Shows a task's details and rewards in the challenge info dialog. It reuses the shared setup of
 * ChallengeItemInfoBase and overrides only how the reward slots are laid out.
 */
using Comm.Core.Api.GenericObjects.Others;
using static Sys;
using UnityEngine;

public class ChallengeDialogInfo : ChallengeItemInfoBase
{
    [SerializeField]
    private UIGrid m_grid;

    [SerializeField]
    private GameObject m_ctrl01;

    [SerializeField]
    private GameObject m_ctrl02;

    protected const int MaxCtrlNum = 2;

    public void Setup(AppSceneChallenge.ChallengeType type, int task_id)
    {
        base.setupBase(type, task_id);
    }

    /// <summary>
    /// Exactly two rewards select the second control group, and any other count uses the first. The
    /// reward-info entry is chosen by count, so two rewards both go to m_rewardItemInfos[1] with
    /// slot indexes 0 and 1. Null entries are skipped but still take up their slot index.
    /// </summary>
    protected override void setReward(ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject, bool isLimit)
    {
        int num = itemEventInfoObject.Length;
        if (num == 2)
        {
            this.m_ctrl01.SetActive(false);
            this.m_ctrl02.SetActive(true);
        }
        else
        {
            this.m_ctrl01.SetActive(true);
            this.m_ctrl02.SetActive(false);
        }
        for (int i = 0; i < num; i++)
        {
            ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject itemEventInfoObject2 = itemEventInfoObject[i];
            if (itemEventInfoObject2 != null)
            {
                RewardItem rewardItem = new RewardItem(itemEventInfoObject2.type, itemEventInfoObject2.num, itemEventInfoObject2.option_id);
                this.m_rewardItemInfos[num - 1].Setup(rewardItem, i, true, isLimit);
                this.m_listReward.Add(rewardItem);
            }
        }
    }
}
