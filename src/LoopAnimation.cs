/*
 * Keeps a looping Animator in phase with others that share the same loop length. When enabled, it
 * registers its current state's length with a LoopAnimationManager. It then replays that state
 * every frame at the manager's shared time for that length. If no manager is set yet, it waits
 * until the Manager setter is next assigned.
 */
using System;
using UnityEngine;

public class LoopAnimation : MonoBehaviour
{
    Animator m_anime;
    LoopAnimationManager m_manager;
    Action onManagerSet;// マネージャークラス登録後に設定されていなかった場合の終了処理.

    public LoopAnimationManager Manager
    {
        get
        {
            return m_manager;
        }
        // Each assignment runs onManagerSet, which is how a late-arriving manager starts the loop.
        set
        {
            m_manager = value;

            if (onManagerSet != null)
            {
                onManagerSet();
            }
        }
    }

    Procedure m_proc = new Procedure();// 終了処理

    void Awake()
    {
        m_anime = GetComponent<Animator>();
    }

    public void Init(LoopAnimationManager manager)
    {
        Manager = manager;
    }

    void OnEnable()
    {
        // ループ出ないアニメーションは終わり
        if (m_anime.GetCurrentAnimatorStateInfo(0).loop == false)
        {
            // Destroy removes this component (at the end of the frame) when the current state does
            // not loop.
            Destroy(this);
        }

        // マネージャが設定されていたらすぐに登録.
        if ((m_manager) != null)
        {
            // Syncing once immediately means the first visible frame is already in phase, before
            // Update starts repeating it.
            synchronism();
            registration();
            m_proc.Func = synchronism;
        }
        else
        {
            // 登録されていなかったらonManagerSetでアニメーションが再生されるまで待機.
            onManagerSet += () =>
            {
                registration();
                m_proc.Func = synchronism;
            };
        }
    }
    void OnDisable()
    {
        // 終了処理
        m_proc.Func = null;
    }

    void Update()
    {
        m_proc.Update();
    }

    void registration()
    {
        Manager.SetLoopPattern(m_anime);
    }
    
    /// <summary>
    /// 再生時間を合わせる.
    /// 途中から表示された時も、滑らかに進行するため.
    /// </summary>
    void synchronism()
    {
        // 同一ループは時間を同期させる.
        float time = Manager.GetCurrentTime(m_anime);
        var info = m_anime.GetCurrentAnimatorStateInfo(0);

        // Converts shared seconds to the 0 to 1 range that Play expects. Example: a shared time of
        // 0.5 s on a 2 s clip gives 0.25.
        float normalizedTime = time / info.length;
        m_anime.Play(info.shortNameHash, -1, normalizedTime);
    }
}
