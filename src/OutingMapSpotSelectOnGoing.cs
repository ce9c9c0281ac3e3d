/*
 * Spot panel with an open part (lesson item, act button, detail button and remaining-time pop) and
 * a closed part (how-to-open text and detail button). SetSpotData clears the per-frame procedure,
 * then fills the part that matches IsOpen. For a spot with an act it sets the act-type text,
 * stores the limit date and starts a per-frame countdown through UpdateRemainingTime. Button
 * handlers pass the choice to the scene singleton: lesson, digest, or the lesson partner dialog.
 */
using System;
using Comm.Api;
using UnityEngine;

/// <summary>
/// おでかけ先のスポット機能
/// スポット選択オン
/// </summary>
[Serializable]
public class OutingMapSpotSelectOnGoing : OutingMapSpotSelectBase
{

	#region serialize

	[Header("解放済おでかけ先表示物")]
	[SerializeField]
	private OnOpen m_ctrlOnOpen = null;

	[Header("未解放おでかけ先表示物")]
	[SerializeField]
	private OnClose m_ctrlOnClose = null;

	#endregion serialize

	#region private

	/// <summary>
	/// Limit date of the act on the spot currently shown, set in SetSpotData.
	/// </summary>
	private DateTime m_actLimitDate;
	/// <summary>
	/// The last whole-second value written to the pop. The label is rewritten only when this value
	/// changes, and it starts at 0.
	/// </summary>
	private int m_labelSec;
	private Procedure m_proc = new Procedure();

	#endregion private

	#region override and interface

	/// <summary>
	/// MonoBehaviourイベント 更新
	/// </summary>
	private void Update()
	{
		this.m_proc.Update();
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	/// <param name="outingSpotPrefabPath"></param>
	public override void Init(string outingSpotPrefabPath)
	{
		this.m_ctrlOnOpen.Init(outingSpotPrefabPath, this.onBtnLesson, this.onBtnAct, this.onBtnDetail);
		this.m_ctrlOnClose.Init(this.onBtnDetail);
	}

	/// <summary>
	/// スポットのデータを取得し、データをもとに表示内容を変更する
	/// </summary>
	/// <param name="outingMapSpotData"></param>
	public override void SetSpotData(OutingMapSpotData outingMapSpotData)
	{
		const bool IS_ON = true;

		this.CurrentSpotData = outingMapSpotData;
		// Clearing Func first stops the previous spot's countdown when the new spot is closed or
		// has no act.
		this.m_proc.Func = null;

		bool isOpen = outingMapSpotData.IsOpen;
		if (isOpen)
		{
			// 表示
			int programId = outingMapSpotData.OutingMapLessonData.ProgramId;
			int lessonId = outingMapSpotData.OutingMapLessonData.LessonId;
			this.m_ctrlOnOpen.SetActingModeSelectItem(programId, lessonId);

			if (outingMapSpotData.IsAct)
			{
				this.m_ctrlOnOpen.SetOutingType(outingMapSpotData.OutingMapActData.OutingType);
				this.m_actLimitDate = outingMapSpotData.OutingMapActData.LimitDate;
				this.m_proc.Func = this.UpdateRemainingTime;
				this.m_ctrlOnOpen.showAct();
				// The countdown is also run once right away, so the pop shows a time on the first
				// frame instead of waiting for the next Update.
				this.UpdateRemainingTime();
			}
			else
			{
				this.m_ctrlOnOpen.showNoAct();
			}
		}
		else
		{
			// 表示物のセットアップ
			this.m_ctrlOnClose.SetHowToOpen(
				(int)outingMapSpotData.OutingSpot,
				(int)outingMapSpotData.OutingSpot - 1);
		}
		this.m_ctrlOnOpen.SetActive(isOpen == IS_ON);
		this.m_ctrlOnClose.SetActive(!isOpen);
	}

	/// <summary>
	/// 行事の残り時間の更新
	/// </summary>
	public void UpdateRemainingTime()
	{
		TimeSpan remainingTime = this.m_actLimitDate - AppUser.Date;
		// The cast truncates toward zero, so 90.9 s gives 90 and -0.5 s gives 0.
		int remainingTotalSec = (int)remainingTime.TotalSeconds;

		// 変更がないなら更新しない
		if (remainingTotalSec == this.m_labelSec)
		{
			return;
		}
		this.m_labelSec = remainingTotalSec;

		// 時間内判定
		if (remainingTime > TimeSpan.Zero)
		{
			this.m_ctrlOnOpen.UpdateRemainingTime(remainingTotalSec);
		}
		else
		{
			this.m_ctrlOnOpen.showNoAct();
			this.m_proc.Func = null;
		}
	}

	#endregion override and interface

	#region event

	/// <summary>
	/// レッスンボタン押下
	/// </summary>
	/// <param name="program_id"></param>
	/// <param name="lesson_id"></param>
	private void onBtnLesson(int program_id, int lesson_id)
	{
		// In tutorial mode, the scene's Init created the tutorial manager, so Instance is used
		// directly to clear the cursor and filter before moving on.
		if (AppScene<AppSceneOutingMap>.Instance.IsTutorial)
		{
			TutorialMainManager.Instance.OffCursor();
			TutorialMainManager.Instance.OffFilter();
		}
		AppScene<AppSceneOutingMap>.Instance.NextLessonTop(program_id, lesson_id);
	}

	/// <summary>
	/// 行事ボタン押下
	/// </summary>
	private void onBtnAct()
	{
		OutingMapActData act = this.CurrentSpotData.OutingMapActData;

		// Unlike the handler in OutingMapSpotSelectOnFree, this one has no retire step; it goes
		// straight to the digest for this spot.
		AppScene<AppSceneOutingMap>.Instance.NextDigestTop(act.ProgramId, act.OutingId, (int)this.CurrentSpotData.OutingSpot);
	}

	/// <summary>
	/// 教え方詳細ボタン押下
	/// </summary>
	private void onBtnDetail()
	{
		OutingMapLessonData lesson = this.CurrentSpotData.OutingMapLessonData;
		OutingMapDialogManager.Instance.InLessonPartnerDialog(lesson.ProgramId, lesson.LessonId, AppSceneOutingMap.TagName);
	}
	#endregion event

	#region ネスト

	/// <summary>
	/// おでかけ先が解放された時の表示物コントローラ
	/// </summary>
	[Serializable]
	private class OnOpen
	{
		[SerializeField]
		private GameObject m_ctrlContents = null;
		[SerializeField]
		private CommonButton m_btnActPrep = null;
		[SerializeField]
		private CommonButton m_btnDetail = null;
		[SerializeField]
		private GameObject m_linkItem = null;
		[SerializeField]
		private CommonLabelObject m_labelPop = null;

		private ActingModeSelectItem m_actingModeSelectItem = null;
		private Action<int, int> m_onBtnLesson = null;

		private string m_labelPopStrBase = null;
		private string m_labelPopStrWithActType = null;

		public void Init(string outingSpotPrefabPath, Action<int, int> onBtnLesson, Action onBtnAct, Action onBtnDetail)
		{
			// The lesson item is created once under m_linkItem; SetActingModeSelectItem then
			// re-initializes it for each spot's lesson with the stored lesson callback.
			this.m_actingModeSelectItem = AppUIManager.CreateInstance(outingSpotPrefabPath, this.m_linkItem, AppSceneOutingMap.TagName).GetComponent<ActingModeSelectItem>();
			this.m_btnActPrep.SetDelegate((CommonButton.State state) => { onBtnAct(); });
			this.m_btnDetail.SetDelegate((CommonButton.State state) => { onBtnDetail(); });
			this.m_onBtnLesson = onBtnLesson;
			this.m_labelPopStrBase = SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_InfoSet01);
		}

		public void SetActive(bool isActive)
		{
			this.m_ctrlContents.SetActive(isActive);
		}

		public void SetActingModeSelectItem(int program_id, int lesson_id)
		{
			this.m_actingModeSelectItem.Init(program_id, lesson_id, this.m_onBtnLesson);
		}

		/// <summary>
		/// 行事残り時間ポップのラベルの「行事タイプ」部分を更新する
		/// </summary>
		public void SetOutingType(Sys.OutingType outingType)
		{
			// Act types without a case leave stringNo at 0, so the type slot in the pop text
			// becomes an empty string.
			int stringNo = 0;
			switch (outingType)
			{
				case Sys.OutingType.Easy:
					stringNo = 10901;
					break;
				case Sys.OutingType.Normal:
					stringNo = 10902;
					break;
				case Sys.OutingType.Hard:
					stringNo = 10903;
					break;
				case Sys.OutingType.VeryHard:
					stringNo = 10904;
					break;
				default:
					break;
			}
			// The base string is used as a two-argument format. The act-type text fills the first
			// slot, and a literal "{0}" fills the second, which leaves a placeholder for
			// UpdateRemainingTime to fill with the time.
			this.m_labelPopStrWithActType = string.Format(this.m_labelPopStrBase, (stringNo > 0) ? SysString.GetCommon(stringNo) : string.Empty, "{0}");
		}

		/// <summary>
		/// 行事残り時間ポップのラベルの「イベント残り時間」部分を更新する
		/// </summary>
		public void UpdateRemainingTime(int RemainingTotalSec)
		{
			// Minutes are padded to at least three digits and seconds to two: 3725 seconds gives
			// 62 and 5, shown as "062:05".
			this.m_labelPop.SetLabel(string.Format(this.m_labelPopStrWithActType, string.Format("{0:000}:{1:00}", RemainingTotalSec / 60, RemainingTotalSec % 60)));
		}

		public void showAct()
		{
			this.m_btnActPrep.Enable();
		}

		public void showNoAct()
		{
			// Used both for spots without an act and when the countdown runs out: it disables the
			// act button and replaces the pop with the fixed no-act text.
			this.m_btnActPrep.Disable();
			this.m_labelPop.SetLabel(SysString.GetOutingSpotSel(FixedStringAppStringOutingSpotSel.ID.Ot_InfoSet02));
		}
	}

	/// <summary>
	/// 閉鎖時の表示物コントローラ
	/// </summary>
	[Serializable]
	private class OnClose
	{
		[SerializeField]
		private GameObject m_ctrlContents = null;
		[SerializeField]
		private CommonButton m_btnLessonDetail = null;
		[SerializeField]
		private CommonLabelObject m_labelHowToOpen = null;

		public void Init(Action onBtnDetail)
		{
			this.m_btnLessonDetail.SetDelegate((CommonButton.State state) => { onBtnDetail(); });
		}

		public void SetActive(bool isActive)
		{
			this.m_ctrlContents.SetActive(isActive);
		}

		public void SetHowToOpen(int selectedSpotId, int previousSpotId)
		{
			this.m_labelHowToOpen.SetFixedString(
				selectedSpotId,
				previousSpotId
			);
		}
	}

	#endregion ネスト
}
