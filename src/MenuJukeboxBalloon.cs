/*
 * Shows and hides the balloon with its In and Out animator states. OnAwake must run first, because
 * In and Out use the helper it creates. Stop is called before Play so that a running clip is cut
 * off.
 */
using UnityEngine;

public class MenuJukeboxBalloon : MonoBehaviour
{
    /** アニメーター */
    [SerializeField]
    Animator m_animator;

    /** アニメーターヘルパー */
    private AnimatorHelper m_animatorHelper;

    public void OnAwake()
    {
        m_animatorHelper = AnimatorHelper.Get(m_animator);
    }

    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        gameObject.SetActive(true);

		GameObjectDelegate onFinished = (GameObject go) =>
		{
            if (finishDel != null) finishDel(go);
		};

        m_animatorHelper.Stop();
        m_animatorHelper.Play("In", onFinished, updateDel);
    }

    public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
    {

        GameObjectDelegate onFinished = (GameObject go) =>
        {
            // The object is deactivated only when the Out animation completes, whereas In
            // activates it before playing.
            gameObject.SetActive(false);

            if (finDel != null) finDel(go);
        };

        m_animatorHelper.Stop();
        m_animatorHelper.Play("Out", onFinished, updateDel);
    }
}
