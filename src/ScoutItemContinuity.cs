/*
 * Fills the banner panel for a continuity scout and wires its info and draw buttons. OnStart reads
 * the master scout once and shows the title, the text, the paid diamond balance and the draw cost.
 * It disables the draw button when the user has a Rare limited record for this scout. The draw
 * button opens a paid-diamond confirmation, with a longer message when the scout defines a
 * one-time bonus item.
 */
using UnityEngine;

using Comm;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Others;
using PrideRia;

public class ScoutItemContinuity : MonoBehaviour {
	public	GameObject	labelSTitle;
	public	GameObject	labelText;
	public	GameObject	btnInfo;

	public	GameObject	imgBnr;

	public	GameObject	ctrlDiaPayLabelNum;
	public	GameObject	btn01;
	public	GameObject	btn01CtrlBtnLabelNum;
	public	GameObject	btn01CtrlBtnFilter;
	public	GameObject	ctrlIndicator;

	void Awake()
	{
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void OnStart(int scoutId_)
	{
		MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);
		labelSTitle.GetComponent<UILabel>().text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, masterScoutData.scout_name_id);
		labelText.GetComponent<UILabel>().text = SysString.GetD_ScoutText(masterScoutData.scout_explanation_id.Value);
		ctrlDiaPayLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.DiamondPurchase.ToString();
		btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.purchase_consume.ToString();

		// ボタン押下イベント
		AppClickSoundEventClick.Get(btnInfo).onClick += (GameObject go) =>
		{
			string	url = ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(url, scoutId_);
		};

		// When the records are null, btn01 keeps the state it already had.
		if (SysUser.Instance.u_scout_limited != null)
		{
			for (int scoutNo = 0, loop = SysUser.Instance.u_scout_limited.Length; loop > scoutNo; scoutNo++)
			{
				int limitedPeriodType = SysUser.Instance.u_scout_limited[scoutNo].limited_period_type;
				int limitedScoutId = SysUser.Instance.u_scout_limited[scoutNo].scout_id;
				if (limitedScoutId == scoutId_ && limitedPeriodType == (int)Sys.ScoutLimited_PeriodType.Rare)
				{
					btn01CtrlBtnFilter.SetActive(true);
					btn01.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}

		AppClickSoundEventClick.Get(btn01).onClick += (GameObject go) =>
		{
			string		messageTitle	= FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2152);
			string message = string.Format(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 2169),
				SysString.GetCommon( FixedStringAppStringCmn.ID.PaidDiamomd ),
				masterScoutData.purchase_consume,
				SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece),
				10
			);
			// The first bonus entry that has an option_id switches the message to string 8284 and
			// adds that entry's item name, its count and the sheet unit; entries without an
			// option_id are skipped. Example: an entry with no option followed by option 7 with
			// num 3 uses item 7 and 3.
			ItemEventInfoRoot.ItemEventInfoRootObject bonusOnce = masterScoutData.bonus_once;
			if (bonusOnce != null && bonusOnce.item_event_info != null)
			{
				for (int i = 0, loop = bonusOnce.item_event_info.Length; i < loop; i++ )
				{
					if (bonusOnce.item_event_info[i].option_id.HasValue)
					{
						message = string.Format(
							FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, 8284),
							SysString.GetCommon(FixedStringAppStringCmn.ID.PaidDiamomd),	// diamond
							masterScoutData.purchase_consume,
							SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece),	//piece
							10,
							SysString.GetItemName(bonusOnce.item_event_info[i].option_id.Value),	// アイテム名取
							bonusOnce.item_event_info[i].num,	// 数			
							SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet)	// 枚
						);
						break;
					}
				}
			}
			// The confirmation uses the Compensation scout type with paid-diamond consumption.
			ScoutManager.instance.ScoutDialog(messageTitle, message, scoutId_, Sys.ScoutType.Compensation, Sys.ScoutConsumeType.DiamondPurchase, ScoutManager.ResultBtnType.okOnly);
		};
	}
}
