/*
 * Groups two serialized animator wrappers for a map area, a mob and an exclamation mark, and each
 * wrapper plays named In, Out, On and Off states. Both share AnimatorBase, which builds an
 * AnimatorHelper around the serialized Animator on first use and stores one completion delegate.
 * Every play call overwrites that delegate before starting its state, and the callback passed to
 * Anime.Play calls onFinish. If a second play starts before the first callback runs, the first
 * callback fires the newer delegate.
 */
using UnityEngine;

/// <summary>
/// アルバイトマップ領域メイン.
/// </summary>
public class ArbeitMapAreaMain : MonoBehaviour
{
    // UI情報
    #region UI_INFO
    /// <summary>
    /// UI情報.
    /// </summary>
    [System.Serializable]
    public class UI
    {
        /// <summary>モブアニメーター.</summary>
        public MobAnimator mobAnim;

        /// <summary>エクスクラメーションマーク.</summary>
        public AnimatorObject exclMarkAnim;
    }
    #endregion

    // モブアニメータ.
    #region MOB_ANIMATOR
    [System.Serializable]
    public class MobAnimator : AnimatorBase
    {
        // メソッド.
        #region METHOD
        /// <summary>
        /// インアニメ.
        /// </summary>
        public void In(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            // The lambda ignores its argument and reads m_finishDel only when it runs, so it calls
            // whatever delegate the latest play call stored.
            Anime.Play("Mob_In", go =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// アウトアニメ.
        /// </summary>
        public void Out(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            // Same pattern as In with the Mob_Out state, and an omitted finishDel clears any
            // delegate stored earlier.
            Anime.Play("Mob_Out", go =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// オンアニメ.
        /// </summary>
        public void On(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            Anime.Play("Mob_On", go =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// オフアニメ.
        /// </summary>
        public void Off(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            // Off follows the same overwrite-then-play order as the other three methods.
            Anime.Play("Mob_Off", go =>
            {
                this.onFinish();
            });
        }
        #endregion
    }

    /// <summary>モブアニメータ.</summary>
    public MobAnimator Mob
    {
        get
        {
            // Needs m_ui assigned in the inspector, because the field starts as null.
            return m_ui.mobAnim;
        }
    }
    #endregion

    // アニメーションオブジェクト.
    #region ANIMATION_OBJECT
    /// <summary>
    /// アニメーションオブジェクト.
    /// </summary>
    [System.Serializable]
    public class AnimatorObject : AnimatorBase
    {
        // メソッド.
        #region METHOD
        /// <summary>
        /// インアニメ.
        /// </summary>
        public void In(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            // Unlike MobAnimator, these state names carry no Mob_ prefix, so the same wrapper fits
            // any Animator that has plain In, Out, On and Off states.
            Anime.Play("In", go =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// アウトアニメ.
        /// </summary>
        public void Out(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            Anime.Play("Out", go =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// オンアニメ.
        /// </summary>
        public void On(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            Anime.Play("On", go =>
            {
                this.onFinish();
            });
        }

        /// <summary>
        /// オフアニメ.
        /// </summary>
        public void Off(System.Action finishDel = null)
        {
            // 終了デリゲイト.
            m_finishDel = finishDel;
            Anime.Play("Off", go =>
            {
                this.onFinish();
            });
        }
        #endregion
    }

    /// <summary>エクスクラメーションマーク.</summary>
    public AnimatorObject Mark
    {
        get
        {
            // Returns the serialized exclamation mark wrapper and depends on m_ui being assigned.
            return m_ui.exclMarkAnim;
        }
    }
    #endregion

    // アニメーター基底.
    #region ANIMATOR_BASE
    /// <summary>
    /// アニメーター基底.
    /// </summary>
    [System.Serializable]
    public class AnimatorBase
    {
        // メンバ.
        #region MEMBER
        [SerializeField]
        private Animator m_anime = null;
        /// <summary>
        /// Not serialized, so it is built on the first access to Anime and then reused by later
        /// plays.
        /// </summary>
        private AnimatorHelper m_animeHelper = null;

        /// <summary>終了時デリゲイト</summary>
        protected System.Action m_finishDel;
        #endregion

        /// <summary>オブジェクト</summary>
        public GameObject Obj
        {
            get
            {
                // Depends on m_anime being assigned in the inspector, because it defaults to null.
                return m_anime.gameObject;
            }
        }

        /// <summary>アニメーター.</summary>
        public AnimatorHelper Anime
        {
            get
            {
                // The first access calls AnimatorHelper.Get, and later accesses return the cached
                // helper without calling it again.
                if (m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_anime);
                }
                return m_animeHelper;
            }
        }

        /// <summary>
        /// 終了時の処理.
        /// </summary>
        protected void onFinish()
        {
            // A null delegate, which is the default when finishDel is omitted, makes completion a
            // no-op.
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }
    #endregion

    /// <summary>UI情報.</summary>
    [SerializeField]
    private UI m_ui = null;
}
