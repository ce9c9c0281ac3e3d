/*
 * Drives the vote event's end-date footer panel: a label that shows a date, and an animator that
 * plays the Off, On, In or Out states by name. Callers pick a state through AnimCtrl and may pass
 * a callback to run when that state finishes.
 */
using System;
using UnityEngine;

/// <summary>
/// 投票イベント情報マネージャー
/// </summary>
public class EventVoteInfoDateManager : MonoBehaviour
{
	//Value
	//ラベル制御
	//アニメ制御

	/// <summary>
	/// アニメーション
	/// </summary>
	[Header("アニメーション")]
	[SerializeField]
	private Anim m_anim = null;
	/// <summary>
	/// ラベル
	/// </summary>
	[Header("ラベル")]
	[SerializeField]
	private Label m_label = null;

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
		
		/// <summary>
		/// Built from m_anime on first read and reused afterwards.
		/// </summary>
		private AnimatorHelper m_animatorHelper = null;
		public AnimatorHelper Anime
		{
			get
			{
				if(m_animatorHelper == null)
				{
					m_animatorHelper = AnimatorHelper.Get(m_anime);
				}
				return m_animatorHelper;
			}
		}

		/// <summary>
		/// Read when an animation ends, not when it starts, so a later AnimStart replaces the
		/// callback that an earlier, still-running animation would call.
		/// </summary>
		private Action m_finishDel = null;

		public void AnimStart(EventVoteInfoDateManager.AnimState animeState_, Action finishDel_)
		{
			m_finishDel = finishDel_;
			// Each state plays the animator state of the same name; the finish lambda ignores its
			// argument.
			switch (animeState_)
			{
				case EventVoteInfoDateManager.AnimState.Off:
					{
						Anime.Play("Off", (go) => {
							onFinishDel();
						}, null);
						break;
					}
				case EventVoteInfoDateManager.AnimState.On:
					{
						Anime.Play("On", (go) => {
							onFinishDel();
						}, null);
						break;
					}
				case EventVoteInfoDateManager.AnimState.In:
					{
						Anime.Play("In", (go) => {
							onFinishDel();
						}, null);
						break;
					}
				case EventVoteInfoDateManager.AnimState.Out:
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
		/// DateTime設定
		/// </summary>
		public void Set(DateTime dateTime_)
		{
			// M/d H:mm gives month and day without leading zeros and 24-hour time with two-digit
			// minutes.
			this.Set(dateTime_.ToString("M/d H:mm"));
		}

		/// <summary>
		/// 文字設定
		/// </summary>
		/// <param name="str_"></param>
		public void Set(string str_)
		{
			m_label.text = Sys.GetFixedString(m_label, str_);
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
	/// セット
	/// </summary>
	public void Set<Type>(Type value_)
	{
		// Only DateTime and string are handled; the cast through object unboxes the generic value,
		// and any other type leaves the label unchanged.
		if (typeof(Type) == typeof(DateTime))
		{
			m_label.Set((DateTime)(object)value_);
		}
		else if (typeof(Type) == typeof(string))
		{
			m_label.Set((string)(object)value_);
		}
		else {}
	}

	/// <summary>
	/// アニメコントロール
	/// </summary>
	public void AnimCtrl(AnimState animState_, Action finishDel_ = null)
	{
		m_anim.AnimStart(animState_, finishDel_);
	}
}
