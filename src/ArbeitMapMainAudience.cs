/*
 * Serialized holder for an audience animation. Create instantiates a prefab under the serialized
 * link object. In and Out play the matching Animator states through AudienceAnimator and call the
 * optional finish callback when the helper reports completion. AnimatorBase resolves an
 * AnimatorHelper for the serialized Animator on first use and holds the single pending finish
 * callback.
 */
using UnityEngine;
using System;

[Serializable]
public class ArbeitMapMainAudience
{
    public ArbeitMapMainAudience()
    {

    }

    public void Create(string path_, string tagName_)
    {
        AppUIManager.CreateInstance(path_, m_link, tagName_);
    }

    public void In(Action finish_ = null)
    {
        m_anim.In(finish_);
    }

    public void Out(Action finish_ = null)
    {
        m_anim.Out(finish_);
    }

    [SerializeField]
    private AudienceAnimator m_anim;
    [SerializeField]
    private GameObject m_link;

    /// <summary>
    /// お客さんのアニメ
    /// </summary>
    [Serializable]
    public class AudienceAnimator : AnimatorBase
    {
        public AudienceAnimator() 
        { 
        }

        public void In(Action finishDel = null)
        {
            // Each play replaces m_finishDel, and the completion lambda reads the field only when
            // it fires. A later play started before this one finishes therefore sends this
            // animation's completion to the newer callback.
            m_finishDel = finishDel;
            Anime.Play("Audience_In", (go) => { onFinish(); }, null);
        }

        public void Out(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Audience_Out", (go) => { onFinish(); }, null);
        }

        public void On(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Audience_On", (go) => { onFinish(); }, null);
        }

        public void Off(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Audience_Off", (go) => { onFinish(); }, null);
        }
    }

    /// <summary>
    /// 共通アニメーションオブジェクト
    /// </summary>
    [Serializable]
    public class AnimatorBase
    {
        [SerializeField]
        private Animator m_anime;

        protected Action m_finishDel;

        private AnimatorHelper m_animeHelper;

        public AnimatorBase()
        { 
        }

        public GameObject Obj { get { return m_anime.gameObject; } }

        /// <summary>
        /// アニメーションヘルパー
        /// </summary>
        public AnimatorHelper Anime
        {
            get
            {
                // The helper is fetched once and reused for later plays.
                if (m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_anime);
                }
                return m_animeHelper;
            }
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        protected void onFinish()
        {
            // A null callback, the default for In, Out, On and Off, is skipped.
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }
}
