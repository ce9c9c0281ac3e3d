/*
 * Runs a three-tab options panel (sound, environment, other) whose controls edit a private working
 * copy of the settings; values are written to local save data, and card-lock bits to the server,
 * only when SetOptionValue is called. OnAwake must run first: it wires the tab, button, slider and
 * dialog handlers, creates the Procedure and registers cue sheets. OnInit then loads current
 * values from SysOption and SysUser, redraws every control from them and starts the sample-text
 * animation that Update drives each frame. One confirmation dialog is shared by the three
 * restore-defaults buttons, each of which swaps in its own callbacks before opening it.
 * CanselOptionValue reapplies the stored volumes instead of saving.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

public class DialogContWOptionMain : MonoBehaviour
{
	[Serializable]
	public class SoundOption
	{
		public SoundOptionItem soundOptionBgm;
		public SoundOptionItem soundOptionSe;
		public SoundOptionItem soundOptionVoice;
		public GameObject btnDefault;
	}

	/// <summary>
	/// Pairs a slider with the thumb whose drag events are listened to and the label that shows the
	/// volume as a whole percent.
	/// </summary>
	[Serializable]
	public class SoundOptionItem
	{
		public UISlider slider;
		public GameObject thumb;
		public	UILabel labelNum;
	}

	[Serializable]
	public class EnvOption
	{
		public OptionBtnItem envOptionPerformance;
		public OptionBtnItem envOptionProduction;
		public OptionBtnItem envOptionScreenRot;
		public GameObject btnDefault;
	}

	[Serializable]
	public class EtcOption
	{
		public UIScrollViewCamera	uIScrollViewCamera;
		public	GameObject btn01Text;
		public	GameObject btn02Text;
		public	GameObject btn03Text;
		public	GameObject btn04Text;
		public	UISprite	btn01TextSprite;
		public	UISprite	btn02TextSprite;
		public	UISprite	btn03TextSprite;
		public	UISprite	btn04TextSprite;
		public UILabelColorContainer btn01TextColor;
		public UILabelColorContainer btn02TextColor;
		public UILabelColorContainer btn03TextColor;
		public UILabelColorContainer btn04TextColor;
		public UILabel labelSSmpText;
		public OptionBtnItem etcOptionPush;
		public OptionBtnItem etcOptionSystemVoice;
		public OptionBtnItem etcOptionVoiceDl;
		public OptionCardLock etcOptionCardLock;
		public OptionTitle etcOptionTitle;
		public OptionBtnItem etcOptionLpSp;
		public GameObject btnDefault;
	}

	[Serializable]
	public class OptionTitle
	{
		[Serializable]
		public class Btn
		{
			public GameObject btn;
			public BoxCollider boxCollider;
			public UILabelColorContainer uColorContainer;
			public WidgetColorContainer wColorContainer;

			/// <summary>
			/// Color index 0 is used when enabled and 1 when disabled; the collider is toggled too,
			/// so a disabled button also stops taking clicks.
			/// </summary>
			public void ButtonStatus(bool enable)
			{
				uColorContainer.ApplyColorIndex = enable ? 0 : 1;
				wColorContainer.ApplyColorIndex = enable ? 0 : 1;
				boxCollider.enabled = enable;
			}

			public void SetClickDelegate(Action clickDelegate)
			{
				// Each call adds another handler, so calling it twice would run the delegate twice
				// per click; onAwakeEtc calls it at most once.
				AppClickSoundEventClick.Get(btn).onClick += go =>
				{
					clickDelegate();
				};
			}
		}

		public Btn btn;
	}

	[Serializable]
	public class OptionCardLock
	{
		[Serializable]
		public class Btn
		{
			public GameObject btn;
			public UISprite btnSprite;
			public UILabelColorContainer btnColor;
		}

		/// <summary>
		/// Button i maps to bit 1 &lt;&lt; i of optionValue.optionCardLock.
		/// </summary>
		public Btn[] btn;
	}

	/// <summary>
	/// A two-choice toggle: setOptionItemBtn highlights btn01 for value 1 and btn02 for any other
	/// value.
	/// </summary>
	[Serializable]
	public class OptionBtnItem
	{
		public GameObject btn01;
		public GameObject btn02;
		public UISprite btn01Sprite;
		public UISprite btn02Sprite;
		public UILabelColorContainer btn01Color;
		public UILabelColorContainer btn02Color;
	}

	/// <summary>
	/// Working copy of every setting; the controls edit only this, SetOptionValue persists it, and
	/// OnInit replaces it with a new instance loaded from storage.
	/// </summary>
	private class OptionValue
	{
		public float optionVolumeBgm;
		public float optionVolumeSe;
		public float optionVolumeVoice;
		public int optionPerformance;
		public int optionProduction;
		public int optionScreenRot;
		public float optionTextSpeed;
		public int optionPush;
		public int optionSystemVoice;
		public int optionVoiceDl;
		/// <summary>
		/// Snapshot of optionPush taken in OnInit, so SetOptionValue touches push services only
		/// when the value changed.
		/// </summary>
		public int optionPushOld;
		/// <summary>
		/// Bitmask with one bit per card-lock button; optionCardLockOld holds the OnInit snapshot
		/// used for change detection.
		/// </summary>
		public int optionCardLock;
		public int optionCardLockOld;
		public int optionTitleScreenId;
		public int optionLpSp;
	}

	[Serializable]
	public class Btn
	{
		public GameObject btn;
		public UISprite btnSprite;
		public UILabelColorContainer btnColor;
	}

	/// <summary>
	/// Set the first time the third tab (ctrlEtc) is opened and never cleared in this class.
	/// </summary>
	bool m_envOptionStarted;
	public bool	EnvOptionStarted
	{
		get
		{
			return m_envOptionStarted;
		}
	}

	public GameObject tabSound;
	public GameObject tabEnv;
	public GameObject tabEtc;

	public UISprite tabSoundSprite;
	public UISprite tabEnvSprite;
	public UISprite tabEtcSprite;

	public GameObject ctrlSound;
	public GameObject ctrlEnv;
	public GameObject ctrlEtc;

	public SoundOption soundOption;
	public EnvOption envOption;
	public EtcOption etcOption;

	private OptionValue optionValue;
	/// <summary>
	/// Threshold that _waitingSec, grown by delta time times text speed, must reach before one more
	/// sample character is appended.
	/// </summary>
	private float _waitEndSec = 0.5f;
	private List<int> m_titleScreenIdList;

	/// <summary>
	/// Created in onAwakeEtc and updated every frame by Update; OnInit sets its FuncUpdate to
	/// updateSendChar.
	/// </summary>
	private Procedure m_proc;
	private Procedure m_procTime;

	// 確認ダイアログ.
	private UIDialog _appConfirmDialog;
	/// <summary>
	/// Run by the shared confirm dialog after its out animation finishes; each restore-defaults
	/// button reassigns both before calling In, so they always belong to the last button pressed.
	/// </summary>
	private Action _appConfirmDialogBtnNe;
	private Action _appConfirmDialogBtnPo;
	private UIDialogTitle _appConfirmDialogTitle;
	private UIDialogText _appConfirmDialogText;

	// ボタン用アクション.
	private Action _btnTextAction;
	/// <summary>
	/// Un-highlight actions for the four text-speed buttons; _btnTextAction holds the one for the
	/// highlighted button, so the next speed click can clear it first.
	/// </summary>
	private Action _btnTextAction01;
	private Action _btnTextAction02;
	private Action _btnTextAction03;
	private Action _btnTextAction04;

	// サンプル用テキスト.
	private string _sampleText;

	private UIDialog m_appDialogTitleScreen;
	private DialogContWTitleScreenScroll m_dialogContWTitleScreenScroll;

	// フレーム時間計測用.
	private float _deltaTime;
	private float _nowTime;
	private float _waitingSec;
	private float _beforeTime;
	
	/// <summary>
	/// Count of sample characters emitted so far; when it reaches _currentTextLengthMax, the sample
	/// length, the label is cleared and the animation starts over.
	/// </summary>
	private int _currentTextLength;
	private int _currentTextLengthMax;

	/// <summary>
	/// Accumulates AppTime.deltaTime while the full text is shown at speed 100; past 1 second the
	/// display is reset.
	/// </summary>
	private float waitEndTime;

	private AppCueSheet _appCueSheetBgm;
	private AppCueSheet _appCueSheetSe;
	private AppCueSheet _appCueSheetVoice;

	/// <summary>
	/// Last cue played by the voice slider, stopped before a new one starts so previews do not
	/// overlap.
	/// </summary>
	private string _voiceCueName;

	/// <summary>
	/// The id list is kept for the title-screen picker, whose button is enabled only when the list
	/// has at least two ids.
	/// </summary>
	public void OnAwake(List<int> titleScreenIdList)
	{
		m_titleScreenIdList = titleScreenIdList;

		// 初期化処理完了.
		ctrlSound.gameObject.SetActive(true);
		tabSoundSprite.spriteName = "TabBtn_1";
		// Holds the hide step for the page currently shown; each tab click runs it, shows its own
		// page and then replaces it with its own hide step. It starts as the sound page's step
		// because the sound page is shown first.
		Action _tabAction = () =>
		{
			ctrlSound.gameObject.SetActive(false);
			tabSoundSprite.spriteName = "TabBtn_0";
		};


		// サウンドクリックイベント.
		AppClickSoundEventTab.Get(tabSound).onClick += go =>
		{
			// Clicking the active tab again hides and reshows the same page, leaving it visible.
			_tabAction();
			// ↑の処理はスプライト更新.

			// 新規ページ.
			ctrlSound.gameObject.SetActive(true);
			tabSoundSprite.spriteName = "TabBtn_1";

			_tabAction = () =>
			{
				ctrlSound.gameObject.SetActive(false);
				tabSoundSprite.spriteName = "TabBtn_0";
			};
		};

		// 環境クリックイベント.
		AppClickSoundEventTab.Get(tabEnv).onClick += go =>
		{
			_tabAction();

			// 新規ページ.
			ctrlEnv.gameObject.SetActive(true);
			tabEnvSprite.spriteName = "TabBtn_1";

			_tabAction = () =>
			{
				ctrlEnv.gameObject.SetActive(false);
				tabEnvSprite.spriteName = "TabBtn_0";
			};
		};

		// その他クリックイベント.
		AppClickSoundEventTab.Get(tabEtc).onClick += go =>
		{
			m_envOptionStarted = true;
			_tabAction();

			// 新規ページ.
			ctrlEtc.gameObject.SetActive(true);
			tabEtcSprite.spriteName = "TabBtn_1";
 
			_tabAction = () =>
			{
				ctrlEtc.gameObject.SetActive(false);
				tabEtcSprite.spriteName = "TabBtn_0";
			};
		};

		// 確認ダイアログ作成.
		_appConfirmDialog = UIDialogManager.CreateSimple_Ne_Po(
			UIDialog.Icon.Caution,
			string.Empty,
			string.Empty,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
			(obj) =>
			{
				_appConfirmDialog.Out((obj_2) =>
					{
						// ダイアログ終了毎の処理.
						_appConfirmDialogBtnNe();
					},
					null
				);
			},
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Yes),
			(obj) =>
			{
				_appConfirmDialog.Out((obj_2) =>
					{
						// ダイアログ終了毎の処理.
						_appConfirmDialogBtnPo();
					},
					null
				);
			},
			App.UI.Fore,
			"Menu"
		);
		// Kept inactive until a restore-defaults button calls In.
		_appConfirmDialog.gameObject.SetActive(false);

		// ダイアログ.タイトル.
		_appConfirmDialogTitle = _appConfirmDialog.title.GetComponent<UIDialogTitle>();
		// ダイアログ.テキスト.
		_appConfirmDialogText = _appConfirmDialog.ui.GetComponent<UIDialogText>();

		// 音設定初期化.
		// オーディオアイコンタップ.
		onAwakeSound();

		// 環境設定.
		onAwakeEnv();

		// その他設定.
		onAwakeEtc();
	}

	void Start()
	{
	}

	void Update()
	{
		// プロシージャ更新.
		m_proc.Update();
	}

	/// <summary>
	/// Calling it again discards unsaved edits, because a new OptionValue replaces the old one and
	/// every control is redrawn from stored values. The three onInit calls must come after the
	/// loads because they read optionValue.
	/// </summary>
	public void OnInit()
	{
		// 一時オプション値初期化.
		optionValue = new OptionValue();

		// 音.
		optionValue.optionVolumeBgm = SysOption.GetOptionVolumeBgm();
		optionValue.optionVolumeSe = SysOption.GetOptionVolumeSe();
		optionValue.optionVolumeVoice = SysOption.GetOptionVolumeVoice();
		// 環境.
		optionValue.optionPerformance = SysOption.GetOptionPerformance();
		optionValue.optionProduction = SysOption.GetOptionProduction();
		optionValue.optionScreenRot = SysOption.GetOptionScreenRot();
		// その他.
		optionValue.optionTextSpeed = SysOption.GetOptionTextSpeed();
		optionValue.optionPush = SysOption.GetOptionPush();
		optionValue.optionSystemVoice = SysOption.GetOptionSystemVoice();
		optionValue.optionVoiceDl = SysOption.GetOptionVoiceDl();
		optionValue.optionPushOld = optionValue.optionPush;
		optionValue.optionCardLock = SysUser.Instance.u_option.auto_card_lock_bit;
		optionValue.optionCardLockOld = SysUser.Instance.u_option.auto_card_lock_bit;
		optionValue.optionLpSp = SysOption.GetOptionLpSp();
		// 読み込み時に適用.
		optionValue.optionTitleScreenId = SysOption.GetTitleScreenId();

		// 音.
		onInitSound();
		// 環境.
		onInitEnv();
		// その他.
		onInitEtc();

		// 全て処理を行い終わったら、文字送りを実行.
		m_proc.FuncUpdate = updateSendChar;
	}

	// オプション値設定.
	public void SetOptionValue(Action finishDel)
	{
		// サーバーが絡まない物は、ここで保存.
		AppSaveDataManager.SetFloat(SysOption.localKeyVolumeBgm, optionValue.optionVolumeBgm);
		AppSaveDataManager.SetFloat(SysOption.localKeyVolumeSe, optionValue.optionVolumeSe);
		AppSaveDataManager.SetFloat(SysOption.localKeyVolumeVoice, optionValue.optionVolumeVoice);
		AppSaveDataManager.SetInt(SysOption.localKeyPerformance, optionValue.optionPerformance);
		AppSaveDataManager.SetInt(SysOption.localKeyProduction, optionValue.optionProduction);
		AppSaveDataManager.SetInt(SysOption.localKeyScreenRot, optionValue.optionScreenRot);
		AppSaveDataManager.SetFloat(SysOption.localKeyTextSpeed, optionValue.optionTextSpeed);
		AppSaveDataManager.SetInt(SysOption.localKeyPush, optionValue.optionPush);
		AppSaveDataManager.SetInt(SysOption.localKeySystemVoice, optionValue.optionSystemVoice);
		AppSaveDataManager.SetInt(SysOption.localKeyVoiceDl, optionValue.optionVoiceDl);

		// Title画面.
		AppSaveDataManager.SetInt(SysOption.localKeyTitleScreen, optionValue.optionTitleScreenId);
		// 技SP表示フラグ.
		AppSaveDataManager.SetInt(SysOption.localKeyLpSp, optionValue.optionLpSp);

		// 強制的にオプションを保存.
		AppSaveDataManager.Save();

		// 保存後,適用.

		// ボリューム適用.
		AppBgmManager.Instance.ChangeVolume(optionValue.optionVolumeBgm);
		this.setVolume(this._appCueSheetSe, optionValue.optionVolumeSe);
		this.setVolume(this._appCueSheetVoice, optionValue.optionVolumeVoice);
		this.setVolume(this._appCueSheetBgm, optionValue.optionVolumeBgm);

		// 画面回転変更(横に固定).
		SysOption.SetLandscape();

		// 描画品質変更.
		StaticMenu.Instance.BgHighQuality(optionValue.optionProduction);

		// 最高FPSを変更する.
		SysOption.SetFrameRate();

		// Push通知判定.

		if (optionValue.optionPushOld != optionValue.optionPush)
		{
			if (GrowthPushManager.Instance != null)
			{
				GrowthPushManager.Instance.EnableGrowthPush(optionValue.optionPush == 1 ? true : false);
			}

			//Pushの通知をOFFにした場合に、ローカルPushをキャンセル。
			if (optionValue.optionPush == 0)
			{
				if (UTNotificationsManager.Instance != null)
				{
					UTNotificationsManager.Instance.LocalPushCancel();
				}
			}
		}

		// 魔法流し判定.
		_appCueSheetVoice.stop();

		// カードプレート上限保持判定.
		if (optionValue.optionCardLock != optionValue.optionCardLockOld)
		{
			// The whole bitmask is sent in one request, not the individual bits that changed.
			SysRequestOption.Update(
				this.optionValue.optionCardLock,
				(Comm.Api.enStatusCode statusCode_) =>
				{
					// 表示ステータスエラーなら通信エラーダイアログを出して、処理を中止.
					if (statusCode_ != Comm.Api.enStatusCode.OK)
					{
						// 通信エラーダイアログ表示.
						DialogNetworkError.OpenTop(statusCode_);
						return;
					}
					finishDel();
				}
			);
		}
		else
		{
			finishDel();
		}
	}

	// オプションキャンセル.
	public void CanselOptionValue()
	{
		// 保存せずに、DLに保存されているデータを各オプションに再適用.
		AppBgmManager.Instance.ChangeVolume(SysOption.GetOptionVolumeBgm());
		this.setVolume(this._appCueSheetSe, SysOption.GetOptionVolumeSe());
		this.setVolume(this._appCueSheetVoice, SysOption.GetOptionVolumeVoice());
		this.setVolume(this._appCueSheetBgm, SysOption.GetOptionVolumeBgm());

		// 魔法ボイスをストップ.
		_appCueSheetVoice.stop();
	}

	// アイテム選択ボタン設定.
	private void setOptionItemBtn(OptionBtnItem optionBtnItem_, int activeNo_)
	{
		if (activeNo_ == 1)
		{
			optionBtnItem_.btn01Sprite.spriteName = "SortSelBtn_1";
			optionBtnItem_.btn02Sprite.spriteName = "SortSelBtn_0";
			optionBtnItem_.btn01Color.ApplyColorIndex = 1;
			optionBtnItem_.btn02Color.ApplyColorIndex = 0;
		}
		else
		{
			optionBtnItem_.btn01Sprite.spriteName = "SortSelBtn_0";
			optionBtnItem_.btn02Sprite.spriteName = "SortSelBtn_1";
			optionBtnItem_.btn01Color.ApplyColorIndex = 0;
			optionBtnItem_.btn02Color.ApplyColorIndex = 1;
		}
	}

	// 環境設定.
	// 環境設定再初期化.
	private void onInitEnv()
	{
		initEnv();
	}

	// 環境設定初期化.
	private void onAwakeEnv()
	{
		// 描画負荷.
		AppClickSoundEventClick.Get(envOption.envOptionPerformance.btn01).onClick += go =>
		{
			setOptionItemBtn(envOption.envOptionPerformance, 1);
			this.optionValue.optionPerformance = 1;
		};
		AppClickSoundEventClick.Get(envOption.envOptionPerformance.btn02).onClick += go =>
		{
			setOptionItemBtn(envOption.envOptionPerformance, 0);
			this.optionValue.optionPerformance = 0;
		};

		// 生産演出.
		AppClickSoundEventClick.Get(envOption.envOptionProduction.btn01).onClick += go =>
		{
			setOptionItemBtn(envOption.envOptionProduction, 1);
			this.optionValue.optionProduction = 1;
		};
		AppClickSoundEventClick.Get(envOption.envOptionProduction.btn02).onClick += go =>
		{
			setOptionItemBtn(envOption.envOptionProduction, 0);
			this.optionValue.optionProduction = 0;
		};

		// 画面回転変更(横に固定).
		AppClickSoundEventClick.Get(envOption.envOptionScreenRot.btn01).onClick += go =>
		{
			setOptionItemBtn(envOption.envOptionScreenRot, 1);
			this.optionValue.optionScreenRot = 1;
		};
		AppClickSoundEventClick.Get(envOption.envOptionScreenRot.btn02).onClick += go =>
		{
			setOptionItemBtn(envOption.envOptionScreenRot, 0);
			this.optionValue.optionScreenRot = 0;
		};

		// デフォルトに戻す.
		AppClickSoundEventClick.Get(envOption.btnDefault).onClick += go =>
		{
			// Cancel does nothing; confirm writes the environment defaults (performance 0,
			// production 1, screen rotation 1) into optionValue and redraws, still without saving.
			_appConfirmDialogBtnNe = () =>
			{
				// Doしない.
			};
			_appConfirmDialogBtnPo = () =>
			{
				// Doする.
				optionValue.optionPerformance = 0;
				optionValue.optionProduction = 1;
				optionValue.optionScreenRot = 1;

				// 環境設定再初期化.
				initEnv();
			};

			// 確認ダイアログ生成.
			// テキスト設定.
			_appConfirmDialogTitle.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2117);
			_appConfirmDialogText.label.text  = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2118);
			// 生成.
			_appConfirmDialog.In();
		};
	}

	// 環境設定初期化.
	private void initEnv()
	{
		// 描画負荷.
		setOptionItemBtn(envOption.envOptionPerformance, optionValue.optionPerformance);
		// 生産演出.
		setOptionItemBtn(envOption.envOptionProduction, optionValue.optionProduction);
		// 画面回転変更(横に固定).
		if (optionValue.optionScreenRot == 1)
		{
			setOptionItemBtn(envOption.envOptionScreenRot, 1);
		}
		else
		{
			setOptionItemBtn(envOption.envOptionScreenRot, 0);
		}
	}

	// その他設定.
	// その他設定初期化.
	private void onInitEtc()
	{
		initEtc();
		etcOption.uIScrollViewCamera.RepositionNow ();
	}

	// その他設定初期化.
	private void onAwakeEtc()
	{
		// サンプルテキスト.
		_sampleText = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2017);
		etcOption.labelSSmpText.text = Sys.GetFixedString(etcOption.labelSSmpText);

		// プロシージャ使用宣言.
		m_proc = new Procedure();
		// 昇順でリポジションしないと表示位置色がおかしい.
		etcOption.uIScrollViewCamera.Reposition();

		// ボタンアクション.
		_btnTextAction = () =>
		{
		};
		_btnTextAction01 = () =>
		{
			etcOption.btn01TextSprite.spriteName = "SortSelBtn_0";
			etcOption.btn01TextColor.ApplyColorIndex = 0;
		};
		_btnTextAction02 = () =>
		{
			etcOption.btn02TextSprite.spriteName = "SortSelBtn_0";
			etcOption.btn02TextColor.ApplyColorIndex = 0;
		};
		_btnTextAction03 = () =>
		{
			etcOption.btn03TextSprite.spriteName = "SortSelBtn_0";
			etcOption.btn03TextColor.ApplyColorIndex = 0;
		};
		// Leaving speed 100 also resets the sample, so the fully shown text is cleared and typing
		// restarts from the first character.
		_btnTextAction04 = () =>
		{
			etcOption.btn04TextSprite.spriteName = "SortSelBtn_0";
			etcOption.btn04TextColor.ApplyColorIndex = 0;

			// タップしてスキップON.
			// 文字送り更新が更新呼び出しに入ってない.
			resetUpdateSendChar();
		};

		// テキスト速度 5.
		AppClickSoundEventClick.Get(etcOption.btn01Text).onClick += go =>
		{
			_btnTextAction();
			etcOption.btn01TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn01TextColor.ApplyColorIndex = 1;
			optionValue.optionTextSpeed = 5f;

			_btnTextAction = _btnTextAction01;
		};
		AppClickSoundEventClick.Get(etcOption.btn02Text).onClick += go =>
		{
			_btnTextAction();
			etcOption.btn02TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn02TextColor.ApplyColorIndex = 1;
			optionValue.optionTextSpeed = 10f;

			_btnTextAction = _btnTextAction02;
		};
		AppClickSoundEventClick.Get(etcOption.btn03Text).onClick += go =>
		{
			_btnTextAction();
			etcOption.btn03TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn03TextColor.ApplyColorIndex = 1;
			optionValue.optionTextSpeed = 15f;

			_btnTextAction = _btnTextAction03;
		};
		AppClickSoundEventClick.Get(etcOption.btn04Text).onClick += go =>
		{
			_btnTextAction();
			etcOption.btn04TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn04TextColor.ApplyColorIndex = 1;
			optionValue.optionTextSpeed = 100f;

			_btnTextAction = _btnTextAction04;
		};

		// PushOption
		AppClickSoundEventClick.Get(etcOption.etcOptionPush.btn01).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionPush, 1);
			this.optionValue.optionPush = 1;
		};
		AppClickSoundEventClick.Get(etcOption.etcOptionPush.btn02).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionPush, 0);
			this.optionValue.optionPush = 0;
		};

		// SystemVoiceOption
		AppClickSoundEventClick.Get(etcOption.etcOptionSystemVoice.btn01).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionSystemVoice, 1);
			this.optionValue.optionSystemVoice = 1;
		};
		AppClickSoundEventClick.Get(etcOption.etcOptionSystemVoice.btn02).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionSystemVoice, 0);
			this.optionValue.optionSystemVoice = 0;
		};

		// VoiceDLOption
		AppClickSoundEventClick.Get(etcOption.etcOptionVoiceDl.btn01).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionVoiceDl, 1);
			this.optionValue.optionVoiceDl = 1;
		};
		AppClickSoundEventClick.Get(etcOption.etcOptionVoiceDl.btn02).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionVoiceDl, 0);
			this.optionValue.optionVoiceDl = 0;
		};

		// カードプレート上限保持.
		if (etcOption.etcOptionCardLock.btn != null)
		{
			for (int i = 0, max = etcOption.etcOptionCardLock.btn.Length; i < max; i++)
			{
				// Per-iteration copy for the closure: a for-loop variable is shared across
				// iterations, so capturing i directly would give every handler the final value.
				int m_index = i;

				AppClickSoundEventClick.Get(etcOption.etcOptionCardLock.btn[m_index].btn).onClick += go =>
				{
					// Each click flips this button's bit with XOR and then redraws it; for example
					// index 2 uses bit 4, so a mask of 5 becomes 1 and the button turns off.
					this.setOptionItemnCardLock(etcOption.etcOptionCardLock.btn[m_index], m_index, (target) => 
					{
						this.optionValue.optionCardLock ^= target;
					});
				};
			}
		}

		// Title画面.
		bool titleButtonEnable;
		if (SysMaster.Instance.m_title_background != null && SysMaster.Instance.m_title_background.Length > 0)
		{
			titleButtonEnable = false;
		}
		else
		{
			titleButtonEnable = this.m_titleScreenIdList.Count >= 2;
			etcOption.etcOptionTitle.btn.SetClickDelegate(() =>
				{
					// The picker dialog is created on the first click and reused; later clicks
					// only call OnFilter with the current id before showing it again.
					if (this.m_appDialogTitleScreen == null)
					{
						// 確認ダイアログ作成.
						this.m_appDialogTitleScreen = UIDialogManager.Create(
							UIDialog.Window.Wide,
							UIDialog.Icon.None,
							FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 7067),
							"Prefab/UI/Menu/DialogContW_TitleScreen_Scroll.prefab",
							UIDialog.Button.L_Ne_Po,
							FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 920),
							(obj) =>
							{
								this.m_appDialogTitleScreen.Out(
									(obj_2) =>
									{
									},
									null
								);
							},
							FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 2046),
							(obj) =>
							{
								// After the confirm button's out animation, OnRegist gets a
								// callback that writes the id it receives into optionValue; the
								// other button does nothing. In both cases the id is saved only by
								// SetOptionValue.
								this.m_appDialogTitleScreen.Out(
									(obj_2) =>
									{
										// デリゲート登録
										this.m_dialogContWTitleScreenScroll.OnRegist(
											(titleScreenId) =>
											{
												optionValue.optionTitleScreenId = titleScreenId;
											}
										);
									},
									null
								);
							},
							App.UI.Fore,
							"Menu"
						);
						this.m_appDialogTitleScreen.name = "DialogTitleScreen";

						// 初期化
						this.m_dialogContWTitleScreenScroll = this.m_appDialogTitleScreen.ui.GetComponent<DialogContWTitleScreenScroll>();
						this.m_dialogContWTitleScreenScroll.OnAwake(optionValue.optionTitleScreenId, this.m_titleScreenIdList);
					}
					else
					{
						// 再読み込み
						this.m_dialogContWTitleScreenScroll.OnFilter(optionValue.optionTitleScreenId);
					}
					this.m_appDialogTitleScreen.In();
				}
			);
		}
		etcOption.etcOptionTitle.btn.ButtonStatus(titleButtonEnable);

		// 技SP表示設定.
		AppClickSoundEventClick.Get(etcOption.etcOptionLpSp.btn01).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionLpSp, 1);
			this.optionValue.optionLpSp = 1;
		};
		AppClickSoundEventClick.Get(etcOption.etcOptionLpSp.btn02).onClick += go =>
		{
			setOptionItemBtn(etcOption.etcOptionLpSp, 0);
			this.optionValue.optionLpSp = 0;
		};

		// デフォルトに戻す.
		AppClickSoundEventClick.Get(etcOption.btnDefault).onClick += go =>
		{
			_appConfirmDialogBtnNe = () =>
			{
				// Doしない.
			};
			// Restores text speed 10, push, voice download and system voice set to 1, LpSp 0, the
			// default card-lock mask and the default title screen, then redraws; none of it is
			// saved until SetOptionValue.
			_appConfirmDialogBtnPo = () =>
			{
				// Doする.
				optionValue.optionTextSpeed = 10f;
				optionValue.optionPush = 1;
				optionValue.optionVoiceDl = 1;
				optionValue.optionSystemVoice = 1;
				optionValue.optionLpSp = 0;

				// die当たりしている可能性があるので
				resetUpdateSendChar();

				// カードプレート上限保持は、デフォルトに戻す場合は強制でON.
				optionValue.optionCardLock = SysOption.optionCardLockDefault;

				// Title画面.
				optionValue.optionTitleScreenId = SysOption.optionTitleScreenDefault;

				initEtc();
			};

			// 確認ダイアログ生成.
			// テキスト設定.
			_appConfirmDialogTitle.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2119);
			_appConfirmDialogText.label.text  = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2120);
			// 生成.
			_appConfirmDialog.In();
		};

		// 文字数.
		_currentTextLengthMax = _sampleText.Length;
	}

	// その他設定の再初期化.
	private void initEtc()
	{
		// テキスト表示速度.
		etcOption.btn01TextSprite.spriteName = "SortSelBtn_0";
		etcOption.btn02TextSprite.spriteName = "SortSelBtn_0";
		etcOption.btn03TextSprite.spriteName = "SortSelBtn_0";
		etcOption.btn04TextSprite.spriteName = "SortSelBtn_0";

		etcOption.btn01TextColor.ApplyColorIndex = 0;
		etcOption.btn02TextColor.ApplyColorIndex = 0;
		etcOption.btn03TextColor.ApplyColorIndex = 0;
		etcOption.btn04TextColor.ApplyColorIndex = 0;

		if(optionValue.optionTextSpeed == 5f)
		{
			etcOption.btn01TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn01TextColor.ApplyColorIndex = 1;
			_btnTextAction = _btnTextAction01;
		}
		else if(optionValue.optionTextSpeed == 10f)
		{
			etcOption.btn02TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn02TextColor.ApplyColorIndex = 1;
			_btnTextAction = _btnTextAction02;
		}
		else if(optionValue.optionTextSpeed == 15f)
		{
			etcOption.btn03TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn03TextColor.ApplyColorIndex = 1;
			_btnTextAction = _btnTextAction03;
		}
		else if(optionValue.optionTextSpeed == 100f)
		{
			etcOption.btn04TextSprite.spriteName = "SortSelBtn_1";
			etcOption.btn04TextColor.ApplyColorIndex = 1;
			_btnTextAction = _btnTextAction04;
		}

		// PushOption
		setOptionItemBtn(etcOption.etcOptionPush, optionValue.optionPush);
		// SystemVoiceOption
		setOptionItemBtn(etcOption.etcOptionSystemVoice, optionValue.optionSystemVoice);
		// VoiceDLOption
		setOptionItemBtn(etcOption.etcOptionVoiceDl, optionValue.optionVoiceDl);
		// 技SP表示設定.
		setOptionItemBtn(etcOption.etcOptionLpSp, optionValue.optionLpSp);

		// カードプレート上限保持.
		if (etcOption.etcOptionCardLock.btn != null)
		{
			for (int i = 0, max = etcOption.etcOptionCardLock.btn.Length; i < max; i++)
			{
				// Called without an XOR action, so each button is only redrawn from its current
				// bit.
				this.setOptionItemnCardLock(etcOption.etcOptionCardLock.btn[i], i);
			}
		}

		// 表示し直し.
		resetUpdateSendChar();
	}

	/// <summary>
	/// 文字送り更新.
	/// </summary>
	private void updateSendChar()
	{
		// FPSスキップ用デルタタイム計算.
		_nowTime = AppTime.realtimeSinceStartup;
		_deltaTime = _nowTime - _beforeTime;
		_beforeTime = _nowTime;

		// At speed 100 the whole sample is shown while _waitingSec is at most 1.5. Once
		// waitEndTime, fed by AppTime.deltaTime rather than the real-time delta, passes 1 second,
		// the counters reset and _currentTextLength is set to the full length, so the check below
		// clears the label before the next call shows it again.
		if(optionValue.optionTextSpeed == 100f)
		{
			_waitingSec += _deltaTime;
			// 全文
			if( 1.5f >= _waitingSec )
			{
				etcOption.labelSSmpText.text = _sampleText;
				waitEndTime += AppTime.deltaTime;
				if(waitEndTime > 1f)
				{
					_waitingSec = 0f;
					_currentTextLength = _sampleText.Length;
					waitEndTime = 0f;
				}
			}
		}
		else
		{
			// 次の絵を映す時間までwaitingSecを加算し続ける.
			_waitingSec += _deltaTime * optionValue.optionTextSpeed;

			if(_waitEndSec <= _waitingSec)
			{
				// Resetting to zero instead of subtracting the threshold drops any overshoot, so a
				// long frame still adds only one character.
				_waitingSec = 0f;
				etcOption.labelSSmpText.text += GetText(_sampleText);
			}
		}

		// 全て生成された場合.
		if(_currentTextLength >= _currentTextLengthMax)
		{
			etcOption.labelSSmpText.text = string.Empty;
			_currentTextLength = 0;
		}
		
	}

	/// <summary>
	/// テキストを返す.
	/// </summary>
	/// <returns>
	/// テキスト情報.
	/// </returns>
	/// <param name="text_">文字列.</param>
	private string GetText(string text_)
	{
		string outputText = string.Empty;

		_currentTextLength++;
		if(text_.Length >= _currentTextLength)
		{
			outputText = text_.Substring(_currentTextLength - 1, 1);
		}
		return outputText;
	}

	// テキストの更新停止フラグ.
	private void resetUpdateSendChar()
	{
		// 文字送り開始フラグ.
		_waitingSec = 0f;

		// 文字数+1の1回目.
		_currentTextLength = 0;

		// 文字送りを経由して表示するラベルを一旦空にする.
		etcOption.labelSSmpText.text = string.Empty;
	}

	// チェックボックス設定（XOR）.
	private void setOptionItemnCardLock(OptionCardLock.Btn btn, int index, Action<int> actionXOR = null)
	{
		// ビット演算で使うの現在の値を保持.
		var value = 1 << index;

		// XORカウントアップ
		if (actionXOR != null)
		{
			actionXOR(value);
		}

		// ビットOpeはかなり注意が必要
		if ((this.optionValue.optionCardLock & value) != 0)
		{
			btn.btnSprite.spriteName = "SortSelBtn_1";
			btn.btnColor.ApplyColorIndex = 1;
		}
		else
		{
			btn.btnSprite.spriteName = "SortSelBtn_0";
			btn.btnColor.ApplyColorIndex = 0;
		}
	}

	// 音設定.
	// 音設定再初期化.
	private void onInitSound()
	{
		initSound();
	}

	// 音設定初期化.
	private void onAwakeSound()
	{
		// サウンドを取得するのに使う.
		VolumeDataSet _volumeDataSet = AppResourceManager.Load<VolumeDataSet>("ScriptableObject/Menu/Option/Volume.asset", "Menu");

		// SE鳴し対応
		_appCueSheetSe = AppCueSheetManager.Instance.addCueSheetList(SysSound.GetBasic().cueSheetName, false, SysSound.GetBasic().cueSheetPath);

		// 魔法対応
		_appCueSheetVoice = AppCueSheetManager.Instance.addCueSheetList(SysSound.GetVolumeVoice().cueSheetName, false, SysSound.GetVolumeVoice().cueSheetPath);

		// クリックイベント.
		// BGM.
		UIEventListener.Get(soundOption.soundOptionBgm.thumb).onDrag = (go, delta) =>
		{
			// ドラッグ中のボリューム値取得.
			float getValue = getVolume(soundOption.soundOptionBgm.slider);

			// BGMボリューム設定.
			AppBgmManager.Instance.ChangeVolume(getValue);
			// 現在のボリューム明記.
			setVolumeLabel(soundOption.soundOptionBgm.labelNum, getValue);
		};
		UIEventListener.Get(soundOption.soundOptionBgm.thumb).onDragEnd = (go) =>
		{
			// ドラッグ離した時点のボリューム値取得.
			float getValue = getVolume(soundOption.soundOptionBgm.slider);
			// 現在のボリューム明記.
			setVolumeLabel(soundOption.soundOptionBgm.labelNum, getValue);
			// BGMボリューム設定.
			AppBgmManager.Instance.ChangeVolume(getValue);

			optionValue.optionVolumeBgm = getValue;
		};
		// SE.
		UIEventListener.Get(soundOption.soundOptionSe.thumb).onDrag = (go, delta) =>
		{
			// ドラッグ中のボリューム値取得.
			float getValue = getVolume(soundOption.soundOptionSe.slider);
			// 現在のボリューム明記.
			setVolumeLabel(soundOption.soundOptionSe.labelNum, getValue);
		};
		UIEventListener.Get(soundOption.soundOptionSe.thumb).onDragEnd = (go) =>
		{
			// ドラッグ離した時点のボリューム値取得.
			float getValue = getVolume(soundOption.soundOptionSe.slider);
			// SE音を鳴らす.
			if (_appCueSheetSe != null) 
			{
				// Plays a preview at the released volume; the cue sheet's own volume is not
				// changed here.
				_appCueSheetSe.playSeOption("2", getValue);
			}
			// 現在のボリューム明記.
			setVolumeLabel(soundOption.soundOptionSe.labelNum, getValue);

			optionValue.optionVolumeSe = getValue;
		};
		// 魔法.
		UIEventListener.Get(soundOption.soundOptionVoice.thumb).onDrag = (go, delta) =>
		{
			// ドラッグ中のボリューム値取得.
			float getValue = getVolume(soundOption.soundOptionVoice.slider);
			// 現在のボリューム明記.
			setVolumeLabel(soundOption.soundOptionVoice.labelNum, getValue);
		};
		UIEventListener.Get(soundOption.soundOptionVoice.thumb).onDragEnd = (go) =>
		{
			// ドラッグ離した時点のボリューム値取得.
			float getValue = getVolume(soundOption.soundOptionVoice.slider);
			// ドラッグ離した時点で,セリフを再生する.
			if (_appCueSheetVoice != null) 
			{
				if (_voiceCueName != null)
				{
					_appCueSheetVoice.stop(_voiceCueName);
				}

				// Random.Range with int arguments excludes the upper bound, so any of the list's
				// indexes can be picked but never Count.
				_voiceCueName = _volumeDataSet.cueNameList[UnityEngine.Random.Range(0, _volumeDataSet.cueNameList.Count)];
				_appCueSheetVoice.playVoiceOption(_voiceCueName, getValue);
			}
			// 現在のボリューム明記.
			setVolumeLabel(soundOption.soundOptionVoice.labelNum, getValue);

			optionValue.optionVolumeVoice = getValue;
		};

		// デフォルトに戻す.
		AppClickSoundEventClick.Get(soundOption.btnDefault).onClick += go =>
		{
			_appConfirmDialogBtnNe = () =>
			{
				// Doしない.
			};
			// Confirm sets all three volumes to SysOption.optionVolumeDefault and reapplies them
			// through initSound, so the change is audible before saving.
			_appConfirmDialogBtnPo = () =>
			{
				// Doする.
				optionValue.optionVolumeSe = SysOption.optionVolumeDefault;
				optionValue.optionVolumeVoice = SysOption.optionVolumeDefault;
				optionValue.optionVolumeBgm = SysOption.optionVolumeDefault;

				initSound();
			};

			// 確認ダイアログ生成.
			// テキスト設定.
			_appConfirmDialogTitle.label.text = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2115);
			_appConfirmDialogText.label.text  = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Option, 2116);
			// 生成.
			_appConfirmDialog.In();
		};
	}

	// 音設定初期化.
	private void initSound()
	{
		// ボリューム適用.
		AppBgmManager.Instance.ChangeVolume(optionValue.optionVolumeBgm);
		this.setVolume(_appCueSheetSe, optionValue.optionVolumeSe);
		this.setVolume(_appCueSheetVoice, optionValue.optionVolumeVoice);
		this.setVolume(_appCueSheetBgm, optionValue.optionVolumeBgm);

		// レンジ設定.
		setSliderValue(soundOption.soundOptionBgm.slider, optionValue.optionVolumeBgm);
		setSliderValue(soundOption.soundOptionSe.slider, optionValue.optionVolumeSe);
		setSliderValue(soundOption.soundOptionVoice.slider, optionValue.optionVolumeVoice);

		// 現在のボリューム明記.
		setVolumeLabel(soundOption.soundOptionBgm.labelNum, optionValue.optionVolumeBgm);
		setVolumeLabel(soundOption.soundOptionSe.labelNum, optionValue.optionVolumeSe);
		setVolumeLabel(soundOption.soundOptionVoice.labelNum, optionValue.optionVolumeVoice);
	}

	// ボリューム取得.
	private float getVolume(UISlider uISlider_)
	{
		return uISlider_.value;
	}

	// ボリューム設定.
	private void setVolume(AppCueSheet appCueSheet_, float volume_)
	{
		if (appCueSheet_ != null)
		{
			appCueSheet_.changeVolume(volume_);
		}
	}

	// ボリューム表示設定.
	private void setVolumeLabel(UILabel uILabel_, float volume_)
	{
		// ラベル設定.
		uILabel_.text = Sys.GetFixedString(uILabel_, (int)(volume_ * 100));
	}

	// スライダー値設定.
	private void setSliderValue(UISlider uISlider_, float value_)
	{
		uISlider_.value = value_;
	}
}
