/*
 * Runs one scene as a phase machine: spot selection, a camera move and opening talk, a timed game,
 * an end talk that sends the result to the server, a result screen, and a return to spot
 * selection. The current phase is a delegate held by m_proc, which Update runs each frame. Each
 * phase hands over to the next, often from an animation, request or dialog callback, and sets Func
 * to null while it waits. Touches reach the nested TouchEvent from TouchManager, and each phase
 * reassigns its handlers. onAwake must run before onStart, because onStart and every phase use
 * m_map and m_touch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArbeitMain : MonoBehaviour
{
	/// <summary>
	/// Serialized group of UI parts, filled in the inspector.
	/// </summary>
	[SerializeField]
	UI m_ui = null;
	public UI Ui {
		get { return m_ui; }
	}

	/// <summary>
	/// Serializable, so Unity can show and fill these fields as one nested block on ArbeitMain.
	/// </summary>
	[System.Serializable]
	public class UI
	{
		public ArbeitMainTitle title;
		public ArbeitMainSpotInfo spotInfo;
		public ArbeitMainBalloon balloon;
		public ArbeitMainJumpBtn jumpBtn;
		public ArbeitMainScore score;
		public GameObject tapLink;
	}
	
	//■■■■■■■■■■
	//■ メンバー
	//■■■■■■■■■■

	//管理
	Procedure m_proc = null;
	TouchEvent m_touch = null;
	TouchScreen m_touchScreen = null;
	ArbeitMapMain m_map = null;
	ArbeitDialogManager m_dialog = null;
	ArbeitTutorialMain m_tutorialMain = null;

	/// <summary>
	/// Keeps a second suspend dialog from opening if the app resumes again while one is already
	/// shown.
	/// </summary>
	bool m_isSuspendDialogOpen = false;

	public bool IsBackOk {
		get { return m_backOk; }
	}
	/// <summary>
	/// Set true only once spot selection is fully shown or a start request has failed. It is
	/// cleared when the start button is accepted and when running in tutorial mode.
	/// </summary>
	bool m_backOk = false;

	/// <summary>
	/// True from the moment the flux start callback begins the timed game until the remaining time
	/// reaches zero. OnApplicationPause reads it to decide whether to freeze the game behind the
	/// suspend dialog.
	/// </summary>
	bool m_isPlayingArbeit = false;

	/// <summary>
	/// Reads the map's current spot, so it needs onAwake to have stored the map first.
	/// </summary>
	public int SpotId {
		get { return m_map.SpotId; }
	}

	/// <summary>
	/// The last stored work-end response. execClearReward reads it after ConnectInGameEnd has
	/// succeeded.
	/// </summary>
	public Comm.Core.Api.Work.End.Response.Root WorkEnd {
		get {
			return Comm.ApiCommManager.Instance.DataStoreReader.WorkEnd;
		}
	}

	//■■■■■■■■■■
	//■ 生成・破棄
	//■■■■■■■■■■
	void Awake() {
		// Starts the phase runner with an empty delegate. onStart later sets spotSelectInit as the
		// first real phase.
		m_proc = new Procedure(delegate { });
	}

	/// <summary>
	/// Stores the map and creates the dialog manager and touch router. It then takes the
	/// TouchScreen component from the scene and shows the open spots on the map.
	/// </summary>
	public void onAwake(ArbeitMapMain map_) {
		//チュートリアル用スポットジャンプの接続
		m_map = map_;

		m_dialog = new ArbeitDialogManager("Arbeit");

		//タッチイベント作成
		m_touch = new TouchEvent();
		m_touchScreen = AppScene<AppSceneArbeit>.Instance.TouchScreen.GetComponent<TouchScreen>();

		//オープン状態設定
		setOpenState();
	}

	/// <summary>
	/// Subscribes press in every mode, because the talk and result steps depend on m_touch.Up.
	/// Drag, flick, the back button and the start button are wired only outside the tutorial. In
	/// the tutorial, ArbeitTutorialMain takes over and back stays disabled.
	/// </summary>
	public void onStart() {
		registBtnJump();
		StartCoroutine(m_ui.title.ScrollAnimation());
		m_proc.Func = spotSelectInit;

		MonoSingleton<TouchManager>.Instance.OnPress += m_touch.OnPress;

		if (!ArbeitTutorialMain.IsTutorial()) {
			registBtnBack();
			registBtnStart();
			MonoSingleton<TouchManager>.Instance.OnDrag += m_touch.OnDrag;
			MonoSingleton<TouchManager>.Instance.OnFlick += m_touch.OnFlick;
			MonoSingleton<ArbeitSoundManager>.Instance.Voice.PlayStart();
		} else {
			m_backOk = false;
			m_tutorialMain = new ArbeitTutorialMain(this);
			m_tutorialMain.onStart();
		}

		//アプリUIのタッチ封印
		AppUICollider.Off();
	}

	/// <summary>
	/// The null check covers a TouchManager singleton that is already gone. In tutorial mode,
	/// removing the drag and flick handlers that were never added does nothing in C#.
	/// </summary>
	void OnDisable() {
		if (MonoSingleton<TouchManager>.Instance != null) {
			MonoSingleton<TouchManager>.Instance.OnPress -= m_touch.OnPress;
			MonoSingleton<TouchManager>.Instance.OnDrag -= m_touch.OnDrag;
			MonoSingleton<TouchManager>.Instance.OnFlick -= m_touch.OnFlick;
		}
	}

	/// <summary>
	/// Returns early if the flux manager, the sound manager or its BGM is missing. On pause during
	/// play, it clears the phase so updateInGame stops advancing the timer. On resume during play,
	/// only closing the suspend dialog restores updateInGame and resumes flux and BGM. Outside
	/// play, both resume at once.
	/// </summary>
	void OnApplicationPause(bool state_) {
		if (MonoSingleton<ArbeitFluxManager>.Instance == null) {
			return;
		}

		if (MonoSingleton<ArbeitSoundManager>.Instance == null) {
			return;
		}

		if (MonoSingleton<ArbeitSoundManager>.Instance.BGM == null) {
			return;
		}

		if (state_) {
			if (m_isPlayingArbeit) {
				m_proc.Func = null;
			}
			MonoSingleton<ArbeitFluxManager>.Instance.Pause();
			MonoSingleton<ArbeitSoundManager>.Instance.BGM.PauseGameBGM();
		} else {
			if (m_isPlayingArbeit) {
				// Guards against stacking suspend dialogs on repeated resume events.
				if (m_isSuspendDialogOpen == false) {
					m_isSuspendDialogOpen = true;
					m_dialog.Suspend.FinishDel(delegate()
					{
						m_isSuspendDialogOpen = false;
						m_proc.Func = updateInGame;
						MonoSingleton<ArbeitFluxManager>.Instance.Resume();
						MonoSingleton<ArbeitSoundManager>.Instance.BGM.ResumeGameBGM();
					}).In();
				}
			} else {
				MonoSingleton<ArbeitFluxManager>.Instance.Resume();
				MonoSingleton<ArbeitSoundManager>.Instance.BGM.ResumeGameBGM();
			}
		}
	}

	//■■■■■■■■■■
	//■ 仕事共通
	//■■■■■■■■■■
	void inGameUIInit() {
		// Resets the score display before it slides in for the new game.
		m_ui.score.Init();
	}

	//■■■■■■■■■■■■■■■■■■■
	//■ スポット移動
	//■■■■■■■■■■■■■■■■■■■
	void spotJump(int spotId_, Action result_ = null) {
		if (!MonoSingleton<ArbeitDataManager>.Instance.Spot.IsSpotOpen(spotId_)) {
			return;
		}
		if (MonoSingleton<ArbeitDataManager>.Instance.Spot.IsDispRange(m_map.CurrentAreaAngle) && m_map.IsCurrentSpot(spotId_)) {
			return;
		}

		MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayWarp();

		//
		//■ADV：UIのタッチ封印
		//
		AppUICollider.On();

		//
		//■ADV：UIを下げる
		//
		m_ui.spotInfo.Off(null);

		//
		//■ADV：ジャンプ
		//
		m_map.SetSpotJump(spotId_,
			delegate() {
				m_ui.jumpBtn.Control(spotId_);
				//
				//★ADV：UIのタッチ封印を解除
				//
				AppUICollider.Off();

				if (result_ != null) {
					result_();
				}
			});
	}

	/// <summary>
	/// Attaches result_ as a click handler of the start button. registBtnStart uses it for the
	/// normal flow.
	/// </summary>
	public void RegitBtnStart(Action result_) {
		m_ui.spotInfo.btnStart.AddEventClick(result_);
	}

	//■■■■■■■■■■■■■■■■■■■
	//■ スポットセレクト
	//■■■■■■■■■■■■■■■■■■■
	public void SetProcFuncInGameInit() {
		m_proc.Func = updateInGameInit;
	}

	void setOpenState() {
		// One open flag per spot. The map shows or hides its markers from this array, and the jump
		// buttons refresh to match.
		bool[] active = MonoSingleton<ArbeitDataManager>.Instance.Spot.GetSpotOpenFlgs();
		m_map.MarkOnOff(active);
		m_ui.jumpBtn.SetActives();
	}

	void registBtnJump() {
		m_ui.jumpBtn.Regist(delegate(int spotId_) {
			spotJump(spotId_, null);
		});
	}

	/// <summary>
	/// On an accepted press, it stops the character, freezes the phase, clears every touch handler
	/// and blocks back, then asks the server to start. On success it moves to updateInGameInit. On
	/// error, a cool-time dialog restores spot selection.
	/// </summary>
	void registBtnStart() {
		RegitBtnStart(delegate() {
			//押せるスポットじゃなかったら何もしない
			if (m_proc.Func == null) {
				return;
			}
			if (!MonoSingleton<ArbeitDataManager>.Instance.Spot.IsEnable(m_map.SpotId)) {
				return;
			}

			//セレクト画面モーション停止
			m_map.Charactor.MotionStop();

			m_proc.Func = null;

			MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();

			m_touch.Disable();

			m_backOk = false;

			// ArbeitManager calls the error callback only for InPreparation. Other failures open a
			// network error dialog there, and neither callback runs.
			MonoSingleton<ArbeitManager>.Instance.ConnectInGameStart(m_map.SpotId, delegate {
				//成功処理
				m_proc.Func = updateInGameInit;
			}, delegate(int errorCode_) {
				//エラー処理
				m_dialog.CoolTime.FinishDel(delegate {
					m_backOk = true;
					m_proc.Func = updateSpotSelect;
					// The handlers must be set again because Disable cleared them before the
					// request.
					m_touch.Down = m_map.SpotSelectOnPressDown;
					m_touch.Flick = m_map.SpotSelectOnFlick;
					m_touch.Drag = m_map.SpotSelectOnDrag;
				}).In();
			});
		});
	}

	void registBtnBack() {
		// Locks the app UI and moves to Arbeit_Top with sceneType GOTO_LIST.
		m_ui.title.btnBack.AddEventClick(delegate() {
			AppUICollider.On();
			AppSceneManager.Next(
				AppScreen.ScreenType.Arbeit_Top,
				new KeyValuePair<string, object>("sceneType", SceneArbeitScreen.ScreenType.GOTO_LIST)
			);
		});
	}

	//■■■■■■■■■■■■■■■■■■■
	//■ メイン処理　
	//■■■■■■■■■■■■■■■■■■■
	void Update() {
		// Runs whichever phase delegate is current.
		m_proc.Update();
	}

	//■■■■■■■■■■■■■■■■■■■
	//■スポットセレクト処理
	//■■■■■■■■■■■■■■■■■■■
	void spotSelectInit() {
		// Clears the phase so this setup runs only once. Touch handlers, the per-frame selection
		// update and the back flag come on only after the info panel's slide-in ends.
		m_proc.Func = null;

		//UIを入れる
		m_ui.title.In();
		m_ui.jumpBtn.In();

		//初期スポット情報設定
		m_ui.spotInfo.SpotChange(SpotId);
		m_ui.jumpBtn.Control(SpotId);

		//セレクト情報を入れる
		m_ui.spotInfo.In(delegate {
			//タッチ設定
			m_touch.Down = m_map.SpotSelectOnPressDown;
			m_touch.Flick = m_map.SpotSelectOnFlick;
			m_touch.Drag = m_map.SpotSelectOnDrag;
		
			//更新処理設定
			m_proc.FuncUpdate = updateSpotSelect;
			
			//戻る押せるフラグを立てる
			m_backOk = true;
		});
		
	}

	void updateSpotSelect() {
		// Map movement keeps running each frame, but panel logic is skipped during a jump.
		m_map.MoveUpdate();

		if (m_map.Charactor.JumpState) {
			return;
		}

		// 位置が表示領域にいるか
		if (MonoSingleton<ArbeitDataManager>.Instance.Spot.IsDispRange(m_map.CurrentAreaAngle) && MonoSingleton<ArbeitDataManager>.Instance.Spot.IsSpotOpen(m_map.SpotId)) {
			// The info panel slides in once, when an open spot enters the display range. While it
			// stays shown, only its time text refreshes. Leaving the range or reaching a closed
			// spot slides it out.
			if (m_ui.spotInfo.IsDisp == false) {
				//IN処理
				MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayDispSpot();

				m_ui.jumpBtn.Control(m_map.SpotId);

				//詳細更新
				m_ui.spotInfo.SpotChange(m_map.SpotId);
				m_ui.spotInfo.In();
			} else {
				m_ui.spotInfo.UpdateTime();
			}
		} else {
			// IN済みか
			if (m_ui.spotInfo.IsDisp) {
				//OUT処理
				m_ui.jumpBtn.Control(0);
				m_ui.spotInfo.Out();
			}
		}
	}

	//■■■■■■■■■■■■■■■■■■■
	//■ 仕事処理
	//■■■■■■■■■■■■■■■■■■■
	void updateInGameInit() {
		//UI封印
		AppUICollider.On();

		//更新処理終了
		m_proc.Func = null;

		//マスキング処理
		StartCoroutine(AppScene<AppSceneArbeit>.Instance.InGame.Ready(m_map.SpotId,
			delegate() {
				//■ゲーム情報を切り替え
				MonoSingleton<ArbeitDataManager>.Instance.Change(m_map.SpotId);

				//【アニメーション：UI情報を閉じる】
				m_proc.Func = updateInGameCharaMove;
			}));
	}

	/// <summary>
	/// A one-shot step that hides the selection UI, markers and mobs and starts the camera move.
	/// InGamePrevUpdate then drives the move each frame until the move callback clears the phase
	/// and starts the opening talk.
	/// </summary>
	void updateInGameCharaMove() {
		//詳細UIを下げる
		m_ui.spotInfo.OutAndDisablePlay();

		//タイトルUIを下げる
		m_ui.title.Out();

		//スポットジャンプボタンを下げる
		m_ui.jumpBtn.Out();

		//キャラモーションスキル解除→待機
		m_map.Charactor.MotionStop();

		//現在位置目印をISOっぽい感じで消す
		m_map.MarkOut();

		m_map.MobOut();

		//カメラ移動
		m_map.SetInGamePrevMove(delegate {
			m_proc.Func = null;

			startTalkIn();
		});

		//プレ操作ゲーム初期化
		inGameUIInit();

		//更新処理設定
		m_proc.FuncUpdate = delegate {
			m_map.InGamePrevUpdate();
		};

		m_map.ZoomIn();
	}

	/// <summary>
	/// Plays the opening talk. The side that speaks first comes from the talk data, each balloon
	/// appears before its speaker talks, and talkInEnd follows the second speaker. A tap skips the
	/// talk: it shows the balloons in full, stops the speech animations, sets the final faces and
	/// calls talkInEnd. talkInEnd turns on the touch screen, and after that a tap stops the BGM and
	/// starts startTalkOut.
	/// </summary>
	void startTalkIn() {
		//
		//■ADV：UIのタッチ封印
		//
		AppUICollider.Off();

		Action talkInEnd = delegate {
			// Clears the skip handler so a later tap cannot run the skip branch.
			m_touch.Up = null;

			//タッチスクリーン起動
			AppScene<AppSceneArbeit>.Instance.TouchScreen.SetActive(true);
			m_touchScreen.In(delegate(GameObject go2) {
				//タッチイベント設定
				m_touch.Up = delegate(TouchManager.TouchData touchData, GameObject targetObj) {
					// Removes itself so a second tap cannot start startTalkOut twice.
					m_touch.Up = null;
					MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
					MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopBGM();
					startTalkOut();
				};
			});
		};

		m_ui.balloon.SetTalkStart();
		m_map.Charactor.LeftStop();
		m_map.Charactor.RightStop();

		ArbeitDataChara.TalkData talkData = MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk;

		if (talkData.IsOrderStartFirstLeft()) {
			//左から喋る
			m_ui.balloon.left.In();
			m_map.Charactor.LeftSpeak(
				talkData.StartLeftAct,
				talkData.StartLeftFace,
				delegate {
					m_ui.balloon.right.In();
					m_map.Charactor.LeftSpeakWait();
					m_map.Charactor.RightSpeak(
						talkData.StartRightAct,
						talkData.StartRightFace,
						delegate {
							m_map.Charactor.RightSpeakWait();
							talkInEnd();
						});
				});
		} else {
			//右から喋る
			m_ui.balloon.right.In();
			m_map.Charactor.RightSpeak(
				talkData.StartRightAct,
				talkData.StartRightFace,
				delegate {
					m_ui.balloon.left.In();
					m_map.Charactor.RightSpeakWait();
					m_map.Charactor.LeftSpeak(
						talkData.StartLeftAct,
						talkData.StartLeftFace,
						delegate {
							m_map.Charactor.LeftSpeakWait();
							talkInEnd();
						});
				});
		}

		// Registered after the speech starts, so it is active for the whole talk.
		m_touch.Up = delegate(TouchManager.TouchData touchData, GameObject targetObj) {
			m_touch.Up = null;

			m_ui.balloon.In(1f);
			m_map.Charactor.LeftStop();
			m_map.Charactor.RightStop();
			m_map.Charactor.LeftSpeakWait();
			m_map.Charactor.RightSpeakWait();
			m_map.Charactor.LeftFace(talkData.StartLeftFace, 1f, 0f);
			m_map.Charactor.RightFace(talkData.StartRightFace, 1f, 0f);

			talkInEnd();
		};
	}

	/// <summary>
	/// Resets faces, removes the touch screen and balloons and brings in the audience. After the
	/// score slides in, the start belt plays. The flux start callback then begins the timed game:
	/// updateInGame, the playing flag, InGame reset, game BGM and the flux show.
	/// </summary>
	void startTalkOut() {
		ArbeitDataChara.TalkData talkData = MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk;
		// 表情はデフォルトに戻す
		m_map.Charactor.LeftFace(talkData.GetFaceDefault(), 0f, 0f);
		m_map.Charactor.RightFace(talkData.GetFaceDefault(), 0f, 0f);

		m_touchScreen.Out();

		m_ui.balloon.Out(delegate {
			//タッチスクリーンを無効にする
			AppScene<AppSceneArbeit>.Instance.TouchScreen.SetActive(false);
		});

		m_map.Audience.In();

		m_ui.score.In(delegate {
			//☆マスキング処理
			//【ベルトコンベア起動】
			AppScene<AppSceneArbeit>.Instance.BeltStart.Active(true);
			MonoSingleton<ArbeitFluxManager>.Instance.PlayStart(delegate {
				//ベルトコンベア非表示
				AppScene<AppSceneArbeit>.Instance.BeltStart.Active(false);

				//更新処理開始
				m_proc.Func = updateInGame;

				//ゲーム中立ち絵
				m_isPlayingArbeit = true;
				AppScene<AppSceneArbeit>.Instance.InGame.Reset();
				MonoSingleton<ArbeitSoundManager>.Instance.BGM.PlayGameBGM();
				MonoSingleton<ArbeitFluxManager>.Instance.PlayShow();
			});
			// Starts the belt animation after the PlayStart callback is in place.
			AppScene<AppSceneArbeit>.Instance.BeltStart.InOut();
		});
	}

	void updateInGame() {
		// Advances the game clock by the frame time, then shows the new coin, item and time
		// values. When RemainTime is 0 or below, play ends.
		AppScene<AppSceneArbeit>.Instance.InGame.TimeUpdate(AppTime.deltaTime);

		inGameUIUpdate();

		int time = AppScene<AppSceneArbeit>.Instance.InGame.Time.RemainTime;

		if (time <= 0) {
			// Cleared first, so a pause after time runs out no longer opens the suspend dialog.
			m_isPlayingArbeit = false;
			MonoSingleton<ArbeitSoundManager>.Instance.SE.PlayGameEnd();
			m_proc.Func = updateInGameEnd;
		}
	}

	void updateInGameEnd() {
		// The setup here runs once. The delegate assigned below then polls each frame until both
		// the score slide-out and the flux end have reported back.
		AppScene<AppSceneArbeit>.Instance.InGame.EndTapItems();
		MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopGameBGM();
		// Both flags are set only inside the finish belt callback, so the end talk waits for the
		// belt, score and flux animations.
		bool animeEndFlg = false;
		bool fluxEndFlg = false;

		AppScene<AppSceneArbeit>.Instance.BeltFinish.Active(true);
		AppScene<AppSceneArbeit>.Instance.BeltFinish.InOut(delegate {
			//ベルトコンベアアニメ終了
			AppScene<AppSceneArbeit>.Instance.BeltFinish.Active(false);

			m_map.Audience.Out();

			m_ui.score.Out(delegate {
				MonoSingleton<ArbeitSoundManager>.Instance.BGM.PlayResult();
				animeEndFlg = true;
			});

			MonoSingleton<ArbeitFluxManager>.Instance.PlayEnd(delegate {
			//★マスキング エンドフラグ初期化
			fluxEndFlg = true;
		}); });

		m_proc.FuncUpdate = delegate {
			if (animeEndFlg && fluxEndFlg) {
				//ゲーム演出オブジェクト停止
				MonoSingleton<ArbeitFluxManager>.Instance.CurrentActive(false);
				AppScene<AppSceneArbeit>.Instance.InGame.End();

				//エンドトーク
				m_map.Charactor.ResetSpeakAnim();
				m_map.Charactor.LeftStop();
				m_map.Charactor.RightStop();
				m_map.Charactor.MotionStop();

				// Clears the phase so endTalk is started only once.
				m_proc.Func = null;

				endTalk();
			}
		};
	}

	/// <summary>
	/// Plays the end talk in the order set by the talk data, with a tap-to-skip like the opening
	/// talk. talkInEnd sends the result. On success it updates data for the spot and shows the
	/// result. An injustice response opens a dialog, stops the result BGM and returns to Title_Top.
	/// </summary>
	void endTalk() {
		//■ゲーム結果送信（送信完了後、トークへ）
		Action talkInEnd = delegate {
			m_touch.Up = null;

			// Taken once, so DataUpdate uses the same spot id the result was sent for.
			int spotId = m_map.SpotId;

			MonoSingleton<ArbeitManager>.Instance.ConnectInGameEnd(spotId, delegate {
				//■ゲーム終了後データ更新
				MonoSingleton<ArbeitDataManager>.Instance.DataUpdate(spotId);
				inGameResult();
			},
			delegate(int errorCode_) {
			},
			delegate() {
				m_dialog.Injustice.FinishDel(delegate {
					MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopResult();
					AppSceneManager.Next(AppScreen.ScreenType.Title_Top);
				}
				).In();
			});
		};

		// 会話開始
		m_ui.balloon.SetTalkEnd();

		//左右の会話を出して、キャラの立ち絵をしゃべるアニメさせる
		ArbeitDataChara.TalkData talkData = MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk;

		if (talkData.IsOrderEndFirstLeft()) {
			//左から喋る
			m_ui.balloon.left.In();
			m_map.Charactor.LeftSpeak(
				talkData.EndLeftAct,
				talkData.EndLeftFace,
				delegate {
					m_ui.balloon.right.In();
					m_map.Charactor.LeftSpeakWait();
					m_map.Charactor.RightSpeak(
						talkData.EndRightAct,
						talkData.EndRightFace,
						delegate {
							m_map.Charactor.RightSpeakWait();
							talkInEnd();
						});
				});
		} else {
			//右から喋る
			m_ui.balloon.right.In();
			m_map.Charactor.RightSpeak(
				talkData.EndRightAct,
				talkData.EndRightFace,
				delegate {
					m_ui.balloon.left.In();
					m_map.Charactor.RightSpeakWait();
					m_map.Charactor.LeftSpeak(
						talkData.EndLeftAct,
						talkData.EndLeftFace,
						delegate {
							m_map.Charactor.LeftSpeakWait();
							talkInEnd();
						});
				});
		}

		// The skip handler for the end talk. It jumps straight to the final faces and the result
		// request.
		m_touch.Up = delegate(TouchManager.TouchData touchData, GameObject targetObj) {
			m_touch.Up = null;
			m_ui.balloon.In(1f);
			m_map.Charactor.LeftStop();
			m_map.Charactor.RightStop();
			m_map.Charactor.LeftSpeakWait();
			m_map.Charactor.RightSpeakWait();
			m_map.Charactor.LeftFace(talkData.EndLeftFace, 1f, 0f);
			m_map.Charactor.RightFace(talkData.EndRightFace, 1f, 0f);

			talkInEnd();
		};
	}

	void inGameResult() {
		// Bonus strings stay empty in the tutorial and come from the campaign data otherwise.
		var bonusCoin = string.Empty;
		var bonusItem = string.Empty;
		if (m_tutorialMain == null) {
			bonusCoin = MonoSingleton<ArbeitDataManager>.Instance.Campaign.GetStringBonusCoin();
			bonusItem = MonoSingleton<ArbeitDataManager>.Instance.Campaign.GetStringBonusItem();
		}
		// The coin values, bonus strings and drop list feed the result screen. When it finishes,
		// the reward dialogs run, then the touch screen waits for a tap that returns to spot
		// selection.
		AppScene<AppSceneArbeit>.Instance.Result
			.SetCoin(
				MonoSingleton<ArbeitManager>.Instance.PrevCoin(),
				MonoSingleton<ArbeitManager>.Instance.TotalCoin(),
				MonoSingleton<ArbeitManager>.Instance.GetCoin()
			)
			.SetBonusCoin(bonusCoin)
			.SetBonusItem(bonusItem)
			.SetGetItem(MonoSingleton<ArbeitManager>.Instance.GetDropItemList(), "Arbeit")
			.Run(delegate {
			//タッチ解除
			m_touch.Up = null;
			execClearReward(delegate {
				//タッチスクリーンを押せるように
				AppScene<AppSceneArbeit>.Instance.TouchScreen.SetActive(true);
				m_touchScreen.In(delegate(GameObject go) {
					//タッチイベント設定
					m_touch.Up = delegate(TouchManager.TouchData touchData, GameObject targetObj) {
						MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
						m_touch.Up = null;
						m_proc.Func = updateSpotSelectBack;
					};
				});
			});
		});
		// Active while the result plays. A tap forces the result animation to its end.
		m_touch.Up = delegate(TouchManager.TouchData touchData, GameObject targetObj) {
			//タッチ解除
			m_touch.Up = null;
			AppScene<AppSceneArbeit>.Instance.Result.DoForceEnd();
		};
	}

	void updateSpotSelectBack() {
		// In the tutorial, it stops the result BGM and hands control to m_tutorialMain.End without
		// returning to spot selection.
		MonoSingleton<ArbeitSoundManager>.Instance.BGM.StopResult();

		if (m_tutorialMain != null) {
			m_proc.Func = null;
			m_tutorialMain.End();
			return; // Don't execute the rest!
		}

		MonoSingleton<ArbeitSoundManager>.Instance.Voice.PlayEnd();
		MonoSingleton<ArbeitSoundManager>.Instance.BGM.PlayBGM();

		//キャラの顔を戻す
		m_map.Charactor.LeftFace(MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk.GetFaceDefault(), 0f, 0f);
		m_map.Charactor.RightFace(MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk.GetFaceDefault(), 0f, 0f);

		//リザルトUIのアウト
		AppScene<AppSceneArbeit>.Instance.Result.UIOut();

		//会話吹き出しのアウト
		m_ui.balloon.Out();

		//タッチスクリーンのアウト
		m_touchScreen.Out(delegate(GameObject go) {
			AppScene<AppSceneArbeit>.Instance.TouchScreen.SetActive(false);
		});

		//■ ISOっぽくマーク表示
		//■マスキング外して、スポット情報をINさせます
		m_map.SetSelectPrevMove(delegate {
			m_map.MarkIn();
			m_proc.FuncUpdate = spotSelectInit;
		});
		//キャラ待機モーションリセット
		m_map.Charactor.ResetAngleAnim();
		m_map.Charactor.MotionReset();
		//モブキャライン
		m_map.MobIn();

		m_map.ZoomOut();

		m_proc.FuncUpdate = delegate {
			m_map.SelectPrevUpdate();
		};
	}
	
	//ご褒美の付与
	void execClearReward(Action ok_) {
		Action result = delegate {
			if (WorkEnd.body.work_first_clear == null) {
				ok_();
				return;
			}

			if (WorkEnd.body.work_first_clear.item_event_info == null) {
				ok_();
				return;
			}

			if (WorkEnd.body.work_first_clear.item_event_info.Length < 1) {
				ok_();
				return;
			}

			m_dialog.Reward
				.Set(
					WorkEnd.body.work_first_clear.item_event_info[0].type,
					WorkEnd.body.work_first_clear.item_event_info[0].num,
					WorkEnd.body.work_first_clear.item_event_info[0].option_id
				)
				.In(ok_);
		};

		bool overFlag = (WorkEnd.body.work_clear.over_flag > 0) ? true : false;

		if (!overFlag) {
			result();
		} else {
			m_dialog.Belt
				.Set(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Belt_Reword_Text001))
				.In(result);
		}
	}

	// ----------------------------------------------------------------
	void inGameUIUpdate() {
		// Copies the live coin count, item count and remaining time to the score UI each frame of
		// play.
		m_ui.score.SetCoin(AppScene<AppSceneArbeit>.Instance.InGame.Get.coin);
		m_ui.score.SetItem(AppScene<AppSceneArbeit>.Instance.InGame.Get.item);
		m_ui.score.time.SetTime(AppScene<AppSceneArbeit>.Instance.InGame.Time.RemainTime);
	}

	//タッチ情報
	public class TouchEvent
	{
		public delegate void voidTouchDelegate(TouchManager.TouchData touchData, GameObject go);

		public delegate void voidTouchVector2Delegate(TouchManager.TouchData touchData, GameObject go, Vector2 delta);

		voidTouchDelegate m_onPressUpFunc = null;
		voidTouchDelegate m_onPressDownFunc = null;
		voidTouchDelegate m_onFlickFunc = null;
		voidTouchDelegate m_onSwipeFunc = null;
		voidTouchVector2Delegate m_onDragFunc = null;

		public voidTouchDelegate Flick {
			set {
				m_onFlickFunc = value;
			}
		}

		public voidTouchDelegate Up {
			set {
				m_onPressUpFunc = value;
			}
		}

		public voidTouchDelegate Down {
			set {
				m_onPressDownFunc = value;
			}
		}

		public voidTouchVector2Delegate Drag {
			set {
				m_onDragFunc = value;
			}
		}

		/// <summary>
		/// Clears every handler at once. registBtnStart uses it to block map input while a start
		/// request is pending.
		/// </summary>
		public void Disable() {
			m_onPressUpFunc = null;
			m_onPressDownFunc = null;
			m_onFlickFunc = null;
			m_onSwipeFunc = null;
			m_onDragFunc = null;
		}

		// タッチ
		public void OnPress(TouchManager.TouchData touchData_, GameObject target_, bool state_) {
			// A state_ of false is a release and goes to Up; true is a press and goes to Down. At
			// most one handler runs per event.
			if ((m_onPressUpFunc != null) && (state_ == false)) {
				m_onPressUpFunc(touchData_, target_);
			}
			else if ((m_onPressDownFunc != null) && (state_ == true)) {
				m_onPressDownFunc(touchData_, target_);
			}
		}

		// ドラッグ
		public void OnDrag(TouchManager.TouchData touchData_, GameObject target_, Vector2 delta_) {
			if (m_onDragFunc != null) {
				m_onDragFunc(touchData_, target_, delta_);
			}
		}

		// フリック
		public void OnFlick(TouchManager.TouchData touchData_, GameObject target_) {
			if (m_onFlickFunc != null) {
				m_onFlickFunc(touchData_, target_);
			}
		}

		// スワイプ
		public void OnSwipe(TouchManager.TouchData touchData_, GameObject target_) {
			if (m_onSwipeFunc != null) {
				m_onSwipeFunc(touchData_, target_);
			}
		}
	}
}
