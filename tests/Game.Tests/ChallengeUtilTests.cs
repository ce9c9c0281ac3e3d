/*
 * Fills the user and master daily-task tables on the singletons that SysUser and SysMaster expose,
 * then checks which task ids ChallengeUtil picks and the reward list it builds from them. Reading
 * an unknown task id should give an empty reward list. Engine state is shared across tests, so the
 * objects made here are cleared at the end.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MTaskDaily;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using Comm.Core.Api.GenericObjects.User.UTaskDaily;
using UnityEngine;
using Xunit;

// The challenge screen's receive-all: the cleared tasks whose reward is not taken yet, and their rewards in task order.
public class ChallengeUtilTests
{
	/// <summary>
	/// Builds one master daily task whose reward root holds the given items in the order they are
	/// passed; with none passed, item_event_info is an empty array.
	/// </summary>
	static MTaskDailyObject Task(int id, params ItemEventInfoObject[] rewards)
	{
		return new MTaskDailyObject { task_daily_id = id, reward = new ItemEventInfoRootObject { item_event_info = rewards } };
	}

	[Fact]
	public void ReceiveAllTakesTheClearedUnreceivedTasksRewards()
	{
		// ApiCommManager holds the user and master data SysUser and SysMaster read, as AppBoot adds it.
		var resource = new GameObject("Resource");
		resource.AddComponent<Comm.ApiCommManager>();
		// The try/finally makes EngineLoop.Reset run even when an assert fails, so the Resource
		// object and the singleton data never leak into the next test.
		try
		{
			// Trace: task 1 is cleared and not received, so it is picked; task 2 is already
			// received and task 3 is not cleared, so both are skipped; task 4 is picked, giving
			// {1, 4}.
			SysUser.Instance.u_task_daily = new[] {
				new UTaskDailyObject { task_daily_id = 1, clear_flag = 1, receipt_flag = 0 },
				new UTaskDailyObject { task_daily_id = 2, clear_flag = 1, receipt_flag = 1 },	// taken
				new UTaskDailyObject { task_daily_id = 3, clear_flag = 0, receipt_flag = 0 },	// not cleared
				new UTaskDailyObject { task_daily_id = 4, clear_flag = 1, receipt_flag = 0 },
			};
			// Tasks 2 and 3 have master rewards too, so leaving them out can only come from the
			// user flags, not from a missing master row.
			SysMaster.Instance.m_task_daily = new[] {
				Task(1, new ItemEventInfoObject { type = (int)Sys.ItemType.Coin, num = 100 }),
				Task(2, new ItemEventInfoObject { type = (int)Sys.ItemType.Coin, num = 200 }),
				Task(3, new ItemEventInfoObject { type = (int)Sys.ItemType.Coin, num = 300 }),
				Task(4, new ItemEventInfoObject { type = (int)Sys.ItemType.ConsumeItem, num = 2, option_id = 5 },
				        new ItemEventInfoObject { type = (int)Sys.ItemType.FreeDiamond, num = 10 }),
			};

			List<int> ids = ChallengeUtil.GetNonReceiveIdList(AppSceneChallenge.ChallengeType.Daily);
			Assert.Equal(new List<int> { 1, 4 }, ids);

			// The list is flattened in task order: task 1 gives one coin item, and task 4 gives
			// its two items in the order listed, so there are three entries.
			List<Sys.RewardItem> rewards = ChallengeUtil.getRewardList(AppSceneChallenge.ChallengeType.Daily, ids);
			Assert.Equal(3, rewards.Count);
			Assert.Equal(((int)Sys.ItemType.Coin, 100, (int?)null), (rewards[0].type, rewards[0].num, rewards[0].option_id));
			Assert.Equal(((int)Sys.ItemType.ConsumeItem, 2, (int?)5), (rewards[1].type, rewards[1].num, rewards[1].option_id));
			Assert.Equal(((int)Sys.ItemType.FreeDiamond, 10, (int?)null), (rewards[2].type, rewards[2].num, rewards[2].option_id));
			// A task the master does not have gives no reward.
			Assert.Empty(ChallengeUtil.getRewardList(AppSceneChallenge.ChallengeType.Daily, 9));
		}
		finally
		{
			EngineLoop.Reset();
		}
	}
}
