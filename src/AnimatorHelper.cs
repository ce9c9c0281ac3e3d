/*
 * Plays one Animator state on layer 0 and watches it each LateUpdate through a Procedure whose
 * Func is set to procPlay. A non-looping state ends once its normalized time reaches 1; Stop then
 * clears all state, and only after that is the finish delegate called. A looping state hands
 * procLoop to the procedure, which only reports updates and never finishes. Get attaches the
 * helper on demand, and PlayAll joins several helpers' finish callbacks into one.
 */
using System.Collections.Generic;
using UnityEngine;

/*==========================================================================================
* Class :   AnimatorHelper
* Data :    2021/05/14
* Brief :   Animator再生ヘルパー
*==========================================================================================
*/

public class AnimatorHelper
    : MonoBehaviour
{
    // Animator
    public Animator Animator { get; set; }

    // 再生フェーズ
    private Procedure m_proc = new Procedure();

    // 終了デリゲート
    private GameObjectDelegate m_finishDelegate;

    // 更新デリゲート
    private GameObjectDelegate m_updateDelegate;

    // アニメーション名
    private string m_animeName;

    //プレイフラグ
    public bool IsPlay { get { return m_proc.Func != null && gameObject.activeInHierarchy; } }

    /*
    =================================================
        インスタンス所得
    =================================================
    */
    public static AnimatorHelper Get(GameObject go)
    {
        // GamObjectを持ったコンポーネント
        AnimatorHelper animatorHelper = go.GetComponent<AnimatorHelper>();
        // An existing helper is reused. A new one is added only when the object has an Animator,
        // so null means there is no Animator. The Animator property is set here because nothing
        // else in this class assigns it.
        if (animatorHelper == null)
        {
            // Animatorを持っていない
            Animator animator = go.GetComponent<Animator>();
            if (animator == null)
            {
                // Animator持ってない
                return null;
            }
            // Animatorを持っていたので追加
            animatorHelper = go.AddComponent<AnimatorHelper>();
            animatorHelper.Animator = animator;
        }

        return animatorHelper;
    }

    /// <summary>
    /// Unlike the GameObject overload, this one adds a helper without further checks. The animator
    /// itself must not be null, because its gameObject is read before any test.
    /// </summary>
    public static AnimatorHelper Get(Animator animator)
    {
        // GamObjectを持ったコンポーネント
        GameObject animatorGameObject = animator.gameObject;
        if (animatorGameObject == null)
        {
            return null;
        }

        AnimatorHelper animatorHelper = animatorGameObject.GetComponent<AnimatorHelper>();
        if (animatorHelper == null)
        {
            // Animatorを持っていたので追加
            animatorHelper = animatorGameObject.AddComponent<AnimatorHelper>();
            animatorHelper.Animator = animator;
        }

        return animatorHelper;
    }

    //--------------------------------------------------
    /// <summary>
    /// 消えたときに実行される
    /// </summary>
    //--------------------------------------------------
    void OnDestroy()
    {
        // 登録を解除
        m_finishDelegate = null;
    }

    //--------------------------------------------------
    /// <summary>
    /// 毎フレーム更新
    /// </summary>
    //--------------------------------------------------
    void LateUpdate()
    {
        // Runs the current phase once per frame, after the frame's Update calls. Unity skips
        // LateUpdate while the component is disabled or inactive.
        m_proc.Update();
    }

    #region Member

    //--------------------------------------------------
    /// <summary>
    /// 再生
    /// </summary>
    /// <param name="stateName">ステート名</param>
    /// <param name="finishDel">終了通知</param>
    //--------------------------------------------------
    public void Play(string stateName, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // Normalized time 0 starts the state from its beginning.
        Play(stateName, 0.0f, finishDel, updateDel);
    }

    //--------------------------------------------------
    /// <summary>
    /// 再生
    /// </summary>
    /// <param name="stateName">ステート名</param>
    /// <param name="finishDel">終了通知</param>
    //--------------------------------------------------
    public void Play(string stateName, float normalizedTime, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        // 再生中チェック
        App.Assert(
            !(m_proc.Func != null && m_finishDelegate != null),
            m_animeName + "が再生中でfinishDelが登録されている, Stop()を呼んで停止するか再生終了を待つべき. animeName:" + stateName);
        // A running play that has a finish delegate is never replaced; a later Play just returns.
        // A running play without one may be overridden.
        if (m_proc.Func != null && m_finishDelegate != null)
        {
            return;
        }

        // Animator制御
        m_animeName = stateName;
        // Layer 0 is given full weight so the state shows; Stop sets it back to 0.
        Animator.SetLayerWeight(0, 1.0f);
        Animator.Play(stateName, 0, normalizedTime);

        // コールバック登録
        if (finishDel != null)
        {
            m_finishDelegate = finishDel;
        }

        // A null updateDel keeps any update delegate from a play being replaced, because only Stop
        // clears it.
        if (updateDel != null)
        {
            m_updateDelegate = updateDel;
        }

        // 再生フェーズ
        m_proc.Func = procPlay;
    }

    //--------------------------------------------------
    /// <summary>
    /// 停止
    /// 停止が呼ばれたときは終了通知はしない
    /// </summary>
    //--------------------------------------------------
    public void Stop()
    {
        // Clears the phase, so IsPlay turns false. Both delegates are dropped without being
        // called.
        Animator.SetLayerWeight(0, 0.0f);
        m_proc.Func = null;
        m_finishDelegate = null;
        m_updateDelegate = null;
    }

    #endregion

    #region Private

    //--------------------------------------------------
    /// <summary>
    /// Animationを再生
    /// </summary>
    //--------------------------------------------------
    void procPlay()
    {
        // 終了通知チェック
        AnimatorStateInfo animatorStateInfo = Animator.GetCurrentAnimatorStateInfo(0);
        // Nothing is reported while layer 0's current state is not m_animeName, for example on
        // frames before Animator.Play has taken effect.
        if (!animatorStateInfo.IsName(m_animeName))
        {
            return;
        }

        // ループの場合
        if (animatorStateInfo.loop)
        {
            // Looping states never reach the end branch below, so their finish delegate is never
            // called from here.
            m_proc.FuncUpdate = procLoop;
            return;
        }

        // normalizedTime counts played cycles: 0.5 is half way, and 1.0 is the end of a
        // non-looping state.
        if (animatorStateInfo.normalizedTime >= 1.0f)
        {
            // 終了コールバック
            GameObjectDelegate finishDel = m_finishDelegate;
            Stop();
            if (finishDel != null)
            {
                finishDel(gameObject);
            }
        }
        else
        {
            // The update callback fires only on frames before the end; the finishing frame calls
            // only the finish delegate.
            if (m_updateDelegate != null)
            {
                m_updateDelegate(gameObject);
            }
        }
    }

    //--------------------------------------------------
    /// <summary>
    /// ループ時の処理
    /// </summary>
    //--------------------------------------------------
    void procLoop()
    {
        if (m_updateDelegate != null)
        {
            m_updateDelegate(gameObject);
        }
    }

    //--------------------------------------------------
    /// <summary>
    /// 終了イベント
    /// アニメーション終了時のイベント
    /// </summary>
    //--------------------------------------------------
    void OnEndEvent()
    {
    }

    #endregion

    #region ヘルパ関数
    //--------------------------------------------------
    /// <summary>
    /// 再生
    /// </summary>
    /// <param name="stateName">ステート名</param>
    /// <param name="finishDel">終了通知</param>
    //--------------------------------------------------
    public static void PlayAll(string stateName, System.Action finishDel, List<AnimatorHelper> args)
    {
        // finishCount is shared through the closure, so finishDel runs when the last helper
        // reports. With three helpers, the third finish call invokes it. With an empty list
        // nothing plays and finishDel never runs. A helper whose Play returns early never reports,
        // so finishDel would not run either.
        int finishCount = 0;
        int argsCount = args.Count;

        GameObjectDelegate finished = (obj) =>
        {
            if (++finishCount < argsCount) return;
            finishDel?.Invoke();
        };

        for (int i = 0; i < argsCount; ++i)
        {
            var arg = args[i];
            // Every helper gets the same shared callback and no update delegate.
            arg.Play(stateName, finished);
        }
    }
    #endregion
}
