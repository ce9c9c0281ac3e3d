/*
 * Runs one premium scout panel with four draw buttons. They cover a paid-diamond single draw, a
 * diamond single draw, a diamond ten-draw and a premium-medal draw. OnStart fills balances and
 * prices from ScoutManager and the master record and locks buttons from limit records or the medal
 * count. It wires each button to a ScoutManager dialog, or to a direct result call during tutorial
 * step 6. Once OnStart hands updateMethod to Update, the card scroll view is centered on each card
 * in turn, every five seconds.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;

using static Sys;

public class ScoutItemNormal : MonoBehaviour {

	//パーツ用
	public GameObject scrollViewWrap;	//スクロールビュー

	public GameObject labelSTitle;		//ガチャ名

	public GameObject ctrlLimitLabelLimit;		//リミットラベル

	public GameObject ctrlLimit;				//リミット1ぴょんリンク

	public GameObject btnInfo;					//リンク
	public GameObject imgBnr;					//バナー

	public GameObject ctrlDiaPayLabelNum;		//ダイヤ有料所持数
	public GameObject ctrlDiaFreeLabelNum;		//ダイヤ無料所持数
	public GameObject ctrlTicketLabelNum;		//プレミアメダル所持数

	//1回
	public GameObject btn01;						//(復刻ガチャ購入ボタン) 3次元ポケット 通常ガチャボタン
	public GameObject btn01CtrlBtnLabelNum;			//(復刻ガチャ購入ボタン) 3次元ポケット 通常ガチャ1回引く値段
	public GameObject btn01CtrlBtnFilter;			// 00000n ボタンフィルター

	//1回
	public GameObject btn02;						//有料ガチャボタン
	public GameObject btn02CtrlBtnLabelNum;			//有料ガチャ1回引く値段

	//10回
	public GameObject btn03;						//10連ガチャボタン
	public GameObject btn03CtrlBtnLabelNum;			//10連ガチャ10回引く値段

	//1回 四次元ポケット専用ボタン
	//10回
	public GameObject btn04;						//四次元ポケット 10連ガチャボタン
	public GameObject btn04CtrlBtnLabelNum;			//四次次元ポケット 10回引く値段
	public GameObject btn04CtrlBtnFilter;			//ボタンフィルター

	public GameObject ctrlIndicator;		//Indicator

	UICenterOnChild _UICenterOnChild;

	//スクロールビューカード
	int _cardCreateCount = 6;					//スクロールビュー内のカード数を格納する
	GameObject[] _cardList;						//スクロールビュー内のカードゲームオブジェクト
	int _scrollCount;							//スクロールビューのスクロールポジション
	//一定時間ごとに切り替わる
	bool _firstFlag = true;						//最初の一回目は切り替える
	float _autoScrollTime = 5.0f;				//自動切り替え用 時間　初期値は5入れる
	float _autoScrollTimeCount;					//自動切り替え用 時間カウンター

	bool _finishFlag;

	/// <summary>
	/// This stays null until the end of OnStart, so Update does nothing until the fields used by
	/// updateMethod are set.
	/// </summary>
	System.Action _updateDel;


	public ScoutItemNormal()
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
		ctrlTicketLabelNum.GetComponent<UILabel>().text = ScoutManager.instance.premiumMedal.ToString();

		btn01CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.purchase_consume.ToString();
		btn02CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.consume_once.ToString();
		btn03CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.consume_continuously.ToString();
		btn04CtrlBtnLabelNum.GetComponent<UILabel>().text = masterScoutData.ticket_consume_num1.ToString();

		//スクロールビューカード
		//スクロールビューの子オブジェクトであるUICenterOnChildコンポーネントを取得する
		_UICenterOnChild = scrollViewWrap.transform.gameObject.GetComponent<UICenterOnChild>();

		_cardCreateCount = masterScoutData.card_resources.Length;//カード数をセットしておく
		_cardList = new GameObject[_cardCreateCount];
		// updateMethod indexes the returned array, so it must hold _cardCreateCount entries for
		// the rotation to stay in range.
		_cardList = ScoutManager.instance.ScrollViewInScrollViewCardCreate(_cardList, scrollViewWrap, scoutId_);//カードゲームオブジェクト作成 + カードの画像投入

		// - リスト
		AppClickSoundEventClick.Get(btnInfo).onClick += (GameObject go)=>{

			string url  = Comm.ApiCommManager.Instance.DataStoreReader.configData.url_scout;
			ScoutManager.instance.ScoutDetailDialogOpen(url, scoutId_);
		};

		//----------リミット 購入回数系----------
		if(SysUser.Instance.u_scout_limited != null){
			// The loop checks only limited_period_type, not scout_id. A type-1 record for any
			// scout therefore locks btn01 on this panel.
			for(int i = 0 , cnt = SysUser.Instance.u_scout_limited.Length; i < cnt; i++){
				int nowLimitedType = SysUser.Instance.u_scout_limited[i].limited_period_type;

				//--リミットType
				if(nowLimitedType == 1) {
					btn01CtrlBtnFilter.SetActive(true);
					btn01.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}

		//----------ガチャ実行----------
		//1回引く
		AppClickSoundEventClick.Get(btn01).onClick += (GameObject go)=>{

			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string label1 = "";
			label1 += SysString.GetCommon(FixedStringAppStringCmn.ID.PaidDiamomd);
			// btn01 is priced by purchase_consume in paid diamonds and passes
			// ResultBtnType.okOnly. The diamond buttons btn02 and btn03 pass ResultBtnType.all
			// instead.
			string text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label1, masterScoutData.purchase_consume, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 1);

			ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.Premium, ScoutConsumeType.DiamondPurchase, ScoutManager.ResultBtnType.okOnly, 0);
		};

		//1回引く
		AppClickSoundEventClick.Get(btn02).onClick += (GameObject go)=>{
			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string label1 = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);
			string text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label1, masterScoutData.consume_once, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 1);

			// When bonus_once has an entry with a non-null option_id, the first such entry
			// switches the text to the Text13 form. That form adds the bonus item name and num.
			Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonusData = masterScoutData.bonus_once;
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

			ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.Premium, ScoutConsumeType.DiamondSingle, ScoutManager.ResultBtnType.all, 0);
		};

		//10回引く
		AppClickSoundEventClick.Get(btn03).onClick += (GameObject go)=>{

			// チュートリアル
			int nowTutorialPages = SysUser.Instance.main_tutorial_id;
			// At tutorial step 6, the tutorial cursor and filter are removed and the ten-draw
			// result is requested at once with arguments 3 and 2, skipping the confirmation dialog
			// and the price text. Any other step shows the normal dialog.
			if (nowTutorialPages == 6) {
				int btnId1 = 3;
				int btnId2 = 2;

				MonoSingleton<TutorialMainManager>.Instance.OffCursor();
				MonoSingleton<TutorialMainManager>.Instance.OffFilter();

				ScoutManager.instance.ScoutResultCommunication(scoutId_, btnId1, btnId2, 0, 0);
			} else {
				string title = PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
				string label1 = SysString.GetCommon (FixedStringAppStringCmn.ID.Diamond);
				string text = string.Format (PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label1, masterScoutData.consume_continuously, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitPiece), 10);

				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonusData = masterScoutData.bonus_continuously;
				if (bonusData != null) {
					if (bonusData.item_event_info != null) {
						for (int i = 0, cnt = bonusData.item_event_info.Length; i < cnt; i++) {
							if (bonusData.item_event_info [i].option_id != null) {
								text = string.Format (PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text13)), label1, masterScoutData.consume_continuously, SysString.GetCommon (FixedStringAppStringCmn.ID.UnitPiece), 10, SysString.GetItemName ((int)bonusData.item_event_info [i].option_id), bonusData.item_event_info [i].num, SysString.GetCommon (FixedStringAppStringCmn.ID.UnitSheet));
								break;
							}
						}
					}
				}

				ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.Premium, ScoutConsumeType.DiamondContinuous, ScoutManager.ResultBtnType.all, 0);
			}
		};
	



		//----------四次元ガチャ実行----------
		//10回引く
		AppClickSoundEventClick.Get(btn04).onClick += (GameObject go)=>{
			string title = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Title01));
			string label1 = SysString.GetCommon(FixedStringAppStringCmn.ID.PremiumMedal);
			// The medal button passes ticket_consume_num1 with the sheet unit and a draw count of
			// 1, and uses ScoutConsumeType.Item.
			string text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Scout, ((int)FixedStringAppStringScout.ID.Sc_Dialog_Text01)), label1, masterScoutData.ticket_consume_num1, SysString.GetCommon(FixedStringAppStringCmn.ID.UnitSheet), 1);

			ScoutManager.instance.ScoutDialog (title, text, scoutId_, ScoutType.Premium, ScoutConsumeType.Item, ScoutManager.ResultBtnType.okOnly, 0);
		};

		//プレミアメダルのガチャ回数 判定
		if(masterScoutData.ticket_consume_num1 != null){
			// A null medal price leaves btn04 usable. Otherwise it is locked only when
			// premiumMedal is below the price: 4 medals against a price of 5 locks it.
			if(ScoutManager.instance.premiumMedal < (int)masterScoutData.ticket_consume_num1){
				btn04.GetComponent<BoxCollider>().enabled = false;
				btn04CtrlBtnFilter.SetActive(true);
			}
		}



		_updateDel = updateMethod;
	}
	void updateMethod(){

		_autoScrollTimeCount += AppTime.deltaTime;//動かない機種があるので時間で指定変更
		// The first call passes because _firstFlag is still true; later calls pass once the summed
		// deltaTime reaches _autoScrollTime.
		if(_autoScrollTimeCount >= _autoScrollTime || _firstFlag){

			int nextScrollCount = _scrollCount;
			// The previous index is computed before _scrollCount advances. With 4 cards and
			// _scrollCount 0 it is 3, so the coroutine gets the pair (0,3).
			if(nextScrollCount == 0) nextScrollCount = _cardCreateCount - 1;
			else nextScrollCount--;

			_UICenterOnChild.CenterOn(_cardList[_scrollCount].transform, false);

			StartCoroutine(ScoutManager.instance.ScrollViewInScrollViewCardScaleChange(_cardList, _scrollCount, nextScrollCount));
		
			// Wrapping at _cardCreateCount keeps the next _cardList access in range. After index 3
			// of 4 cards, the count returns to 0.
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
