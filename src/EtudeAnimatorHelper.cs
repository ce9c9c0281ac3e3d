/*
 * Plays named states on one Animator through AnimatorHelper and passes along the finish and update
 * delegates. In, On and Out use fixed state names, and Out also hides the object.
 */
using UnityEngine;

/// <summary>
/// Aminationのイベント取得用
/// </summary>
public class EtudeAnimatorHelper : MonoBehaviour
{
    [SerializeField]
    private Animator m_animator = null;

    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        Play("In", finishDel, updateDel);
    }

    public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        Play("On", finishDel, updateDel);
    }

    public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
    {
        // The finish delegate is wrapped so the object is deactivated when the Out state ends,
        // before the caller's delegate runs.
        GameObjectDelegate del = (GameObject go) =>
        {
            gameObject.SetActive(false);
            if (finDel != null) { finDel.Invoke(go); }
        };
        Play("Out", del, updateDel);
    }

    public void Play(string animeName, GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
    {
        AnimatorHelper.Get(m_animator).Stop();
        AnimatorHelper.Get(m_animator).Play(animeName, finDel, updateDel);
    }
}
