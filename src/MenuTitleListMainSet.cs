/*
 * Shows the player's current main and sub title images. Change reads title_id and title_id2 from
 * SysUser and fills the slot whose index equals the Type value (Main 0, Sub 1). A title id loads
 * its texture through SysPath.GetTitle under the "TitleList" tag, and a null id clears the slot.
 * m_list therefore needs at least two entries; the In and Out animations run through the nested
 * AnimatorObject.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuTitleListMainSet {
  public enum Type {
    Main = 0,
    Sub
  }

  #region    Editing

  [SerializeField]
  UILabel m_title;

  [SerializeField]
  AnimatorObject m_anim;

  [SerializeField]
  Set[] m_list;

  [Serializable]
  public class Set {
    public UILabel title;
    public UITexture texture;

    public void SetTitle(string title_) {
      title.text = title_;
    }

    public void SetTexture(Texture texture_) {
      texture.mainTexture = texture_;
    }
  }

  [Serializable]
  public class AnimatorObject {
    [SerializeField]
    Animator m_anime;

    AnimatorHelper m_animeHelper;

    public AnimatorHelper Anime => m_animeHelper = m_animeHelper == null ? AnimatorHelper.Get(m_anime) : m_animeHelper;
    /// <summary>
    /// Only one finish callback is kept, so a second Play before the first clip ends replaces it.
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

  #region    //===<Animation>

  public void In(Action finish_ = null) {
    m_anim.In(finish_);
  }

  public void Out(Action finish_ = null) {
    m_anim.Out(finish_);
  }

  #endregion
  #region    //===<Click>

  /// <summary>
  /// Refreshes both slots from the user's current ids, main first.
  /// </summary>
  public void Change() {
    change(SysUser.Instance.title_id, Type.Main);
    change(SysUser.Instance.title_id2, Type.Sub);
  }

  void change(int? titleId_, Type type_) {
    var idx = (int)type_;
    if (titleId_.HasValue) {
      var titleId = titleId_.Value;
      // The texture is assigned directly here; Set.SetTexture is not used on this path.
      m_list[idx].texture.mainTexture = AppResourceManager.Load<Texture>(SysPath.GetTitle(titleId), "TitleList");
    } else {
      m_list[idx].texture.mainTexture = null;
    }
  }

  #endregion
}
