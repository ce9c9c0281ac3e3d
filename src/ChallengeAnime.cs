/*
 * Plays the In, Out, On and Off states of a panel's Animator through a lazily created
 * AnimatorHelper, and ties In and Out to the global input blocker.
 */
using UnityEngine;

public class ChallengeAnime : MonoBehaviour
{
    [SerializeField]
    protected Animator m_animeMain;

    protected AnimatorHelper m_anime;

    public void In(GameObjectDelegate finishDel = null)
    {
        this.play("In", finishDel);
    }

    public void Out(GameObjectDelegate finishDel = null)
    {
        this.play("Out", finishDel);
    }

    public void On(GameObjectDelegate finishDel = null)
    {
        this.play("On", finishDel);
    }

    public void Off(GameObjectDelegate finishDel = null)
    {
        this.play("Off", finishDel);
    }

    private void play(string stateName, GameObjectDelegate finishDel = null)
    {
        if (this.m_anime == null)
        {
            this.m_anime = AnimatorHelper.Get(this.m_animeMain);
        }
        // Starting any state stops a running one and lowers the blocker, so an interrupted Out
        // does not leave input locked.
        if (this.m_anime.IsPlay)
        {
            this.m_anime.Stop();
            AppUICollider.Off();
        }
        // Out blocks input from the moment it starts, after any interrupted animation's release.
        if (stateName == "Out")
        {
            AppUICollider.On();
        }
        // In never raises the blocker and only lowers it once the animation ends, while Out leaves
        // it raised after finishing.
        GameObjectDelegate gameObjectDelegate = delegate(GameObject go)
        {
            if (stateName == "In")
            {
                AppUICollider.Off();
            }
            if (finishDel != null)
            {
                finishDel(go);
            }
        };
        // On and Off receive the caller's delegate directly and do not touch the blocker.
        if (stateName == "On" || stateName == "Off")
        {
            this.m_anime.Play(stateName, 1f, finishDel, null);
        }
        else
        {
            this.m_anime.Play(stateName, gameObjectDelegate, null);
        }
    }
}
