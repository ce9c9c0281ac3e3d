/*
 * Two-state filter button: m_state is either Off or On, and every state change also swaps the
 * button sprite to the one numbered by that state. Change(bool) sets the state directly, while
 * Change(Action<bool>) only registers a click handler that flips the state and reports the new
 * value. AnimatorObject plays the named In, Out, On and Off clips and runs one stored callback
 * when a clip ends.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuTitleListMainFilter {
  #region    構造体

  /// <summary>
  /// Formatted with the state's int value, so Off gives "Mn_BtnFilter_0" and On gives
  /// "Mn_BtnFilter_1".
  /// </summary>
  private readonly string FilterBtnSpriteName = "Mn_BtnFilter_{0:0}";


  /// <summary>
  /// 状態
  /// </summary>
  public enum State {
    Off = 0,
    On
  }

  #endregion


  #region    Editing

  [SerializeField]
  private AnimatorObject m_anim;


  [SerializeField]
  private CommonButton btn;

  public bool Effect {
    get {
      return m_state == State.On;
    }
  }


  private State m_state;


  #endregion

  #region    //===<Animation>

  public void In(Action finish_ = null) {
    m_anim.In(finish_);
  }

  public void Out(Action finish_ = null) {
    m_anim.Out(finish_);
  }

  [Serializable]
  public class AnimatorObject {
    [SerializeField]
    Animator m_anime;

    AnimatorHelper m_animeHelper;

    /// <summary>
    /// The helper is fetched on first use and cached in m_animeHelper after that.
    /// </summary>
    public AnimatorHelper Anime => m_animeHelper = m_animeHelper == null ? AnimatorHelper.Get(m_anime) : m_animeHelper;

    /// <summary>
    /// Only one callback is stored, so a second Play before the first clip ends replaces it, and
    /// whichever clip ends first runs the newer callback.
    /// </summary>
    Action m_finishDel = null;

    public void In(Action finishDel = null) {
      m_finishDel = finishDel;
      Anime.Play("In", (GameObject go) => {
        onFinish();
      });
    }

    public void Out(Action finishDel = null) {
      m_finishDel = finishDel;
      Anime.Play("Out", (GameObject go) => {
        onFinish();
      });
    }

    public void On(Action finishDel = null) {
      m_finishDel = finishDel;
      Anime.Play("On", (GameObject go) => {
        onFinish();
      });
    }

    public void Off(Action finishDel = null) {
      m_finishDel = finishDel;
      Anime.Play("Off", (GameObject go) => {
        onFinish();
      });
    }

    void onFinish() {
      if (m_finishDel != null) {
        m_finishDel();
      }
    }
  }

  #endregion
  #region    Method

  /// <summary>
  /// Forces Off and resets the sprite whatever the serialized state was.
  /// </summary>
  public void Init() {
    Change(false);
  }

  public bool IsFilter() {
    if (m_state == State.On) {
      return true;
    }
    return false;
  }

  public void Change(bool on_) {
    if (on_) {
      m_state = State.On;
    } else {
      m_state = State.Off;
    }

    btn.SetSprite(string.Format(FilterBtnSpriteName, (int)m_state));
  }

  /// <summary>
  /// Nothing changes until the button is pressed; the button state passed to the handler is
  /// ignored.
  /// </summary>
  public void Change(Action<bool> result_) {
    btn.SetDelegate((CommonButton.State state_) => {
      change(result_);
    });
  }

  /// <summary>
  /// Flips the state, e.g. Off becomes On, the sprite becomes "Mn_BtnFilter_1" and result_ receives
  /// true; result_ must not be null.
  /// </summary>
  void change(Action<bool> result_) {
    var result = false;
    if (m_state == State.Off) {
      m_state  = State.On;
      result   = true;
    } else {
      m_state = State.Off;
    }

    btn.SetSprite(string.Format(FilterBtnSpriteName, (int)m_state));
    result_(result);
  }

  #endregion
}
