/*
 * Cursor built on TutorialAnimator. It drives a second Animator for the cursor's own states
 * without completion callbacks and toggles a control-collider object. It shows or hides itself
 * through the base On and Off animations.
 */
using System;
using UnityEngine;

public class TutorialCursor : TutorialAnimator
{
  [SerializeField]
  private Animator m_animeCursor;
  [SerializeField]
  private GameObject m_base;
  [SerializeField]
  private GameObject m_sdw;
  [SerializeField]
  private GameObject m_ctrlCol;
  /// <summary>
  /// Separate from the base class's helper: this one drives m_animeCursor, while the base helper
  /// drives m_anime.
  /// </summary>
  private AnimatorHelper m_animeHelper;

  protected override void onAwake()
  {
    this.m_animeHelper = AnimatorHelper.Get(this.m_animeCursor);
  }

  public void Play(string animeName)
  {
    this.m_animeHelper.Play(animeName, (GameObjectDelegate) null);
  }

  public void EnableCol(bool enable)
  {
    this.m_ctrlCol.SetActive(enable);
  }

  public void EnableCursor(bool enable)
  {
    if (enable)
      this.On((Action) null);
    else
      this.Off((Action) null);
  }
}
