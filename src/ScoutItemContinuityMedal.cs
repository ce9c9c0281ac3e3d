/*
 * Builds one ticket-item scout panel from the master scout record for the given id. It fills the
 * name, description, ticket name, owned count and price labels, then decides whether the single
 * draw button can be pressed. OnStart must be called once with the scout id. It wires the info
 * button to the shared detail dialog and the draw button to a confirmation dialog run through
 * ScoutManager. The handlers capture the master record and the scout id, so no other state is kept
 * between calls.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

using static Sys;

public class ScoutItemContinuityMedal : MonoBehaviour
{
	//パーツ用
	public GameObject labelSTitle;		//ガチャ名
	public GameObject labelText;		//ガチャ説明

	public GameObject btnInfo;			//リンク
	public GameObject imgBnr;			//バナー

	//四次元ポケット専用カウント
	public GameObject ctrlDiaPayLabelSTitle;		//有料石名
	public GameObject ctrlDiaPayLabelNum;			//有料石個数

	//10回
	public GameObject btn01;						//10次元ポケットガチャボタン
	public GameObject btn01CtrlBtnLabelNum;			//四次元ポケット10回引く値段
	public GameObject btn01CtrlBtnFilter;			//ボタンガード画像

	public GameObject ctrlIndicator;		//Indicator

	public ScoutItemContinuityMedal()
	{
	}

	void Awake()
	{
	}

	void Update()
	{
	}

	public void OnStart(int scoutId_)
	{
		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);

		labelSTitle.GetComponent<UILabel>().text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, masterScoutData.scout_name_id);
		labelText.GetComponent<UILabel>().text = SysString.GetD_ScoutText((int)masterScoutData.scout_explanation_id);

		// The draw button starts locked, with the filter shown and the collider off, and the owned
		// count starts at "0". Both change only when ticket_item_id1 is set and SysUser returns a
		// record for that item.
		btn01CtrlBtnFilter.SetActive(true);
		btn01.GetComponent<BoxCollider>().enabled = false;

		ctrlDiaPayLabelNum.GetComponent<UILabel>().text = "0";
		if(masterScoutData.ticket_item_id1 != null){	//所持数表示
			ctrlDiaPayLabelSTitle.GetComponent<UILabel>().text = SysString.GetItemName((int)masterScoutData.ticket_item_id1);

			Comm.Core.Api.GenericObjects.User.UItem.UItemObject masterUserData = SysUser.GetItemObject((int)masterScoutData.ticket_item_id1);
			// The button is unlocked whenever an item record exists. The record's num is only
			// displayed, not compared with ticket_consume_num1.
			if(masterUserData != null){	//所持数表示
                ctrlDiaPayLabelNum.GetComponent<UILabel>().text = masterUserData.num.ToString();

				btn01CtrlBtnFilter.SetActive(false);
				btn01.GetComponent<BoxCollider>().enabled = true;
            }
		}

		btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.ticket_consume_num1.ToString();

		// - リスト
		AppClickSoundEventClick.Get(btnInfo).onClick += (GameObject go)=>{

			string url  = Comm.ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(url, scoutId_);
		};

		//----------リミット 購入回数系----------
		if(SysUser.Instance.u_scout_limited != null){
			// This loop runs after the ownership check so that a limit record can lock the button
			// again. Any record for this scout with limited_period_type 2 turns the filter back on
			// and the collider off, even if the user owns tickets.
			for(int i = 0 , cnt = SysUser.Instance.u_scout_limited.Length; i < cnt; i++){
				int nowLimitedType = SysUser.Instance.u_scout_limited[i].limited_period_type;

				int nowScoutId = SysUser.Instance.u_scout_limited[i].scout_id;
				if(nowScoutId == scoutId_){
					
					//--リミットType
					if(nowLimitedType == 2) {
						btn01CtrlBtnFilter.SetActive(true);
						btn01.GetComponent<BoxCollider>().enabled = false;
					}
				}
			}
		}

		//----------ガチャ実行----------
		AppClickSoundEventClick.Get(btn01).onClick += (GameObject go)=>{

			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string label = string.Empty;
			if(masterScoutData.ticket_item_id1 != null){
				label = SysString.GetItemName(SysMaster.GetItemObject((int)masterScoutData.ticket_item_id1).item_id);
			}
			// The format arguments are the ticket name, ticket_consume_num1, the sheet unit string
			// and a draw count of 10. When no ticket item is set, label stays empty.
			string text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label, masterScoutData.ticket_consume_num1, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet), 10);

			ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.FreeMedal, ScoutConsumeType.Item, ScoutManager.ResultBtnType.okOnly, (int)0);
		};
	}
}
