/*
 * Schedules local push notifications whose body text depends on a character. Two dictionaries, one
 * for each PushID kind, map a character id to a localized message and are built on the first
 * reservation. LocalPushReservation takes the character from the first card of the first favorite
 * deck, looks up the message for the requested kind and passes delay, title, message and id to the
 * UTNotifications manager. The cancel methods hand straight through to that manager, which Start
 * initializes when the component starts.
 */
using UnityEngine;
using UTNotifications;
using System.Collections.Generic;
using System;
using PrideRia;
using Comm;

public class UTNotificationsManager : MonoSingleton<UTNotificationsManager> {

	/// <summary>
	/// Values double as the notification ids given to the scheduler: PushLp is 1 and PushSp, by
	/// implicit increment, is 2; renumbering changes which table a reservation reads.
	/// </summary>
	public enum PushID
	{
		PushLp	= 1,
		PushSp,
	}
	
	/// <summary>
	/// Both tables stay null until the first reservation; keys are character ids and values are the
	/// message text for that character.
	/// </summary>
	private Dictionary<int, string> m_lpMessageDic;
	private Dictionary<int, string> m_spMessageDic;
	// Use this for initialization
	void Start () {
		Manager.Instance.Initialize(true);
	}

	/**
	* @brief 本番プッシュ通知メッセージの初期化
	**/
	private void setLpMessage()
	{
		// Each call allocates a new dictionary; Add throws on a duplicate key, so every key must
		// stay unique. Keys come in blocks (1-6, 11-16, 21-26, 31-36, 41, 43-44, 71-82), and any
		// character outside them gets the default text in LocalPushReservation.
		m_lpMessageDic = new Dictionary<int, string>();
		m_lpMessageDic.Add(1,	SysString.GetD_Push(11429));
		m_lpMessageDic.Add(2,	SysString.GetD_Push(11430));
		m_lpMessageDic.Add(3,	SysString.GetD_Push(11431));
		m_lpMessageDic.Add(4,	SysString.GetD_Push(11432));
		m_lpMessageDic.Add(5,	SysString.GetD_Push(11433));
		m_lpMessageDic.Add(6,	SysString.GetD_Push(11434));
		m_lpMessageDic.Add(11,	SysString.GetD_Push(11435));
		m_lpMessageDic.Add(12,	SysString.GetD_Push(11436));
		m_lpMessageDic.Add(13,	SysString.GetD_Push(11437));
		m_lpMessageDic.Add(14,	SysString.GetD_Push(11438));
		m_lpMessageDic.Add(15,	SysString.GetD_Push(11439));
		m_lpMessageDic.Add(16,	SysString.GetD_Push(11440));
		m_lpMessageDic.Add(21,	SysString.GetD_Push(11441));
		m_lpMessageDic.Add(22,	SysString.GetD_Push(11442));
		m_lpMessageDic.Add(23,	SysString.GetD_Push(11443));
		m_lpMessageDic.Add(24,	SysString.GetD_Push(11444));
		m_lpMessageDic.Add(25,	SysString.GetD_Push(11445));
		m_lpMessageDic.Add(26,	SysString.GetD_Push(11446));
		m_lpMessageDic.Add(31,	SysString.GetD_Push(11447));
		m_lpMessageDic.Add(32,	SysString.GetD_Push(11448));
		m_lpMessageDic.Add(33,	SysString.GetD_Push(11449));
		m_lpMessageDic.Add(34,	SysString.GetD_Push(11450));
		m_lpMessageDic.Add(35,	SysString.GetD_Push(11451));
		m_lpMessageDic.Add(36,	SysString.GetD_Push(11452));
		m_lpMessageDic.Add(41,	SysString.GetD_Push(11453));
		m_lpMessageDic.Add(43,	SysString.GetD_Push(11454));
		m_lpMessageDic.Add(44,	SysString.GetD_Push(11455));
		m_lpMessageDic.Add(71,	SysString.GetD_Push(11682));
		m_lpMessageDic.Add(72,	SysString.GetD_Push(11683));
		m_lpMessageDic.Add(73,	SysString.GetD_Push(11684));
		m_lpMessageDic.Add(74,	SysString.GetD_Push(11685));
		m_lpMessageDic.Add(75,	SysString.GetD_Push(11686));
		m_lpMessageDic.Add(76,	SysString.GetD_Push(11687));
		m_lpMessageDic.Add(77,	SysString.GetD_Push(11688));
		m_lpMessageDic.Add(78,	SysString.GetD_Push(11689));
		m_lpMessageDic.Add(79,	SysString.GetD_Push(11690));
		m_lpMessageDic.Add(80,	SysString.GetD_Push(11691));
		m_lpMessageDic.Add(81,	SysString.GetD_Push(11692));
		m_lpMessageDic.Add(82,	SysString.GetD_Push(11693));
		
	}

	/**
	* @brief SPプッシュ通知メッセージの初期化
	**/
	private void setSpMessage()
	{
		// Uses the same key set as the LP table with different string ids; adding a character to
		// only one table leaves the other kind on its default text for it.
		m_spMessageDic = new Dictionary<int, string>();
		m_spMessageDic.Add(1,	SysString.GetD_Push(11456));
		m_spMessageDic.Add(2,	SysString.GetD_Push(11457));
		m_spMessageDic.Add(3,	SysString.GetD_Push(11458));
		m_spMessageDic.Add(4,	SysString.GetD_Push(11459));
		m_spMessageDic.Add(5,	SysString.GetD_Push(11460));
		m_spMessageDic.Add(6,	SysString.GetD_Push(11461));
		m_spMessageDic.Add(11,	SysString.GetD_Push(11462));
		m_spMessageDic.Add(12,	SysString.GetD_Push(11463));
		m_spMessageDic.Add(13,	SysString.GetD_Push(11464));
		m_spMessageDic.Add(14,	SysString.GetD_Push(11465));
		m_spMessageDic.Add(15,	SysString.GetD_Push(11466));
		m_spMessageDic.Add(16,	SysString.GetD_Push(11467));
		m_spMessageDic.Add(21,	SysString.GetD_Push(11468));
		m_spMessageDic.Add(22,	SysString.GetD_Push(11469));
		m_spMessageDic.Add(23,	SysString.GetD_Push(11470));
		m_spMessageDic.Add(24,	SysString.GetD_Push(11471));
		m_spMessageDic.Add(25,	SysString.GetD_Push(11472));
		m_spMessageDic.Add(26,	SysString.GetD_Push(11473));
		m_spMessageDic.Add(31,	SysString.GetD_Push(11474));
		m_spMessageDic.Add(32,	SysString.GetD_Push(11475));
		m_spMessageDic.Add(33,	SysString.GetD_Push(11476));
		m_spMessageDic.Add(34,	SysString.GetD_Push(11477));
		m_spMessageDic.Add(35,	SysString.GetD_Push(11478));
		m_spMessageDic.Add(36,	SysString.GetD_Push(11479));
		m_spMessageDic.Add(41,	SysString.GetD_Push(11480));
		m_spMessageDic.Add(43,	SysString.GetD_Push(11481));
		m_spMessageDic.Add(44,	SysString.GetD_Push(11482));
		m_spMessageDic.Add(71,	SysString.GetD_Push(11694));
		m_spMessageDic.Add(72,	SysString.GetD_Push(11695));
		m_spMessageDic.Add(73,	SysString.GetD_Push(11696));
		m_spMessageDic.Add(74,	SysString.GetD_Push(11697));
		m_spMessageDic.Add(75,	SysString.GetD_Push(11698));
		m_spMessageDic.Add(76,	SysString.GetD_Push(11699));
		m_spMessageDic.Add(77,	SysString.GetD_Push(11700));
		m_spMessageDic.Add(78,	SysString.GetD_Push(11701));
		m_spMessageDic.Add(79,	SysString.GetD_Push(11702));
		m_spMessageDic.Add(80,	SysString.GetD_Push(11703));
		m_spMessageDic.Add(81,	SysString.GetD_Push(11704));
		m_spMessageDic.Add(82,	SysString.GetD_Push(11705));
	}

	/**
	 * @brief ローカルプッシュ通知予約
	 * @param	int			interval_			プッシュ時間(秒数)
	 * @param	int			notificationId_		プッシュ通知ID
	 **/
	public void LocalPushReservation(int interval_, int notificationId_)
	{
		// Both tables are built on the first reservation regardless of the requested kind, then
		// reused for every later call.
		if(m_lpMessageDic == null)
		{
			setLpMessage();
		}
		if(m_spMessageDic == null)
		{
			setSpMessage();
		}
		// Scheduling happens only when the push option reads 1; any other value returns without
		// scheduling and leaves existing notifications untouched.
		if(SysOption.GetOptionPush() == 1)
		{
			string title = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.D_Push , 2666);
			string message = string.Empty;
			
			int charaId = 0;
			// The stored card number of the first favorite deck's first slot is resolved to the
			// user card, then to its master card, whose chara_id selects the message.
			long u_cardId = SysUser.Instance.u_deck_favorite[0].card_no_1;
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCard = SysUser.GetCardObject(u_cardId);
			Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard = (Comm.Core.Api.GenericObjects.Master.MCard.MCardObject)SysMaster.GetCardObject(uCard.card_id);
			charaId = mCard.chara_id;	///キャラ			
		
			switch(notificationId_)
			{
			case (int)PushID.PushLp:
				try
				{
					// The indexer throws on a missing key and the catch turns that into default
					// text; for example charaId 42 has no entry, so the message becomes the same
					// string as key 1.
					message = m_lpMessageDic[charaId];
				}catch(Exception)
				{
					message = SysString.GetD_Push(11429);
				}
				break;
			case (int)PushID.PushSp:
				try
				{
					message = m_spMessageDic[charaId];
				}catch(Exception)
				{
					// Mirrors the LP fallback, reusing the string stored for key 1 in the SP
					// table.
					message = SysString.GetD_Push(11456);
				}
				break;
				// An id outside PushID leaves message as the empty string, yet the notification is
				// still scheduled below with the common title.
				default:
				break;
			}
			// notificationId_ is passed on unchanged, so LocalPushCancel(int) with the same PushID
			// value targets this notification.
			Manager.Instance.ScheduleNotification(interval_	,
													title	,
													message	,
													notificationId_);
		}
	}
	/**
	 * @brief ローカルプッシュキャンセル
	 **/
	public void LocalPushCancel()
	{
		// Cancels all scheduled notifications through the manager, not only those of the PushID
		// kinds.
		Manager.Instance.CancelAllNotifications();
	}
	
	/**
	 * @brief ローカルプッシュキャンセル
	 * @param	int			notificationId_		プッシュ通知ID
	 **/
	public void LocalPushCancel(int notificationId_)
	{
		Manager.Instance.CancelNotification(notificationId_);
	}
}
