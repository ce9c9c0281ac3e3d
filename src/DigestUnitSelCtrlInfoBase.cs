/*
 * Base Unity component for a digest unit selection info panel. On awake it shows itself, wraps its
 * animator and picks an attribute icon. When the digest scene has an event with a set end date, it
 * shows a countdown. StartSetLimitTime hands setLimitTime to the Procedure that Update ticks. In
 * and Out play the named animations.
 */
using System;
using UnityEngine;

public class DigestUnitSelCtrlInfoBase : MonoBehaviour
{
	[Serializable]
	protected class TimeInfo
	{
		[SerializeField]
		public UILabel m_labelTime;

		[SerializeField]
		private GameObject m_labelRest;

		[SerializeField]
		private GameObject m_base;

		public void SetActive(bool enable)
		{
			((Component)m_labelTime).gameObject.SetActive(enable);
			m_labelRest.SetActive(enable);
			m_base.SetActive(enable);
		}
	}

	[SerializeField]
	protected Animator m_animator;

	[SerializeField]
	protected TimeInfo m_timeInfo;

	[SerializeField]
	protected UISprite m_spriteIcon;

	[SerializeField]
	protected UILabel m_labelInfo;

	[SerializeField]
	protected UILabel m_labelTitle;

	[SerializeField]
	protected UILabel m_labelPoint;

	protected AnimatorHelper m_animatorHelper;

	protected Procedure m_procEvent;

	protected void onAwake()
	{
		SetActive(enable: true);
		m_animatorHelper = AnimatorHelper.Get(m_animator);
		// The attribute type is padded to two digits, so type 3 gives "Icon_Type03".
		m_spriteIcon.spriteName = string.Format("Icon_Type{0:00}", AppScene<AppSceneDigest>.Instance.DigestDataInfo.BasicInfo.attrType);
		if (AppScene<AppSceneDigest>.Instance.EventFlag)
		{
			m_procEvent = new Procedure();
			// DateTime.MinValue marks an event with no end date, so the time block stays hidden.
			if (AppScene<AppSceneDigest>.Instance.DigestDataInfo.EventInfo.eventEndDate != DateTime.MinValue)
			{
				setLimitTime();
				m_timeInfo.SetActive(enable: true);
			}
			else
			{
				m_timeInfo.SetActive(enable: false);
			}
		}
		else
		{
			m_timeInfo.SetActive(enable: false);
		}
	}

	public virtual void SetActive(bool enable)
	{
		base.gameObject.SetActive(enable);
	}

	public virtual void StartSetLimitTime()
	{
		// m_procEvent exists only for events, so outside events this does nothing.
		if (m_procEvent != null)
		{
			m_procEvent.FuncUpdate = setLimitTime;
		}
	}

	public virtual void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		base.gameObject.SetActive(true);
		GameObjectDelegate finishDel2 = delegate(GameObject go)
		{
			if (finishDel != null)
			{
				finishDel(go);
			}
		};
		m_animatorHelper.Stop();
		m_animatorHelper.Play("In", finishDel2, updateDel);
	}

	public virtual void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
	{
		GameObjectDelegate finishDel = delegate(GameObject go)
		{
			// The panel is hidden only once the "Out" animation finishes.
			base.gameObject.SetActive(false);
			if (finDel != null)
			{
				finDel(go);
			}
		};
		m_animatorHelper.Stop();
		m_animatorHelper.Play("Out", finishDel, updateDel);
	}

	private void Update()
	{
		if (m_procEvent != null)
		{
			m_procEvent.Update();
		}
	}

	protected virtual void setLimitTime()
	{
		TimeSpan timeSpan = AppScene<AppSceneDigest>.Instance.DigestDataInfo.EventInfo.eventEndDate.Subtract(AppUser.Date);
		// Days are folded into hours, so 1 day 2:05:09 left shows "26:05:09".
		m_timeInfo.m_labelTime.text = $"{timeSpan.Days * 24 + timeSpan.Hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
		// Once the end date has passed, the label is pinned to zeros and the update is swapped for
		// an empty one, so the countdown stops refreshing.
		if (timeSpan.TotalSeconds <= 0.0)
		{
			m_timeInfo.m_labelTime.text = "00:00:00";
			if (m_procEvent != null)
			{
				m_procEvent.FuncUpdate = delegate
				{
				};
			}
		}
	}
}
