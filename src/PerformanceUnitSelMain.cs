/*
 * Drives the selection screen shown before a performance. onAwake creates the dialog manager.
 * Create then wires the slot icons, buttons, labels and dialogs, and onStart plays the
 * in-animation, then the tutorial step, then the queued dialogs. The nested UI classes wrap
 * serialized widgets with animation helpers, and ActTask chains callback-style steps so that each
 * step runs after the previous one calls its continuation. Confirming the start dialog downloads
 * the performance data, sends the start request, refreshes the ticket count and moves to the game
 * scene. onAwake must run before Create, and Create before onStart, because m_dialogTask is only
 * built in createDialogs.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.Theater.Start.Response;
using PrideRia;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 寸劇前Unit選択(Main)
/// </summary>
public class PerformanceUnitSelMain : MonoBehaviour
{
	private PerformanceUnitSelDialogManager						m_dialogManager;
	private string												m_tagName;
	/// <summary>
	/// Chain of dialog steps built by createDialogReward during Create and run by onStart once the
	/// tutorial step has finished.
	/// </summary>
	private ActTask												m_dialogTask;

	[SerializeField][Header("UI")]
	private UI													m_ui;





	#region Serialize
	[Serializable]
	public class UI
	{
		public Top												top;
		public Center											center;
		public Bottom											bottom;

		/// <summary>
		/// Top and bottom start their in-animations without callbacks; only the center's completion
		/// invokes finish_, so the caller continues when the center animation ends.
		/// </summary>
		public void In(Action finish_)
		{
			top.In();
			bottom.In();
			center.In(finish_);
		}

		public void Out(Action finish_)
		{
			top.Out();
			bottom.Out();
			center.Out(finish_);
		}

		[Serializable]
		public class Top : AnimatorObject
		{
			public Ticket										ticket;

			[Serializable]
			public class Ticket
			{
				public UILabel									numLabel;
				public UISprite									sprite;

				public void SetNum(int num)
				{
					numLabel.text								= num.ToString();
				}

				public void SetSprite(int teamType_)
				{
					// Pads the type to two digits, so teamType_ 3 gives "Sw_Ticket03".
					sprite.spriteName							= string.Format("Sw_Ticket{0:00}", teamType_);
				}
			}
		}

		[Serializable]
		public class Center : AnimatorObject
		{
			public Title										title;
			public CommonButton									btnCast;
			public CommonButton									btnSynopsis;
			public Plate										plate;
			public PerformanceUnitSelMainSelect					select;

			[Serializable]
			public class Title
			{
				public UILabel									labelClass;
				public UILabel									labelTitle;
			}

			[Serializable]
			public class Plate
			{
				[SerializeField]
				private Animator								anim;
				public PlateCast[]								casts;

				/// <summary>
				/// Plays the plate state for the number of original cast members, so 2 plays
				/// "Pos_Cast02"; does nothing when no animator is assigned.
				/// </summary>
				public void Change(int oriCastNum_)
				{
					if (anim == null)
					{
						return;
					}

					AnimatorHelper animeHelper					= AnimatorHelper.Get(anim);
					animeHelper.Play(string.Format("Pos_Cast{0:00}", oriCastNum_));
				}

				[Serializable]
				public class PlateCast
				{
					public UISprite								sprite;
					public UILabel								label;
					public UILabelColorContainer				color;

					public void SetSprite(string spriteName_)
					{
						sprite.spriteName						= spriteName_;
					}

					public void SetLabel(string text_)
					{
						label.text								= text_;
					}

					public void SetColor(int idx_)
					{
						// Shifts the one-based index down by one before applying it, so idx_ 1
						// selects color index 0.
						color.ApplyColorIndex					= idx_ - 1;
					}
				}
			}
		}

		[Serializable]
		public class Bottom : AnimatorObject
		{
			public PerformanceUnitSelCommonButton				btnStart;
			public CommonButton									btnOricast;
		}

		[Serializable]
		public class AnimatorObject
		{
			[SerializeField]
			private Animator									m_anime;
			
			private AnimatorHelper								m_animeHelper;
			private Action										m_finishDel;

			public AnimatorHelper Anime
			{
				get
				{
					// Looked up on first use and cached for later calls.
					if (m_animeHelper == null)
					{
						m_animeHelper						= AnimatorHelper.Get(m_anime);
					}
					return m_animeHelper;
				}
			}

			public void In(Action finishDel = null)
			{
				// Only the latest callback is kept: starting another animation before this one
				// finishes replaces it, and onFinish invokes whatever is stored when it fires.
				m_finishDel									= finishDel;
				Anime.Play("In", go => onFinish());
			}

			public void Out(Action finishDel = null)
			{
				m_finishDel									= finishDel;
				Anime.Play("Out", go => onFinish());
			}

			public void On(Action finishDel = null)
			{
				m_finishDel									= finishDel;
				Anime.Play("On", go => onFinish());
			}

			public void Off(Action finishDel = null)
			{
				m_finishDel									= finishDel;
				Anime.Play("Off", go => onFinish());
			}

			private void onFinish()
			{
				if (m_finishDel != null)
				{
					m_finishDel();
				}
			}
		}
	}
	#endregion





	/// <summary>
	/// Queue of steps that each receive a continuation. Exec runs them in insertion order, and each
	/// step starts only when the previous one calls the Action it was given. The last step receives
	/// the final callback.
	/// </summary>
	public class ActTask
	{
		private List<Action<Action>>						m_list;
		public ActTask()
		{
			m_list											= new List<Action<Action>>();
		}

		public void Add(Action<Action> act_)
		{
			if (act_ == null)
			{
				return;
			}
			m_list.Add(act_);
		}

		/// <summary>
		/// Appends the list's items in order; a null or empty list adds nothing.
		/// </summary>
		public void Add(List<Action<Action>> act_)
		{
			if (act_ == null)
			{
				return;
			}

			if (act_.Count < 1)
			{
				return;
			}

			int c = act_.Count;
			for (int i = 0; i < c; i++)
			{
				m_list.Add(act_[i]);
			}
		}

		/// <summary>
		/// With no steps, getAct returns finish_ itself, so Exec just calls the final callback, or
		/// a no-op if none was given.
		/// </summary>
		public void Exec(Action finish_ = null)
		{
			int actCnt										= m_list.Count;
			if (finish_ == null)
			{
				finish_										= () => { return; };
			}
			Action action									= getAct(actCnt - 1, finish_);
			action();
		}

		/// <summary>
		/// Builds the chain from the last index down: each wrapper calls step idx_ with the
		/// continuation built so far, and recursion then wraps it in the previous step. With steps
		/// A and B, getAct(1, f) makes b = () =&gt; B(f), getAct(0, b) makes a = () =&gt; A(b), and
		/// getAct(-1, a) returns a, so A runs first and B runs when A calls its continuation.
		/// </summary>
		private Action getAct(int idx_, Action finish_)
		{
			if (idx_ >= 0 && idx_ < m_list.Count)
			{
				Action action								= () =>
				{
					m_list[idx_](finish_);
				};
				return getAct(idx_ - 1, action);
			}
			return finish_;
		}
	}




	/// <summary>
	/// Awake
	/// </summary>
	public void onAwake()
	{
		// Must run before Create, which reads both of these fields.
		m_dialogManager										= new PerformanceUnitSelDialogManager();
		m_tagName											= PerformanceUnitSelDialogManager.TagName;
	}

	/// <summary>
	/// Data
	/// </summary>
	public void Create()
	{
		// createDialogs has to run here, before onStart, because it builds m_dialogTask.
		createCharactorIcon();
		createBtnEvents();
		createUI();
		createDialogs();
	}

	/// <summary>
	/// Start
	/// </summary>
	public void onStart()
	{
		// Sets the start button state from the current slots and ticket count before the screen
		// animates in.
		checkBtnStart();
		m_ui.In(() =>
		{
			// Input stays blocked until all widgets are in. After that the tutorial step runs, and
			// when it completes the queued dialogs, such as the first-clear reward, play in order.
			AppUICollider.Off();
			AppScene<AppScenePerformanceUnitSel>.Instance.TutorialSub.In(() =>
			{
				m_dialogTask.Exec();
			});
		});
	}

	public void UIIn(Action finish_)
	{
		m_ui.In(finish_);
	}

	public void UIOut(Action finish_)
	{
		m_ui.Out(finish_);
	}


	#region Dialogs
	/// <summary>
	/// ダイアログ
	/// </summary>
	private void createDialogs()
	{
		createDialogStart();
		createDialogCast();
		createDialogSynopsis();
		createDialogMember();
		// The reward steps are kept for onStart rather than shown now.
		m_dialogTask										= createDialogReward();
	}

	/// <summary>
	/// スタートダイアログ
	/// </summary>
	private void createDialogStart()
	{
		m_dialogManager.Start.Set(
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 984),
			MonoSingleton<PerformanceUnitSelManager>.Instance.GetPlayConfirmString());
		// performanceStart runs when the start dialog is confirmed and receives a callback that
		// takes the scene change as its continuation.
		m_dialogManager.Start.StartDel(performanceStart);
	}

	/// <summary>
	/// 寸劇開始
	/// </summary>
	/// <param name="finish_"></param>
	private void performanceStart(Action<Action> finish_)
	{
		// Snapshot of the slot card ids at confirmation; the same array goes to the data download
		// and to the start request.
		int[]													cardIds				= m_ui.center.select.GetCardIds().ToArray();
		PerformanceDataManager									dataManager			= new PerformanceDataManager(
			AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.theaterId,
			cardIds,
			m_tagName);

		// データの取得を行う
		StartCoroutine(dataManager.Download.All(() =>
		{
			// Plugイベント取得
			Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject eventObject	= SysMaster.GetEventObject(AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.programId);
			// Stays 0 when the program has no event object; otherwise it holds the user's event
			// point before the performance and is passed to the game scene as prev_event_point.
			long												prevEventPoint		= 0;
			if (eventObject != null)
			{
				prevEventPoint									= SysUser.GetEventPoint(eventObject.event_id);
			}
		
			// 寸劇のスタートサーバー通信
			MonoSingleton<PerformanceUnitSelManager>.Instance
				.ConnectPerformanceStart(
				cardIds,
				response =>
				{
					// The ids are read again from the deck here, as a List, for the data handed to
					// the next scene.
					List<int>								cardIdList		= m_ui.center.select.GetCardIds();
					var dataList							= new[]
					{
						new KeyValuePair<string, object>("program_id",		AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.programId),
						new KeyValuePair<string, object>("theater_id",		AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.theaterId),
						new KeyValuePair<string, object>("cardIdList",		cardIdList),
						new KeyValuePair<string, object>("response",		response),
						new KeyValuePair<string, object>("prev_event_point",prevEventPoint)
					};

					// Refreshes the ticket display once the start request succeeds, before the
					// scene change.
					m_ui.top.ticket.SetNum(MonoSingleton<PerformanceUnitSelManager>.Instance.GetTicket());

					// 画面切り替え
					finish_(() =>
					{
						//ゲームシーンへ遷移
						AppSceneManager.Next(AppScreen.ScreenType.Acting_Performance_Game, dataList);
					});
				},
				errorCode =>
				{
					//通信エラー
				});
		}));
	}

	/// <summary>
	/// キャストダイアログ
	/// </summary>
	private void createDialogCast()
	{
		m_dialogManager.Cast.Set(
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 986),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),
			MonoSingleton<PerformanceUnitSelManager>.Instance.CastItemPrefab,
			MonoSingleton<PerformanceUnitSelManager>.Instance.Data.castBtnList);
	}

	/// <summary>
	/// あらすじダイアログ
	/// </summary>
	private void createDialogSynopsis()
	{
		m_dialogManager.Synopsis.Set(
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 987),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 919),
			MonoSingleton<PerformanceUnitSelManager>.Instance.SynopsisItemPrefab,
			MonoSingleton<PerformanceUnitSelManager>.Instance.Data.synopsisBtnList);
	}

	/// <summary>
	/// モンスター一覧ダイアログ
	/// </summary>
	private void createDialogMember()
	{
		// The member dialog reports the chosen card, which goes into the slot whose icon was last
		// tapped; the select component records that slot before memberSelect opens the dialog.
		m_dialogManager.Member.ClickEvent					= cardId =>
		{

			int idx											= m_ui.center.select.SelectIdx;
			
			setIcon(idx, cardId);
			checkBtnStart();
		};
	}

	/// <summary>
	/// 初回クリア報酬ダイアログを生成
	/// </summary>
	/// <param name="finish_"></param>
	private void createDialogFirstReward(Action finish_ = null)
	{
		// Reads only the first entry of item_event_info; createDialogTaskFirst queues this only
		// when theater_first_clear exists and that array is non-empty.
		m_dialogManager.Reward
			.Set(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 1998),
				AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.response.theater_first_clear.item_event_info[0].type,
				AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.response.theater_first_clear.item_event_info[0].option_id,
				AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.response.theater_first_clear.item_event_info[0].num)
			.FinishAct(finish_);
	}
	#endregion





	#region BtnEvents
	/// <summary>
	/// ボタン群の生成
	/// </summary>
	private void createBtnEvents()
	{
		createBtnEventStart();
		createBtnEventCast();
		createBtnEventSynopsis();
		createBtnEventOriCast();
	}

	/// <summary>
	/// オリジナルキャストボタン
	/// </summary>
	private void createBtnEventOriCast()
	{
		m_ui.bottom.btnOricast.SetDelegate(state_ =>
		{
			// A tap while input is blocked is ignored; otherwise input stays blocked until the
			// chosen dialog's InDel callback runs.
			if (AppUICollider.IsOn)
			{
				return;
			}
			AppUICollider.On();

			// オリジナルキャスト編成リボンを獲得している時は、自動でDLGに表示
			int notFormalCnt							= 0;
			int[] oriCastCards								= MonoSingleton<PerformanceUnitSelManager>.Instance.GetOriCastUserCardIdList();
			if (oriCastCards != null && oriCastCards.Length > 0)
			{
				int oriCastCnt								= oriCastCards.Length;
				for (int i = 0; i < oriCastCnt; i++)
				{
					int cardId								= oriCastCards[i];
					if (cardId < 1)
					{
						continue;
					}
					notFormalCnt++;
					setIcon(i, cardId);
				}
			}

			// オリジナルキャスト編成リボンを獲得していない場合は確認DLGを表示
			if (notFormalCnt > 0)
			{
				// At least one card was placed, so the start button is rechecked and the OriCast
				// dialog opens; with none placed, the OriCastNot dialog opens instead.
				checkBtnStart();
				var dialog								= m_dialogManager.OriCast;
				dialog.InDel(() => AppUICollider.Off());
				dialog.In();
			}
			else
			{
				var dialog								= m_dialogManager.OriCastNot;
				dialog.InDel(() => AppUICollider.Off());
				dialog.In();
			}
		});
	}

	/// <summary>
	/// スタートボタン
	/// </summary>
	private void createBtnEventStart()
	{
		m_ui.bottom.btnStart.SetDelegate(state_ =>
		{
			m_dialogManager.Start.In();
		});
	}

	/// <summary>
	/// キャストボタン
	/// </summary>
	private void createBtnEventCast()
	{
		m_ui.center.btnCast.SetDelegate(state_ =>
		{
			m_dialogManager.Cast.In();
		});
	}

	/// <summary>
	/// あらすじボタン
	/// </summary>
	private void createBtnEventSynopsis()
	{
		m_ui.center.btnSynopsis.SetDelegate(state_ =>
		{
			m_dialogManager.Synopsis.In();
		});
	}
	#endregion





	#region Views
	/// <summary>
	/// キャラアイコン
	/// </summary>
	private void createCharactorIcon()
	{
		// Hands memberSelect over as the icon click handler, so tapping any slot opens the member
		// dialog.
		m_ui.center.select.Create(memberSelect, m_tagName);
	}

	private void memberSelect()
	{
		m_dialogManager.Member.In(MonoSingleton<PerformanceUnitSelManager>.Instance.Data.eventBoostId);
	}

	/// <summary>
	/// UI全般
	/// </summary>
	private void createUI()
	{
		createTitle();
		createTicket();
		createPlateCasting();
	}

	private void createPlateCasting()
	{
		// Reads castingPlateList by the plate's index, so that list needs at least as many entries
		// as there are plate widgets.
		int num										= m_ui.center.plate.casts.Length;
		for (int i = 0; i < num; i++)
		{
			m_ui.center.plate.casts[i].SetSprite(MonoSingleton<PerformanceUnitSelManager>.Instance.Data.castingPlateList[i].spriteName);
			m_ui.center.plate.casts[i].SetLabel(MonoSingleton<PerformanceUnitSelManager>.Instance.Data.castingPlateList[i].labelName);
			m_ui.center.plate.casts[i].SetColor(MonoSingleton<PerformanceUnitSelManager>.Instance.Data.castingPlateList[i].idx);
		}

		// Then switches the plate layout to the original cast count.
		int oriCastNum								= MonoSingleton<PerformanceUnitSelManager>.Instance.GetOriCastCnt();
		m_ui.center.plate.Change(oriCastNum);
	}

	private void createTicket()
	{
		m_ui.top.ticket.SetNum(MonoSingleton<PerformanceUnitSelManager>.Instance.TicketNum);
		m_ui.top.ticket.SetSprite(MonoSingleton<PerformanceUnitSelManager>.Instance.TicketSpriteType);
	}

	/// <summary>
	/// キャストのタイトル
	/// </summary>
	private void createTitle()
	{
		m_ui.center.title.labelTitle.text			= MonoSingleton<PerformanceUnitSelManager>.Instance.Data.title;
		m_ui.center.title.labelClass.text			= MonoSingleton<PerformanceUnitSelManager>.Instance.Data.className;
	}
	#endregion





	#region ActTasks
	private ActTask createDialogReward()
	{
		ActTask a											= new ActTask();
		// Without a scene response the ActTask stays empty, and Exec in onStart just finishes.
		if (AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.response != null)
		{
			// A null result from createDialogTaskFirst is ignored by Add.
			a.Add(createDialogTaskFirst());
		}
		return a;
	}

	private List<Action<Action>> createDialogTaskFirst()
	{
		// Returns no step when there is no first-clear data or its item list is empty.
		if (AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.response.theater_first_clear == null)
		{
			return null;
		}

		if (AppScene<AppScenePerformanceUnitSel>.Instance.SceneData.response.theater_first_clear.item_event_info.Length < 1)
		{
			return null;
		}

		return new List<Action<Action>>()
		{
			(finish) =>
			{
				// Fills the reward dialog from the first item and passes finish on through
				// FinishAct before showing it; the chain continues when the dialog calls finish.
				createDialogFirstReward(finish);
				m_dialogManager.Reward.In();
			}
		};
	}
	#endregion














	private void setIcon(int idx_, int cardId_)
	{
		m_ui.center.select.Change(idx_, cardId_);
	}


	/// <summary>
	/// Called at start, after each member choice and after original cast placement, so the button
	/// always reflects the current slots and tickets.
	/// </summary>
	private void checkBtnStart()
	{
		if (isPeformanceStart())
		{
			m_ui.bottom.btnStart.Enable();
		}
		else
		{
			m_ui.bottom.btnStart.Disable();
		}
	}

	private bool isPeformanceStart()
	{
		// With no tickets the start stays blocked whatever the slots hold; otherwise every slot
		// must hold a card id of 0 or more.
		if (MonoSingleton<PerformanceUnitSelManager>.Instance.TicketNum < 1)
		{
			return false;
		}

		return m_ui.center.select.IsEnableStart();
	}
}
