/*
 * Sets up one friend-point scout panel: labels for the name, description, point balance and the
 * two prices come from the master scout record and ScoutManager. Both draw buttons call
 * ScoutManager.ScoutResultCommunication directly, without a confirmation dialog. Each button is
 * locked when the current friend points are below its price. OnStart must be called once with the
 * scout id, and there is no per-frame work.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

using static Sys;

public class ScoutItemFriend : MonoBehaviour {

	//パーツ用
	public GameObject labelSTitle;		//ガチャ名
	public GameObject labelText;		//ガチャ説明

	public GameObject btnInfo;			//リンク
	public GameObject imgBnr;			//バナー

	public GameObject ctrlFriendPtLabelNum;			//フレンドポイント 所持数

	//1回
	public GameObject btn01;						//通常ガチャボタン
	public GameObject btn01CtrlBtnLabelNum;			//通常ガチャ1回引く値段
	public GameObject btn01CtrlBtnFilter;			// 00000n ボタンフィルター

	//10回
	public GameObject btn02;						//10連ガチャボタン
	public GameObject btn02CtrlBtnLabelNum;			//10連ガチャ10回引く値段
	public GameObject btn02CtrlBtnFilter;			// 00000n ボタンフィルター

	public GameObject ctrlIndicator;		//Indicator

	public ScoutItemFriend()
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

		ctrlFriendPtLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.FriendPoint.ToString();

		btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.consume_once.ToString();
		btn02CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.consume_continuously.ToString();

		// - リスト
		AppClickSoundEventClick.Get(btnInfo).onClick += (GameObject go)=>{

			string url  = Comm.ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(url, scoutId_);
		};

		//----------ガチャ実行成功結果----------
		AppClickSoundEventClick.Get(btn01).onClick += (GameObject go)=>{
			// Single and ten draws differ only in the second argument, 2 here and 3 on btn02; the
			// remaining arguments are 2, 0 and 0 for both.
			ScoutManager.instance.ScoutResultCommunication(scoutId_, 2, 2, 0, 0);
		};


		//10回引く
		AppClickSoundEventClick.Get(btn02).onClick += (GameObject go)=>{
			ScoutManager.instance.ScoutResultCommunication(scoutId_, 3, 2, 0, 0);
		};

		//フレンドポイントのガチャ回数 尺者
		if(masterScoutData.consume_once != null){
			if(ScoutManager.instance.FriendPoint < (int)masterScoutData.consume_once){
				btn01.GetComponent<BoxCollider>().enabled = false;
				btn01CtrlBtnFilter.SetActive(true);
			}
		}
		//フレンドポイントのガチャ回数 尺者
		if(masterScoutData.consume_continuously != null){
			if(ScoutManager.instance.FriendPoint < (int)masterScoutData.consume_continuously){
				btn02.GetComponent<BoxCollider>().enabled = false;
				btn02CtrlBtnFilter.SetActive(true);
			}
		}
	}
}
