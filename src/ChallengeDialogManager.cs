/*
 * Shows the challenge screen's modal dialogs. The clear-reward dialog is built new on each call.
 * The info dialog, the one-reward and many-reward dialogs and the limit notice are each created
 * lazily on the singleton instance and then reused. A reusable dialog is built only while its
 * field is null, so later calls just refresh its content through a component and call In. The two
 * inRewardDialog overloads collect reward items through ChallengeUtil, call
 * AppSceneChallenge.Refresh, and pick the one-item or many-item dialog by item count. Button
 * handlers play the dialog's Out animation first and run navigation or callbacks from its
 * completion.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChallengeDialogManager : MonoSingleton<ChallengeDialogManager>
{
	// 作戦情報_チャレンジクリア
	public static void inClearDialog(System.Action finishDel, string rightButton, System.Action rightDel, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] itemEventInfoObjects, string dialogStr, App.UI ui, string tagName)
	{
		// A new dialog is built on every call. A null rightButton gives the single-button S_Mi
		// layout; otherwise S_Mi_Po adds a second button labelled with rightButton. Each handler
		// calls ChallengeUtil.RequestAnnounceDown, plays Out in its completion, and only then
		// invokes finishDel or rightDel if set.
		string title = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_ChTitle01);
		// Declared before Create so the button lambdas can capture it; they read it only when
		// clicked, after the assignment has finished.
		UIDialog dialog = null;

		if (rightButton == null) {
			dialog = UIDialogManager.Create(
				  UIDialog.Window.Middle
				, UIDialog.Icon.Reward
				, title
				, "Prefab/UI/Dialog/DialogContM_Reward_Msg.prefab"
				, UIDialog.Button.S_Mi
				, null
				, null
				, SysString.Close
				, go => {
					ChallengeUtil.RequestAnnounceDown(() => {
						dialog.Out(outFinish => {
							if ( finishDel != null )
							{
								finishDel();
							}
						});
					});
				}
				, null
				, null
				, ui
				, tagName );
		} else {
			dialog = UIDialogManager.Create(
				  UIDialog.Window.Middle
				, UIDialog.Icon.Reward
				, title
				, "Prefab/UI/Dialog/DialogContM_Reward_Msg.prefab"
				, UIDialog.Button.S_Mi_Po
				, SysString.Close
				, go => {
					ChallengeUtil.RequestAnnounceDown(() => {
						dialog.Out(outFinish => {
							if (finishDel != null) {
								finishDel();
							}
						});
					});
				}
				, null
				, null
				, rightButton
				, go=> {
					ChallengeUtil.RequestAnnounceDown(() => {
						dialog.Out(outFinish => {
							if (rightDel != null) {
								rightDel();
							}
						});
					});
				}
				, ui
				, tagName);
		}

		// Reward contents are filled only when the prefab carries a UIDialogRewardItem and at
		// least one item is given; otherwise the dialog opens without them.
		UIDialogRewardItem script = dialog.ui.GetComponent<UIDialogRewardItem>();

		if ( script != null && itemEventInfoObjects != null && itemEventInfoObjects.Length > 0 )
		{
			// Exactly two items use the two-item Init. Any other positive count, for example
			// three, shows only element 0.
			if (itemEventInfoObjects.Length == 2)
			{
				script.Init(itemEventInfoObjects[0], itemEventInfoObjects[1], dialogStr, tagName);
			}
			else
			{
				script.Init(itemEventInfoObjects[0], dialogStr, tagName);
			}
		}

		dialog.In();
	}

	/// <summary>
	/// Stored on the singleton because the info dialog's handlers are bound once, at creation. The
	/// challenge button reads these values at click time, so it jumps to the task from the latest
	/// DialogInfoCreateIn call.
	/// </summary>
	private AppSceneChallenge.ChallengeType Type { get; set; }
	private int TaskId { get; set; }

	private UIDialog m_infoDialog = null;
	public static void DialogInfoCreateIn(AppSceneChallenge.ChallengeType type, int task_id, System.Action finishDel)
	{
		MonoSingleton<ChallengeDialogManager>.Instance.Type = type;
		MonoSingleton<ChallengeDialogManager>.Instance.TaskId = task_id;
		// Created only on the first call; later calls reuse the same dialog and only rerun Setup
		// and In.
		if (MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog == null) {
			MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog = UIDialogManager.Create(
					UIDialog.Window.Middle
					, UIDialog.Icon.None
					, SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Dialog_Title02)
					, "Prefab/UI/Challenge/DialogContM_ChallengeInfo.prefab"
					, UIDialog.Button.S_Mi_Po
					, SysString.Close
					, go => {
						MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog.Out();
					}
					, null
					, null
					, SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Btn_Challenge)
					, go =>{
						// Order matters: the dialog finishes Out, then the challenge main screen
						// runs EndScreen, and only after that does ChallengeUtil.Jump run with the
						// stored type and task.
						MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog.Out(dialogOut => {
							AppScene<AppSceneChallenge>.Instance.m_challengeMain.EndScreen (() => {
								ChallengeUtil.Jump (MonoSingleton<ChallengeDialogManager>.Instance.Type, MonoSingleton<ChallengeDialogManager>.Instance.TaskId);
							});
						});
					}
					, App.UI.Front
					, "Challenge");
		}

		MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog.ui.GetComponent<ChallengeDialogInfo>().Setup(type, task_id);
		MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog.In();

		// Derived from the master row's task_type: a value of 255 for Daily and Limited, or 1 for
		// Weekly, sets it. A missing master row or any other value leaves it false.
		bool isCrear = false;
		switch (type) {
		case AppSceneChallenge.ChallengeType.Daily:
			Comm.Core.Api.GenericObjects.Master.MTaskDaily.MTaskDailyObject objDaily = SysMaster.GetTaskDailyObject(task_id);
			if (objDaily != null)
			{
				isCrear = objDaily.task_type == 255;
			}
			break;
        case AppSceneChallenge.ChallengeType.Weekly:
			Comm.Core.Api.GenericObjects.Master.MTaskWeekly.MTaskWeeklyObject objWeekly = SysMaster.GetTaskWeeklyObject(task_id);
            if (objWeekly != null)
			{
				isCrear = objWeekly.task_type == 1;
			}
			break;
        case AppSceneChallenge.ChallengeType.Limited:
			Comm.Core.Api.GenericObjects.Master.MTaskLimited.MTaskLimitedObject objLimited = SysMaster.GetTaskLimitedObject(task_id);
            if (objLimited != null)
			{
				isCrear = objLimited.task_type == 255;
			}
            break;
        }

        // Runs after In, so the button state is applied to the opened dialog on every call,
        // including reuse.
        initTab(isCrear);
	}

	static private void initTab(bool isCrear)
	{
		// Passes isCrear straight to the dialog button's Hide for the right-hand position.
		MonoSingleton<ChallengeDialogManager>.Instance.m_infoDialog.button.Hide (CommonDialogButton.Position.Right, isCrear);
	}

	UIDialogSimple m_receiveOneDialog = null;
	public static void DialogReceiveOneCreateIn(string text, System.Action finishDel)
	{
		// Built lazily once, with an empty body text; the text argument is written into it on
		// every call below.
		if (MonoSingleton<ChallengeDialogManager>.Instance.m_receiveOneDialog == null) {
			MonoSingleton<ChallengeDialogManager>.Instance.m_receiveOneDialog = UIDialogManager.CreateSimple_LMi_LPo (
			                                                                                      UIDialog.Icon.Reward
					, SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Dialog_Title01)
					, string.Empty
					, SysString.Close
					, go => {
						MonoSingleton<ChallengeDialogManager>.Instance.m_receiveOneDialog.Out(
							dialogOut => {
								if (finishDel != null)
									finishDel();
							});
					}
					, SysString.GetCommon(FixedStringAppStringCmn.ID.ToPresent)
					, go => {
						// The second button closes the dialog, ends the challenge main screen, and
						// then moves to the present list screen, in that order.
						MonoSingleton<ChallengeDialogManager>.Instance.m_receiveOneDialog.Out(
							dialogOut => {
								AppScene<AppSceneChallenge>.Instance.m_challengeMain.EndScreen(
									() => {
									AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
								});
						});
					}
					, App.UI.Front
					, "Challenge"
			);
		}
		// Overwrites the label on each call so a reused dialog shows the current reward text.
		MonoSingleton<ChallengeDialogManager>.Instance.m_receiveOneDialog.ui.GetComponent<UIDialogText>().label.text = text;
		MonoSingleton<ChallengeDialogManager>.Instance.m_receiveOneDialog.In ();
	}

	private UIDialog m_receiveManyDialog = null;
	public static void DialogReceiveManyCreateIn(string text, System.Action finishDel = null, bool isSupportPointExists = false)
	{
		// Same lazy reuse as the one-reward dialog, but with the ReceiveReward prefab, whose
		// UIDialogReceiveMany component takes the text and the vote-point flag.
		if (MonoSingleton<ChallengeDialogManager>.Instance.m_receiveManyDialog == null) {
			MonoSingleton<ChallengeDialogManager>.Instance.m_receiveManyDialog = UIDialogManager.Create (
					  UIDialog.Window.Middle
					, UIDialog.Icon.Reward
					, SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Dialog_Title01)
					, "Prefab/UI/Challenge/DialogContM_ReceiveReward.prefab"
					, UIDialog.Button.L_Mi_Po
					, SysString.Close
					, go => {
						MonoSingleton<ChallengeDialogManager>.Instance.m_receiveManyDialog.Out(
							dialogOut => {
								if (finishDel != null)
									finishDel();
							});
					}
					, null
					, null
					, SysString.GetCommon(FixedStringAppStringCmn.ID.ToPresent)
					, go => {
						MonoSingleton<ChallengeDialogManager>.Instance.m_receiveManyDialog.Out(
							dialogOut => {
								AppScene<AppSceneChallenge>.Instance.m_challengeMain.EndScreen(
									() => {
										AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
									});
						});
					}
					, App.UI.Front
					, "Challenge"
			);
		}
		// isSupportPointExists is passed on to the component's Setup, which decides what it
		// changes.
		MonoSingleton<ChallengeDialogManager>.Instance.m_receiveManyDialog.ui.GetComponent<UIDialogReceiveMany>().Setup (text, isSupportPointExists);
		MonoSingleton<ChallengeDialogManager>.Instance.m_receiveManyDialog.In ();
	}

	/// <summary>
	/// 報酬ダイアログ(受け取り済み)
	/// </summary>
	/// <param name="type">対象のタクス種別</param>
	/// <param name="task_id">対象のタクスID</param>
	public static void inRewardDialog(AppSceneChallenge.ChallengeType type, int task_id)
	{
		string dialogText = string.Empty;
		List<Sys.RewardItem> listItem = ChallengeUtil.getRewardList(type, task_id);
		// Exactly one item gets a sentence from the Ch_Dialog_Text01 pattern, with name, amount
		// and unit as arguments 0, 1 and 2. Any other count, zero included, goes to the many-item
		// dialog.
		if (listItem.Count == 1)
		{
			Sys.RewardItem item = listItem[0];
			string itemName = SysString.GetRewardItem(item.type, item.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
			string itemNum = SysString.GetRewardNum(item.type, item.num, item.option_id);
			string itemUnit = SysString.GetRewardUnit(item.type, item.option_id);
			string format = SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Dialog_Text01);
			dialogText = string.Format(format, itemName, itemNum, itemUnit);

			// Refresh runs before the dialog opens, in both branches.
			AppSceneChallenge.Refresh();
			DialogReceiveOneCreateIn(dialogText, null);
		}
		else
		{
			bool isSupportPointExists = false;
			int list_num = listItem.Count;
			// Stops at the first VotePoint item; for example, items of types [A, VotePoint, B] set
			// the flag at index 1 and never look at B.
			for (int i = 0; i < list_num; i++)
			{
				Sys.RewardItem item = listItem[i];
				Sys.ItemType type2 = (Sys.ItemType)item.type;

				if (type2 == Sys.ItemType.VotePoint)
				{
					isSupportPointExists = true;
					break;
				}
			}

			// The whole list goes to GetRewardMany, which returns a single combined text.
			dialogText = SysString.GetRewardMany(listItem.ToArray());

			AppSceneChallenge.Refresh();
			DialogReceiveManyCreateIn(dialogText, null, isSupportPointExists);
		}
	}

	/// <summary>
	/// 報酬ダイアログ(報酬IDが複数個(リミテッドのレベルアップ系のみ使用))
	/// </summary>
	/// <param name="type">対象のタクス種別</param>
	/// <param name="receiveIDList">報酬IDのリスト</param>
	public static void inRewardDialog(AppSceneChallenge.ChallengeType type, System.Collections.Generic.List<int>receiveIDList)
	{
		string dialogText = string.Empty;
		// Same flow as the single-task overload; only the reward list is collected from every ID
		// in receiveIDList.
		List<Sys.RewardItem> listItem = ChallengeUtil.getRewardList(type, receiveIDList);
		if (listItem.Count == 1)
		{
			Sys.RewardItem item = listItem[0];
			string itemName = SysString.GetRewardItem(item.type, item.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
			string itemNum = SysString.GetRewardNum(item.type, item.num, item.option_id);
			string itemUnit = SysString.GetRewardUnit(item.type, item.option_id);
			string format = SysString.GetChallenge(FixedStringAppStringChallenge.ID.Ch_Dialog_Text01);
			dialogText = string.Format(format, itemName, itemNum, itemUnit);

			AppSceneChallenge.Refresh();
			DialogReceiveOneCreateIn(dialogText, null);
		}
		else
		{
			bool isSupportPointExists = false;
			int list_num = listItem.Count;
			for (int i = 0; i < list_num; i++)
			{
				Sys.RewardItem item = listItem[i];
				Sys.ItemType type2 = (Sys.ItemType)item.type;

				if (type2 == Sys.ItemType.VotePoint)
				{
					isSupportPointExists = true;
					break;
				}
			}

			dialogText = SysString.GetRewardMany(listItem.ToArray());

			AppSceneChallenge.Refresh();
			DialogReceiveManyCreateIn(dialogText, null, isSupportPointExists);
		}
	}


	UIDialogSimple m_dialogCloseLimit = null;
	// お知らせ :達成制限数を超えてるとき
	public static void InCloseLimit ()
	{
		// Created once as a close-only caution dialog with a fixed title and text, so later calls
		// only reopen it.
		if (MonoSingleton<ChallengeDialogManager>.Instance.m_dialogCloseLimit == null) {
			MonoSingleton<ChallengeDialogManager>.Instance.m_dialogCloseLimit = UIDialogManager.CreateSimple_Close (
					UIDialog.Icon.Caution
					, SysString.GetChallenge (FixedStringAppStringChallenge.ID.Ch_Dialog_Title03)
					, SysString.GetChallenge (FixedStringAppStringChallenge.ID.Ch_Dialog_Text05)
					, go => {
						MonoSingleton<ChallengeDialogManager>.Instance.m_dialogCloseLimit.Out ();
					}
					, App.UI.Front
					, "Challenge"
			);
		}
		MonoSingleton<ChallengeDialogManager>.Instance.m_dialogCloseLimit.In ();
	}
}
