/*
 * Gives each vote screen panel a shared In/Out animation through AnimatorObject, which plays named
 * Animator clips and reports completion through a callback. Subclasses supply SetUp and may
 * override In and Out.
 */
using System;
using UnityEngine;

[Serializable]
public abstract class EventVoteChrSelectMainBase {
	[SerializeField]
	private AnimatorObject m_anim;

    public abstract void SetUp(EventVoteChrSelectData data_);

    public virtual void In(Action finish_=null) {
        m_anim.In(finish_);
    }

    public virtual void Out(Action finish_=null) {
        m_anim.Out(finish_);
    }

	[Serializable] protected class AnimatorObject {
		[SerializeField]		private Animator m_anime;
		private AnimatorHelper m_animeHelper;
		protected Action m_finishDel;

		/// <summary>
		/// Each call replaces m_finishDel, so only the latest callback is kept; without an Animator
		/// the callback runs at once, so callers waiting on it still proceed.
		/// </summary>
		private void play(string clipName_, Action finish_) {
			m_finishDel = finish_;
			var anime = helper;
			if(anime == null) { onFinish(); return; }
            anime.Play(clipName_, go => { onFinish(); });
		}

		private AnimatorHelper helper { get {
			if(m_anime == null) { return null; }
            if(m_animeHelper == null) { m_animeHelper = AnimatorHelper.Get(m_anime); }
			return m_animeHelper;
        } }

        public void In(Action finishDel=null) { play("In", finishDel); }
        public void Out(Action finishDel=null) { play("Out", finishDel); }

		public void On(Action finishDel=null) { play("On", finishDel); }
        public void Off(Action finishDel=null) { play("Off", finishDel); }

        protected void onFinish() { if (m_finishDel != null) { m_finishDel(); } }
    }
}
