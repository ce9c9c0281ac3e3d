/*
 * Base for the voice menu's serializable parts, each driven by one animator. Init stores the owner
 * and tag and hides the part. In sets the title, shows the part and plays the In clip. Out plays
 * the Out clip, hides the part only once that clip reports completion, and then runs the caller's
 * callback. The nested AnimatorObject shows and hides the animator's object and plays named clips,
 * calling the stored callback when a clip ends, or at once when no animator is assigned.
 */
using System;
using UnityEngine;

[Serializable]
public abstract class MenuVoiceMainBase : object {
    //============================================================================================================
    // フィールド.
    //============================================================================================================
    [SerializeField]
    protected AnimatorObject m_anim;            // アニメーション.

    protected MonoBehaviour  m_mono;            // モノ.

    protected string         m_tagName;         // タグ名.


    //============================================================================================================
    // パブリック.
    //============================================================================================================
    /// <summary>
    /// セットアップ.
    /// </summary>
    public abstract void SetUp(Action finish_, int charaId_ = -1);

    /// <summary>
    /// イン.
    /// </summary>
    public virtual void In(Action finish_ = null) {
        // The part is activated before the In clip starts, so the animator's object is active
        // while the clip plays.
        this.setTitle();

        this.active(true);
        this.m_anim.In(finish_);
    }

    /// <summary>
    /// アウト.
    /// </summary>
    public virtual void Out(Action finish_ = null) {
        // Hiding waits for the Out clip's completion; finish_ may be null.
        this.m_anim.Out(delegate {

            this.active(false);

            if (finish_ != null) {
                finish_();
            }
        });
    }

    /// <summary>
    /// 表示しているか.
    /// </summary>
    protected virtual void active(bool on_) {
        this.m_anim.Active(on_);
    }

    /// <summary>
    /// タイトル設定.
    /// </summary>
    protected virtual void setTitle() {}

    /// <summary>
    /// 表示しているか判定.
    /// </summary>
    protected bool isActive() {
        return this.m_anim.IsActive();
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    public virtual void Init(MonoBehaviour mono_, string tagName_) {
        // Hides the part here, so it stays hidden until In is called.
        m_mono = mono_;
        m_tagName = tagName_;
        this.active(false);
    }



    [Serializable]
    protected class AnimatorObject {
        //============================================================================================================
        // フィールド.
        //============================================================================================================

        /// アニメーター.
        [SerializeField]
        private Animator m_anime;

        /// 完了コールバック.
        protected Action m_finishDel;

        /// キャッシュしておく.
        private AnimatorHelper m_animeHelper;

        // ------------------------------------------------
        // ----------------- パブリック

        /// <summary>
        /// 表示非表示.
        /// </summary>
        public void Active(bool on_) {
            // Active and IsActive use m_anime with no null check, so the Animator must be assigned
            // even though play tolerates a missing one.
            this.m_anime.gameObject.SetActive(on_);
        }

        /// <summary>
        /// 表示判定.
        /// </summary>
        public bool IsActive() {
            return this.m_anime.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// play.
        /// </summary>
        private void play(string clipName_, Action finish_) {
            // Stores the callback first; with no animator, the callback fires at once. Each call
            // replaces the callback of any earlier call.
            m_finishDel = finish_;

            AnimatorHelper helper = this.helper;

            if (helper == null) {
                this.onFinish();
                return;
            }

            helper.Play(clipName_, delegate(GameObject go) { this.onFinish(); }, null);
        }

        /// <summary>
        /// ヘルパー.
        /// </summary>
        private AnimatorHelper helper {
            // Builds the helper once and then returns the cached one. Unlike the list item's
            // version, it neither checks whether the object is active nor stops the cached helper
            // before reuse.
            get {
                if (this.m_anime == null) return null;
                if (this.m_animeHelper == null) {
                    this.m_animeHelper = AnimatorHelper.Get(this.m_anime);
                }
                return this.m_animeHelper;
            }
        }

        /// <summary>
        /// イン.
        /// </summary>
        public void In(Action finishDel = null) {
            this.play("In", finishDel);
        }

        /// <summary>
        /// アウト.
        /// </summary>
        public void Out(Action finishDel = null) {
            this.play("Out", finishDel);
        }

        /// <summary>
        /// 押されている.
        /// </summary>
        /// <param name="finishDel"></param>
        public void On(Action finishDel = null) {
            this.play("On", finishDel);
        }

        /// <summary>
        /// 押されていない.
        /// </summary>
        public void Off(Action finishDel = null) {
            this.play("Off", finishDel);
        }

        /// <summary>
        /// 終了時に呼んで下さい.
        /// </summary>
        protected void onFinish() {
            if (m_finishDel != null) {
                this.m_finishDel();
            }
        }
    }
}
