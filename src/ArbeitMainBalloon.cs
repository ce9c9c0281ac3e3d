/*
 * Drives a pair of speech balloons, left and right, that share animation and text handling. Each
 * Balloon inherits Animator-driven In, Out, On and Open plays from AnimatorObject and can set its
 * label text. The outer class sends each animation call to both balloons but passes the caller's
 * finish callback only to the right one. Talk text comes from the character talk data on the
 * ArbeitDataManager singleton and is written to both labels.
 */
using UnityEngine;

/// <summary>
/// バルーン共通制御
/// </summary>
[System.Serializable]
public class ArbeitMainBalloon {

    /// <summary>
    /// バルーンの制御情報
    /// </summary>
    [System.Serializable]
    public class Balloon : AnimatorObject
    {
        // バルーン
        public GameObject obj;

        // ラベル
        public UILabel label;

        /// <summary>
        /// ラベルセット
        /// </summary>
        public void Set(string label_)
        {
            label.text = label_;
        }
    }

    /// <summary>
    /// アニメ制御
    /// </summary>
    [System.Serializable]
    public class AnimatorObject
    {
        /// <summary>
        /// Animator assigned in the inspector; it is wrapped into m_animeHelper the first time
        /// Anime is read.
        /// </summary>
        [UnityEngine.SerializeField]
        private Animator m_anime;

        // アニメ制御ヘルパー
        private AnimatorHelper m_animeHelper;

        /// <summary>
        /// All play methods share this one callback slot, and each call overwrites it. Only the
        /// most recent delegate is kept, and whichever play finishes next invokes what is stored at
        /// that moment.
        /// </summary>
        private System.Action m_finishDel;

        /// <summary>
        /// アニメ制御：取得時に再生中のアニメを停止する
        /// </summary>
        public AnimatorHelper Anime
        {
            // Every read stops the helper, so each In, Out, On or Open call halts whatever this
            // animator was playing before it starts its own state.
            get
            {
                if (m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_anime);
                }
                m_animeHelper.Stop();
                return m_animeHelper;
            }
        }

        /// <summary>
        /// Plays the In state from the given normalized time instead of from the start; for
        /// example, 0.5 begins halfway through.
        /// </summary>
        public void In(float normalizedTime_, System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("In", normalizedTime_, (GameObject go) => { onFinish(); }, null);
        }

        public void In(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("In", (GameObject go) => { onFinish(); }, null);
        }

        public void Out(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Out", (GameObject go) => { onFinish(); }, null);
        }

        public void On(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("On", (GameObject go) => { onFinish(); }, null);
        }

        public void Open(System.Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Play("Off", (GameObject go) => { onFinish(); }, null);
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void onFinish()
        {
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }
    }

    // 左バルーン
    public Balloon left;

    // 右バルーン
    public Balloon right;

    /// <summary>
    /// 共通アニメ：IN
    /// </summary>
    public void In(System.Action finish_ = null)
    {
        // The left balloon gets no callback, so finish_ fires when the right balloon's In
        // animation ends.
        left.In();
        right.In(finish_);
    }

    /// <summary>
    /// 共通アニメ：IN：State指定バージョン
    /// </summary>
    public void In(float normalizedTime_, System.Action finish_ = null)
    {
        // Both balloons start from the same normalized time, so they stay in step.
        left.In(normalizedTime_);
        right.In(normalizedTime_, finish_);
    }

    /// <summary>
    /// 共通アニメ：OUT
    /// </summary>
    public void Out(System.Action finish_ = null)
    {
        left.Out();
        right.Out(finish_);
    }

    /// <summary>
    /// 話しかけ情報セット
    /// </summary>
    public void SetTalkStart()
    {
        // データ進行状況 : 開始吹き出し
        var x = MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk;

        set(x.StartLeftTalk, x.StartRightTalk);
    }

    /// <summary>
    /// 話しかけ情報セット
    /// </summary>
    public void SetTalkEnd()
    {
        // データ進行状況 : 終了吹き出し
        var x = MonoSingleton<ArbeitDataManager>.Instance.Chara.Talk;

        set(x.EndLeftTalk, x.EndRightTalk);
    }

    private void set(string left_, string right_)
    {
        left.Set(left_);
        right.Set(right_);
    }
}
