/*
 * Drives the vote event's points footer panel. Init reads the event's end flag from master data
 * and chooses which of two animated objects is visible and animated: the normal points display or
 * the closing message. VoteEventPointUpdate rewrites the points label from the user's current
 * event and vote points. AnimCtrl plays the named state on whichever object Init chose, so Init
 * must run before AnimCtrl.
 */
using System;
using UnityEngine;

/// <summary>
/// 投票イベント投票ポイント情報マネージャー
/// </summary>
public class EventVoteInfoPtManager : MonoBehaviour
{
	// Value
	// ラベル制御
	// オブジェクト制御

	/// <summary>
	/// ラベル
	/// </summary>
	[Header("ラベル")]
	[SerializeField]
	private Label m_label = null;
	/// <summary>
	/// オブジェクト制御
	/// </summary>
	[Header("オブジェクト制御")]
	[SerializeField]
	private ObjectCtrl m_objectCtrl = null;

	/// <summary>
	/// 現在のアニメーション
	/// </summary>
	[Serializable]
	private class Anim
	{
		/// <summary>
		/// アニメーター
		/// </summary>
		[SerializeField]
		private Animator m_anime = null;

		private AnimatorHelper m_animatorHelper = null;
		public AnimatorHelper Anime
		{
			get
			{
				if (m_animatorHelper == null)
				{
					m_animatorHelper = AnimatorHelper.Get(m_anime);
				}
				return m_animatorHelper;
			}
		}

		/// <summary>
		/// The callback is read when the animation ends, so a newer AnimStart replaces one still
		/// pending.
		/// </summary>
		private Action m_finishDel = null;

		public void AnimStart(EventVoteInfoPtManager.AnimState animeState_, Action finishDel_)
		{
			m_finishDel = finishDel_;
			switch (animeState_)
			{
				case EventVoteInfoPtManager.AnimState.Off:
					{
						Anime.Play("Off", (go) => {
							onFinishDel();
						}, null);
						break;
					}
				case EventVoteInfoPtManager.AnimState.On:
					{
						Anime.Play("On", (go) => {
							onFinishDel();
						}, null);
						break;
					}
				case EventVoteInfoPtManager.AnimState.In:
					{
						Anime.Play("In", (go) => {
							onFinishDel();
						}, null);
						break;
					}
				case EventVoteInfoPtManager.AnimState.Out:
					{
						Anime.Play("Out", (go) => {
							onFinishDel();
						}, null);
						break;
					}
			}
		}

		private void onFinishDel()
		{
			if (m_finishDel != null)
			{
				m_finishDel();
			}
		}
	}

	/// <summary>
	/// ラベル
	/// </summary>
	[Serializable]
	private class Label
	{
		/// <summary>
		/// ラベル
		/// </summary>
		[SerializeField]
		private UILabel m_label = null;

		/// <summary>
		/// 更新
		/// </summary>
		public void Update(int eventId_)
		{
			// 持ってるポイント
			var eventPtNum_ = SysUser.GetEventPoint(eventId_);

			// 推せるポイント
			var votEventPtNum_ = SysUser.GetVoteEventPoint(eventId_);

			// 文字
			string valueStr_ = string.Empty;

			// 推せるポイントが0 = 今日の分使い終わってる
			if (votEventPtNum_ == 0)
			{
				// With no vote points left, the label shows a dash when the user also holds no
				// event points, and 0 otherwise.
				valueStr_ = (eventPtNum_ == 0) ? "- " : votEventPtNum_.ToString();
			}
			else
			{
				// Thousands separators are added here, so 12345 becomes 12,345.
				valueStr_ = votEventPtNum_.ToString("#,0");
			}

			// The value string is placed into the common NumPt format string.
			m_label.text = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.NumPt), valueStr_);
		}
	}

	/// <summary>
	/// アニメーション展開オブジェクト
	/// </summary>
	[Serializable]
	private class AnimObject : Anim
	{
		/// <summary>
		/// オブジェクト
		/// </summary>
		[SerializeField]
		private GameObject m_obj = null;

		/// <summary>
		/// アクティブ設定
		/// </summary>
		public void Enable(bool isEnable_)
		{
			m_obj.SetActive(isEnable_);
		}

		/// <summary>
		/// Hides Anim.AnimStart with the same signature and forwards to it, so either call plays
		/// the same state.
		/// </summary>
		public void AnimStart(EventVoteInfoPtManager.AnimState animState_, Action finishDel_)
		{
			base.AnimStart(animState_, finishDel_);
		}
	}

	/// <summary>
	/// オブジェクト制御
	/// </summary>
	[Serializable]
	private class ObjectCtrl
	{
		/// <summary>
		/// アクティブになってるオブジェクト制御
		/// </summary>
		public AnimObject ActiveObj { get; private set; }

		/// <summary>
		/// 通常ポイント表示
		/// </summary>
		[SerializeField]
		private AnimObject m_ctrlInfoPt = null;
		/// <summary>
		/// 終了の表示
		/// </summary>
		[SerializeField]
		private AnimObject m_ctrlCloseMsg = null;

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="eventEndFlag_">イベント終了フラグ 1:終了</param>
		public void Init(bool eventEndFlag_)
		{
			// Exactly one of the two objects is active; for an ended event the close message is
			// shown, and AnimCtrl animates that object.
			ActiveObj = (eventEndFlag_) ? m_ctrlCloseMsg : m_ctrlInfoPt;
			m_ctrlInfoPt.Enable(!eventEndFlag_);
			m_ctrlCloseMsg.Enable(eventEndFlag_);
		}
	}

	/// <summary>
	/// ステート
	/// </summary>
	public enum AnimState
	{
		Off,
		On,
		In,
		Out
	}

	/// <summary>
	/// イベントID
	/// </summary>
	private int EventId { get; set; }

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init(int eventId_)
	{
		this.EventId = eventId_;
		var eventObj_ = SysMaster.GetEventObjectPassEventId(eventId_);
		// Only an event_ed_flag of 1 counts as ended.
		m_objectCtrl.Init(eventObj_.event_ed_flag == 1);
	}

	/// <summary>
	/// 投票イベントポイントの更新
	/// </summary>
	public void VoteEventPointUpdate()
	{
		m_label.Update(this.EventId);
	}

	/// <summary>
	/// アニメコントロール
	/// </summary>
	public void AnimCtrl(AnimState animState_, Action finishDel_ = null)
	{
		// ActiveObj is null until Init has run.
		m_objectCtrl.ActiveObj.AnimStart(animState_, finishDel_);
	}
}
