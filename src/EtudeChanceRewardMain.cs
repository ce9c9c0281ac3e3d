/*
 * Plays the In animation of a single animated panel and hands the caller's callback to it, so the
 * callback runs when that animation finishes. The nested AnimatorObject fetches its AnimatorHelper
 * on first use and keeps one finish delegate, which each In, On or Off call overwrites before
 * starting its clip.
 */
using PrideRia;
using System;
using UnityEngine;

/// <summary>
/// 勉強会チャンスリワードメイン.
/// </summary>
public class EtudeChanceRewardMain : MonoBehaviour
{
    /// UI.
	///----------------------------------------------------------------------------------------

    /// <summary>UI.</summary>
    [SerializeField]
    private UI m_ui;

    /// <summary>UI.</summary>
    [System.Serializable]
    public class UI
    {
        /// <summary>アニメーション.</summary>
        public AnimatorObject anim;

        /// <summary>アニメーションを行うオブジェクト.</summary>
        [System.Serializable]
        public class AnimatorObject
        {
            /// <summary>アニメーター.</summary>
            [SerializeField]
            private Animator m_anime;
            /// <summary>アニメーターヘルパー.</summary>
            private AnimatorHelper m_animeHelper;
            /// <summary>終了デリゲート.</summary>
            private Action m_finishDel;

            /// <summary>アニメーターヘルパー.</summary>
            public AnimatorHelper Anime { get { if(m_animeHelper==null){ m_animeHelper = AnimatorHelper.Get(m_anime); } return m_animeHelper; } }

            /// <summary>インアニメーション.</summary>
            /// <param name="finishDel">アニメーション終了時デリゲート.</param>
            public void In(Action finishDel = null)
            {
                m_finishDel = finishDel;
                // The finish delegate is read when the clip ends, so an On or Off started on this
                // object before In finishes replaces the callback In was given.
                Anime.Play("In", (go) => { onFinish(); });
            }

            /// <summary>オンアニメーション.</summary>
            /// <param name="finishDel">アニメーション終了時デリゲート.</param>
            public void On(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("On", (go) => { onFinish(); });
            }

            /// <summary>オフアニメーション.</summary>
            /// <param name="finishDel">アニメーション終了時デリゲート.</param>
            public void Off(Action finishDel = null)
            {
                m_finishDel = finishDel;
                Anime.Play("Off", (go) => { onFinish(); });
            }

            /// <summary>アニメーション終了時.</summary>
            private void onFinish()
            {
                // A null callback is allowed and does nothing.
                if (m_finishDel != null)
                {
                    m_finishDel();
                }
            }
        }
    }


    /// リワードIn.
	///----------------------------------------------------------------------------------------

    /// <summary>インアニメーション.</summary>
    /// <param name="result_">アニメーション終了時デリゲート.</param>
    public void In(Action result_)
    {
        // result_ runs only after the In clip finishes.
        m_ui.anim.In(result_);
    }
}
