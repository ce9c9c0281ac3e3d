/*
 * Plays a post-performance digest and then a queue of result screens. A sequence of Flux stages
 * runs from 00 to 06: each stage's finish callback hands the next stage to m_proc, and a sound
 * procedure and a skip procedure run beside it. InitStart builds m_nextStates from the scene
 * flags. next() then pops those states one at a time, and each state's UI calls next() again when
 * it is done. The last state arms a touch screen whose tap calls nextScene. Start must create the
 * three procedures before InitStart assigns their functions, because InitStart dereferences them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using Flux;
using Comm.Api;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.GenericObjects.User;

/// <summary>
/// MonoBehaviour Component. メイン演出
/// </summary>
public class DigestMainManager : BaseFluxManager<DigestMainManager>
{
	/// <summary>メイン</summary>
	private Procedure m_proc;
	/// <summary>サウンド</summary>
	private Procedure m_procSound;
	/// <summary>スキップ</summary>
	private Procedure m_procSkip;
	/// <summary>06演算</summary>
	private bool _sequence06ResultFlag;
	/// <summary>Flux.FSequence動的生成用</summary>
	private Flux.FSequence _fSequence;
	/// <summary>
	/// Side sequences that play beside the main _fSequence in stages 02 to 04. They are held in
	/// fields so OnApplicationPause can pause and resume them too.
	/// </summary>
	private Flux.FSequence _fSequenceSd1;
	private Flux.FSequence _fSequenceSd2;

	/// <summary>DigestMainクラス</summary>
	private DigestMain m_digestMain;
	/// <summary>フライヤークラス</summary>
	private DigestFlyer m_digestFlyer;

	/// <summary>PtReward番号</summary>
	private int m_eventPtRewardIndex;
	/// <summary>アプリイベントポイント報酬ダイアログ</summary>
	private UIDialogEventPtReward m_eventRewardDialog;
	/// <summary>アプリイベントポイント報酬ダイアログ</summary>
	private UIDialogEventPtReward m_eventRewardCardDialog;
	/// <summary>初クリアダイアログ</summary>
	private UIDialog m_firstClearDialog;
	/// <summary>フレンド申請完了ダイアログ</summary>
	private UIDialog m_friendRequestEndDialog;
	/// <summary>フレンド申請ダイアログ</summary>
	private FriendDialogConfirm m_dialogConfirm;
	/// <summary>エラー</summary>
	private UIDialogSimple m_errorDialog;

	/// <summary>レッスン上限開放ダイアログ</summary>
	private UIDialogSimple m_dialogLvUpperLimit;

	/// <summary>
	/// 陣2種の報酬の事
	/// </summary>
	private CampResultType m_resultCampType;

	/// <summary>
	/// 制御とかのパターン用
	/// </summary>
	private List<State> m_nextStates;



	//--------------------------------------------------------
	// Unity関数
	//--------------------------------------------------------
	/// <summary>初期化呼び出し</summary>
	private void Start()
	{
		// システム用
		m_proc = new Procedure();
		// The sound and skip procedures are separate from m_proc so that timed cues and the skip
		// check keep running while m_proc waits on a sequence.
		m_procSound = new Procedure();
		m_procSkip = new Procedure();
	}

	/// <summary>メイン</summary>
	private void Update()
	{
		// All three procedures are ticked every frame in the fixed order main, sound, skip.
		m_proc.Update();
		m_procSound.Update();
		m_procSkip.Update();
	}

	/// <summary>
	/// 登場演算共通項目First実行
	/// </summary>
	/// <param name="digestMain_">DigestMainクラス</param>
	/// <param name="digestFlyer_">フライヤークラス</param>
	public void InitStart(DigestMain digestMain_, DigestFlyer digestFlyer_)
	{
		// Becomes true only in the camp branch, when the level cap opened during this play. It
		// queues LvUpperLimit near the end of m_nextStates.
		bool addLesson = false;

		// 参照
		m_digestMain = digestMain_;
		m_digestFlyer = digestFlyer_;

		// メイン処理
		m_proc.FuncUpdate = () =>
		{
			// An empty per-frame function clears any polling left on m_proc before the first stage
			// is handed over.
			return;
		};
		// sequence00Play is the first stage of the chain. Each later stage is reached by a finish
		// callback that reassigns m_proc.Func.
		m_proc.Func = sequence00Play;

		// スキップ処理
		m_procSkip.Func = () =>
		{
			// SkipFlag is reset as soon as it is seen, so one skip press runs this block once. The
			// button, flyer and any link-skill title or panels that exist are hidden first.
			if (m_digestMain.SkipFlag == true)
			{
				m_digestMain.SkipFlag = false;
				m_digestMain.BtnSkip.SetActive(false);
				m_digestFlyer.SetActive(false);
				if (m_digestMain.DigestLinkSkillTitleMain)
				{
					m_digestMain.DigestLinkSkillTitleMain.gameObject.SetActive(false);
				}
				if (m_digestMain.DigestLinkSkillPanel1)
				{
					m_digestMain.DigestLinkSkillPanel1.gameObject.SetActive(false);
				}
				if (m_digestMain.DigestLinkSkillPanel2)
				{
					m_digestMain.DigestLinkSkillPanel2.gameObject.SetActive(false);
				}
				if (m_digestMain.DigestLinkSkillPanel3)
				{
					m_digestMain.DigestLinkSkillPanel3.gameObject.SetActive(false);
				}

				// 結果取得
				Flux.FSequence seq = AppScene<AppSceneDigestMain>.Instance.digestSequence_06_01.GetComponent<Flux.FSequence>();

				// Sequences are compared by name. When the current one is not the 06 result
				// sequence, it runs at speed 999 and is replayed from its own Length so it reaches
				// its end immediately.
				if (_fSequence.name != seq.name)
				{
					_fSequence.Speed = 999.0f;
					_fSequence.Stop();
					_fSequence.Play(_fSequence.Length);
				}

				// The result step is set directly and also again from 06's finish listener.
				// sequence06Result's flag guard keeps its body from running twice.
				m_proc.Func = sequence06Result;
				m_proc.FuncUpdate = () => { return; };
				// 06へ
				seq.OnFinishedCallback.AddListener((s_) =>
				{
					m_proc.Func = sequence06Result;
				});
				// The 06 sequence is also run at speed 999 from its Length, so its finish callback
				// fires without the normal playback time.
				seq.Speed = 999.0f;
				seq.Play(seq.Length);
			}
		};

		// ST条件取得
		if(AppScene<AppSceneDigestMain>.Instance.EventCampFlag)
		{
			// Camp result bits come from comparing the levels stored in CampInfo.beforeCardObject
			// with the user's current event card. For example, a card level that went from 3 to 4
			// with an unchanged star level gives Card (1), and a rise in both gives Both (3).
			UEventTrainingCard.UEventTrainingCardObject beforeCardObj = SysUser.GetEventTrainingCardObject(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId);
			var lv = beforeCardObj.card_level;
			var slv = beforeCardObj.star_level;

			if(AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.beforeCardObject.card_level < lv)
			{
				// XOR on the zero-valued field sets the bit. Card and Skill are tested separately,
				// so either one or both can be set.
				m_resultCampType ^= CampResultType.Card;
			}

			if(AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.beforeCardObject.star_level < slv)
			{
				m_resultCampType ^= CampResultType.Skill;
			}

			// PLv系
			UEvent.UEventObject uEventObj = SysUser.GetEventObject(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId);

			// Lv上限オープン
			if(!AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.addPerformanceLevelFlag && uEventObj.add_performance_level_flag == 1)
			{
				// The cap counts as newly opened only when the stored CampInfo flag was false and
				// the user's event object now reports 1.
				addLesson = true;
			}
		}


		// 次シーケンス用
		m_nextStates = new List<State>();


		{
			// 結果
			m_nextStates.Add(State.Wait1);
			// The queue always starts with a one-second wait and the gauge screen, whatever the
			// outcome.
			m_nextStates.Add(State.ResultGauge);

			// Example on a plain clear, with no vote, camp, overflow, reward, first item, guest or
			// emergency: Wait1, ResultGauge, ResultClear, Wait1, ResultNormal, Wait02,
			// EndTouchScreen.
			if (AppScene<AppSceneDigestMain>.Instance.clearFlag)
			{
				// クリア
				m_nextStates.Add(State.ResultClear);

				// The vote, camp and plain result screens are exclusive. Vote is checked first, so
				// a scene with both flags gets only ResultVote.
				if (AppScene<AppSceneDigestMain>.Instance.EventVoteFlag)
				{
					m_nextStates.Add(State.Wait1);
					m_nextStates.Add(State.ResultVote);
				}
				else if(AppScene<AppSceneDigestMain>.Instance.EventCampFlag)
				{
					// 陣営ポイント用
					m_nextStates.Add(State.Wait1);

					// The camp result screen and its short wait are queued only when at least one
					// camp bit was set. ResultNormal follows in either case.
					if((int)m_resultCampType > 0)
					{
						m_nextStates.Add(State.ResultCamp);

						m_nextStates.Add(State.Wait02);
					}

					// On a camp clear, ResultNormal is queued even when no camp bit was set.
					m_nextStates.Add(State.ResultNormal);
				}
				else
				{
					m_nextStates.Add(State.Wait1);
					m_nextStates.Add(State.ResultNormal);
				}
			}
			else
			{
				// クリア失敗
				m_nextStates.Add(State.ResultFailure);

				// A failed camp run shows only the camp result, and only when a level actually
				// rose. There is no ResultNormal on failure.
				if(AppScene<AppSceneDigestMain>.Instance.EventCampFlag)
				{
					if((int)m_resultCampType > 0)
					{
						// 陣営ポイント用
						m_nextStates.Add(State.Wait1);

						m_nextStates.Add(State.ResultCamp);
					}
				}
			}
		}


		
		// The overflow notice is queued only when itemOverFlag equals exactly 1.
		if (AppScene<AppSceneDigestMain>.Instance.itemOverFlag == 1)
		{
			// アイテム＆ポイント上限
			m_nextStates.Add(State.Wait05);
			m_nextStates.Add(State.ItemOver);
		}

		// Event rewards need a clear, the event flag and a non-null reward list.
		// eventPtRewardDialog later reads the list's Length, so the null checks must stay.
		if (AppScene<AppSceneDigestMain>.Instance.clearFlag
			&& AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward != null
			&& AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward.item_event_info != null
			&& AppScene<AppSceneDigestMain>.Instance.EventFlag)
		{
			// アイテム＆AppEventポイント報酬
			m_nextStates.Add(State.Wait02);
			m_nextStates.Add(State.EventReward);
		}

		// Only a non-empty first-clear list queues this step, and the FirstClear case shows only
		// its entry at index 0.
		if (AppScene<AppSceneDigestMain>.Instance.clearFlag && AppScene<AppSceneDigestMain>.Instance.getFirstItemList.Count > 0)
		{
			// アイテム（初クリア報酬で後でもらえる）
			m_nextStates.Add(State.Wait02);
			m_nextStates.Add(State.FirstClear);
		}
		
		// This step has no wait before it, so it follows the previous screen directly.
		if (addLesson)
		{
			// Lv上限開放
			m_nextStates.Add(State.LvUpperLimit);
		}
		
		// The friend request is offered only when the guest type is Guest.
		if (AppScene<AppSceneDigestMain>.Instance.GuestInfo.guestType == Sys.DigestGuestType.Guest)
		{
			// フレンド申請
			m_nextStates.Add(State.Wait02);
			m_nextStates.Add(State.FriendDialog);
		}

		// The emergency cut-in is queued only when EmergencyFlag is set. nextScene then routes to
		// the emergency program.
		if (AppScene<AppSceneDigestMain>.Instance.EmergencyFlag)
		{
			// 緊急事態ベルトリング
			m_nextStates.Add(State.Wait05);
			m_nextStates.Add(State.EventEmergencyBelt);
		}

		// 終わりの画面タッチ制御
		m_nextStates.Add(State.Wait02);
		// EndTouchScreen is always queued last. Its tap goes to nextScene instead of next, which
		// ends the queue.
		m_nextStates.Add(State.EndTouchScreen);
	}

	/// <summary>
	/// Pause
	/// </summary>
	/// <param name="state_"></param>
	private void OnApplicationPause(bool state_)
	{
		// On pause, only sequences that are playing are paused. On resume, only paused ones
		// resume, and only while the 06 result has not started, so sequences left paused after the
		// result phase stay paused.
		if(state_)
		{
			if(_fSequence != null)
			{
				if(_fSequence.IsPlaying) _fSequence.Pause();
			}
			if(_fSequenceSd1 != null)
			{
				if(_fSequenceSd1.IsPlaying) _fSequenceSd1.Pause();
			}
			if(_fSequenceSd2 != null)
			{
				if(_fSequenceSd2.IsPlaying) _fSequenceSd2.Pause();
			}
		}
		else
		{
			if(_fSequence != null)
			{
				if(_fSequence.IsPaused && !_sequence06ResultFlag) _fSequence.Resume();
			}
			if(_fSequenceSd1 != null)
			{
				if(_fSequenceSd1.IsPaused && !_sequence06ResultFlag) _fSequenceSd1.Resume();
			}
			if(_fSequenceSd2 != null)
			{
				if(_fSequenceSd2.IsPaused && !_sequence06ResultFlag) _fSequenceSd2.Resume();
			}
		}
	}

	/// <summary>
	/// シーケンス00演算
	/// </summary>
	private void sequence00Play()
	{
		// Clears any per-frame work before stage 00 starts.
		m_proc.FuncUpdate = () => { return; };

		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_00_01.GetComponent<Flux.FSequence>();
		// The listener is added to the 00 sequence. sequence00SkillCutIn removes all of its
		// listeners before doing anything else.
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence00SkillCutIn;
		});
		_fSequence.Play();
	}

	/// <summary>
	/// シーケンス00演算
	/// </summary>
	private void sequence00SkillCutIn()
	{
		// Removes the 00 listeners, which leaves later stages to add their own listeners to
		// different sequence objects.
		_fSequence.OnFinishedCallback.RemoveAllListeners();

		m_proc.FuncUpdate = () => { return; };
		m_digestMain.SkillCutIn();

		// Polls SkillEndFlag every frame after the skill cut-in starts. Once it is set, the poll
		// is cleared, stage 01 is handed over and the 00 object is hidden.
		m_proc.FuncUpdate = () =>
		{
			if (m_digestMain.SkillEndFlag)
			{
				m_proc.FuncUpdate = () => { return; };
				m_proc.Func = sequence01Play;
				AppScene<AppSceneDigestMain>.Instance.digestSequence_00_01.SetActive(false);
			}
		};
	}

	/// <summary>
	/// シーケンス01演算
	/// </summary>
	private void sequence01Play()
	{
		// The sound schedule starts with stage 01. The timer is a local captured by the per-frame
		// closure, so it counts from when this function runs and not from scene start.
		m_procSound.Func = () =>
		{
			float m_timer = 0.0f;

			List<string> playList = new List<string>();

			// The keys are copied once, so entries added to digestSoundDataList later are not
			// scheduled.
			List<string> _keysSound = new List<string>(AppScene<AppSceneDigestMain>.Instance.digestSoundDataList.Keys);
			int _count = _keysSound.Count;
			m_procSound.FuncUpdate = () =>
			{
				m_timer += AppTime.deltaTime;
				// Each entry starts once, when the timer passes its start second, and playList
				// records its mSeq so it does not start again. Type "Sound007" plays as BGM and
				// anything else as SE. For example, start "1.5" and end "4" starts the cue on the
				// first frame at 1.5 s or later.
				for (int i = 0; i < _count; i++)
				{
					string _name = AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mCueName;
					// The seconds are parsed with the invariant culture, so "1.5" reads the same
					// on any device locale. Text that is not a number makes float.Parse throw.
					if (float.Parse(AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mStartSecond, System.Globalization.CultureInfo.InvariantCulture) <= m_timer
						&& !(playList.Contains(AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mSeq)))
					{
						playList.Add(AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mSeq);
						if (AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mType == "Sound007")
						{
							AppScene<AppSceneDigestMain>.Instance.appCueSheetList[AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mSeq].playBgm(_name);
						}
						else
						{
							AppScene<AppSceneDigestMain>.Instance.appCueSheetList[AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mSeq].playSe(_name);
						}
					}
					// Once the end second has passed, stop is sent for that cue again on every
					// later frame until the sound procedure's per-frame work is cleared.
					if (float.Parse(AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mEndSecond, System.Globalization.CultureInfo.InvariantCulture) <= m_timer)
					{
						AppScene<AppSceneDigestMain>.Instance.appCueSheetList[AppScene<AppSceneDigestMain>.Instance.digestSoundDataList[_keysSound[i]].mSeq].stop(_name, false);
					}
				}
			};
		};

		m_proc.FuncUpdate = () => { return; };
		// Stage 01's finish callback hands stage 02 to m_proc and hides the 01 object.
		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_01_01.GetComponent<Flux.FSequence>();
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence02Play;
			AppScene<AppSceneDigestMain>.Instance.digestSequence_01_01.SetActive(false);
		});
		_fSequence.Play();
	}

	/// <summary>
	/// シーケンス02演算
	/// </summary>
	private void sequence02Play()
	{
		// 参照置き換え
		m_digestMain.DigestGetScore01.setScoreSprite(AppScene<AppSceneDigestMain>.Instance.score01);

		// トレジャー
		setTreasure(1);

		// Score sprites and treasure markers are set before the stage 02 sequences play, so they
		// are already correct on the first frame.
		m_proc.FuncUpdate = () => { return; };

		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_02_01.GetComponent<Flux.FSequence>();
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence03Play;
			AppScene<AppSceneDigestMain>.Instance.digestSequence_02_01.SetActive(false);
		});
		// The side sequence only hides its own object when it finishes. Only the main sequence's
		// finish moves on to the next stage.
		_fSequenceSd1 = AppScene<AppSceneDigestMain>.Instance.digestSequence_02_01_Sd01.GetComponent<Flux.FSequence>();
		_fSequenceSd1.OnFinishedCallback.AddListener((s) =>
		{
			AppScene<AppSceneDigestMain>.Instance.digestSequence_02_01_Sd01.SetActive(false);
		});
		_fSequence.Play();
		_fSequenceSd1.Play();
	}

	/// <summary>
	/// シーケンス03演算
	/// </summary>
	private void sequence03Play()
	{
		// 参照置き換え
		m_digestMain.DigestGetScore02.setScoreSprite(AppScene<AppSceneDigestMain>.Instance.score02);
		// Stage 03 shows the second and third scores.
		m_digestMain.DigestGetScore03.setScoreSprite(AppScene<AppSceneDigestMain>.Instance.score03);

		// トレジャー
		setTreasure(2);

		// Clears m_proc's per-frame work before the stage 03 sequences start.
		m_proc.FuncUpdate = () => { return; };

		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_03_01.GetComponent<Flux.FSequence>();
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence04Play;
			AppScene<AppSceneDigestMain>.Instance.digestSequence_03_01.SetActive(false);
		});
		_fSequenceSd1 = AppScene<AppSceneDigestMain>.Instance.digestSequence_03_01_Sd02.GetComponent<Flux.FSequence>();
		_fSequenceSd1.OnFinishedCallback.AddListener((s) =>
		{
			AppScene<AppSceneDigestMain>.Instance.digestSequence_03_01_Sd02.SetActive(false);
		});
		_fSequenceSd2 = AppScene<AppSceneDigestMain>.Instance.digestSequence_03_01_Sd03.GetComponent<Flux.FSequence>();
		_fSequenceSd2.OnFinishedCallback.AddListener((s) =>
		{
			AppScene<AppSceneDigestMain>.Instance.digestSequence_03_01_Sd03.SetActive(false);
		});
		_fSequence.Play();
		_fSequenceSd1.Play();
		_fSequenceSd2.Play();
	}

	/// <summary>
	/// シーケンス04演算
	/// </summary>
	private void sequence04Play()
	{
		// 参照置き換え
		m_digestMain.DigestGetScore03.setScoreSprite(AppScene<AppSceneDigestMain>.Instance.score05);
		// Stage 04 reuses the same two score displays with the fourth and fifth scores:
		// DigestGetScore03 takes score05 and DigestGetScore02 takes score04.
		m_digestMain.DigestGetScore02.setScoreSprite(AppScene<AppSceneDigestMain>.Instance.score04);

		// トレジャー
		setTreasure(3);

		m_proc.FuncUpdate = () => { return; };

		// Unlike earlier stages, the 04 finish listener does not hide its object.
		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_04_01.GetComponent<Flux.FSequence>();
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence05Play;
		});
		_fSequenceSd1 = AppScene<AppSceneDigestMain>.Instance.digestSequence_04_01_Sd04.GetComponent<Flux.FSequence>();
		_fSequenceSd1.OnFinishedCallback.AddListener((s) =>
		{
			AppScene<AppSceneDigestMain>.Instance.digestSequence_04_01_Sd04.SetActive(false);
		});
		_fSequenceSd2 = AppScene<AppSceneDigestMain>.Instance.digestSequence_04_01_Sd05.GetComponent<Flux.FSequence>();
		_fSequenceSd2.OnFinishedCallback.AddListener((s) =>
		{
			AppScene<AppSceneDigestMain>.Instance.digestSequence_04_01_Sd05.SetActive(false);
		});
		_fSequence.Play();
		_fSequenceSd1.Play();
		_fSequenceSd2.Play();
	}

	/// <summary>
	/// シーケンス05演算
	/// </summary>
	private void sequence05Play()
	{
		// Stage 05 has no side sequences. Its finish leads to stage 06.
		m_proc.FuncUpdate = () => { return; };
		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_05_01.GetComponent<Flux.FSequence>();
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence06Play;
		});
		_fSequence.Play();
	}

	/// <summary>
	/// シーケンス06演算
	/// </summary>
	private void sequence06Play()
	{
		m_proc.FuncUpdate = () => { return; };
		// Reaching the end of 06 leads to sequence06Result. Skip can also reach that method
		// directly.
		_fSequence = AppScene<AppSceneDigestMain>.Instance.digestSequence_06_01.GetComponent<Flux.FSequence>();
		_fSequence.OnFinishedCallback.AddListener((s) =>
		{
			m_proc.Func = sequence06Result;
		});
		_fSequence.Play();
	}

	/// <summary>
	/// シーケンス06演算
	/// </summary>
	private void sequence06Result()
	{
		// The flag lets only the first call through. Skip may call this twice, once directly and
		// once from 06's listener, and a normal finish also calls it. The flag also stops resume
		// after an app pause.
		m_proc.FuncUpdate = () => { return; };
		if (_sequence06ResultFlag) return;
		_sequence06ResultFlag = true;

		// スキップボタン非表示
		m_digestMain.BtnSkip.SetActive(false);

		// Soundとスキップ終了
		m_procSound.FuncUpdate = () => { return; };
		// Clearing these per-frame functions stops the sound schedule and any further skip checks.
		m_procSkip.FuncUpdate = () => { return; };

		// 曲を回収
		List<string> _keysSE = new List<string>(AppScene<AppSceneDigestMain>.Instance.appCueSheetList.Keys);
		// Stops every cue sheet in appCueSheetList, including cues the schedule started.
		int _countSE = _keysSE.Count;
		for (int i = 0; i < _countSE; i++)
		{
			AppScene<AppSceneDigestMain>.Instance.appCueSheetList[_keysSE[i]].stop();
		}
		// フレームは表示するかも
		m_digestMain.DigestTopMask.SetActive(false);
		m_digestMain.DigestBottomMask.SetActive(false);

		// 次
		next();
	}

	/// <summary>
	/// トレジャー関数
	/// </summary>
	/// <param name="index_"></param>
	private void setTreasure(int index_)
	{
		// スポットライト＆トレジャー制御
		if (AppScene<AppSceneDigestMain>.Instance.tresureCount <= 0)
		{
			// With no treasures, the spotlight and both markers are hidden in every stage.
			spotLight(false);
			treasure01(false);
			treasure02(false);
		}
		else if (index_ == 1)
		{
			// Stage 1 shows the spotlight and marker 01 whenever the treasure count is at least 1.
			spotLight(true);
			treasure01(true);
			treasure02(false);
		}
		else if (index_ == 2)
		{
			// Stage 2 shows the spotlight and marker 02 from two treasures, and marker 01 from
			// four. For example, with count 3, stage 2 shows the spotlight and 02 and hides 01.
			bool spotFlag_02 = AppScene<AppSceneDigestMain>.Instance.tresureCount >= 2 ? true : false;
			spotLight(spotFlag_02);
			treasure02(spotFlag_02);
			bool treasureFlag_02 = AppScene<AppSceneDigestMain>.Instance.tresureCount >= 4 ? true : false;
			treasure01(treasureFlag_02);
		}
		else if (index_ == 3)
		{
			// Stage 3 shows the spotlight and marker 01 from three treasures, and marker 02 from
			// five. With count 3, stage 3 shows the spotlight and 01 and hides 02.
			bool spotFlag_03 = AppScene<AppSceneDigestMain>.Instance.tresureCount >= 3 ? true : false;
			spotLight(spotFlag_03);
			treasure01(spotFlag_03);
			bool treasureFlag_03 = AppScene<AppSceneDigestMain>.Instance.tresureCount >= 5 ? true : false;
			treasure02(treasureFlag_03);
		}
	}

	/// <summary>
	/// トレジャー切り替え
	/// </summary>
	/// <param name="flag_"></param>
	private void treasure01(bool flag_)
	{
		m_digestMain.TreasureLink01.SetActive(flag_);
	}

	/// <summary>
	/// トレジャー切り替え
	/// </summary>
	/// <param name="flag_"></param>
	private void treasure02(bool flag_)
	{
		m_digestMain.TreasureLink02.SetActive(flag_);
	}

	/// <summary>
	/// SpotLight切り替え
	/// </summary>
	/// <param name="flag_"></param>
	private void spotLight(bool flag_)
	{
		// When renderSpotLightMain is null, the spotlight change is skipped.
		if(AppScene<AppSceneDigestMain>.Instance.renderSpotLightMain != null)
		{
			AppScene<AppSceneDigestMain>.Instance.renderSpotLightMain.ctrlLightB.SetActive(flag_);
		}
	}

	/// <summary>
	/// 次のシーケンス
	/// </summary>
	/// <param name="go"></param>
	private void next(GameObject go)
	{
		// Lets next be passed where a callback receives a GameObject. The argument is ignored.
		next();
	}

	/// <summary>
	/// 次のシーケンス
	/// </summary>
	private void next()
	{
		// タッチスクリーン消して
		AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = false;
		// Every step starts with the touch screen disabled and holding a no-op delegate, so a
		// leftover tap from an earlier step cannot advance the queue.
		AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(() => { return; });

		// シーケンス終了
		if (m_nextStates == null || m_nextStates.Count == 0)
		{
			// A null or empty queue ends the chain silently.
			return;
		}
		// Reads the head without removing it. Removal happens after the switch, so when a screen's
		// finish callback later calls next, the following state is at the head.
		State step = m_nextStates[0];
		switch (step)
		{
			// ゲージ変化
			case State.ResultGauge:
				// Each screen receives a continuation that calls next. The chain therefore
				// advances only when that UI reports completion.
				m_digestMain.DigestResultMain.In(() => { next(); });
				break;

			// クリア成功
			case State.ResultClear:
				m_digestMain.DigestResultClearMain.In(() => { next(); });
				break;

			// クリア失敗
			case State.ResultFailure:
				m_digestMain.DigestResultFailureMain.In(() => { next(); });
				break;

			// クリア成功
			case State.ResultNormal:
				{
					// A new result panel is instantiated from the prefab every time this state is
					// reached.
					GameObject go_ = AppUIManager.CreateInstancePanel("prefab/UI/DigestMain/DigestMain_Result", "DigestMain");
					var obj_ = go_.GetComponent<DigestMainResultMain>();
					obj_.ResultDialogIn(() => { next(); });
				}
				break;

			// クリア成功
			case State.ResultVote:
				{
					// The vote result panel is initialised with its continuation before OnStart
					// runs.
					GameObject go_ = AppUIManager.CreateInstancePanel("prefab/UI/DigestMain/DigestMain_Result2", "DigestMain");
					DigestMainResultYell obj_ = go_.GetComponent<DigestMainResultYell>();
					obj_.OnInit(() => { next(); });
					obj_.OnStart();
				}
				break;

			//陣
			case State.ResultCamp:
				{
					// ここで生成
					GameObject go_ = AppUIManager.CreateInstancePanel("prefab/UI/DigestMain/DigestMain_CampResult", "DigestMain");
					var obj_ = go_.GetComponent<DigestMainCampResult>();
					// When the camp panel is ready, the touch screen is armed without its own
					// In/Out animation (false). A tap plays the panel's Out and then continues the
					// queue.
					obj_.Init(m_resultCampType, () =>
					{
						touchScreenIn(() =>
						{
							obj_.Out(()=>
							{
								next();
							});
						},false);
					});
					obj_.In();
				}
				break;

			// アイテム＆ポイント上限
			case State.ItemOver:
				UIDialogBelt dialogBelt = UIDialogManager.CreateBelt(App.UI.Front, "DigestMain");
				// The belt's completion goes straight to next, through the GameObject overload
				// when the callback passes one.
				dialogBelt.In(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 2665), next, null);
				break;

			// アイテム＆AppEventポイント報酬
			case State.EventReward:
				// Shows every event reward in turn and calls next only after the last one closes.
				eventPtRewardDialog(() => { next(); });
				break;

			// アイテム（初クリア報酬で後でもらえる）
			case State.FirstClear:
				// The reward dialog shows only the first item of getFirstItemList. Its close
				// callback continues the queue, so the In callback is empty.
				m_firstClearDialog = UIDialogManager.CreateReward(
					FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 1574),
					AppScene<AppSceneDigestMain>.Instance.getFirstItemList[0].itemType, AppScene<AppSceneDigestMain>.Instance.getFirstItemList[0].num,
					AppScene<AppSceneDigestMain>.Instance.getFirstItemList[0].id, () => { next(); }, App.UI.Front, "DigestMain");
				m_firstClearDialog.In((go_) => { });
				break;

			// Lv上限開放
			case State.LvUpperLimit:
				// The OK button goes to dialogLvUpperLimitOut, which plays the dialog's Out before
				// continuing.
				m_dialogLvUpperLimit = UIDialogManager.CreateSimple_Po(UIDialog.Icon.Info, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 9421),
					FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 9422), SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok), dialogLvUpperLimitOut, App.UI.Front, "DigestMain");
				m_dialogLvUpperLimit.In();
				break;

			// フレンド申請しますか
			case State.FriendDialog:
				friendRequest(() => { next(); });
				break;
				
			// 緊急事態
			case State.EventEmergencyBelt:
				// The sound effect plays only when the cue sheet could be added. The cut-in
				// animation plays either way, and its finish continues the queue.
				GameObject goEmergency = AppUIManager.CreateInstancePanel("Prefab/UI/DigestMain/DigestMain_EvCutin.prefab", "DigestMain");
				SysSound.CueSheetInfo csiEmergency = SysSound.GetDigestSe();
				AppCueSheet appEmergencyCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(csiEmergency.cueSheetName, false, csiEmergency.cueSheetPath);
				if (appEmergencyCueSheet != null)
				{
					appEmergencyCueSheet.playSe("se_Digest11");
				}
				var objEmergency = goEmergency.GetComponent<DigestMainEvCutin>();
				AnimatorHelper.Get(objEmergency.ctrlCutin).Play("Cutin_In", next, null);
				break;

			// タッチスクリーン終了
			case State.EndTouchScreen:
				// Arms the final touch screen. Its tap leaves the digest through nextScene.
				touchScreenIn();
				break;

			case State.Wait02:
				// Each wait state runs as a coroutine on this component and calls next when its
				// delay of 0.2, 0.5 or 1.0 seconds has passed.
				StartCoroutine(waitForSeconds(0.2f, () => { next(); }));
				break;
			case State.Wait05:
				StartCoroutine(waitForSeconds(0.5f, () => { next(); }));
				break;
			case State.Wait1:
				StartCoroutine(waitForSeconds(1.0f, () => { next(); }));
				break;
		}
		m_nextStates.RemoveAt(0);
	}

	/// <summary>
	/// ダイアログ切り替え
	/// </summary>
	/// <param name="go"></param>
	private void dialogLvUpperLimitOut(GameObject go)
	{
		// The queue continues only after the Out animation ends, not on the button press itself.
		m_dialogLvUpperLimit.Out((outAnimeGo) => { next(); });
	}

	/// <summary>
	/// タッチスクリーンIN
	/// </summary>
	private void touchScreenIn()
	{
		// The final touch screen plays its In/Out animation and leads to nextScene.
		touchScreenIn(() => { nextScene(); }, true);
	}

	/// <summary>
	/// Enables the collider and optionally plays In. The delegate replaces itself with a no-op and
	/// disables the collider before calling finishDel_, so a second tap cannot run finishDel_
	/// twice.
	/// </summary>
	private void touchScreenIn(System.Action finishDel_, bool enable = true)
	{
		// タッチ有効
		AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = true;

		// アニメーション再生
		if(enable) AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.In();

		// デリゲート差し替え
		AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(() =>
		{
			// アニメーション再生
			MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
			// デリゲート差し替え
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.SetDelegate(() => { return; });

			// タッチ解除
			AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Collider.enabled = false;


			if(enable) AppScene<AppSceneDigestMain>.Instance.dialogTouchScreen.Out();

			finishDel_();
		});
	}

	/// <summary>
	/// アプリイベントポイント報酬ダイアログ
	/// </summary>
	private void eventPtRewardDialog(System.Action finishDel_)
	{
		// m_eventPtRewardIndex is a field, so progress survives across dialog closes. For example,
		// with three entries, indexes 0, 1 and 2 are shown and index 3 ends the loop through a
		// coroutine. An empty list ends it at once.
		if (m_eventPtRewardIndex >= AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward.item_event_info.Length)
		{
			StartCoroutine(waitForSeconds(0.0f, finishDel_));
			return;
		}
		
		// Each dialog close moves the index forward and re-enters this method with the same finish
		// callback.
		System.Action backDel_ = () =>
		{
			m_eventPtRewardIndex++;
			eventPtRewardDialog(finishDel_);
		};

		string ptTitle;
		// Camp events use a fixed title. Other events format the event point name into their
		// title.
		if(AppScene<AppSceneDigestMain>.Instance.EventCampFlag)
		{
			ptTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 9417);
		}
		else
		{
			ptTitle = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 4400);
			ptTitle = string.Format(ptTitle, SysString.GetEventPointName(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.event_point_name_id));
		}
		
		var reward_ = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex];

		// The dialog is created once and reused, so the title and back callback from the first
		// call stay in effect. This holds because every call passes the same finishDel_.
		if (m_eventRewardDialog == null)
		{
			m_eventRewardDialog = UIDialogManagerEvent.CreateGetRewardEventPt(
				ptTitle,
				backDel_,
				App.UI.Front,
				"DigestMain");
		}

		m_eventRewardDialog.name = "appEventRewardDialog";

		int? eventId = null;
		string detailMsg;
		// Reward type 26 passes the event id and uses message 3896. Other types use message 4401
		// with the unit name. min_event_point uses "#,0", so 12345 shows as "12,345".
		if (reward_.type == 26)
		{
			eventId = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId;
			detailMsg = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 3896), AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex].min_event_point.ToString("#,0"));
		}
		else
		{
			detailMsg = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Dialog, 4401), AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex].min_event_point.ToString("#,0"), SysString.GetEventUnitName(AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.unit_name_id));
		}

		m_eventRewardDialog.In(eventId, detailMsg, AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventReward.item_event_info[m_eventPtRewardIndex]);
	}

	/// <summary>
	/// フレンド申請ダイアログ
	/// </summary>
	/// <param name="finishDel_"></param>
	private void friendRequest(System.Action finishDel_)
	{
		// Builds the confirm dialog's FriendData from GuestInfo, with the guest's one card as its
		// single favourite.
		FriendData _friendData = new FriendData();
		_friendData.playerId = AppScene<AppSceneDigestMain>.Instance.GuestInfo.playerId;
		_friendData.name = AppScene<AppSceneDigestMain>.Instance.GuestInfo.playerName;
		_friendData.rank = AppScene<AppSceneDigestMain>.Instance.GuestInfo.playerRank;
		_friendData.dateLogin = AppScene<AppSceneDigestMain>.Instance.GuestInfo.lastLogin;
		var card = new FriendData.Card();
		card.id = AppScene<AppSceneDigestMain>.Instance.GuestInfo.cardId;
		card.lv = AppScene<AppSceneDigestMain>.Instance.GuestInfo.cardLevel;
		card.intimacy = AppScene<AppSceneDigestMain>.Instance.GuestInfo.intimacy;
		card.training = AppScene<AppSceneDigestMain>.Instance.GuestInfo.specialtraining;
		card.skillLvStar = AppScene<AppSceneDigestMain>.Instance.GuestInfo.starSkillLevel;
		card.skillLvAdlib = AppScene<AppSceneDigestMain>.Instance.GuestInfo.adlibSkillLevel;
		card.team = AppScene<AppSceneDigestMain>.Instance.GuestInfo.team;
		card.attr = AppScene<AppSceneDigestMain>.Instance.GuestInfo.attr;
		_friendData.favorite.cards = new List<FriendData.Card>() { card };
		// m_dialogConfirm is set in the creation callback below, which has to run before this
		// button delegate reads IsOk.
		System.Action buttonDel = () =>
		{
			// フレンド申請をするかどうか
			if (m_dialogConfirm.IsOk)
			{
				// フレンド申請
				SysRequestFriend.Request(
					AppScene<AppSceneDigestMain>.Instance.GuestInfo.playerId, (statusCode) =>
					{
						// OK opens the completion dialog. Player not found, already requested and
						// already friends each show an error whose close continues. Any other
						// status only opens the network error dialog and does not call finishDel_.
						switch (statusCode)
						{
							case Comm.Api.enStatusCode.OK:
								friendRequestEnd(finishDel_);
								break;

							case Comm.Api.enStatusCode.PlayerNotFound:
								// プレイヤーが存在しない
								m_errorDialog = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2533), () => { finishDel_(); }, App.UI.Fore, "DigestMain");
								m_errorDialog.In();
								break;

							case Comm.Api.enStatusCode.AlreadyFriendRequest:
								// 申請済み
								m_errorDialog = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2535), () => { finishDel_(); }, App.UI.Fore, "DigestMain");
								m_errorDialog.In();
								break;

							case Comm.Api.enStatusCode.AlreadyFriend:
								// すでにフレンド
								m_errorDialog = UIDialogManager.CreateError(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Error, 2534), () => { finishDel_(); }, App.UI.Fore, "DigestMain");
								m_errorDialog.In();
								break;

							default:
								DialogNetworkError.OpenTop(statusCode);
								break;
						}
					});
			}
			else
			{
				// Declining the request continues the queue with no server call.
				finishDel_();
			}
		};

		FriendDialogConfirm.CreateIn(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 957), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 958),
			"DigestMain",
			buttonDel, (ui) =>
			{
				// フレンド申請しますか？
				m_dialogConfirm = ui;
				// Tapping the card in the confirm dialog opens that card's detail with its level,
				// intimacy, training and skill levels.
				m_dialogConfirm.Init("DigestMain", (data) => { StaticDialog.CardDetail_InOtherCard(data.id, data.lv, data.intimacy, data.training, data.skillLvStar, data.skillLvAdlib); });
				m_dialogConfirm.Setup(_friendData);

			});
	}

	/// <summary>
	/// フレンド申請終了
	/// </summary>
	private void friendRequestEnd(System.Action finishDel_)
	{
		// The completion dialog's button plays Out first and then calls finishDel_.
		m_friendRequestEndDialog = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.None, FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 959), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.DigestMain, 960), FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921), (go_) =>
		{
			m_friendRequestEndDialog.Out((outAnimeGo) => { finishDel_(); });
		}, App.UI.Front, "DigestMain");
		m_friendRequestEndDialog.In();
	}

	/// <summary>
	/// A coroutine on this MonoBehaviour, so it stops if the component is destroyed or its
	/// GameObject is deactivated, and then action_ never runs.
	/// </summary>
	private System.Collections.IEnumerator waitForSeconds(float waitseconds, System.Action action_)
	{
		yield return new WaitForSeconds(waitseconds);

		action_();
	}

	private void nextScene()
	{
		// Re-enables UI collision before changing scene.
		AppUICollider.On();

		// Defaults to the acting main screen. Only the branches below change it.
		NextSceneType nextState = NextSceneType.actingMain;
		
		int programId= AppScene<AppSceneDigestMain>.Instance.programId;
		int performanceId= AppScene<AppSceneDigestMain>.Instance.performanceId;

		// ダイジェスト再生後の遷移先を切り替える
		if (AppScene<AppSceneDigestMain>.Instance.EventFlag)
		{
			// An emergency in an event goes to the digest top of the emergency program and
			// performance instead of the current ones.
			if (AppScene<AppSceneDigestMain>.Instance.EmergencyFlag)
			{
				programId = AppScene<AppSceneDigestMain>.Instance.Info.Digest.EventInfo.emergencyProgramId;
				performanceId = AppScene<AppSceneDigestMain>.Instance.Info.Digest.EventInfo.emergencyPerformanceId;
				nextState = NextSceneType.actingDigestTop;
			}
			else
			{
				Comm.Core.Api.GenericObjects.User.UProgramPerformance.UProgramPerformanceObject showingFlagObject = SysUser.GetProgramPerformanceObject(programId, performanceId);
				// A performance whose showing_flag is 1 returns to its digest top.
				if (showingFlagObject != null && showingFlagObject.showing_flag == 1)
				{
					nextState = NextSceneType.actingDigestTop;
				}
				else if (SysUser.Instance.u_continue != null && SysUser.Instance.u_continue.continue_main != null)
				{
					if (SysUser.Instance.u_continue.continue_main.program_id != null && SysUser.Instance.u_continue.continue_main.program_id.HasValue)
					{
						if (SysUser.Instance.u_continue.continue_main.lesson_id != null && SysUser.Instance.u_continue.continue_main.lesson_id.HasValue)
						{
							// A saved lesson is resumed only when continue_main has both ids and
							// its program matches this digest's program. For example, programId 12
							// with continue_main program 12 and lesson 3 leads to lessonMain.
							if (programId == SysUser.Instance.u_continue.continue_main.program_id)
							{
								// レッスンを再開し、レッスンに遷移する
								nextState = NextSceneType.lessonMain;
							}
						}
					}
				}
			}
		}
		else if(!AppScene<AppSceneDigestMain>.Instance.clearFlag)
		{
			// Outside events, a failed play returns to the digest top and a clear goes to acting
			// main.
			nextState = NextSceneType.actingDigestTop;
		}

		switch (nextState)
		{
			// 活動〜メイン（中央）
			case NextSceneType.actingMain:
			// Any unmatched value falls through to acting main, with only the program id passed.
			default:
				{
					KeyValuePair<string, object>[] arg2s = { new KeyValuePair<string, object>("program_id", programId) };
					AppSceneManager.Next(AppScreen.ScreenType.Acting_Main, arg2s);
				}
				break;

			// 活動〜ダイジェストステージTOPへ戻る
			case NextSceneType.actingDigestTop:
				{
					// The digest top receives both the program and the performance id.
					KeyValuePair<string, object>[] arg2s = { new KeyValuePair<string, object>("program_id", programId) , new KeyValuePair<string, object>("performance_id", performanceId) };
					AppSceneManager.Next(AppScreen.ScreenType.Acting_Digest_Top, arg2s);
				}
				break;

			// 活動〜レッスンゲーム中断
			case NextSceneType.lessonMain:
				// レッスンを再開する
				SysRequestLesson.Resume(SysUser.Instance.u_continue.continue_main.program_id.Value, SysUser.Instance.u_continue.continue_main.lesson_id.Value, (statusCode) =>
				{
					// A failed resume shows the network error and returns before any scene change.
					switch (statusCode)
					{
						case Comm.Api.enStatusCode.OK:
							break;

						default:
							DialogNetworkError.OpenTop(statusCode);
							return;
					}


					// The lesson game is opened with the saved program and lesson ids and
					// lessonReturnFlag set to true.
					KeyValuePair<string, object>[] arg2s = { new KeyValuePair<string, object>("program_id", SysUser.Instance.u_continue.continue_main.program_id.Value) , new KeyValuePair<string, object>("lesson_id", SysUser.Instance.u_continue.continue_main.lesson_id.Value),
						new KeyValuePair<string, object>("lessonReturnFlag", true)
					};
					AppSceneManager.Next(AppScreen.ScreenType.Acting_Lesson_Game, arg2s);
				});
				break;
		}
	}

	/// <summary>ダイジェスト後の遷移先</summary>
	private enum NextSceneType
	{
		/// <summary>演技</summary>
		actingMain,

		/// <summary>演技の先のダイジェストTOP画面へ</summary>
		actingDigestTop,

		/// <summary>レッスンゲーム（中断）</summary>
		lessonMain
	}

	/// <summary>
	/// The kinds of entries InitStart can queue in m_nextStates. next handles each value in its
	/// switch.
	/// </summary>
	public enum State
	{
		ResultGauge,			// ゲージ変化
		ResultClear,			// クリア成功
		ResultFailure,			// クリア失敗
		ResultNormal,			// クリア成功
		ResultVote,				// クリア成功
		ResultCamp,			// クリア成功
		ItemOver,				// アイテム＆ポイント上限
		EventReward,			// アイテム＆AppEventポイント報酬
		FirstClear,				// アイテム（初クリア報酬で後でもらえる）
		LvUpperLimit,			// Lv上限開放
		FriendDialog,			// フレンド申請しますか
		EventEmergencyBelt,		// 緊急事態ベルトリング
		EndTouchScreen,			// 終わりの画面タッチ制御
		/// <summary>
		/// Wait02, Wait05 and Wait1 are pauses of 0.2, 0.5 and 1.0 seconds between screens.
		/// </summary>
		Wait02,
		Wait05,
		Wait1
	}

	/// <summary>
	/// 陣営勝負
	/// </summary>
	[System.Flags]
	public enum CampResultType
	{
		/// <summary>
		/// カード
		/// </summary>
		Card = 1 << 0,

		/// <summary>
		/// スキル
		/// </summary>
		Skill = 1 << 1,

		/// <summary>
		/// Has the value 3. InitStart sets Card and Skill separately, so this matches when both
		/// levels rose.
		/// </summary>
		Both = Card | Skill,
	}
}
