/*
 * Init attaches a LoopAnimation to every Animator found under this object (the callback returns
 * true to continue), reusing one that already exists. It hands each the manager. A null argument
 * keeps the previously assigned m_manager.
 */
using UnityEngine;

public class LoopAnimationItem : MonoBehaviour
{
    public LoopAnimationManager m_manager;

    public void Init(LoopAnimationManager manager = null)
    {
        if (manager != null)
        {
            m_manager = manager;
        }

        gameObject.SetComponentsInChildren<Animator>(true, anime =>
        {
            var loopAnime = anime.gameObject.GetComponent<LoopAnimation>();
            if (loopAnime == null)
            {
                loopAnime = anime.gameObject.AddComponent<LoopAnimation>();
            }

            loopAnime.Init(m_manager);

            return true;
        });
    }
}
