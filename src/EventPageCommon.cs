/*
 * Holds small serializable helpers that event page screens embed as inspector fields: an object
 * toggled by the event's end state, click-handled buttons built on it, a labelled button, an
 * animator wrapper, a background texture and a plain label. Each helper works on components
 * assigned in the inspector and does not create them itself.
 */
using System;
using UnityEngine;

/// <summary>
/// イベントページで共通して使用するコンポーネント群。
/// </summary>
public class EventPageCommon : MonoBehaviour
{
	//  -------------------------------------------------------------
	//  クラス.
	//  -------------------------------------------------------------
	[Serializable]
	public class EventEnd
	{
		[SerializeField] private GameObject m_obj;

		/// <summary>
		/// 開催終了時処理デリゲート。
		/// </summary>
		public Action EvEndDel { get; set; }

		public EventEnd() { }

		/// <summary>
		/// イベント終了のチェック。
		/// </summary>
		/// <param name="evEndObjEnable_">開催終了時にアクティブにするか。</param>
		/// <param name="evOpenObjEnable_">開催中にアクティブにするか。</param>
		/// <param name="evEndFlag_">開催終了しているか。</param>
		public void EvEndCheck(bool evEndObjEnable_, bool evOpenObjEnable_, bool evEndFlag_)
		{
			// With no object assigned, the whole check is skipped and EvEndDel is not invoked
			// either. The delegate runs only in the ended case, after the object's active state
			// has been set.
			if (m_obj != null)
			{
				//	開催終了.
				if (evEndFlag_)
				{
					m_obj.SetActive(evEndObjEnable_);
					if (EvEndDel != null) { this.EvEndDel(); }
				}
				//	開催中.
				else
				{
					m_obj.SetActive(evOpenObjEnable_);
				}
			}
		}
	}

	[Serializable]
	public class ButtonBase : EventPageCommon.EventEnd
	{
		[SerializeField] private BoxCollider m_col;

		public ButtonBase() { }

		/// <summary>
		/// ボタンにイベント設定。
		/// </summary>
		public void Set(Action del_, bool isSound_ = true)
		{
			// Each call adds another handler with +=, so calling Set twice on the same button runs
			// both delegates on one click. The sound path goes through AppClickSoundEventClick and
			// the silent path through UIEventListener.
			if (isSound_)
			{
				AppClickSoundEventClick.Get(m_col.gameObject).onClick += (GameObject go) => {
					if (del_ != null) { del_(); }
				};
			}
			else
			{
				UIEventListener.Get(m_col.gameObject).onClick += (GameObject go) => {
					if (del_ != null) { del_(); }
				};
			}
		}
	}

	[Serializable]
	public class ButtonLabel : EventPageCommon.ButtonBase
	{
		[SerializeField] private UILabel m_label;

		public string Label {
			get { return m_label.text; }
			set { m_label.text = value; }
		}

	}
	[Serializable]
	public class AnimatorObject
	{
		[SerializeField] private Animator m_anime;
		private AnimatorHelper m_animeHelper;
		protected Action m_finishDel;

		public AnimatorHelper Anime
		{
			get
			{
				// The helper is fetched on first access and then cached for later calls.
				if (m_animeHelper == null) { m_animeHelper = AnimatorHelper.Get(m_anime); }
				return m_animeHelper;
			}
		}

		public void In(Action finishDel = null)
		{
			// All four animation methods share m_finishDel, so starting a new animation replaces
			// the callback of one still playing. Stop runs before Play so the previous animation
			// is interrupted.
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("In", (GameObject) => onFinish());
		}

		public void Out(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("Out", (GameObject) => onFinish());
		}

		public void Off(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("Off", (GameObject) => onFinish());
		}

		public void On(Action finishDel = null)
		{
			m_finishDel = finishDel;
			Anime.Stop();
			Anime.Play("On", (GameObject) => onFinish());
		}

		protected void onFinish()
		{
			if (m_finishDel != null) { m_finishDel(); }
		}
	}

	/// <summary>
	/// 背景。
	/// </summary>
	[Serializable]
	public class BackGround
	{
		[SerializeField] private UITexture m_texture;

		public BackGround() { }

		/// <summary>
		/// Loads the texture through AppResourceManager under the given tag, which defaults to
		/// EventPage.
		/// </summary>
		public void SetImage(string path_, string tagName_ = "EventPage")
		{
			m_texture.mainTexture = AppResourceManager.Load<Texture>(path_, tagName_);
		}

	} // BackGround.

	[Serializable]
	public class LabelBase
	{
		[SerializeField] private UILabel m_label;

		public string Label {
			get { return m_label.text; }
			set { m_label.text = value; }
		}

	}
}
