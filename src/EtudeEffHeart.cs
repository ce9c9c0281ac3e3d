using UnityEngine;

/// <summary>
/// 心パーティクルをAnimatorで操作
/// </summary>
public class EtudeEffHeart : MonoBehaviour
{
    /// <summary>
    /// Animator
    /// </summary>
    [SerializeField]
    UnityEngine.Animator m_animator = null;

    /// <summary>
    /// Animatorを空にする
    /// </summary>
    public void EmptyAnimator()
    {
        m_animator.runtimeAnimatorController = null;
    }
};
