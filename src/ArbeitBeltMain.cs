/*
 * Shows a belt banner through an Animator wrapped by AnimatorHelper. InOut plays the InOut clip
 * and runs the caller's callback when it finishes, and Active toggles the animated object. Each
 * access to Anime stops the current animation first, so calling Active also halts any clip in
 * progress.
 */
using System;
using UnityEngine;

public class ArbeitBeltMain : MonoBehaviour
{
    [Serializable]
    public class UI
    {
        [Serializable]
        public class AnimatorObject : AnimatorBase
        {
            public void InOut(Action finishDel = null)
            {
                // The callback lives in the shared m_finishDel, so a later InOut or Off replaces
                // one still pending.
                m_finishDel = finishDel;
                Anime.Play("InOut", (go) => { onFinish(); });
            }
            public void Off(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("Off", (go) => { onFinish(); });
            }
        }
        /// <summary>
        /// アニメーションを「.anim」  ＊画面自体を表示非表示する
        /// </summary>
        [Serializable]
        public class AnimatorBase
        {
            [SerializeField]
            private Animator m_anime = null;
            private AnimatorHelper m_animeHelper = null;
            protected Action m_finishDel = null;

            /// <summary>
            /// スクリプトが置いてあるゲームオブジェクトを取得
            /// </summary>
            public GameObject Obj
            {
                get { return m_anime.gameObject; }
            }
            /// <summary>
            /// アニメーション用のスクリプト取得
            /// </summary>
            public AnimatorHelper Anime
            {
                get
                {
                    // The helper is fetched once and cached, while Stop runs on every get.
                    if (m_animeHelper == null)
                    {
                        m_animeHelper = AnimatorHelper.Get(m_anime);
                    }
                    m_animeHelper.Stop();
                    return m_animeHelper;
                }
            }
            protected void onFinish()
            {
                if (m_finishDel != null) { m_finishDel(); }
            }
        }

        public AnimatorObject anim;
    }

    [SerializeField]
    private UI m_ui = null;

    public void InOut(Action finish_ = null)
    {
        m_ui.anim.InOut(finish_);
    }

    public void Active(bool on_)
    {
        m_ui.anim.Anime.gameObject.SetActive(on_);
    }
}
