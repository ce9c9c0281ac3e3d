/*
 * Runs one event scout panel: it fills the title, diamond balance and price labels from the master
 * record and ScoutManager. It then decides from the user's limit records whether a free ten-draw
 * is still available today. It wires four buttons, info, single, ten and free, to dialogs in
 * ScoutManager; the ten-draw text changes with the free draws left. At the end of OnStart it hands
 * updateMethod to Update. From then on, Update centers the card scroll view on each card in turn,
 * with a scale change between neighbours.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

using static Sys;

public class ScoutItemEvent : MonoBehaviour
{
	//パーツ用
	public GameObject scrollViewWrap;	//スクロールビュー

	public GameObject labelSTitle;		//ガチャ名

	public GameObject ctrlLimitLabelLimit;		//リミットラベル

	public GameObject ctrlLimit;				//リミット1ぴょんリンク
	public GameObject btnInfo;					//リンク
	public GameObject imgBnr;					//バナー

	public GameObject ctrlDiaPayLabelNum;		//ダイヤ有料所持数
	public GameObject ctrlDiaFreeLabelNum;		//ダイヤ無料所持数

	//1回
	public GameObject btn01;					//通常ガチャボタン
	public GameObject btn01CtrlBtnLabelNum;		//通常ガチャ1回引く値段

	//10回
	public GameObject btn02;					//10連ガチャボタン
	public GameObject btn02CtrlBtnLabelNum;		//10連ガチャ10回引く値段

	//無料
	public GameObject btnFree;						//10連ガチャボタン
	public GameObject btnFreeCtrlBtnLabelNum;		//10連ガチャ10回引く値段



	public GameObject ctrlIndicator;		//Indicator

	UICenterOnChild _UICenterOnChild;

	/// <summary>
	/// Replaced in OnStart by the length of card_resources. updateMethod wraps _scrollCount with
	/// it, so indices run from 0 to _cardCreateCount - 1.
	/// </summary>
	int _cardCreateCount = 6;
	GameObject[] _cardList;
	int _scrollCount;

	/// <summary>
	/// While true, the next updateMethod call rotates at once instead of waiting for
	/// _autoScrollTime seconds. This lets the first card be centered on the first frame.
	/// </summary>
	bool _firstFlag = true;
	float _autoScrollTime = 5.0f;
	float _autoScrollTimeCount;

	/// <summary>
	/// This delegate stays null until the last step of OnStart, so Update does nothing before the
	/// scroll view, the card list and the count are set.
	/// </summary>
	System.Action _updateDel;

	public ScoutItemEvent()
	{
	}

	void Awake()
	{
	}

	void Update()
	{
		if(_updateDel != null) _updateDel();
	}

	public void OnStart(int scoutId_)
	{
		Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject masterScoutData = SysMaster.GetScoutObject(scoutId_);


		labelSTitle.GetComponent<UILabel>().text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Scout, masterScoutData.scout_name_id);

		ctrlLimit.SetActive(false);

		ctrlDiaPayLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.DiamondPurchase.ToString();
		ctrlDiaFreeLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.DiamondFree.ToString();

		btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.consume_once.ToString();
		btn02CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.consume_continuously.ToString();

		_UICenterOnChild = scrollViewWrap.transform.gameObject.GetComponent<UICenterOnChild>();

		_cardCreateCount = masterScoutData.card_resources.Length;
		_cardList = new GameObject[_cardCreateCount];
		// updateMethod indexes the array returned here, not the one allocated on the line above,
		// using indices up to _cardCreateCount - 1.
		_cardList = ScoutManager.instance.ScrollViewInScrollViewCardCreate(_cardList, scrollViewWrap, scoutId_);//カードゲームオブジェクト作成 + カードの画像投入
		// - リスト
		AppClickSoundEventClick.Get(btnInfo).onClick += (GameObject go)=>{

			string url  = Comm.ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(url, scoutId_);
		};

		System.DateTime now  = AppUser.Date;
		// today and tomorrow both fall on the calendar day of AppUser.Date, from 00:00:00 to
		// 23:59:59. A free-draw record whose scout_date lies in that range counts as used today.
		System.DateTime today  = new System.DateTime (now.Year, now.Month, now.Day, 0, 0, 0);
		System.DateTime tomorrow  = new System.DateTime (now.Year, now.Month, now.Day, 23, 59, 59);

		bool freeFlag = false;
		int playedCount = 0;
		// The free draw applies only when free_continuously_times is set and is at least 1. Each
		// limit record for this scout with type 4 adds one to playedCount. The flag is cleared if
		// any such record is dated today, or once playedCount reaches the setting. Example: a
		// setting of 3 with two records from earlier days gives playedCount 2; since 3 > 2 the
		// flag stays true and 1 is left. If one of those two records were dated today, the flag
		// would be false.
		if(masterScoutData.free_continuously_times != null ){//設定が>=1の場合は無料十連の処理を行う
			if(masterScoutData.free_continuously_times >= 1){
				freeFlag = true;
				if( SysUser.Instance.u_scout_limited != null ){//挑戦済みかチェック
					for(int i = 0 , cnt = SysUser.Instance.u_scout_limited.Length; i < cnt; i++){
						if(SysUser.Instance.u_scout_limited[i].scout_id == scoutId_){//現在のガチャ番号に適合
							int nowLimitedType = SysUser.Instance.u_scout_limited[i].limited_period_type;
							if(nowLimitedType == 4){//無料ガチャ回数
								System.DateTime nowdate  = System.DateTime.Parse (SysUser.Instance.u_scout_limited[i].scout_date);
								if(today <= nowdate && tomorrow >= nowdate){//今日配信できたなら無料十連消費
									freeFlag = false;
								}
								playedCount++;

								if( !( masterScoutData.free_continuously_times > playedCount )){
									freeFlag = false;
								}
							}
						}
					}
				}
			}
		}
		// Only the true case changes which buttons are visible: btn01 and btn02 are hidden and
		// btnFree is shown with the count left. With a setting of 3 and playedCount 2, that count
		// is 1.
		if(freeFlag){//無料ガチャフラグ
			btn01.SetActive(false);
			btn02.SetActive(false);
			btnFree.SetActive(true);
			btnFreeCtrlBtnLabelNum.GetComponent<UILabel>().text = Sys.GetFixedString(btnFreeCtrlBtnLabelNum.GetComponent<UILabel>(), masterScoutData.free_continuously_times - playedCount);
			//残りの回数を記述する
		}

		//----------ガチャ実行----------
		//1回引く

		AppClickSoundEventClick.Get(btn01).onClick += (GameObject go)=>{
			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string label1 = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
			string text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label1, masterScoutData.consume_once, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 1);

			//ラベル判別
			Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonusData = masterScoutData.bonus_once;
			// The first item_event_info entry with a non-null option_id replaces the plain text
			// with the Sc_Dialog_Text13 form. That form adds the bonus item name, its num and the
			// sheet unit. The break keeps any later entries from overriding it.
			if(bonusData != null){
				if(bonusData.item_event_info != null){
					for(int i = 0 , cnt = bonusData.item_event_info.Length; i < cnt; i++){
						if(bonusData.item_event_info[i].option_id != null){
							text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text13)), label1, masterScoutData.consume_once, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 1, SysString.GetItemName((int)bonusData.item_event_info[i].option_id), bonusData.item_event_info[i].num, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet));
							break;
						}
					}
				}
			}

			ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.Event, ScoutConsumeType.DiamondSingle, ScoutManager.ResultBtnType.all, 0);
		};
		//10回引く
		AppClickSoundEventClick.Get(btn02).onClick += (GameObject go)=>{
			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string label1 = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
			string text = string.Empty;
			// playedCount is captured from OnStart, so this value is fixed for the panel's
			// lifetime. Example: a setting of 3 with playedCount 1 gives 2, which selects
			// Sc_Dialog_Text02/Text14 with 2 as an extra argument. A null setting with no records
			// gives 0, which selects Text01/Text13.
			int playCont = (masterScoutData.free_continuously_times ?? 0) - playedCount;
			if(playCont == 0){
				text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label1, masterScoutData.consume_continuously, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 10);
				//ラベル判別
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonusData = masterScoutData.bonus_continuously;
				if(bonusData != null){
					if(bonusData.item_event_info != null){
						for(int i = 0 , cnt = bonusData.item_event_info.Length; i < cnt; i++){
							if(bonusData.item_event_info[i].option_id != null){
								text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text13)), label1, masterScoutData.consume_continuously, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 10, SysString.GetItemName((int)bonusData.item_event_info[i].option_id), bonusData.item_event_info[i].num, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet));
								break;
							}
						}
					}
				}
			}else{
				text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text02)), label1, masterScoutData.consume_continuously, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 10, playCont);
				//ラベル判別
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonusData = masterScoutData.bonus_continuously;
				if(bonusData != null){
					if(bonusData.item_event_info != null){
						for(int i = 0 , cnt = bonusData.item_event_info.Length; i < cnt; i++){
							if(bonusData.item_event_info[i].option_id != null){
								text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text14)), label1, masterScoutData.consume_continuously, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 10, SysString.GetItemName((int)bonusData.item_event_info[i].option_id), bonusData.item_event_info[i].num, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet), playCont);
								break;
							}
						}
					}
				}
			}

			ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.Event, ScoutConsumeType.DiamondContinuous, ScoutManager.ResultBtnType.all, 0);
		};

		//10回引く
		AppClickSoundEventClick.Get(btnFree).onClick += (GameObject go)=>{
			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.ScoutText11));
			// free_continuously_times is nullable, so a null setting gives a null difference; the
			// comparison is then false and no second line is added.
			if(masterScoutData.free_continuously_times - playedCount >= 1){
				text += "\n";
				text += PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.ScoutText12));
			}
			ScoutManager.instance.ScoutFreeDialog (title, text, scoutId_, ScoutType.Event, ScoutConsumeType.FreeContinuous, ScoutManager.ResultBtnType.all, 0);
		};

		_updateDel = updateMethod;
	}
	void updateMethod(){

		// Time is summed from AppTime.deltaTime rather than counted in frames. A rotation happens
		// once the sum reaches _autoScrollTime, 5 seconds unless changed, or on the first call.
		_autoScrollTimeCount += AppTime.deltaTime;//動かない機種があるので時間で指定変更
		if(_autoScrollTimeCount >= _autoScrollTime || _firstFlag){

			// nextScrollCount is the card before the current one, wrapping from 0 to the last
			// index. With 3 cards the pairs passed to the scale coroutine are (0,2), (1,0), (2,1),
			// and then the cycle repeats.
			int nextScrollCount = _scrollCount;
			if(nextScrollCount == 0) nextScrollCount = _cardCreateCount - 1;
			else nextScrollCount--;

			_UICenterOnChild.CenterOn(_cardList[_scrollCount].transform, false);

			StartCoroutine(ScoutManager.instance.ScrollViewInScrollViewCardScaleChange(_cardList, _scrollCount, nextScrollCount));
		
			// The index advances after centering and wraps to 0 at _cardCreateCount. The timer
			// resets so the next rotation waits a full interval.
			_scrollCount++;
			if(_cardCreateCount <= _scrollCount)
			{
				_scrollCount = 0;
			}
			_autoScrollTimeCount = 0.0f;


			_firstFlag = false;
		}
	}
}
