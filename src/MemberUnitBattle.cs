/*
 * Drives the battle deck page of the member screen: five deck items in a paged scroll view, with
 * buttons to make the shown deck the main deck, clear its members, fill it from a genre
 * recommendation or list its adlib skills. OnStart activates the object, stores the caller's
 * callback and runs unitInit. unitInit finds the current main deck, hooks page changes, wires the
 * buttons and, on first use only, starts the coroutine that builds the items. Deck data lives in
 * MemberManager.BattleUnitData, indexed 0 to 4, and is edited in place, while
 * MemberAPIManager.BattleDeckNoSet receives the one-based number of the deck touched. Each page
 * change or recommendation reruns the callback and unitBtnCheck, which grays out buttons and sets
 * the touch flags that their handlers check.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UDeckBattle;


/// <summary>
/// MemberUnitBattle.cs 
/// メンバー編成画面でのバトルデッキ処理
/// </summary>
public class MemberUnitBattle : MonoBehaviour {

	//ゲームオブジェクト系//
	//その他
	[Header("その他")]
	public UIScrollViewCamera	uiScrollViewCamera;			//下スクロールバーの独自クラス
	public GameObject			linkItem;					//UnitItemをInstantiate後リンクさせる場所
	//メインプレート//
	[Header("メインプレート")]
	public GameObject		ctrlMainPlate;					//メインプレート(これがアルファ値で切り替え可能)
	//メインボタン
	[Header("メインボタン")]
	public GameObject		btnMain;						//メインを押すとメインプレートが出てくる
	public GameObject		labelSBtnMain;					//メインボタンのラベルオブジェクト
	public GameObject		baseMain;						//メインボタンのベースオブジェクト
	//クリアボタン
	[Header("クリアボタン")]
	public GameObject		btnClear;						//クリアボタンはメンバーを編成から外す(メインがある場合、解除できない)
	public GameObject		labelSBtnClear;					//クリアボタンのラベルオブジェクト
	public GameObject		baseClear;						//クリアボタンのベースオブジェクト
	//おすすめボタン
	[Header("おすすめボタン")]
	public GameObject		btnRecommend;					//おすすめボタンを押すと、おすすめのメンバーが選択される
	public GameObject		labelSBtnRecommend;				//おすすめボタンのラベルオブジェクト
	public GameObject		baseRecommend;					//おすすめボタンのベースオブジェクト
	//アドリブスキルボタン
	[Header("アドリブスキルボタン")]
	public GameObject		btnAdlibSkill;					//アドリブスキルボタン

	//その他!
	//MemberManagerで派生したデリゲートを受取、MemberManagerに返すための変数。
	System.Action<int> m_unitDataDel;

	/// <summary>
	/// Index of the deck whose main_deck_flag is 1, or -1 when unitInit finds none.
	/// </summary>
	int				m_battleMainSelectNum;					//メインデッキになっているナンバーを格納する変数
	public  int		m_currentBattleUnitNum;					//現在のスクロールパネル値を格納する変数。同じ値だとカードが増殖され、フリーズ状態になってしまう
	List<GameObject>m_battleUnitObj = new List<GameObject>();//生成したUnitItemのオブジェクトを格納するリスト

	/// <summary>
	/// Becomes true only after unitCreate has filled all five items; while it is false, unitInit
	/// wires the buttons and starts creation.
	/// </summary>
	bool			m_createUnitFlag;						//生成するか否かのフラグ
	public bool		m_initBattleFlag;						//現在の初期化が終わっているか終っていないか
	bool			m_btnMainTouchFlag = true;				//メインボタンを押せるか否かのフラグ
	bool			m_btnClearTouchFlag = true;				//クリアボタンを押せるか否かのフラグ
	bool			m_btnRecommendTouchFlag = true;			//おすすめボタンを押せるか否かのフラグ
	bool			m_btnAdlibSkillTouchFlag = true;		//アドリブスキルボタンを押せるか否かのフラグ

	/// <summary>
	/// The color prefix strings are read from MemberManager on each access, so they follow its
	/// current values.
	/// </summary>
	string			StrColorBlack{ get { return MonoSingleton<MemberManager>.Instance.m_strColorBlack;		}}
	string			StrColorPositive{ get { return MonoSingleton<MemberManager>.Instance.m_strColorPositive;}}
	string			StrColorNegative{ get { return MonoSingleton<MemberManager>.Instance.m_strColorNegative;}}
	string			StrColorWarning{ get { return MonoSingleton<MemberManager>.Instance.m_strColorWarning;	}}

	/// <summary>
	/// インスペクタで設定が行われた時に呼ばれる関数。
	/// ボタンイベント等を設定する。
	/// </summary>
	public void OnStart(System.Action<int> del) {
		//ボタンイベントを設定しない限り動作しない
		if(!gameObject.activeSelf) {
			gameObject.SetActive(true);
			if(m_unitDataDel != null) {
				m_unitDataDel = null;
			}
			m_unitDataDel = del;
			unitInit();
		}
	}

	/// <summary>
	/// 各ボタンに対してイベントを設定する。
	/// </summary>
	private void buttonSetting() {

		AppClickSoundEventClick.Get(btnMain).onClick += (GameObject go) => {

			// unitBtnCheck sets this flag, and allows this action only when the shown deck is full
			// and not already the main deck.
			if(m_btnMainTouchFlag) {

				ctrlMainPlate.SetActive(true);
				
				string headerText = MonoSingleton<MemberManager>.Instance.GetStringMember(FixedStringAppStringMember.ID.Mb_Dialog_Title03, null, null, null);
				string deckName = StrColorPositive + MonoSingleton<MemberManager>.Instance.BattleUnitData[m_currentBattleUnitNum].deck_name;
				string waitText = MonoSingleton<MemberManager>.Instance.GetStringMember(FixedStringAppStringMember.ID.Mb_Dialog_Text02, deckName, null, null);
				MonoSingleton<MemberDialogManager>.Instance.SimpleMiDialogOpen(headerText, waitText, UIDialog.Icon.Info, null, null, true);


				//以前のリーダーを解除する
				m_battleMainSelectNum = m_currentBattleUnitNum;
				// Clears main_deck_flag on every deck, then sets it on the current one, so exactly
				// one deck ends up as the main deck.
				for(int i=0; i<5; ++i) {
					if (MonoSingleton<MemberManager>.Instance.BattleUnitData[i].main_deck_flag == 1) {
						MonoSingleton<MemberManager>.Instance.BattleUnitData[i].main_deck_flag = 0;
						MonoSingleton<MemberAPIManager>.Instance.BattleDeckNoSet = MonoSingleton<MemberManager>.Instance.BattleUnitData[i].deck_no;
					}
				}
				//クローズ時にはリーダーを変更できるようにする
				for(int i=0; i<5; ++i) {
					if(m_battleMainSelectNum == i) {
						MonoSingleton<MemberManager>.Instance.BattleUnitData[i].main_deck_flag = 1;
						MonoSingleton<MemberAPIManager>.Instance.BattleDeckNoSet = MonoSingleton<MemberManager>.Instance.BattleUnitData[i].deck_no;
						break;
					}
				}
				//必要最低限の移動
				MonoSingleton<MemberAPIManager>.Instance.BattleDeckNoSet = m_currentBattleUnitNum+1;

				//ボタンの設定変更
				MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(btnMain, labelSBtnMain, baseMain, MemberManager.BtnGrayedOutType.ON);
				m_btnMainTouchFlag = false;
				//ボタンの設定変更
				MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(btnClear, labelSBtnClear, baseClear, MemberManager.BtnGrayedOutType.ON);
				m_btnClearTouchFlag = false;
			}
		};


		AppClickSoundEventClick.Get(btnClear).onClick += (GameObject go) => {

			if (m_btnClearTouchFlag) {
				//クリアボタンはメンバーを0にしていくだけ
				string buttonText = MonoSingleton<MemberManager>.Instance.GetStringMember(FixedStringAppStringMember.ID.Mb_Dialog_Title02, null, null, null);
				string deckName = StrColorPositive + MonoSingleton<MemberManager>.Instance.BattleUnitData[m_currentBattleUnitNum].deck_name;
				string waitText = MonoSingleton<MemberManager>.Instance.GetStringMember(FixedStringAppStringMember.ID.Mb_Dialog_Text01, deckName, null, null);
				// On Yes the dialog calls UnitClear on the item of the shown deck; m_battleUnitObj
				// uses the same zero-based deck index.
				MonoSingleton<MemberDialogManager>.Instance.SimpleNoYesDialogOpen(buttonText, waitText, UIDialog.Icon.Caution, m_battleUnitObj[m_currentBattleUnitNum].GetComponent<MemberUnitItem>().UnitClear, null);
			}
		};


		AppClickSoundEventClick.Get(btnRecommend).onClick +=(GameObject go) => {

			if (m_btnRecommendTouchFlag) {
				// The chosen genre is passed back to recommendSet.
				MonoSingleton<MemberDialogManager>.Instance.UnitGenreRecommendDialogOpen(Sys.UnitType.Battle,recommendSet, null);
			} 
		};


		AppClickSoundEventClick.Get(btnAdlibSkill).onClick += (GameObject go) => {

			if(m_btnAdlibSkillTouchFlag) {
				//アドリブスキルのリストアップ
				MonoSingleton<MemberDialogManager>.Instance.UnitAdlibSkillDialogOpen(m_currentBattleUnitNum);
			};
		};
	}


	/// <summary>
	/// おすすめ機能のコールバックメソッド
	/// 選択したジャンル名でフィルタをかけたカードでデッキ編成をおこなう。
	/// </summary>
	/// <param name="selectGenre">選択されたジャンル</param>
	private void recommendSet(CardSortFilterManager.SelectGenre selectGenre) {
		List<long> cardList = new List<long>();
		// The sorted list is indexed 0 to 4 below, so it must hold at least five entries or the
		// indexer throws.
		cardList = CardSortFilterManager.UnitRecommendedGenreSort(selectGenre, CardSortFilterManager.SelectGenre.All);

		UDeckBattleObject batcleObj = MonoSingleton<MemberManager>.Instance.BattleUnitData[m_currentBattleUnitNum];
		// The first five cards overwrite all five slots of the shown deck in MemberManager's data.
		batcleObj.card_no_1 = cardList[0];
		batcleObj.card_no_2 = cardList[1];
		batcleObj.card_no_3 = cardList[2];
		batcleObj.card_no_4 = cardList[3];
		batcleObj.card_no_5 = cardList[4];

		//送る時にちゃんとした情報を送りたいので。
		MonoSingleton<MemberAPIManager>.Instance.BattleDeckNoSet = m_currentBattleUnitNum+1;

		//アイコンの表示もついでにしたかったのでここにメソッドを使用している。
		m_battleUnitObj[m_currentBattleUnitNum].GetComponent<MemberUnitItem>().UnitInitData(Sys.UnitType.Battle, m_currentBattleUnitNum, updateLabelSet, false);
	}

	/// <summary>
	/// バトルデッキ初期化全般処理。
	/// </summary>
	private void unitInit(){
		// Setup runs only while m_initBattleFlag is false and sets the flag at its end; the
		// callback after this block runs on every call.
		if(!m_initBattleFlag) {

			m_currentBattleUnitNum = 0;
			m_battleMainSelectNum = -1;

			//何番目のユニットが大であるかを把握するための方法
			for(int i=0; i<5; ++i) {
				if(MonoSingleton<MemberManager>.Instance.BattleUnitData[i].main_deck_flag == 1) {
					m_battleMainSelectNum = i;
					break;
				}
			}

			// Hooks page changes so that m_currentBattleUnitNum follows the scroll view.
			currentUnitNumCheck();
		
			//選択されていない場合(最初に一回)カード自体をインスタンスを行う
			if(!m_createUnitFlag) {
				buttonSetting();
				StartCoroutine(unitCreate());
			}
			//ボタンの配色を調べる
			unitBtnCheck();
		
			//フラグ
			m_initBattleFlag = true;
		}
		//ユニットNoから各ユニットラベルをセットする・・・いつでもセットするためここに。
		m_unitDataDel(m_currentBattleUnitNum);
	}

	/// <summary>
	/// インスタンスを生成するコルーチン。
	/// それぞれを生成、初期化する。
	/// </summary>
	/// <returns>なし</returns>
	private IEnumerator unitCreate() {

		// Calls SetLayerChildren on linkItem with the MainScrollView layer before the items are
		// added.
		linkItem.SetLayerChildren( LayerMask.NameToLayer("MainScrollView"), false );

		UnityEngine.GameObject unitItem;
		for (int i = 0;i < 5;++i) {
			//バトルデッキはユニットオブジェクトを生成
			unitItem = AppUIManager.CreateInstance("Prefab/UI/Member/Member_Unit_Item", linkItem, "Member");
			// Items are named Battle0 to Battle4 and kept in creation order, so the list index
			// equals the deck index.
			unitItem.name = "Battle" + i.ToString();
			//必要に応じて後で色々削除するためリストに格納
			m_battleUnitObj.Add(unitItem);
		}

		// Repositions the scroll view after all five items exist and before any of them is filled.
		uiScrollViewCamera.Reposition();

		//coroutineの最初は必ず何か飛びやすい為、そのための措置。
		AppLoading.On();
		// Fills one item per frame under the loading overlay, so the work is spread out; each item
		// receives updateLabelSet as its callback.
		for (int i = 0;i < 5;++i) {
			m_battleUnitObj[i].GetComponent<MemberUnitItem>().UnitInitData(Sys.UnitType.Battle, i, updateLabelSet, false);
			yield return null;
		}

		//フラグ切り替え
		m_createUnitFlag = true;

		// どうしても遅いので
		AppLoading.Off();
	}

	/// <summary>
	/// メインデッキがクリアされた時の確認ボタンイベント設定処理。
	/// </summary>
	private void unitBtnCheck() {
		//選択したユニットNoの大の確認。
		UDeckBattleObject batcleObj = MonoSingleton<MemberManager>.Instance.BattleUnitData[m_currentBattleUnitNum];
		bool mainNowFlag = false;						//大であるか否か
		bool mainClearFlag = false;						//メインクリア可能か

		// Counts empty slots; the main button needs a full deck, so any null slot keeps it grayed
		// out.
		int noCount = 0;	//組み込まれていないメンバーのカウント
		if(batcleObj.card_no_1 == null) {
			noCount++;
		}
		if(batcleObj.card_no_2 == null) {
			noCount++;
		}
		if(batcleObj.card_no_3 == null) {
			noCount++;
		}
		if(batcleObj.card_no_4 == null) {
			noCount++;
		}
		if(batcleObj.card_no_5 == null) {
			noCount++;
		}
		if(noCount == 0) {
			mainClearFlag = true;
		}

		//現在のリーダーと、選択しているナンバーが一致しなければ解除を許可する
		if(m_battleMainSelectNum != m_currentBattleUnitNum) {
			//解除を許可する。
			mainNowFlag = true;
		}

		//「リーダーに設定」が押されていてパーティ編成が完了している。。
		if(mainNowFlag && mainClearFlag) {
			//解除ボタン
			MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(btnMain, labelSBtnMain, baseMain, MemberManager.BtnGrayedOutType.OFF);
			m_btnMainTouchFlag = true;
		} else {
			MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(btnMain, labelSBtnMain, baseMain, MemberManager.BtnGrayedOutType.ON);
			m_btnMainTouchFlag = false;
		}


		//カードが一つでも組み込まれていたら解除それ以外は不許可を出す
		bool clearFlag = false;							//解除可能か	
		// The clear button needs at least one card in the deck and a deck that is not the main
		// one, e.g. three cards in a non-main deck enable it.
		if((batcleObj.card_no_1 != null) || (batcleObj.card_no_2 != null) || (batcleObj.card_no_3 != null) || (batcleObj.card_no_4 != null) || (batcleObj.card_no_5 != null)) {
			//解除を許可する。
			clearFlag = true;
		}
		if(m_battleMainSelectNum != m_currentBattleUnitNum) {
			//解除を許可する。
			mainNowFlag = true;
		}

		//「リーダーに設定」が押されていなくてパーティ編成が完了している。
		if(clearFlag && mainNowFlag) {
			//解除ボタン
			MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(btnClear, labelSBtnClear, baseClear, MemberManager.BtnGrayedOutType.OFF);
			m_btnClearTouchFlag = true;
		} else {
			MonoSingleton<MemberManager>.Instance.ButtonGrayedOutSet(btnClear, labelSBtnClear, baseClear, MemberManager.BtnGrayedOutType.ON);
			m_btnClearTouchFlag = false;
		}

		//リーダーの表示
		if(m_battleMainSelectNum == m_currentBattleUnitNum) {
			ctrlMainPlate.SetActive(true);
		} else {
			ctrlMainPlate.SetActive(false);
		}

	}

	/// <summary>
	/// バトルデッキの現在の選択したユニットNoを把握するメソッド。
	/// また、以下該当処理実行。
	/// DetailsTitle.cs,　MemberUnitManager.cs,　MemberUnitItem.cs, MemberUnitBattle.cs
	/// </summary>
	private void currentUnitNumCheck() {
		//現在のスクロールパネル値を格納する変数
		uiScrollViewCamera.pageChangeCallBack += (int index) => {
			// The scroll view's page index is one-based here, so page 1 maps to deck 0.
			m_currentBattleUnitNum = index - 1;
			updateLabelSet ();
		};
	}


	/// <summary>
	/// 各種情報更新
	/// ユニットタイトルラベルも設定する。
	/// </summary>
	private void updateLabelSet() {

		//ユニットNoから各ユニットラベルをセットする
		m_unitDataDel( m_currentBattleUnitNum );
		//ボタンの配色を調べる
		unitBtnCheck();
	}
}
