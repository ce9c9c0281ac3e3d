/*
 * Controls the story screen's UI: the menu bar, the menu, the message window, the auto-advance
 * indicator, full-screen mode and the history log dialog with voice replay. MakeButton wires the
 * menu buttons, the Android back key and the tap area to the StoryEngine singleton's objects, and
 * it has to run before those inputs are used. The is* flags guard each show/hide pair so that a
 * repeated call plays no animation. Each animation is bracketed by appUIColliderOn and by
 * appUIColliderOff in its end callback. The log button runs makeHistoryIn, which rebuilds datas
 * through setHistoryLogList and lets the scroll view fill each row through setupItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

/// <summary>
/// ADVで使われるUIを管理します
/// </summary>
public class StoryUIManager : MonoBehaviour
{
	//操作ボタン(メニューバー・メニュー)がオンになっているかどうか
	public bool isMenuOpen;
	//メニューバーがオンになっているかどうか
	public bool isMenuBar;
	//ウィンドウがオンになっているかどうか
	public bool isWindow;
	//システムオーバーレイオンになっているかどうか
	public bool isSystem;

	public bool isMenuBarOn;
	//ウィンドウがオンになっているかどうか
	public bool isWindowOn;

	//フルスクリーンかどうか
	public bool isFullScreen;

	// ダイアログ
	private UIDialog _uiDialog;

	// アクションログダイアログ
	private UIDialog _uiDialogHistory;

	/// <summary>
	/// Set by historyLogWindowOn/Off. While it is false, the log button does nothing.
	/// </summary>
	private bool isHistoryLog;	// 履歴モードかどうか
	/// <summary>
	/// Set by historyBackOn and historyBackBackOff. The back button restores history only while
	/// this is true.
	/// </summary>
	private bool isBackBtn;		// 戻るボタンが有効かどうか
	/// <summary>
	/// Rebuilt by setHistoryLogList each time the log opens. Its keys are positions in the history
	/// manager's key list, not that dictionary's own keys.
	/// </summary>
	private Dictionary<int, StoryHistoryManager.HistoryData> datas;

	private UIDialogScrollView _historyUIDialogScrollView;

	// ログ履歴ボイス再生のためのindex
	private int _voicePlayIndex = -1;

	private GameObject _storyLogPrefab;

	/// <summary>
	/// Holds the end-check coroutine of the latest log voice replay. It is stopped when the same
	/// row is pressed again.
	/// </summary>
	private Coroutine voiceCoroutine;

	/// <summary>
	/// The voice label last replayed from the log. The dialog's Close button turns this voice off.
	/// </summary>
	string _voiceLabel
	{
		get;
		set;
	}
	
	Action onTouch;
	public void SetOnTouch( System.Action onTouch )
	{
		// Handlers accumulate with +=, so each call adds one more, and a delegate added twice runs
		// twice per tap.
		this.onTouch += onTouch;
	}

	#region 初期設定

	/// <summary>
	/// Button handlers are added with +=, so a second call registers each of them again. The tap
	/// area handler is assigned with = and is replaced instead.
	/// </summary>
	public void MakeButton()
	{
		// プレハブ
		_storyLogPrefab = AppResourceManager.Load < GameObject > ("Prefab/UI/StoryMain/DialogContL_StoryLog_Item.prefab", "StoryMain");

		// スキップボタン
		AppClickSoundEventClick.Get(MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnSkip).onClick += delegate ( GameObject go ) {
			// Auto mode stops even when no scenario is playing; in that case no dialog appears.
			autoOff();
			if ( chkPlayingScenario() )
			{
				// スキップしますか？
				_uiDialog = UIDialogManager.Create( UIDialog.Window.Small,  UIDialog.Icon.Caution,
				                                    FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.StoryMain,1253),
				                                    "Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.L_Ne_Po,
				                                    SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_No ), delegate( GameObject obj ) {
					// No only plays the dialog's Out animation and then destroys it. Yes also
					// calls EndCommand on the scenario player before destroying it.
					_uiDialog.Out( delegate( GameObject obj_2 ) {
						UnityEngine.Object.Destroy( _uiDialog.gameObject );
					}, null );
				},
				                                    SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Yes ), delegate( GameObject obj ) {
					_uiDialog.Out( delegate( GameObject obj_2 ) {
						MonoSingleton<StoryEngine>.Instance.scenarioPlayer.EndCommand();
						UnityEngine.Object.Destroy( _uiDialog.gameObject );
					}, null );
				}, App.UI.Front, "StoryMain" );

				// The body text is set after Create and before In, so the dialog opens showing it.
				_uiDialog.ui.GetComponent< UIDialogText >().label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.StoryMain,1254);
				_uiDialog.In( delegate( GameObject obj ) {}, null );
			}
		};

		// オートボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnAuto ).onClick += delegate ( GameObject go ) {
			AutoOn(false);
		}; 
		
		// オートストップボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnAutoStop ).onClick += delegate ( GameObject go ) {
			autoOff();
		};

		// バックボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnBack ).onClick += delegate ( GameObject go ) {
			// Restoring history needs a playing scenario and a prior historyBackOn call.
			if ( chkPlayingScenario() && isBackBtn )
			{
				autoOff();
				MonoSingleton<StoryEngine>.Instance.historyManager.RestoreHistory();
			}
		};

		//ログ表示ボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnLog ).onClick += delegate ( GameObject go ) {
			makeHistoryIn();
		}; 
		
		//メニュー閉じるボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnMenu ).onClick += delegate ( GameObject go ) {
			if ( isMenuOpen )
			{
				menuOut();
			}
		}; 

		// AndroidのBackボタン時の処理
		AppAndroidBackManager.SetDelegate( setAndroidBackButton );

		// メニュー表示ボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnMenu2 ).onClick += delegate ( GameObject go ) {
			if ( ! isMenuOpen )
			{
				menuIn();
			}
		}; 

		//表示ボタン
		AppClickSoundEventClick.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnDisp ).onClick += delegate ( GameObject go ) {
			if ( ! isFullScreen )
			{
				FullScreenOn();
			}
		}; 

		//TapArea
		UIEventListener.Get(MonoSingleton<StoryEngine>.Instance.storyTapAreaMain.tapArea).onClick = delegate(GameObject go) {

			// In full screen, a tap only leaves full screen and does not call onTouch.
			// isFullScreen turns false only when the menu bar's In animation finishes, so a tap
			// during that animation calls FullScreenOff again. The isMenuBar and isWindow guards
			// then keep menuBarIn and windowIn from replaying.
			if ( ! isFullScreen )
			{
				if( onTouch != null )
				{
					onTouch();
				}
			}

			if(isFullScreen == true)
			{
				FullScreenOff();
			}
		};
	}

	// Android 戻るボタン用
	private void setAndroidBackButton()
	{
		// Does nothing without the back manager instance. Otherwise it fires the onClick held by
		// the menu button's UIEventListener, passing null, unless other UI overlaps that button's
		// collider.
		if ( MonoSingleton<AppAndroidBackManager>.Instance == null )
		{
			return;
		}

		// メニューボタン
		var collider = MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnMenu.GetComponent< BoxCollider >();
		var uiEvent = UIEventListener.Get( collider.gameObject );

		// 現在 上にレイヤーがあるかどうか
		var isUIOverlap = AppAndroidBackManager.IsOverlapInList( collider );

		// ない場合
		if ( ! isUIOverlap && uiEvent.onClick != null )
		{
			// メニュー閉じるボタンを実行
			uiEvent.onClick( null );
		}
	}

	// 履歴ログ用
	// setupItem用コールバック.
	private void setupItem( int index, GameObject prefab )
	{
		// 名前とかはここで入れる
		var keys = new List< int >( datas.Keys );

		// プレハブ内のスクリプトを取得する
		var itemMain = prefab.GetComponent<StoryLogItemMain>();
		var item = itemMain.GetComponent< UIScrollViewItem>();
		itemMain.name = "history_" + index;

		// The row index maps to a datas key through the key list, so index must stay below
		// datas.Count, which is the count makeHistoryIn gives the scroll view.
		var key = keys[ index ];
		// The name is wrapped in an NGUI colour tag: a pure red name colour gives "[FF0000]" +
		// name + "[-]".
		var data = datas[ key ];

		// 名前
		itemMain.nameUILabel.text = "[" + ColorUtility.ToHtmlStringRGB( data._historyChrNameColor ) + "]" + data._historyChrName + "[-]";

		// テキストログ
		itemMain.textUILabel.text = data._historyTextLog;

		// ボイスがなければ
		if( data._historyVoiceLabel == string.Empty )
		{ 
			// An empty voice label hides the speaker button, and no replay handler is attached.
			itemMain.btnVoice.SetActive( false );
		}
		//ボイスがあれば
		else
		{
			itemMain.btnVoice.SetActive( true );
			// Only the row whose key equals _voicePlayIndex (-1 until any voice button is pressed)
			// checks live playback. The label can list several voice ids separated by commas. For
			// each id whose sound data and cue sheet are loaded and whose cue is still playing,
			// the button shows On and returns to Off when that cue ends, so a row set up again
			// mid-replay keeps its state.
			if( _voicePlayIndex == key )
			{
				var strs = data._historyVoiceLabel.Split( ',' );
				for( int i = 0; i < strs.Length; i++ )
				{
					var cueName = string.Empty;

					// 読み込まれているか？
					StorySoundData soundData;
					if( MonoSingleton<StoryEngine>.Instance.dataLoader.soundDatas.TryGetValue( strs[i] , out soundData ) && soundData.mCueSheet != string.Empty )
					{
						// CueSheet読み込んであるかどうか
						var cueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( soundData.mCueSheet );
						if( cueSheet != null )
						{
							cueName = soundData.mCueName;
							// 再生中のcueであれば
							if( cueSheet.getCueState( cueName ) == CriAtomExPlayback.Status.Playing )
							{
								// コールバックを登録する（再生が終わったら止める）
								cueSheet.setPlayEndFunc( cueName, delegate ()
								{
									AnimatorHelper.Get( itemMain.btnVoiceAnimator ).Play( "Off" );
								} );

								// 再生中アニメーション開始
								AnimatorHelper.Get( itemMain.btnVoiceAnimator ).Play( "On" );
							}
						}
					}
				}
			}
			else
			{
				// 閉じる
				AnimatorHelper.Get( itemMain.btnVoiceAnimator ).Play( "Off" );
			}

			//スピーカーボタンにコールバック関数をつける
			UIEventListener.Get( itemMain.btnVoice).onClick = delegate(GameObject go_) {
				// Pressing the same row again stops its earlier end check, so that check's Off
				// callback cannot fire during the new replay.
				if( _voicePlayIndex == keys[ index ] && voiceCoroutine != null )
				{
					StopCoroutine( voiceCoroutine );
				}

				_voicePlayIndex = keys[ index ];

				MonoSingleton<StoryEngine>.Instance.soundManager.voiceAllOff();
				// SoundPlay takes scenario data, so the label is wrapped in a fresh
				// StoryScenarioData. The players it returns are watched by logVoiceEndCheck.
				var sd = new StoryScenarioData();
				sd.mVoice = datas[ keys[ index ] ]._historyVoiceLabel;
				AnimatorHelper.Get( itemMain.btnVoiceAnimator ).Play( "On" );
				var player = MonoSingleton<StoryEngine>.Instance.soundManager.SoundPlay(sd, "voice", false);
				voiceCoroutine = StartCoroutine( logVoiceEndCheck( player, delegate (){
					AnimatorHelper.Get( itemMain.btnVoiceAnimator ).Play( "Off" );
				}));

				_voiceLabel = sd.mVoice;
			};
		}
	}

	private IEnumerator logVoiceEndCheck( List< StorySoundPlayer > player_ , Action action_ )
	{
		// Waits for each player in list order, re-checking once per frame, and then runs action_
		// once. The count is read at the start, so players added later are not waited on. An empty
		// list runs action_ on the first step.
		var _count = player_.Count;
		for( var i = 0; i < _count; i ++ )
		{
			while( player_[ i ].isPlaying == true )
			{
				yield return 0;
			}
		}
		action_();
		yield return 1;
	}

	// ヒストリーログ
	private void makeHistoryIn()
	{
		// Opens only while a scenario is playing and only after historyLogWindowOn has enabled the
		// log.
		if ( chkPlayingScenario() )
		{
			if ( ! isHistoryLog )
			{
				return;
			}

			autoOff();

			setHistoryLogList();

			// nn is the row count after setHistoryLogList has dropped entries with empty text and
			// repeated entries.
			var nn = datas.Count;

			// 生成されていなければ
			if ( _uiDialogHistory == null )
			{
				// The dialog is created once and then reused. Close only plays Out and keeps the
				// object, so later opens skip this block and refresh the row count through
				// OnFilter.
				_uiDialogHistory = UIDialogManager.Create( UIDialog.Window.Large, UIDialog.Icon.None,
				                                           // 履歴
				                                           FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.StoryMain,3523),
				                                           "Prefab/UI/Dialog/DialogContL_Scroll_V", UIDialog.Button.S_Mi,
				                                           SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Close ), delegate( GameObject obj ) {
					if(_voiceLabel != null)
					{
						MonoSingleton<StoryEngine>.Instance.soundManager.voiceOff( _voiceLabel );
					}

					_uiDialogHistory.Out( delegate( GameObject obj_2 ) {
					}, null );
				}, App.UI.Front, "StoryMain" );

				// オブジェクトの名前を変えておく
				_uiDialogHistory.name = "uiDialogHistory";

				// スクロールビューのスクリプトを取得する
				_historyUIDialogScrollView = _uiDialogHistory.ui.GetComponent< UIDialogScrollView >();
				// 履歴のスクロールビュー
				// データソースに入れた数だけスクロールしてくれる
				_historyUIDialogScrollView.scrollViewCamera.OnStart( "Prefab/UI/StoryMain/DialogContL_StoryLog_Item.prefab", nn, "StoryMain", setupItem, null );
			}

			// Example: 5 rows set IsReverse to true, and 3 rows set it to false.
			if ( nn > 3 )
			{
				_historyUIDialogScrollView.scrollViewCamera.IsReverse = true;
			}
			else
			{
				_historyUIDialogScrollView.scrollViewCamera.IsReverse = false;
			}

			// 再起動に必要
			_historyUIDialogScrollView.scrollViewCamera.OnFilter( nn, true );

			_uiDialogHistory.In( null, null );
		}
	}

	// 履歴情報をセットする
	private void setHistoryLogList()
	{
		// key holds the datas key added last, which the duplicate check compares against.
		var key = 0;
		datas = new Dictionary<int, StoryHistoryManager.HistoryData>();
		var j = new List<int>(MonoSingleton<StoryEngine>.Instance.historyManager.historyDataDictionary.Keys);
		var z = j.Count;
		for ( int i = 0; i < z; i++ )
		{
			var k = j[i];
			var data = MonoSingleton<StoryEngine>.Instance.historyManager.historyDataDictionary[k];

			//テキストログが何もないものはリストに追加しない
			if ( data._historyTextLog.Length > 0 )
			{
				// 重複弾く
				if ( datas.Count > 0 )
				{
					// An entry is skipped only when both its name and its text equal those of the
					// entry added last. Example: entries 0 (A, "hi"), 1 (empty text), 2 (A, "hi")
					// and 3 (B, "hi") give datas keys 0 and 3.
					var lastData = datas[ key ];
					bool isChrname = lastData._historyChrName == data._historyChrName;
					bool isText    = lastData._historyTextLog == data._historyTextLog;
					if ( isChrname && isText )
					{
						continue;
					}
				}
				//テキストログのあるものはリストに追加していく
				datas.Add(i, data);

				key = i;
			}
		}
	}

	// キーを生成する
	private string getKey( string scenarioLael_, int line_ )
	{
		return scenarioLael_ + "_" + line_;
	}

	//FullScreenOn
	public void FullScreenOn()
	{
		// isFullScreen is set first, so the tap area treats the next tap as leaving full screen.
		// Characters lose grey-out, and the menu bar, window and auto mode are turned off.
		// menuBarOut clears isMenuBar, which lets FullScreenOff's menuBarIn play.
		isFullScreen = true;
		for( int i = 0,ii = MonoSingleton<StoryEngine>.Instance.story3DMain.storyChrMainList.Count;i < ii; i++)
		{
			MonoSingleton<StoryEngine>.Instance.story3DMain.storyChrMainList[i].SetGreyedOut( false, false );
		}
		menuBarOut( string.Empty, null, true );
		windowOut();
		autoOff();
	}
	//FullScreenOff
	public void FullScreenOff()
	{
		// LoadGreyedOut brings back the grey-out that FullScreenOn cleared. isFullScreen becomes
		// false only in menuBarIn's callback, so it stays true if the menu bar was already shown,
		// because that call then does nothing.
		for( int i = 0,ii = MonoSingleton<StoryEngine>.Instance.story3DMain.storyChrMainList.Count;i < ii; i++)
		{
			MonoSingleton<StoryEngine>.Instance.story3DMain.storyChrMainList[i].LoadGreyedOut();
		}
		menuBarIn( delegate () { isFullScreen = false; } );
		windowIn();
	}

	/// <summary>
	/// ボイスアイコンの表示調整
	/// </summary>
	public void windowVoiceOn()
	{
		// The voice icon appears only when isStorySoundDL is 1. windowVoiceOff hides it without
		// any such check.
		if ( AppScene<AppSceneStoryMain>.Instance.isStorySoundDL == 1 )
		{
			MonoSingleton<StoryEngine>.Instance.storyMain.windowVoice.SetActive( true );
		}
	}
	public void windowVoiceOff()
	{
		MonoSingleton<StoryEngine>.Instance.storyMain.windowVoice.SetActive( false );
	}

	// 半透明のUIをオン
	private void appUIColliderOn()
	{
		// Skipped while storyViewerFlag is set. Each show and hide below calls this before its
		// animation and calls appUIColliderOff in that animation's end callback.
		if ( ! AppScene<AppSceneStoryMain>.Instance.storyViewerFlag )
		{
			AppUICollider.On();
		}
	}

	// 半透明のUIをオフ
	private void appUIColliderOff()
	{
		if ( ! AppScene<AppSceneStoryMain>.Instance.storyViewerFlag )
		{
			AppUICollider.Off();
		}
	}

	/// <summary>
	/// ウィンドウの表示
	/// </summary>
	public void windowInSystem(string waitType_ = "", Action act_ = null)
	{
		// Clears the name, the windowChgtxt object, the text and the voice icon before showing, so
		// the window opens empty.
		MonoSingleton<StoryEngine>.Instance.storyMain.windowName.SetActive(false);
		MonoSingleton<StoryEngine>.Instance.storyMain.windowChgtxt.SetActive(false);
		MonoSingleton<StoryEngine>.Instance.storyMain.windowUILabel.text = string.Empty;
		MonoSingleton<StoryEngine>.Instance.storyMain.windowVoice.SetActive(false);
		windowIn( waitType_, act_ );
	}
	public void windowIn(string waitType_ = "", Action act_ = null)
	{
		// Does nothing while the window is shown or a system overlay is on. isWindow is set before
		// the animation, so a second call during In does nothing, and act_ runs when In finishes.
		if (! isWindow && ! isSystem )
		{
			appUIColliderOn();
			isWindow = true;
			MonoSingleton<StoryEngine>.Instance.animationManager.Play(string.Empty, MonoSingleton<StoryEngine>.Instance.storyMain.windowAnimator, "In", () => {
				if ( act_ != null )
				{
					act_();
				}
				appUIColliderOff();
			});
		}
	}

	/// <summary>
	/// ウィンドウの非表示
	/// </summary>
	public void windowOut()
	{
		// isWindow is cleared even when the window was not shown. Any running animation is stopped
		// before Out plays.
		if ( isWindow )
		{
			appUIColliderOn();
			// 再生中なら止めてから消す
			if ( AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.windowAnimator ).IsPlay )
			{
				AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.windowAnimator ).Stop();
			}
			AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.windowAnimator ).Play( "Out", delegate(GameObject go)
                                                                                                  {
                                                                                                  appUIColliderOff();
                                                                                                  } );
		}
		isWindow = false;
	}

	/// <summary>
	/// メニューの表示
	/// </summary>
	public void menuIn()
	{
		// isMenuOpen is set before In plays, so repeated calls do nothing. menuOut mirrors this
		// with Out.
		if (!isMenuOpen)
		{
			appUIColliderOn();
			isMenuOpen = true;			
			// 再生中なら止めてから出す
			if ( AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator ).IsPlay )
			{
				AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator ).Stop();
			}
			AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator ).Play("In", delegate(GameObject go)
                                                                                                 {
                                                                                                 appUIColliderOff();
                                                                                                 } );		
		}
	}

	/// <summary>
	/// メニューの非表示
	/// </summary>
	public void menuOut()
	{
		if (isMenuOpen)
		{
			appUIColliderOn();
			isMenuOpen = false;
			// 再生中なら止めてから消す
			if ( AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator ).IsPlay )
			{
				AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator ).Stop();
			}
			AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator ).Play("Out", delegate(GameObject go)
                                                                                                  {
                                                                                                  appUIColliderOff();
                                                                                                  } );	
		}
	}

	/// <summary>
	/// メニューバーの表示
	/// </summary>
	public void menuBarIn( Action act_ = null )
	{
		// act_ runs after the In animation. When the bar is already shown, act_ is never called.
		if ( ! isMenuBar )
		{
			appUIColliderOn();
			isMenuBar = true;
			MonoSingleton<StoryEngine>.Instance.animationManager.Play(string.Empty, MonoSingleton<StoryEngine>.Instance.storyMain.menuBarAnimator, "In", () => {
				if ( act_ != null )
				{
					act_();
				}
				appUIColliderOff();
			});
		}
	}

	/// <summary>
	/// メニューバーの非表示
	/// </summary>
	public void menuBarOut(string waitType_ = "", Action act_ = null, bool isOff = true)
	{
		// isMenuBar is cleared even when the bar was not shown. act_ runs only if the Out
		// animation plays.
		if (isMenuBar)
		{
			appUIColliderOn();
			MonoSingleton<StoryEngine>.Instance.animationManager.Play(string.Empty, MonoSingleton<StoryEngine>.Instance.storyMain.menuBarAnimator, "Out", () => {
				if ( act_ != null )
				{
					act_();
				}
				appUIColliderOff();
			});
		}
		isMenuBar = false;
	}

	/// <summary>
	/// オート表示
	/// </summary>
	public void AutoOn(bool isForce = false)
	{
		// すでにオンな場合は、下を実行しない
		if ( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto && ! isForce )
		{
			return;
		}

		// isForce skips only the already-on check. A playing scenario and not being in full screen
		// are still required, and the autostop animator is stopped before In plays.
		bool isPlayingScenario = chkPlayingScenario();		//現在シナリオを読み込んでいるかどうか

		if ( ! isPlayingScenario )
		{
			return;
		}

		if ( isFullScreen )
		{
			return;
		}

		appUIColliderOn();

		var animator = AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAutoStopAnimator );
		animator.Stop();
		animator.Play( "In", delegate(GameObject go)
                      {
                      appUIColliderOff();
                      } );

		//オート動作オン
		MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto = true;
	}

	/// <summary>
	/// オート非表示
	/// </summary>
	public void autoOff(bool isOff = true )
	{
		// オートじゃないか、シナリオ再生していない時は実行しない
		if ( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto && chkPlayingScenario() )
		{
			appUIColliderOn();
			// 再生中なら止めてから消す
			if ( AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAutoStopAnimator ).IsPlay )
			{

				AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAutoStopAnimator ).Stop();
			}
			AnimatorHelper.Get( MonoSingleton<StoryEngine>.Instance.storyMain.menuAutoStopAnimator ).Play("Out", delegate(GameObject go)
                                                                                                          {
                                                                                                          appUIColliderOff();
                                                                                                          } );
			// With isOff false, the indicator plays Out but isAuto stays true, so auto advance
			// continues.
			if( isOff )
			    MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto = false;
		}
	}

	/// <summary>
	/// システムオーバーレイ用(ウィンドウ)
	/// </summary>
	public void systemToWindow( bool flag_ )
	{
		if ( flag_ )
		{
			// Jumps straight to the On or Off state on layer 0, without the collider bracket and
			// without touching isWindow.
			MonoSingleton<StoryEngine>.Instance.storyMain.windowAnimator.Play("On", 0);
		}
		else
		{
			MonoSingleton<StoryEngine>.Instance.storyMain.windowAnimator.Play("Off", 0);
		}
	}

	/// <summary>
	/// システムオーバーレイ用(メニューバー)
	/// </summary>
	public void systemToMenuBar( bool flag_ )
	{
		if ( flag_ )
		{
			// isMenuOpen is set to match, while isMenuBar is left unchanged.
			MonoSingleton<StoryEngine>.Instance.storyMain.menuBarAnimator.Play("On", 0);
			MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator.Play("On", 0);
			isMenuOpen = true;
		}
		else
		{
			MonoSingleton<StoryEngine>.Instance.storyMain.menuBarAnimator.Play("Off", 0);
			MonoSingleton<StoryEngine>.Instance.storyMain.menuAnimator.Play("Off", 0);
			isMenuOpen = false;
		}
	}

	/// <summary>
	/// ログウィンドウ表示On関数
	/// </summary>
	public void historyLogWindowOn()
	{
		// Sets colour index 0 on the log button's base and label while enabling the log.
		// historyLogWindowOff sets index 1 and disables it.
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnLogBase.ApplyColorIndex = 0;
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnLogLabelSLog.ApplyColorIndex = 0;
		isHistoryLog = true;
	}
	/// <summary>
	/// ログウィンドウ表示Off関数
	/// </summary>
	public void historyLogWindowOff()
	{
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnLogBase.ApplyColorIndex = 1;
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnLogLabelSLog.ApplyColorIndex = 1;
		isHistoryLog = false;
	}

	/// <summary>
	/// 戻るボタン有効化関数
	/// </summary>
	public void historyBackOn()
	{
		// Same pattern for the back button: index 0 with isBackBtn true here, and index 1 with
		// false in historyBackBackOff.
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnBackBase.ApplyColorIndex = 0;
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnBackLabelSLog.ApplyColorIndex = 0;
		isBackBtn = true;
	}
	/// <summary>
	/// 戻るボタン無効化関数
	/// </summary>
	public void historyBackBackOff()
	{
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnBackBase.ApplyColorIndex = 1;
		MonoSingleton<StoryEngine>.Instance.storyMain.menuBtnBackLabelSLog.ApplyColorIndex = 1;
		isBackBtn = false;
	}

	/// <summary>
	/// シナリオ読み込んでいるかのチェック
	/// </summary>
	private bool chkPlayingScenario()
	{
		return MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isPlayingScenario;
	}

	#endregion 初期設定
}
