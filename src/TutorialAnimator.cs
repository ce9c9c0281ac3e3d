/*
 * Base component that plays the named states In, Out, On and Off on a serialized Animator through
 * an AnimatorHelper. It holds the UI collider on while an animation runs and releases it when the
 * animation's callback fires. Subclasses hook their own setup through onAwake, which runs after
 * the helper exists.
 */
using System;
using UnityEngine;

public class TutorialAnimator : MonoBehaviour
{
  [SerializeField]
  private Animator m_anime;
  private AnimatorHelper m_animeHelper;

  private void Awake()
  {
    this.m_animeHelper = AnimatorHelper.Get(this.m_anime);
    this.onAwake();
  }

  protected virtual void onAwake()
  {
  }

  public void Stop()
  {
    // The collider is released only if an animation was actually playing, so calling Stop while
    // idle leaves it alone.
    if (!this.m_animeHelper.IsPlay)
      return;
    this.m_animeHelper.Stop();
    AppUICollider.Off();
  }

  public void In(Action finishDel = null)
  {
    this.play("In", finishDel);
  }

  public void Out(Action finishDel = null)
  {
    this.play("Out", finishDel);
  }

  public void On(Action finishDel = null)
  {
    this.play("On", finishDel);
  }

  public void Off(Action finishDel = null)
  {
    this.play("Off", finishDel);
  }

  private void play(string animeName, Action finishDel)
  {
    // The running animation is stopped first so that its collider hold is released before the new
    // one starts.
    this.Stop();
    AppUICollider.On();
    GameObjectDelegate callback = (GameObjectDelegate) (go =>
    {
      AppUICollider.Off();
      if (finishDel == null)
        return;
      finishDel();
    });
    this.m_animeHelper.Play(animeName, callback);
  }
}
