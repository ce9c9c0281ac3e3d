/*
 * Drives the my-page header display. Start works out experience within the current rank, fills the
 * digit sprites for rank and experience percent, sets the experience gauge and hooks the header
 * buttons to dialogs. It also shows a display when the user holds item 8, 9 or 10, then plays the
 * "In" animation. Each frame, Update redraws the clock from AppUser.Date, forwards OnUpdate to
 * four controllers and refreshes the battery sprite. Digits are drawn by replacing the last
 * character of a UISprite name with a number, and headerTexListInit must fill the digit lists
 * before any redraw.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary> 
/// マイページのスクリプトです。
/// </summary>
public class MypageHeader : MonoBehaviour
{
	[SerializeField]
	private LpController	m_lpCont;

	[SerializeField]
	private SpController	m_spCont;

	[SerializeField]
	private OthersController m_jewelCont;

	[SerializeField]
	private OthersController m_coinCont;

	// ヘッダー
	public	GameObject	ctrlHeaderAnimation;
	public	GameObject	ctrlHeaderCtrlPosCtrlDisp;
	public	GameObject	ctrlHeaderCtrlPosBtnRank;
	public	GameObject	ctrlHeaderCtrlPosGaugeExp;
	public	GameObject	ctrlHeaderCtrlPosBtnLp;
	public	GameObject	ctrlHeaderCtrlPosBtnSp;
	public	GameObject	ctrlHeaderCtrlPosBtnJewel;
	public	GameObject	ctrlHeaderCtrlPosBatteryChg;
	public	GameObject	ctrlHeaderCtrlPosBattery;
	public	GameObject	ctrlHeaderCtrlPosNumRank;
	public	GameObject	ctrlHeaderCtrlPosNumRankNum3;
	public	GameObject	ctrlHeaderCtrlPosNumRankNum2;
	public	GameObject	ctrlHeaderCtrlPosNumRankNum1;
	public	GameObject	ctrlHeaderCtrlPosNumExp;
	public	GameObject	ctrlHeaderCtrlPosNumExpNum3;
	public	GameObject	ctrlHeaderCtrlPosNumExpNum2;
	public	GameObject	ctrlHeaderCtrlPosNumExpNum1;
	public	GameObject	ctrlHeaderCtrlPosNumClock;
	public	GameObject	ctrlHeaderCtrlPosNumClockNumM2;
	public	GameObject	ctrlHeaderCtrlPosNumClockNumM1;
	public	GameObject	ctrlHeaderCtrlPosNumClockColon;
	public	GameObject	ctrlHeaderCtrlPosNumClockNumS2;
	public	GameObject	ctrlHeaderCtrlPosNumClockNumS1;


	// "my"は"自分の"で"my_staus"は自分のステータスです
	// ***ヘッダー***
	// プレイヤーランク、LP、SP、経験値、バッテリー
	// ランクの数字のリストを用意
	private List<GameObject>	_rankNumList	= new List<GameObject> ();
	// 経験値の数字のリストを用意
	private List<GameObject>	_expNumList		= new List<GameObject> ();
	// 時計の数字のリストを用意
	private List<GameObject>	_clockNumList	= new List<GameObject> ();


	// 経験値
	private	long			_myExpValue;
	/// <summary>
	/// Progress inside the current rank. _myExpValue is the experience above this rank's threshold,
	/// and _myExpLimitValue is the gap to the next rank's threshold. Both are set in Start and
	/// recomputed by expGaugeUp.
	/// </summary>
	private long			_myExpLimitValue;

	/// <summary>
	/// The buy dialog is created on the first jewel click; the other three dialogs are created in
	/// dialogInit.
	/// </summary>
	private	UIDialogBuy		m_uiDialogBuyJewel;
	private	UIDialogRecoverLP	m_uiDialog_LP;
	private UIDialogRecoverSP	m_uiDialog_SP;
	private	UIDialogGetEXP		m_uiDialog_EXP;

	// 現在のバッテリー画像の色
	private int			_batterySprite;

	#region 初期処理
	/// <summary>
	/// Runs before Start, so PluginManager is already on this object when batterySpriteChange first
	/// queries it.
	/// </summary>
	void Awake ()
	{
		// プラグインマネージャをゲームオブジェクトに追加
		this.transform.gameObject.AddComponent<PluginManager>();
	}

	void Start ()
	{
		int	mye_rank = SysUser.Instance.u_status.player_rank;
		if( SysUser.NeedEXP == 0 )
		{
			_myExpValue			= 0;
			_myExpLimitValue	= 0;
		}
		else
		{
			// Example: rank thresholds of 1000 and 1500 with player_exp 1200 give a limit of 500
			// and a value of 200. When NeedEXP is 0, both are zeroed and no next-rank lookup
			// happens.
			_myExpLimitValue = SysMaster.GetPlayerRankObject(mye_rank + 1).exp - SysMaster.GetPlayerRankObject(mye_rank).exp;
			_myExpValue = SysUser.Instance.u_status.player_exp - SysMaster.GetPlayerRankObject(mye_rank).exp;
		}


		// 各数列表示リストの初期化
		headerTexListInit ();

		// ゲージの始めのUI設定
		gaugeUISettingInit ();

		// ***ヘッダー***
		// 各数列表示テクスチャを設定する処理
		headerTexNumInit ();

		// ボタンイベントを書く
		headerBtnDelegateSetting();

		// バッテリー画像の変更
		batterySpriteChange();

		// バトルで必要時間が短縮されたときの表示
		if (SysUser.Instance.main_tutorial_clear_flag == 0)
		{
			ctrlHeaderCtrlPosCtrlDisp.SetActive (false);
		}
		else
		{
			// Both branches start hidden. The loop shows the display only if a held item (num not
			// 0) has id 8, 9 or 10.
			ctrlHeaderCtrlPosCtrlDisp.SetActive (false);
			bool check = false;
			for (int i = 0, max = SysUser.Instance.u_item.Length; i < max; i++) 
			{
				if (SysUser.Instance.u_item [i].num != 0) 
				{	
					switch (SysUser.Instance.u_item [i].item_id) 
					{
					case 8:
					case 9:
					case 10:
						ctrlHeaderCtrlPosCtrlDisp.SetActive (true);
						check = true;
						break;
					}
				}

				// A break inside the switch only leaves the switch, so the check flag is what ends
				// the for loop at the first match.
				if (check) 
				{
					break;
				}
			}
		}


		// パネルが降りてくるアニメーションを実施
		AnimatorHelper.Get(ctrlHeaderAnimation).Play("In");


		// This runs after the buttons are hooked up. That works because each click lambda reads
		// the dialog field when clicked, not when it is attached.
		dialogInit ();
	}
	#endregion

	#region 始めの初期設定

	/// <summary> 
	/// 数列表示リストに値をセット
	/// </summary>
	void headerTexListInit()
	{
		// ランクの数字のリストを用意
		_rankNumList.Add (ctrlHeaderCtrlPosNumRankNum1); // 一の位
		// Entries go lowest digit first, because headerNumListTexChange takes index 0 with divisor
		// 1, then 10, then 100.
		_rankNumList.Add (ctrlHeaderCtrlPosNumRankNum2); // 十の位
		_rankNumList.Add (ctrlHeaderCtrlPosNumRankNum3); // 百の位

		// 経験値の数字のリストを用意
		_expNumList.Add (ctrlHeaderCtrlPosNumExpNum1);  // 一の位
		_expNumList.Add (ctrlHeaderCtrlPosNumExpNum2);  // 十の位
		_expNumList.Add (ctrlHeaderCtrlPosNumExpNum3);  // 百の位

		// 時計の数字のリストを用意
		_clockNumList.Add (ctrlHeaderCtrlPosNumClockNumM2); // 分(左)
		// Clock entries go left to right, because headerNumTimeListTexChange maps string
		// characters to list entries by position.
		_clockNumList.Add (ctrlHeaderCtrlPosNumClockNumM1); // 分(右)
		_clockNumList.Add (ctrlHeaderCtrlPosNumClockNumS2); // 秒(左)
		_clockNumList.Add (ctrlHeaderCtrlPosNumClockNumS1); // 秒(右)
	}

	/// <summary> 
	/// ゲージの始めのUI設定
	/// </summary>
	void gaugeUISettingInit()
	{
		expGaugeUp (ctrlHeaderCtrlPosGaugeExp);
	}
	#endregion

	#region ヘーダーのテクスチャ初期設定

	// 各数列表示テクスチャを設定
	void headerTexNumInit()
	{
		// ランク(※経験値はランクアップすると0 - (必要経験値 - 現経験値)になるるので、計算式が変わる)
		headerNumListTexChange (_rankNumList, SysUser.Instance.u_status.player_rank, ctrlHeaderCtrlPosNumRank);

		// 経験値の切り上げ
		int RoundUpPercent = 0;

		if (SysUser.NeedEXP == 0) 
		{
			RoundUpPercent = 0;
		}
		else
		{
			// Example: 200 / 500 = 0.4, which gives 40. The int cast truncates, so 0.999 gives 99.
			float percent = (float)_myExpValue / _myExpLimitValue;
			RoundUpPercent = (int)(percent * 100);
		}
		headerNumListTexChange (_expNumList, RoundUpPercent, ctrlHeaderCtrlPosNumExp);
	}
	#endregion

	#region ダイアログの初期

	/// <summary> 
	/// ダイアログの初期化
	/// </summary>
	void dialogInit()
	{
		if( m_uiDialog_LP == null )
		{
			// Each dialog is created only once, thanks to the null check, and stays hidden until a
			// button calls In().
			m_uiDialog_LP	= UIDialogManager.CreateRecoverLP( ()=>
			{

			}, App.UI.Front, "Mypage" );
			m_uiDialog_LP.gameObject.SetActive( false );
		}

		if( m_uiDialog_SP == null )
		{
			m_uiDialog_SP	= UIDialogManager.CreateRecoverSP( ()=>
			{

			}, App.UI.Front, "Mypage" );
			m_uiDialog_SP.gameObject.SetActive( false );
		}

		if( m_uiDialog_EXP == null )
		{
			// When the EXP dialog calls back, the gauge, rank and percent are redrawn and the item
			// check runs again. Unlike Start, this callback also hides the display when no item
			// matches.
			m_uiDialog_EXP	= UIDialogManager.CreateGetEXP( ()=>
			{
				// 経験値ゲージとランク表示を変える
				gaugeUISettingInit();
				headerTexNumInit ();

				// バトルで必要時間が短縮されたときの表示
				bool check = false;
				for (int i = 0, max = SysUser.Instance.u_item.Length; i < max; i++) 
				{
					if (SysUser.Instance.u_item [i].num != 0) 
					{	
						switch (SysUser.Instance.u_item [i].item_id) 
						{
						case 8:
						case 9:
						case 10:
							ctrlHeaderCtrlPosCtrlDisp.SetActive (true);
							check = true;
							break;
						}
					}
				
					if (check) 
					{
						break;
					}
				}
				if (!check) 
				{
					ctrlHeaderCtrlPosCtrlDisp.SetActive (false);
				}
			}, App.UI.Front, "Mypage" );
			m_uiDialog_EXP.gameObject.SetActive( false );
		}
	}
	#endregion

	#region ボタンイベントの追加
	/// <summary> 
	/// ボタンイベントの追加
	/// </summary>
	void headerBtnDelegateSetting()
	{
		AppClickSoundEventClick.Get(ctrlHeaderCtrlPosBtnRank).onClick +=(GameObject go)=>
		{
			m_uiDialog_EXP.In();
		};
		AppClickSoundEventClick.Get(ctrlHeaderCtrlPosBtnLp).onClick += (GameObject go)=>
		{
			m_uiDialog_LP.In();
		};
        AppClickSoundEventClick.Get(ctrlHeaderCtrlPosBtnSp).onClick += (GameObject go)=>
		{
			m_uiDialog_SP.In();
		};

        AppClickSoundEventClick.Get(ctrlHeaderCtrlPosBtnJewel).onClick +=(GameObject go)=>
		{
	        if( m_uiDialogBuyJewel == null ) {
	            // The buy callback refreshes the StaticMenu singleton.
	            m_uiDialogBuyJewel   = UIDialogManager.CreateBuy( ()=>{
	            MonoSingleton<StaticMenu>.Instance.Refresh();
				} , App.UI.Front ,"Mypage" );
	        }
			m_uiDialogBuyJewel.In();
		};
	}

	#endregion


	void Update()
	{
		// "HHmm" gives four digits, so the entries named M2, M1, S2 and S1 receive hour tens, hour
		// ones, minute tens and minute ones, in that order.
		string time = AppUser.Date.ToString ("HHmm");
		headerNumTimeListTexChange (_clockNumList, time);

		m_lpCont.OnUpdate ();
		m_spCont.OnUpdate ();
		m_jewelCont.OnUpdate ();
		m_coinCont.OnUpdate ();


		// バッテリー画像の変更
		batterySpriteChange();
	}


	// バッテリー画像を変更する
	void batterySpriteChange()
	{
		int colorCheck = 0;
		// State 1 is treated as charging.
		int st = PluginManager.BatteryState ();
		int pe = PluginManager.BatteryPercent ();
		// Percent bands: up to 5 gives 0, 6–30 gives 1, 31–60 gives 2, and 61–100 gives 3. Any
		// value above 100 leaves 0.
		if (pe <= 5) 
		{
			colorCheck = 0;
		}
		else if (pe > 5 && pe <= 30) 
		{
			colorCheck = 1;
		}
		else if (pe > 30 && pe <= 60) 
		{
			colorCheck = 2;
		}
		else if (pe > 60 && pe <= 100) 
		{
			colorCheck = 3;
		}

		// バッテリーが充電中か
		if (st != 1)
		{
			ctrlHeaderCtrlPosBatteryChg.SetActive (false);
		}
		else
		{
			ctrlHeaderCtrlPosBatteryChg.SetActive (true);
		}

		// バッテリー色変更・バッテリーの色が変わるときだけ変更
		if (_batterySprite != colorCheck) 
		{
			// The sprite is rewritten only when the band changes. _batterySprite starts at 0, so
			// band 0 never rewrites it on the first call. Example: at 45%, a name ending in 0
			// becomes one ending in 2.
			string str = endStringRemove (ctrlHeaderCtrlPosBattery.GetComponent<UISprite>().spriteName, colorCheck);
			ctrlHeaderCtrlPosBattery.GetComponent<UISprite>().spriteName = str;
			_batterySprite = colorCheck;
		}
	}

	/// <summary> 
	/// 数列表示テクスチャを変更(スタートで参照する)
	/// </summary>
	/// <param name="list_">該当する列のリスト</param>
	/// <param name="time_">時間</param>
	/// <param name="obj_">Nullじゃないときは動作を行う</param>
	void headerNumTimeListTexChange(List<GameObject> list_, string time_, GameObject obj_ = null)
	{
		// 時計のリストのLengthを取得(見やすくわかりやすくする)
		int lenght = time_.ToString ().Length;

		// 時計のリストの文字数分繰り返す(見やすく分かりやすくするため)
		for (int i = 0; i < lenght; i++) 
		{
			// リストから数字を一文字づつ取得
			string get = time_.Substring (i, 1);

			// 取得した値をint型にする
			int ints = int.Parse (get);

			// スプライトの末尾を消して新しく付け足す
			string str = endStringRemove (list_[i].GetComponent<UISprite>().spriteName, ints);
			// int.Parse reads one character per entry, so each character of time_ must be a digit,
			// and time_ must be no longer than the list.
			list_[i].GetComponent<UISprite>().spriteName = str;
		}

		// リポジションを行うか
		if (obj_ != null) 
		{
			obj_.GetComponent<UITable> ().Reposition ();
		}
	}

	// 数列表示テクスチャを変更(スタートで参照する)
	void headerNumListTexChange(List<GameObject> list_, int number_, GameObject obj_ = null)
	{
		// 文字列の長さ
		int listLength = list_.Count;
		// Indexes 3 and 7 are separator slots. They are shown once the number has at least 4 or 8
		// digits, and plusCheck widens the loop bound so the digits continue past a separator.
		int nLength = number_.ToString ().Length;
		int digit = 1;  // その位

		int plusCheck = 0; // 桁区切りようの ','をつけるために使う変数

		// リストの長さだけ繰り返す
		for (int i = 0; i < listLength; i++)
		{
			
			// コイン数を一時的に非表示にする
			list_[i].SetActive (false); 
			
			// コインの桁区切り設定
			if (i == 3 || i == 7) 
			{
				// Example with a long list and 1234: indexes 0–2 get 4, 3 and 2, index 3 shows the
				// separator, and index 4 gets (1234 / 1000) % 10 = 1. The three-entry rank and
				// experience lists never reach index 3. For rank 42, index 0 gets 2, index 1 gets
				// 4, and index 2 stays hidden.
				if (nLength >= 4) 
				{
					list_[3].SetActive (true);
					plusCheck++;
				}

				if (nLength >= 8)
				{
					list_[7].SetActive (true);
					plusCheck++;
				}
				
				
			} 
			// 数字表示をする
			else if (i < (nLength + plusCheck))
			{


				// 該当の列の文字列の一番後ろの一つを取り除き、数により変更後の文字列を作る
				string str = endStringRemove (list_[i].GetComponent<UISprite>().spriteName, (number_ / digit) % 10);
				// スプライトのファイル名を変更
				list_[i].GetComponent<UISprite>().spriteName = str;
			
				// テクスチャ画像を表示する。
				list_[i].SetActive (true);	
				// 桁数上げる
				digit *= 10; 
			}
		}

		// リポジションを行うか
		if (obj_ != null) 
		{
			// Repositioning after the show and hide steps lets UITable lay out only the visible
			// entries.
			obj_.GetComponent<UITable>().Reposition ();
		}
	}

	// 文字列の末尾を消して新しく付け足す処理
	string endStringRemove(string str_, int color_)
	{
		// 該当の列の文字列の一番後ろの一つを取り除き、数により変更後の文字列を作る	
		str_ = str_.Substring(0, str_.Length - 1);
		// スプライトのファイル名を変更する
		str_ = str_.Insert(str_.Length, color_.ToString());
		
		// Example: a name ending in 7 with value 3 ends in 3. A value such as 12 appends both
		// digits. An empty name makes Substring throw ArgumentOutOfRangeException.
		return str_;
	}

	// 経験値ゲージの変更
	void expGaugeUp(GameObject expGauge_)
	{
		// 経験値ゲージ(フィルしているのとフィルしていないゲージテクスチャは基本的に同じ)
		if (SysUser.NeedEXP == 0) 
		{
			expGauge_.GetComponent<UISprite> ().fillAmount = 0.0f;
			expGauge_.SetActive (false);
		}
		else
		{
			// 経験値ゲージ(現在値 / 最大値) 最大値を求める
			int myRank = SysUser.Instance.u_status.player_rank;
			// These are the same values Start computes, recomputed here so that a gauge redrawn
			// after the EXP dialog uses the current experience.
			_myExpLimitValue = SysMaster.GetPlayerRankObject (myRank + 1).exp - SysMaster.GetPlayerRankObject (myRank).exp;
			_myExpValue = SysUser.Instance.u_status.player_exp - SysMaster.GetPlayerRankObject (myRank).exp;

			float expGaugeCheck = (float)_myExpValue / _myExpLimitValue;


			// 経験値ゲージの切り上げ
			int roundUpPercent = (int)(expGaugeCheck * 100);

			// ランクアップ時はここにくるかも知れないので、ゲージを調整する
			if (roundUpPercent >= 100)
			{
				roundUpPercent -= 100;
				// If progress reaches a whole rank, one is taken off so the gauge shows the
				// remainder; for example, 1.2 becomes 0.2.
				expGaugeCheck--;
			}
			expGauge_.GetComponent<UISprite> ().fillAmount = expGaugeCheck;

			// 経験値ゲージが0のときはフィルする必要は無いので非表示。ゲージを使って経験値表示をしているので、ないと見栄え的に微妙なので。
			if (_myExpValue != 0)
			{
				// The gauge is shown only when there is some progress, because an empty fill is
				// hidden.
				expGauge_.SetActive (true);
			}
			else
			{
				expGauge_.SetActive (false);
			}
		}
	}
}
