/*
 * Sort bar for the voice list. SetUp hands the filter, order and have parts of the sort data, plus
 * one shared change callback, to the three button controls, and each calls the callback after it
 * changes its part. In activates the object before animating, because AnimatorObject cannot play
 * on an inactive object. Out animates first and deactivates afterwards. The nested AnimatorObject
 * behaves like the one in MenuVoiceMainListCharactor.
 */
using System;
using UnityEngine;


public class MenuVoiceMainListSort
	: MonoBehaviour
{
	[SerializeField]
	private AnimatorObject	m_anim;
	[SerializeField]
	private MenuVoiceMainListSortFilter	m_filter;
	[SerializeField]
	private MenuVoiceMainListSortOrder	m_order;
	[SerializeField]
	private MenuVoiceMainListSortHave	m_have;

	private MenuVoiceDataListSort	m_data;
	private Action					m_change;
	
	public void SetUp(
		MenuVoiceDataListSort sort_,
		Action change_
		)
	{
		m_data = sort_;
		m_change = change_;

		this.setUp();
	}

	public void In(
		Action finish_ = null
		)
	{
		this.active(true);
		
		m_anim.In(finish_);
	}

	public void Out(
		Action finish_ = null
		)
	{
		// The caller's finish runs before the bar is deactivated.
		m_anim.Out(() =>
		{
			if(finish_ != null) finish_();

			this.active(false);
		});
	}

	private void active(
		bool on_
		)
	{
		this.gameObject.SetActive(on_);
	}

	public void Active(
		bool on_
		)
	{
		this.active(on_);
	}

	/// <summary>
	/// Only have and filter count as narrowing the list; order changes sequence, not which rows
	/// appear.
	/// </summary>
	public bool IsFilter()
	{
		if(m_have.IsFilter()) return true;
		if(m_filter.IsFilter()) return true;

		return false;
	}
	
	
	
	private void setUp()
	{
		m_filter.SetUp(m_data.filter, m_change);
		m_order.SetUp(m_data.order, m_change);
		m_have.SetUp(m_data.have, m_change);
	}
	
	
	
	[Serializable]
	protected class AnimatorObject
	{
		[SerializeField] Animator	m_anime;
		AnimatorHelper	m_animeHelper;
		
		protected Action	m_finishDel;
		
		private void play(
			string clipName_,
			Action finish_)
		{
			m_finishDel = finish_;
			
			var helper_ = helper;
			
			if(helper_ == null){
				onFinish();
				return;
			}
			
			helper_.Play(clipName_, go =>
			{
				onFinish();
			});
		}
		
		private AnimatorHelper helper{
			get{
				if(m_anime == null) return null;
				// When inactive, play runs the callback immediately and skips the animation.
				if(!m_anime.gameObject.activeInHierarchy) return null;
				
				if(m_animeHelper == null){
					m_animeHelper = AnimatorHelper.Get(m_anime);
				}
				else
				{
					m_animeHelper.Stop();
				}
				
				return m_animeHelper;
			}
		}
		
		public void In(
			Action finishDel = null)
		{
			this.play("In", finishDel);
		}
		
		public void Out( Action finishDel = null )
		{
			this.play("Out", finishDel);
		}
		
		public void On( Action finishDel = null )
		{
			this.play("On", finishDel);
		}
		
		public void Off( Action finishDel = null )
		{
			this.play("Off", finishDel);
		}
		
		protected void onFinish()
		{
			if(m_finishDel != null)	m_finishDel();
		}
	}
}
