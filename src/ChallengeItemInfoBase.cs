/*
 * Shared base for challenge task rows. setupBase finds the Daily, Weekly or Limited master and
 * user rows for a task ID, writes the description, fills a progress gauge and hands the reward
 * entries to the subclass. setupReward checks that one or two entries exist, clears m_listReward
 * and calls the abstract setReward. There the subclass fills the nested RewardItemInfo slots, each
 * showing an icon and a label for one reward.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Others;


public abstract class ChallengeItemInfoBase : MonoBehaviour {
	const int MaxWeekDay = 7;
	/// <summary>
	/// Upper bound on reward entries per task, and the size of each slot array.
	/// </summary>
	protected const int MaxCtrlNum = 2;

	[System.Serializable]
	protected class RewardItemInfo {
		[SerializeField] CommonLabelObject m_limitLabel = null;
		[SerializeField] UITexture[] m_texture          = new UITexture[MaxCtrlNum];
		[SerializeField] UILabel[]   m_label            = new UILabel[MaxCtrlNum];

		public void Setup(Sys.RewardItem item, int ctrlIndex, bool isDialog, bool isLimit)
		{
			setTexture(item, ctrlIndex);
			setLabel  (item, ctrlIndex, isDialog, isLimit);
		}

		public void SetActive(bool ret)
		{
			// Toggles only the second slot, and only when both arrays hold exactly MaxCtrlNum
			// entries; the first slot is left as it is.
			if(
				m_texture != null && 
				m_texture.Length == MaxCtrlNum &&
				m_label != null &&
				m_label.Length == MaxCtrlNum){
				m_texture[1].gameObject.SetActive(ret);
				m_label  [1].gameObject.SetActive(ret);
			}
		}

		private void setTexture(Sys.RewardItem item, int ctrlIndex)
		{
			// An index past the array end is skipped without error, as in setLabel.
			if(m_texture != null && m_texture.Length > ctrlIndex){
				string path = SysPath.GetIcon(item.type, item.option_id);
				m_texture[ctrlIndex].mainTexture = AppResourceManager.Load<Texture>(path, "Challenge");
			}
		}

		private void setLabel(Sys.RewardItem item, int ctrlIndex, bool isDialog, bool isLimit)
		{
			if(m_label != null && m_label.Length > ctrlIndex){
				bool limit = Sys.IsLimitItem(item);
				// A caller's isLimit is ignored for items that Sys.IsLimitItem does not mark as
				// limited.
				if(!limit)
					isLimit = false;

				// Example: outside a dialog, a limited item with num 5 gives the colour tag, no
				// name, "5", the unit and the red limited tag. Inside a dialog the name is added
				// and the tag is replaced by the date label.
				string itemName = isDialog ? SysString.GetRewardItem(item.type, item.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine) : string.Empty;
				string itemUnit = SysString.GetRewardUnit(item.type, item.option_id);
				string limitStr = isLimit && !isDialog? "[FF0000FF](期間限定)" : string.Empty;
				m_label[ctrlIndex].text = "[323232FF]" + itemName + item.num + itemUnit + limitStr;

				if(isDialog && isLimit)
				{
					// The date shown is the scene's EndDate, not a value read from the item.
					string time = AppScene<AppSceneChallenge>.Instance.EndDate.ToString("yyyy/MM/dd HH:mm:ss");

					if (m_limitLabel != null)
					{
						m_limitLabel.SetActive(true);
						m_limitLabel.SetLabel("[FF0000FF]" + time);
					}
				}
				else
				{
					if (m_limitLabel != null)
					{
						m_limitLabel.SetActive(false);
					}
				}
			}
		}
	}

    [SerializeField] UILabel m_labelMain  	= null;
    [SerializeField] GameObject m_limitBase = null;
	[SerializeField] UIGrid m_gridObj 		= null;
    [SerializeField] UISprite m_gaugeSprite = null;
    [SerializeField] UILabel m_gaugeLabel   = null;

	[SerializeField] protected RewardItemInfo[] m_rewardItemInfos = new RewardItemInfo[MaxCtrlNum];
	protected List<Sys.RewardItem> m_listReward = new List<Sys.RewardItem>();

    protected void setupBase(AppSceneChallenge.ChallengeType type, int task_id)
    {
        switch (type)
        {
            case AppSceneChallenge.ChallengeType.Daily:
                setupBaseDaily(task_id);
            break;

            case AppSceneChallenge.ChallengeType.Weekly:
                setupBaseWeekly(task_id);
            break;

            case AppSceneChallenge.ChallengeType.Limited:
                 setupBaseLimited(task_id);
            break;
        }
    }

    protected void setupBaseDaily(int task_id)
    {
        MTaskDaily.MTaskDailyObject objM = SysMaster.GetTaskDailyObject(task_id);
        UTaskDaily.UTaskDailyObject objU = SysUser.GetTaskDailyObject(task_id);

        // The explanation text is formatted with max_clear_count as argument 0.
        string baseText = SysString.GetD_Challenge(objM.task_explanation_id.Value);
        string baseName = string.Format(baseText, objM.max_clear_count);
        m_labelMain.text = baseName;

        if (m_limitBase != null)
        {
            m_limitBase.gameObject.SetActive(false);
        }

        // When task_type is 255, the gauge counts cleared daily tasks whose own master task_type
        // is not 255, out of the master table size minus one. For example, 6 master rows with 3
        // other tasks cleared gives 3/5.
        if (objM.task_type == 255)
        {
			int clearNum = 0;
			if (SysUser.Instance.u_task_daily != null)
			{
				for (int i = 0, max = SysUser.Instance.u_task_daily.Length; i < max; i++)
				{
					UTaskDaily.UTaskDailyObject obj = SysUser.Instance.u_task_daily[i];
					if (obj != null)
					{
						if (obj.clear_flag == 1)
						{
							MTaskDaily.MTaskDailyObject masterDaily = SysMaster.GetTaskDailyObject(obj.task_daily_id);
							if (masterDaily.task_type != 255)
							{
								clearNum++;
							}
						}
					}
				}
			}
            setGauge(clearNum, SysMaster.Instance.m_task_daily.Length - 1);
        }
        else
        {
            // With no user row the gauge starts at 0.
            if (objU == null)
            {
                setGauge(0, objM.max_clear_count.Value);
            }
            else
            {
                setGauge(objU.clear_count, objM.max_clear_count.Value);
            }
        }
        setupReward(objM.reward.item_event_info, false);
    }

	protected void setupBaseWeekly(int task_id)
    {
		MTaskWeekly.MTaskWeeklyObject objM = SysMaster.GetTaskWeeklyObject(task_id);
		UTaskWeekly.UTaskWeeklyObject objU = SysUser.GetTaskWeeklyObject(task_id);

        string baseText = SysString.GetD_Challenge(objM.task_explanation_id.Value);
		string baseName = string.Format(baseText, objM.max_clear_count);
        m_labelMain.text = baseName;

        if (m_limitBase != null)
        {
            m_limitBase.gameObject.SetActive(false);
        }

        if (objU == null)
        {
			// A null max_clear_count falls back to MaxWeekDay, which is 7.
			setGauge(0, objM.max_clear_count == null ? MaxWeekDay : objM.max_clear_count.Value);
        }
        else
        {
			setGauge(objU.clear_count, objM.max_clear_count == null ? MaxWeekDay : objM.max_clear_count.Value);
        }
        setupReward(objM.reward.item_event_info, false);
    }

    protected void setupBaseLimited(int task_id)
    {
		MTaskLimited.MTaskLimitedObject  objM = SysMaster.GetTaskLimitedObject(task_id);
		UTaskLimited.UTaskLimitedObject objU = SysUser.GetTaskLimitedObject(task_id);
        string baseText = SysString.GetD_Challenge(objM.task_explanation_id.Value);
		string baseName = string.Format(baseText, objM.max_clear_count);
        m_labelMain.text = baseName;

        if (m_limitBase != null)
        {
            // Only limited tasks show the limit base, and repositionNow makes the grid lay out its
            // children again.
            m_limitBase.gameObject.SetActive(true);
        }

        if (m_gridObj != null)
        {
            m_gridObj.repositionNow = true;
        }

        // Same counting rule as the daily 255 case, applied to the limited tables.
        if (objM.task_type == 255)
        {
			int clearNum = 0;
			if (SysUser.Instance.u_task_limited != null)
			{
				for (int i = 0, max = SysUser.Instance.u_task_limited.Length; i < max; i++)
				{
					UTaskLimited.UTaskLimitedObject obj = SysUser.Instance.u_task_limited[i];
					if (obj != null)
					{
						if (obj.clear_flag == 1)
						{
							MTaskLimited.MTaskLimitedObject masterLimited = SysMaster.GetTaskLimitedObject(obj.task_limited_id);
							if (masterLimited.task_type != 255)
							{
								clearNum++;
							}
						}
					}
				}
			}
            setGauge(clearNum, SysMaster.Instance.m_task_limited.Length - 1);
        }
        else
        {
            if (objU == null)
            {
                setGauge(0, objM.max_clear_count.Value);
            }
            else
            {
                setGauge(objU.clear_count, objM.max_clear_count.Value);
            }
        }
        // Limited is the only path that passes isLimit as true.
        setupReward(objM.reward.item_event_info, true);
    }

    protected abstract void setReward(ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject, bool isLimit);

    private void setupReward(ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObject, bool isLimit)
    {
        // Zero entries, or more than MaxCtrlNum, raise an App.Assert and return before the list is
        // cleared, so the previous rewards stay in m_listReward.
        if (itemEventInfoObject == null ||
            itemEventInfoObject.Length == 0)
        {
            App.Assert("Challenge_Item.prefabの報酬アイテムのレスポンスが存在しません");
            return;
        }

		if (itemEventInfoObject.Length > MaxCtrlNum)
        {
            App.Assert("Challenge_Item.prefabの報酬アイテムのレスポンスが規定値を超えています");
            return;
        }

		m_listReward.Clear();
        setReward(itemEventInfoObject, isLimit);
    }

    private void setGauge(int numCurrent, int numMax)
    {
        // Example: 2 of 4 sets fillAmount to 0.5 and the label to "2/4". With numMax 0 the float
        // division gives NaN or Infinity instead of throwing.
        m_gaugeSprite.fillAmount = (float)numCurrent / (float)numMax;
        m_gaugeLabel.text = numCurrent + "/" + numMax;
    }
}
