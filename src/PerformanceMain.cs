/*
 * Drives the performance screen: Create wires the top buttons and skip dialog, and a Procedure
 * ticked from Update moves through waiting, in-show and end stages. onAwake must run before Create
 * and onStart, because they use m_dialogManager and m_proc. The nested UI types slide the top bar
 * in and out through animator clips and keep button sprites and labels in step with the flux
 * manager's pause, skip and speed state. After the show, results either leave directly or pass
 * through the event result panel and reward dialog, with taps routed through onPress to one-shot
 * handlers.
 */
using UnityEngine;
using System.Collections;

public class PerformanceMain : MonoBehaviour
{
	// ==============================================================
	[SerializeField, Header("UI")]
	private UI m_ui = new UI();

	public UI Ui
	{
		get
		{
			return m_ui;
		}
	}

	[System.Serializable]
	public class UI
	{
		public Top top;
		public Center center;
		/// <summary>
		/// Starts true because the bar begins hidden; In and Out flip it, so a repeated call only
		/// runs the callback.
		/// </summary>
		private bool m_isOut = true;

		public Top.UIBtn Btn
		{
			get
			{
				return top.btn;
			}
		}

		/// <summary>
		/// If the bar is already in, finish_ runs at once; otherwise both halves play In and only
		/// the right half's clip calls finish_.
		/// </summary>
		public void In(System.Action finish_ = null)
		{
			if (!m_isOut)
			{
				if (finish_ != null) finish_();
				return;
			}

			m_isOut = false;
			top.left.In();
			top.right.In(finish_);
		}

		public void Out(System.Action finish_ = null)
		{
			// Skipped when the bar is already out or the left animator object is inactive, as
			// after Disable; the callback still runs so callers can chain on it.
			if (m_isOut || !IsEnable())
			{
				if (finish_ != null) finish_();
				return;
			}

			m_isOut = true;
			top.left.Out();
			top.right.Out(finish_);
		}

		public void On()
		{
			top.left.On();
			top.right.On();
		}

		/// <summary>
		/// Reactivates both halves and replays their On clip; m_isOut is not changed here.
		/// </summary>
		public void Enable()
		{
			disp(true);
			On();
		}

		public void Disable()
		{
			disp(false);
		}

		private void disp(bool on_)
		{
			top.left.Anime.gameObject.SetActive(on_);
			top.right.Anime.gameObject.SetActive(on_);
		}

		/// <summary>
		/// Only the left half is checked; disp always sets both halves together.
		/// </summary>
		public bool IsEnable()
		{
			return top.left.Anime.gameObject.activeInHierarchy;
		}

		[System.Serializable]
		public class Top
		{
			[System.Serializable]
			public class Left : AnimatorObject
			{
			}

			[System.Serializable]
			public class Right : AnimatorObject
			{
			}

			[System.Serializable]
			public class UITime
			{
				public GameObject time;
				public UILabel restLabel;
				public UILabel label;

				public void SetString (string rest_)
				{
					restLabel.text = rest_;
				}
			}

			[System.Serializable]
			public class UIBtn
			{
				public BtnSkip skip;
                public BtnPause pause;
                public BtnDisp disp;
                public BtnSpeed speed;
			}

            [System.Serializable]
            public class BtnSkip : BtnBase
            {
				private bool m_skipFlg = false;

				public void On()
				{
					m_skipFlg = true;
				}

				public void Off()
				{
					m_skipFlg = false;
				}

				public bool IsSkipOn()
				{
					return m_skipFlg;
				}
            }

            [System.Serializable]
            public class BtnPause : BtnBase
            {
				private bool m_pauseFlg = false;
                /// <summary>
                /// Labels swap on state change: Stop shows the play name so the button offers
                /// resuming, and Play shows the stop name.
                /// </summary>
                private string m_namePlay = "スタート";
				private string m_nameStop = "ストップ";

				public void Stop()
				{
					m_pauseFlg = true;
					base.SpriteName = "BtnAudio_1";
					base.Text = m_namePlay;
				}

				public void Play()
				{
					m_pauseFlg = false;
					base.SpriteName = "BtnAudio_0";
					base.Text = m_nameStop;
				}

				public bool IsPause()
				{
					return m_pauseFlg;
				}

                /// <summary>
                /// Stores both labels and shows pause_, which matches the unpaused flag's initial
                /// value.
                /// </summary>
                public void Set (string play_, string pause_)
                {
                    m_namePlay = play_;
                    m_nameStop = pause_;
					base.Text = pause_;
                }
            }

            [System.Serializable]
            public class BtnDisp : BtnBase
            {
                public UILabel titleLabel;

                public void Set (string title_, string body_)
                {
                    titleLabel.text = title_;
                    base.Text = body_;
                }
            }

            [System.Serializable]
            public class BtnSpeed : BtnBase
            {
                public PrideRia.UILabelColorContainer labelColor;
            
                /// <summary>
                /// Sprite and label color index 1 mark the raised speed; Default returns both to
                /// index 0.
                /// </summary>
                public void Up ()
                {
                    base.SpriteName = "BtnDouble_1";
                    labelColor.ApplyColorIndex = 1;
                }

                public void Default ()
                {
                    base.SpriteName = "BtnDouble_0";
                    labelColor.ApplyColorIndex = 0;
                }

                public void Set (string btnName_)
                {
                    base.Text = btnName_;
                }
            }

            public class BtnBase
			{         
                public GameObject btn;
                public UILabel label;
                public UISprite sprite;
                public string Text
                {
                    get 
                    {
                        return label.text;
                    }

                    set
                    {
                        label.text = value;
                    }
                }

                public string SpriteName
				{
                    get 
                    {
                        return sprite.spriteName;
                    }

                    set
                    {
                        sprite.spriteName = value;
                    }
                }
            }

			public Left left;
			public Right right;
			public UIBtn btn;
			public UITime time;
		}

		[System.Serializable]
		public class Center
		{
			public GameObject linkBalloonObj;
		}

		[System.Serializable]
		public class BtnInfo
		{
			public GameObject btn;
			public UILabel label;
			public UISprite sprite;
			public PrideRia.UILabelColorContainerMaster labelColor;
			public PrideRia.WidgetColorContainerMaster spriteColor;
			public BoxCollider collider;

			/// <summary>
			/// Index 0 with the collider on is the usable look; Disable uses index 1 and turns the
			/// collider off so taps no longer hit the button.
			/// </summary>
			public void Enable()
			{
				labelColor.ApplyColorIndex = 0;
				spriteColor.ApplyColorIndex = 0;
				collider.enabled = true;
			}

			public void Disable()
			{
				labelColor.ApplyColorIndex = 1;
				spriteColor.ApplyColorIndex = 1;
				collider.enabled = false;
			}

			public void AddEventClick(System.Action process_)
			{
				UIEventListener.Get(btn).onClick += (GameObject go) => {
					process_();
				};
			}

		}

		[System.Serializable]
		public class AnimatorObject
		{
			[SerializeField]
			private Animator m_anime;

			private AnimatorHelper m_animeHelper;

			/// <summary>
			/// The helper is looked up from m_anime on first access and then cached.
			/// </summary>
			public AnimatorHelper Anime
			{
				get
				{
					if (m_animeHelper == null)
					{
						m_animeHelper = AnimatorHelper.Get(m_anime);
					}

					return m_animeHelper;
				}
			}

			public void In(System.Action finishDel = null)
			{
				play("In", finishDel);
			}

			public void Out(System.Action finishDel = null)
			{
				play("Out", finishDel);
			}

			public void On(System.Action finishDel = null)
			{
				play("On", finishDel);
			}

			public void Off(System.Action finishDel = null)
			{
				play("Off", finishDel);
			}

			/// <summary>
			/// AppUICollider.On is called before every clip and Off when it finishes, before
			/// finishDel_ runs, so each play leaves the two calls paired.
			/// </summary>
			private void play(string clipName_, System.Action finishDel_)
			{
				AppUICollider.On();
				this.Anime.Play(clipName_, (GameObject go) => {
					onFinish(finishDel_);
				});
			}

			private void onFinish(System.Action finishDel_)
			{
				AppUICollider.Off();
				if (finishDel_ != null) finishDel_();
			}
		}
	}

	private PerformanceStageAllMain m_stageAllMain;
	private Procedure		m_proc;
	private readonly string m_tagName = "Performance";
	private PerformanceDialogManager m_dialogManager;

	/// <summary>
	/// Creates the dialog manager and an idle Procedure, and hands the center balloon object to the
	/// flux manager.
	/// </summary>
	public void onAwake()
	{
		m_dialogManager = new PerformanceDialogManager();
		m_proc = new Procedure();
		m_proc.Func = null;
		// ステージ上の吹き出し
		MonoSingleton<PerformanceFluxManager>.Instance.SetLinkBalloon(m_ui.center.linkBalloonObj);
	}

	private delegate void voidTouchDelegate (TouchManager.TouchData touchData, GameObject go);
	private voidTouchDelegate m_onPressUpFunc;
	private voidTouchDelegate m_onPressDownFunc;

	/// <summary>
	/// Subscribes to touch presses when a TouchManager exists, resumes the flux manager, marks
	/// setup done so pause handling starts, then enters the waiting stage.
	/// </summary>
	public void onStart()
	{
		m_onPressDownFunc = null;
		if (MonoSingleton<TouchManager>.Instance != null)
		{
			MonoSingleton<TouchManager>.Instance.OnPress += onPress;
		}

		MonoSingleton<PerformanceFluxManager>.Instance.Resume();
		m_setUp = true;
		m_proc.Func = stayUpdate;
	}

	/// <summary>
	/// Builds labels, button handlers and the skip dialog in one step; needs m_dialogManager from
	/// onAwake.
	/// </summary>
	public IEnumerator Create()
	{
		createUI();
		createBtnEvents();
		createDialogs();
		yield return true;
	}

	private void createUI()
	{
		createTimeUI();
	}

	private void createBtnEvents()
	{
		createBtnEventSkip();
		createBtnEventPause();
		createBtnEventDisp();
		createBtnEventSpeed();
	}

	private void createDialogs()
	{
		createDialogSkip();
	}

	private void OnDisable ()
	{

	}

	private AppCueSheet m_cueSheet;
	private bool m_setUp;

	/// <summary>
	/// Keeps a second suspend dialog from opening when several resume events arrive before the
	/// first one closes.
	/// </summary>
	private bool m_isSuspendDialogOpen = false;

	/// <summary>
	/// Ignored while the user has paused, while skip is pending or before onStart; leaving the app
	/// pauses the show, and returning opens a suspend dialog whose close resumes it.
	/// </summary>
	private void OnApplicationPause (bool state_)
	{
		if (MonoSingleton<PerformanceFluxManager>.Instance == null) return;
		if (m_ui.Btn.pause.IsPause()) return;
		if (m_ui.Btn.skip.IsSkipOn()) return;
		if (!m_setUp) return;
		if (state_)
		{
			MonoSingleton<PerformanceFluxManager>.Instance.Pause();
		}
		else if (!m_isSuspendDialogOpen)
		{
			m_isSuspendDialogOpen = true;
			new PerformanceDialogManager.SuspendDialog(
				SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Pause_Title01),
				PrideRia.FixedStringManager.Instance.GetString(
					FixedStringAppCategory.ID.ShowMain,
					9754
				),
				m_tagName
			).In(() =>
			{
				MonoSingleton<PerformanceFluxManager>.Instance.Resume();
				m_isSuspendDialogOpen = false;
			});
		}
	}

	private void Update()
	{
		m_proc.Update();
	}

	/// <summary>
	/// Waits until the show is playing, clears Func while the bar slides in, and installs
	/// inGameUpdate only from In's callback.
	/// </summary>
	private void stayUpdate()
	{
		m_proc.FuncUpdate = () => {
			if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowPlaying)
			{
				m_proc.Func = null;
				m_ui.In(() => {
					m_proc.Func = inGameUpdate;
				});	
			}
		};
	}

	/// <summary>
	/// Each tick pushes the current show time to the timer label; once the show finishes, speed is
	/// reset, the bar slides out, any pending tap handler is dropped and the end stage begins.
	/// </summary>
	private void inGameUpdate()
	{
		m_proc.FuncUpdate = () => {

			MonoSingleton<PerformanceTimeManager>.Instance.UIUpdate(MonoSingleton<PerformanceFluxManager>.Instance.CurrentTime);

			if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowFinished)
			{
                MonoSingleton<PerformanceFluxManager>.Instance.SpeedDefault();
                m_ui.Out(() => {

				});

                MonoSingleton<PerformanceFluxManager>.Instance.SpeedDefault();

				m_onPressUpFunc = null;
				m_proc.Func = endGameUpdate;
			}
		};
	}

	/// <summary>
	/// Waits until everything has finished, then clears Func and calls resultFinish.
	/// </summary>
	private void endGameUpdate()
	{
		m_proc.FuncUpdate = () => {
			if (MonoSingleton<PerformanceFluxManager>.Instance.IsAllFinished)
			{
				m_proc.Func = null;
				resultFinish();
			}
		};
	}

	/// <summary>
	/// Points the time manager at the top time label and sets the fixed text shown beside it.
	/// </summary>
	private void createTimeUI()
	{
		MonoSingleton<PerformanceTimeManager>.Instance.TargetLabel(m_ui.top.time.label);
		m_ui.top.time.SetString(
			PrideRia.FixedStringManager.Instance.GetString(
				FixedStringAppCategory.ID.Cmn,
				63
			)
		);
	}

	private void createBtnEventSkip()
	{
		m_ui.Btn.skip.Text = PrideRia.FixedStringManager.Instance.GetString(
			FixedStringAppCategory.ID.ShowMain,
			983
		);
        // A tap after the show finishes or while already paused does nothing; otherwise skip is
        // flagged, the show is paused and the skip confirmation opens.
        AppClickSoundEventClick.Get(m_ui.Btn.skip.btn).onClick += (GameObject go) =>
		{

			if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowFinished)
			{
                return;
			}

			if (!MonoSingleton<PerformanceFluxManager>.Instance.IsPaused )
			{
                m_ui.Btn.skip.On();
                MonoSingleton<PerformanceFluxManager>.Instance.Pause();

                m_dialogManager.Skip.In();
			}
		};
	}

	private void createBtnEventPause()
	{
		// The play label is passed first and the stop label second; the stop label is shown now.
		m_ui.Btn.pause.Set(PrideRia.FixedStringManager.Instance.GetString(
			FixedStringAppCategory.ID.ShowMain,
			1503
		), PrideRia.FixedStringManager.Instance.GetString(
			FixedStringAppCategory.ID.ShowMain,
			1502
		));
        // While the show runs this toggles pause, and pausing also drops to normal speed; after
        // the show finishes the button only resumes a paused show.
        AppClickSoundEventClick.Get(m_ui.Btn.pause.btn).onClick += (GameObject go) =>
        {
			if (!MonoSingleton<PerformanceFluxManager>.Instance.IsShowFinished)
			{
				if (!MonoSingleton<PerformanceFluxManager>.Instance.IsPaused)
				{
					m_ui.Btn.pause.Stop();
					m_ui.Btn.speed.Default();
					MonoSingleton<PerformanceFluxManager>.Instance.Pause();
					MonoSingleton<PerformanceFluxManager>.Instance.SpeedDefault();
				}
				else
				{
					m_ui.Btn.pause.Play();
					MonoSingleton<PerformanceFluxManager>.Instance.Resume();
				}
			}
			else
			{
				if (MonoSingleton<PerformanceFluxManager>.Instance.IsPaused)
				{
					m_ui.Btn.pause.Play();
					MonoSingleton<PerformanceFluxManager>.Instance.Resume();
				}
			}
        };
	}

	private void createBtnEventDisp()
	{
		m_ui.Btn.disp.Set(PrideRia.FixedStringManager.Instance.GetString(
			FixedStringAppCategory.ID.ShowMain,
			1500
		), PrideRia.FixedStringManager.Instance.GetString(
			FixedStringAppCategory.ID.ShowMain,
			1501
		));
        // Hides the bar and arms a one-shot release handler. The next release anywhere plays the
        // click sound and re-enables the bar if the show is still running, then calls In. Taps
        // while the bar is hidden or after the show ends do nothing here.
        AppClickSoundEventClick.Get(m_ui.Btn.disp.btn).onClick += (GameObject go) =>
        {
            if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowFinished)
			{
				return;
			}

            if (m_ui.IsEnable())
            {
                m_ui.Disable();
				m_onPressUpFunc = (TouchManager.TouchData touchData, GameObject targetObj) => {
					if (!MonoSingleton<PerformanceFluxManager>.Instance.IsShowFinished)
					{
						MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
						m_ui.Enable();
					}
					m_onPressUpFunc = null;
					// In runs its animation only when m_isOut is true, and Disable leaves that
					// flag unchanged.
					m_ui.In();
				};
            }
        };
	}

	private void createBtnEventSpeed()
	{
        m_ui.Btn.speed.Set(PrideRia.FixedStringManager.Instance.GetString(
			FixedStringAppCategory.ID.ShowMain,
			1504
		));
        // Works only while the show is playing; after SpeedChange the sprite follows the manager's
        // speed, and speeding up a paused show also resumes it.
        AppClickSoundEventClick.Get(m_ui.Btn.speed.btn).onClick += (GameObject go) =>
        {
            if (MonoSingleton<PerformanceFluxManager>.Instance.IsShowPlaying )
            {
                MonoSingleton<PerformanceFluxManager>.Instance.SpeedChange();

                if (MonoSingleton<PerformanceFluxManager>.Instance.IsSpeedDefault())
                {
                    m_ui.Btn.speed.Default();
                }
                else
                {
                    m_ui.Btn.speed.Up();

					if (MonoSingleton<PerformanceFluxManager>.Instance.IsPaused)
					{
						m_ui.Btn.pause.Play();
						MonoSingleton<PerformanceFluxManager>.Instance.Resume();
					}
                }
            }
        };
	}

	private void createDialogSkip()
	{
		m_dialogManager.Skip.Set(
			PrideRia.FixedStringManager.Instance.GetString(
				FixedStringAppCategory.ID.ShowMain,
				981
			),
			PrideRia.FixedStringManager.Instance.GetString(
				FixedStringAppCategory.ID.ShowMain,
				982
			),
			PrideRia.FixedStringManager.Instance.GetString(
				FixedStringAppCategory.ID.ShowMain,
				983
			),
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel)
		)
		.StartDel((out_) => {
			// Passes resultBreak to the out_ callback the dialog supplies; resultBreak skips the
			// tap screen when no event is running.
			out_(resultBreak);
		})
		.FinishDel(() => {
            // Unless the pause button is in its paused state, closing the dialog clears skip,
            // restores the pause and speed buttons, and resumes at normal speed.
            if (!m_ui.Btn.pause.IsPause())
            {
                m_ui.Btn.skip.Off();
                m_ui.Btn.pause.Play();
                m_ui.Btn.speed.Default();
                MonoSingleton<PerformanceFluxManager>.Instance.SpeedDefault();
                MonoSingleton<PerformanceFluxManager>.Instance.Resume();
            }
		});
	}

	private void onPress (TouchManager.TouchData touchData_, GameObject target_, bool state_)
	{
		// A false state_ calls m_onPressUpFunc and a true one calls m_onPressDownFunc, each only
		// when it is set.
		if (m_onPressUpFunc != null && !state_)
		{
            m_onPressUpFunc(touchData_, target_);
		}
		else if (m_onPressDownFunc != null && state_)
		{
			m_onPressDownFunc(touchData_, target_);	
		}
	}

	// =============================================================    

	private void resultBreak()
	{
		// Used by the skip dialog; with no event running it moves on without waiting for a tap.
		resultCommon(nextScene);
	}

	private void resultFinish()
	{
		// Used when the show ends normally; with no event running it waits for a tap before
		// leaving.
		resultCommon(nextSceneTouch);
	}

	private void resultCommon(System.Action normalFinish_)
	{
		// Without an event, normalFinish_ runs at once; with one, the bar slides out first and the
		// event result panel follows.
		if (!AppScene<AppScenePerformance>.Instance.Event.IsEvent())
		{
			normalFinish_();
		}
		else {
			m_ui.Out(() => {
				AppUICollider.Off();
				resultEvent();
			});
		}
	}

	private void resultEvent()
	{

		var _event = AppScene<AppScenePerformance>.Instance.Event;
		// Feeds the previous, current and gained points plus title, icon and bonus text into the
		// result panel; when it ends, the reward dialog opens and then the tap screen.
		AppScene<AppScenePerformance>.Instance.Result.SetPt(_event.HavePtPrev, _event.HavePt, _event.GetPt).SetTitle(_event.PointName).SetIcon(_event.ItemIconName).SetTextBonus(_event.BoostPointText).Run(() => {
			new PerformanceDialogManager.EventRewardDialog(AppScene<AppScenePerformance>.Instance.Event, m_tagName).In(() => {
				nextSceneTouch();
			});
		});

		// A release while the count-up is still running forces it to its end; once it has ended,
		// this handler stays but does nothing.
		m_onPressUpFunc = (TouchManager.TouchData touchData, GameObject targetObj) => {
			if (!AppScene<AppScenePerformance>.Instance.Result.IsEnd()) {
				m_onPressUpFunc = null;
				AppScene<AppScenePerformance>.Instance.Result.DoForceEnd();
			}
		};
	}

	private void nextSceneTouch()
	{
		var touchScreen = AppScene<AppScenePerformance>.Instance.TouchScreen;
		touchScreen.In((go2) => {

			// Armed only after the tap screen finishes appearing; it clears itself first, so one
			// release leads to one scene change.
			m_onPressUpFunc = (TouchManager.TouchData touchData, GameObject targetObj) => {
				m_onPressUpFunc = null;
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				nextScene();
				touchScreen.Out();
			};
		});
	}

	private void nextScene()
	{
		// 次の画面へのパラメータ
		System.Collections.Generic.KeyValuePair<string, object>[] args = new System.Collections.Generic.KeyValuePair<string, object>[] {
			new System.Collections.Generic.KeyValuePair<string, object>("program_id", AppScene<AppScenePerformance>.Instance.SceneData.programId),
			new System.Collections.Generic.KeyValuePair<string, object>("theater_id", AppScene<AppScenePerformance>.Instance.SceneData.theaterId),
			new System.Collections.Generic.KeyValuePair<string, object>("response", AppScene<AppScenePerformance>.Instance.SceneData.response),
			new System.Collections.Generic.KeyValuePair<string, object>("prev_event_point", AppScene<AppScenePerformance>.Instance.SceneData.prevEventPoint),
		};

		// 次のシーンへ
		AppSceneManager.Next(AppScreen.ScreenType.Acting_Performance_Top, args);
	}

    // ============================================================================     
}
