/*
 * Reads challenge tasks across the daily, weekly and limited kinds. User state in SysUser gives
 * the unreceived ids and the last cleared task. Master rows from SysMaster, put into one shape by
 * getTask, give rewards, explanations and jump links. The mypage dialog runs DownloadClearItem
 * first and then InClearTask, and both find the same task through getLastClearTask.
 */
using System.Collections.Generic;

/// <summary>
/// チャレンジ(デイリー/ウィークリー/期間限定)の共通処理
/// </summary>
public static class ChallengeUtil
{
	/// <summary>
	/// チャレンジ通知を既読にする。失敗時のダイアログは SysRequestAnnounce が出すので、finishDel は成功時だけ呼ぶ
	/// </summary>
	public static void RequestAnnounceDown(System.Action finishDel)
	{
		SysRequestAnnounce.ChallengeAnnounceDown((statusCode) => {
			if (statusCode == Comm.Api.enStatusCode.OK && finishDel != null) {
				finishDel();
			}
		});
	}

	/// <summary>
	/// クリア済みで報酬を受け取っていないタスクのIDリスト
	/// </summary>
	public static List<int> GetNonReceiveIdList(AppSceneChallenge.ChallengeType type)
	{
		// Only tasks with clear_flag 1 and receipt_flag other than 1 are listed. A null list or
		// the None type gives an empty list, never null.
		List<int> idList = new List<int>();
		switch (type) {
		case AppSceneChallenge.ChallengeType.Daily:
			if (SysUser.Instance.u_task_daily != null) {
				foreach (var obj in SysUser.Instance.u_task_daily) {
					if (obj.clear_flag == 1 && obj.receipt_flag != 1) idList.Add(obj.task_daily_id);
				}
			}
			break;
		case AppSceneChallenge.ChallengeType.Weekly:
			if (SysUser.Instance.u_task_weekly != null) {
				foreach (var obj in SysUser.Instance.u_task_weekly) {
					if (obj.clear_flag == 1 && obj.receipt_flag != 1) idList.Add(obj.task_weekly_id);
				}
			}
			break;
		case AppSceneChallenge.ChallengeType.Limited:
			if (SysUser.Instance.u_task_limited != null) {
				foreach (var obj in SysUser.Instance.u_task_limited) {
					if (obj.clear_flag == 1 && obj.receipt_flag != 1) idList.Add(obj.task_limited_id);
				}
			}
			break;
		}
		return idList;
	}

	/// <summary>
	/// タスクの報酬リスト
	/// </summary>
	public static List<Sys.RewardItem> getRewardList(AppSceneChallenge.ChallengeType type, int task_id)
	{
		return getRewardList(type, new List<int> { task_id });
	}

	/// <summary>
	/// 複数タスクの報酬リスト (タスク順、報酬順に並べる)
	/// </summary>
	public static List<Sys.RewardItem> getRewardList(AppSceneChallenge.ChallengeType type, List<int> receiveIDList)
	{
		List<Sys.RewardItem> listItem = new List<Sys.RewardItem>();
		// Ids with no master row or no reward are skipped. For ids [10, 11] with two rewards and
		// one reward, the result holds 10's two and then 11's one.
		foreach (int task_id in receiveIDList) {
			ItemEventInfoObject[] infos = getReward(type, task_id);
			if (infos == null) continue;
			foreach (var info in infos) {
				listItem.Add(new Sys.RewardItem(info.type, info.num, info.option_id));
			}
		}
		return listItem;
	}

	/// <summary>
	/// マイページの報酬受取ダイアログ: 最後にクリアしたタスク(期間限定、ウィークリー、デイリーの順)の報酬と説明を出す
	/// </summary>
	public static void InClearTask(System.Action finishDel, string rightButton, System.Action rightDel, App.UI ui, string tagName)
	{
		AppSceneChallenge.ChallengeType type;
		// When no task was announced the type is None, getTask returns null, and the dialog gets a
		// null reward list and an empty explanation.
		int task_id = getLastClearTask(out type);
		ChallengeDialogManager.inClearDialog(finishDel, rightButton, rightDel, getReward(type, task_id), getExplanation(type, task_id), ui, tagName);
	}

	/// <summary>
	/// InClearTask の報酬アイコンとダイアログを先にダウンロードする
	/// </summary>
	public static void DownloadClearItem(string tagName)
	{
		AppSceneChallenge.ChallengeType type;
		int task_id = getLastClearTask(out type);
		// Nothing is queued when no task was announced.
		if (type == AppSceneChallenge.ChallengeType.None) return;
		SysDownload.Download("Prefab/UI/Dialog/DialogContM_Reward_Msg.prefab", tagName);
		ItemEventInfoObject[] infos = getReward(type, task_id);
		if (infos != null) SysDownload.Download(infos, tagName);
	}

	/// <summary>
	/// タスクの遷移先へ (ChallengeRookiePanelMain と同じく transition_link の画面へ Next)。遷移先のないタスクは何もしない
	/// </summary>
	public static void Jump(AppSceneChallenge.ChallengeType type, int task_id)
	{
		Task task = getTask(type, task_id);
		// The master link is a long, cast to ulong for GetScreen; a task with no row or no link
		// does nothing.
		if (task != null && task.link.HasValue) {
			AppSceneManager.Next(AppScreen.GetScreen((ulong)task.link.Value));
		}
	}

	/// <summary>
	/// マスタのタスク (デイリー/ウィークリー/期間限定で型が別なので、使う列だけを揃える)
	/// </summary>
	class Task
	{
		/// <summary>
		/// One row shape for the three master types. getTask copies only these columns and reads
		/// the master again on each call.
		/// </summary>
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject reward;
		public int? explanation_id;
		public int? max_clear_count;
		public long? link;
	}

	static Task getTask(AppSceneChallenge.ChallengeType type, int task_id)
	{
		switch (type) {
		case AppSceneChallenge.ChallengeType.Daily:
			var d = SysMaster.GetTaskDailyObject(task_id);
			return d == null ? null : new Task { reward = d.reward, explanation_id = d.task_explanation_id, max_clear_count = d.max_clear_count, link = d.transition_link };
		case AppSceneChallenge.ChallengeType.Weekly:
			var w = SysMaster.GetTaskWeeklyObject(task_id);
			return w == null ? null : new Task { reward = w.reward, explanation_id = w.task_explanation_id, max_clear_count = w.max_clear_count, link = w.transition_link };
		case AppSceneChallenge.ChallengeType.Limited:
			var l = SysMaster.GetTaskLimitedObject(task_id);
			return l == null ? null : new Task { reward = l.reward, explanation_id = l.task_explanation_id, max_clear_count = l.max_clear_count, link = l.transition_link };
		}
		return null;
	}

	static ItemEventInfoObject[] getReward(AppSceneChallenge.ChallengeType type, int task_id)
	{
		Task task = getTask(type, task_id);
		return task != null && task.reward != null ? task.reward.item_event_info : null;
	}

	/// <summary>
	/// タスクの説明 (ChallengeItemInfoBase と同じく max_clear_count を {0} に入れる)
	/// </summary>
	static string getExplanation(AppSceneChallenge.ChallengeType type, int task_id)
	{
		Task task = getTask(type, task_id);
		// max_clear_count fills {0}, and string.Format writes nothing there when it is null. A
		// missing row or explanation gives an empty string.
		return task != null && task.explanation_id.HasValue ? string.Format(SysString.GetD_Challenge(task.explanation_id.Value), task.max_clear_count) : string.Empty;
	}

	static int getLastClearTask(out AppSceneChallenge.ChallengeType type)
	{
		// Limited is checked before weekly, and weekly before daily. With limited id 4 and daily
		// id 9 both set, the result is 4 with type Limited; with none set, it is 0 with type None.
		var announce = SysUser.Instance.u_mypage_announce;
		type = AppSceneChallenge.ChallengeType.None;
		if (announce == null) return 0;
		if (announce.last_get_task_limited_id != null) { type = AppSceneChallenge.ChallengeType.Limited; return announce.last_get_task_limited_id.Value; }
		if (announce.last_get_task_weekly_id != null)  { type = AppSceneChallenge.ChallengeType.Weekly;  return announce.last_get_task_weekly_id.Value; }
		if (announce.last_get_task_daily_id != null)   { type = AppSceneChallenge.ChallengeType.Daily;   return announce.last_get_task_daily_id.Value; }
		return 0;
	}
}
