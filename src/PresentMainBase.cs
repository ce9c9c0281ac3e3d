/*
 * Base for the present screen parts. Each part owns an AnimatorObject and forwards In and Out to
 * it, with an optional callback that runs when the clip ends. AnimatorObject plays clips named In,
 * Out, Off and On through an AnimatorHelper that it fetches on first use.
 */
using UnityEngine;

[System.Serializable]
public abstract class PresentMainBase {

    [System.Serializable]
    public class AnimatorObject {
        [SerializeField]
        private Animator m_anime = null;
        protected System.Action m_finishDel;

        /// <summary>
        /// Null when no Animator is assigned; otherwise the helper is fetched once and then cached.
        /// </summary>
        private AnimatorHelper helper {
            get {
                if (m_anime == null) { return null; }
                if (m_animeHelper == null) { m_animeHelper = AnimatorHelper.Get(m_anime); }
                return m_animeHelper;
            }
        }

        private AnimatorHelper m_animeHelper;


        public void In(System.Action finishDel = null) {
            play("In", finishDel);
        }

        public void Out(System.Action finishDel = null) {
            play("Out", finishDel);
        }

        public void Off(System.Action finishDel = null) {
            play("Off", finishDel);
        }

        public void On(System.Action finishDel = null) {
            play("On", finishDel);
        }

        private void play(string clipName_, System.Action finish_) {
            // Only one callback is stored, so a new play before the previous clip ends replaces
            // the earlier callback.
            m_finishDel = finish_;
            var help = helper;
            // Without an Animator, the callback runs at once, so chained callers still continue.
            if(help == null) {
                onFinish();
                return;
            }
            help.Play(clipName_, (go)=> {
                onFinish();
            }, null);
        }

        protected void onFinish() { if(m_finishDel != null) { m_finishDel(); } }
    }

    [SerializeField]
    private AnimatorObject m_anim = null;

    public virtual void SetUp() { }

    public virtual void In(System.Action finish_ = null) {
        m_anim.In(finish_);
    }

    public virtual void Out(System.Action finish_ = null) {
        m_anim.Out(finish_);
    }
}
