/*
 * Fills the banner panel for a choice scout and wires its three buttons. OnStart reads the master
 * scout once and shows its title, its text, the paid diamond balance, and the ticket item's name
 * and count. It then sets whether btn01 and btn02 are available from the user's limited-scout
 * records. btn01 confirms a paid-diamond draw. btn02 fetches the scout's selectable card list from
 * the server on first use, caches it in m_scoutCardIdList and opens the choice dialog with it.
 */
using UnityEngine;
using System.Collections.Generic;

using Comm.Core.Api.GenericObjects.Master;
using PrideRia;
using Comm.Api;
using Comm;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Others;

public class ScoutItemChoice : MonoBehaviour {
	public	GameObject	labelSTitle;
	public	GameObject	labelText;
	public	GameObject	btnInfo;

	public	GameObject	imgBnr;

	public	GameObject	ctrlDiaPayLabelNum;
	public	GameObject	ctrlTicketLabelTitle;
	public	GameObject	ctrlTicketLabelNum;
	public	GameObject	btn01;
	public	GameObject	btn01CtrlBtnLabelInfo;
	public	GameObject	btn01CtrlBtnLabelNum;
	public	GameObject	btn01CtrlBtnFilter;
	public	GameObject	btn02;
	public	GameObject	btn02CtrlBtnLabelInfo;
	public	GameObject	btn02CtrlBtnLabelLimit;
	public	GameObject	btn02CtrlBtnFilter;
	public	GameObject	ctrlIndicator;

	/// <summary>
	/// Card ids from the first successful ChangeList; while this is null, btn02 requests the list.
	/// </summary>
	private int[]		m_scoutCardIdList;

	void Awake()
	{
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	public void OnStart(int scoutId_)
	{
		MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);
		labelSTitle.GetComponent<UILabel>().text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, masterScoutData.scout_name_id);
		labelText.GetComponent<UILabel>().text = SysString.GetD_ScoutText(masterScoutData.scout_explanation_id.Value);
		ctrlDiaPayLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.DiamondPurchase.ToString();


		ctrlTicketLabelTitle.GetComponent<UILabel>().text = SysString.GetItemName(masterScoutData.ticket_item_id1.Value);
		// No item record means the user owns none, so 0 is shown.
		UItem.UItemObject ticketItemData = SysUser.GetItemObject(masterScoutData.ticket_item_id1.Value);
		if (ticketItemData != null)
		{
			ctrlTicketLabelNum.GetComponent<UILabel>().text = ticketItemData.num.ToString();
		}
		else
		{
			ctrlTicketLabelNum.GetComponent<UILabel>().text = "0";
		}

		btn01CtrlBtnLabelInfo.GetComponent<UILabel>().text = Sys.GetFixedString(btn01CtrlBtnLabelInfo.GetComponent<UILabel>(), new object[]{ SysString.GetItemName(masterScoutData.ticket_item_id1.Value) });
		btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.purchase_consume.ToString();

		btn02CtrlBtnLabelInfo.GetComponent<UILabel>().text = Sys.GetFixedString(btn02CtrlBtnLabelInfo.GetComponent<UILabel>(), new object[]{ SysString.GetItemName(masterScoutData.ticket_item_id1.Value) });

		// When records exist, btn01 is disabled and its filter shown if any record for this scout
		// has the Rare period type; btn02, and a btn01 with no Rare record, keep the state they
		// already had. When there are no records, btn01 is enabled and btn02 is disabled with its
		// filter shown.
		if (SysUser.Instance.u_scout_limited != null)
		{
			int scoutCount = SysUser.Instance.u_scout_limited.Length;

			List<int> limitedTypeList = new List<int>();

			// Collects the period type of every record for this scout; there may be several.
			for(int scoutNo = 0;scoutNo < scoutCount; scoutNo++)
			{
				if (SysUser.Instance.u_scout_limited[scoutNo].scout_id == scoutId_)
				{
					limitedTypeList.Add(SysUser.Instance.u_scout_limited[scoutNo].limited_period_type);
				}
			}
			for (int scoutNo = 0; scoutNo < limitedTypeList.Count; scoutNo++)
			{
				if (limitedTypeList[scoutNo] == (int)Sys.ScoutLimited_PeriodType.Rare)
				{
					btn01CtrlBtnFilter.SetActive(true);
					btn01.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		else
		{
			btn01CtrlBtnFilter.SetActive(false);
			btn02CtrlBtnFilter.SetActive(true);

			btn01.GetComponent<BoxCollider>().enabled = true;
			btn02.GetComponent<BoxCollider>().enabled = false;
		}

		// ボタン押下イベント
		AppClickSoundEventClick.Get(btnInfo).onClick += (GameObject go) =>
		{
			string	url = ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(url, scoutId_);
		};
		AppClickSoundEventClick.Get(btn01).onClick += (GameObject go) =>
		{
			string		messageTitle	= FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2152);
			// Message 2169 receives the paid diamond name, the scout's purchase_consume, the piece
			// unit and a literal 10.
			string message = string.Format(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2169),
				SysString.GetCommon(FixedStringAppStringCmn.ID.PaidDiamomd),
				masterScoutData.purchase_consume,
				SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece),
				10
			);

			ScoutManager.instance.ScoutDialog(messageTitle, message, scoutId_, Sys.ScoutType.Choice, Sys.ScoutConsumeType.DiamondPurchase, ScoutManager.ResultBtnType.okOnly );
		};

		AppClickSoundEventClick.Get(btn02).onClick += (GameObject go) =>
		{
			// ScoutManager receives the cached list, or null on the first press, before any
			// request is made.
			ScoutManager.instance._scoutCardIdList = m_scoutCardIdList;
			if (m_scoutCardIdList == null)
			{
				// ScoutChangelist
				SysRequestScout.ChangeList(scoutId_, (dataCode) =>
				{
					// On a failed request the error dialog opens and nothing is cached, so the
					// next press requests again.
					if (dataCode != enStatusCode.OK)
					{
						DialogNetworkError.OpenTop(dataCode);
						return;
					}

					StartCoroutine(ScoutManager.instance.choiceScoutDialogOpen(ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list, scoutId_));
					// Caching the response lets later presses open the dialog without another
					// request.
					m_scoutCardIdList = ApiCommManager.Instance.DataStoreReader.ScoutChangelist.body.scout_card_id_list;
				});
			}
			else
			{
				StartCoroutine(ScoutManager.instance.choiceScoutDialogOpen(m_scoutCardIdList, scoutId_));
			}
		};
	}
}
