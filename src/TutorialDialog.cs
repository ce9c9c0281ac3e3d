/*
 * Paged tutorial guide made of an optional picture area (Upper), a text area with page counter and
 * buttons (Lower), and a dimming filter. All three animate through AnimetorObject. Setup takes the
 * pages and an optional linked UI object; In shows the current page and may store a screen type.
 * With a stored screen type, closing first reports it through SysRequestTutorial.SetSub. Closing
 * then animates the parts out and either shows the linked UI until the filter is clicked, or
 * finishes directly. onFinish hides the panel and runs the stored callback once.
 */
using PrideRia;
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialDialog : MonoBehaviour
{
  private const int OnColorIndex = 0;
  private const int OffColorIndex = 1;
  [SerializeField]
  private TutorialDialog.AnimetorObject m_filter;
  [SerializeField]
  private TutorialDialog.Lower m_lower;
  [SerializeField]
  private TutorialDialog.Upper m_upper;
  [SerializeField]
  private GameObject m_link;
  private int m_page;
  private List<TutorialDialog.Guide> m_guides;
  private Action m_finishDel;
  private AnimatorHelper m_animeUI;
  private bool m_isFilter;
  private TutorialSubDef.ScreenType m_type;
  private bool m_isSendRequest;

  public GameObject Link
  {
    get
    {
      return this.m_link;
    }
  }

  /// <summary>
  /// guides needs at least one entry, because page m_page is read at once. If that page has no
  /// texture, Upper is hidden, and it then stays hidden even when later pages set textures.
  /// </summary>
  public void Setup(List<TutorialDialog.Guide> guides, GameObject ui)
  {
    this.gameObject.SetActive(false);
    this.m_guides = guides;
    this.m_link = ui;
    if ((UnityEngine.Object) this.m_link != (UnityEngine.Object) null)
    {
      this.m_link.SetActive(false);
      this.m_animeUI = AnimatorHelper.Get(this.m_link);
    }
    this.m_lower.Init(new Action(this.onClose), new Action(this.onNext), new Action(this.onBack));
    TutorialDialog.Guide guide = this.m_guides[this.m_page];
    if (!((UnityEngine.Object) guide.texture == (UnityEngine.Object) null))
      return;
    this.m_upper.Self.SetActive(false);
  }

  private void setPage()
  {
    TutorialDialog.Guide guide = this.m_guides[this.m_page];
    int count = this.m_guides.Count;
    // Pages are shown 1-based, so page index 0 of 3 reads "1/3".
    this.m_lower.SetPage(this.m_page + 1, count);
    this.m_lower.Text = guide.text;
    if ((UnityEngine.Object) guide.texture != (UnityEngine.Object) null)
      this.m_upper.Image = guide.texture;
    // Next is disabled on the last page and Back on the first. Select also turns off the button's
    // collider, so onNext and onBack cannot go out of range.
    this.m_lower.SelectNext = this.m_page + 1 != count;
    this.m_lower.SelectBack = this.m_page > 0;
  }

  private void onFinish()
  {
    this.gameObject.SetActive(false);
    if (this.m_finishDel == null)
      return;
    // The callback is cleared before it runs, so a callback that calls In again keeps the new one
    // it sets.
    Action finishDel = this.m_finishDel;
    this.m_finishDel = (Action) null;
    finishDel();
  }

  private void onClose()
  {
    // With a screen type stored, close runs only after the server answers OK; on an error, a
    // network error dialog opens and the panel stays up.
    if (this.m_isSendRequest)
      this.request();
    else
      this.close();
  }

  private void onNext()
  {
    ++this.m_page;
    this.setPage();
  }

  private void onBack()
  {
    --this.m_page;
    this.setPage();
  }

  private void close()
  {
    if (this.m_upper.Self.activeSelf)
      this.m_upper.Out((Action) null);
    if ((UnityEngine.Object) this.m_link != (UnityEngine.Object) null)
    {
      this.m_lower.Out(new Action(this.onUI));
    }
    else
    {
      this.m_lower.Out(new Action(this.onFinish));
      if (this.m_isFilter)
        this.m_filter.Out((Action) null);
    }
  }

  /// <summary>
  /// Shows the linked UI over the filter. Clicking the filter animates both out, and onFinish runs
  /// when the filter's Out ends.
  /// </summary>
  private void onUI()
  {
    this.m_link.SetActive(true);
    this.m_animeUI.Play("In", (GameObjectDelegate) null);
    this.m_filter.In();
    AppClickSoundEventClick.Get(this.m_filter.Self).onClick += (UIEventListener.VoidDelegate) (go =>
    {
      this.m_animeUI.Play("Out", (GameObjectDelegate) null);
      this.m_filter.Out(new Action(this.onFinish));
    });
  }

  /// <summary>
  /// m_page is not reset here, so reopening shows the page last viewed.
  /// </summary>
  public void In(Action finishDel, int? typeId)
  {
    this.gameObject.SetActive(true);
    this.m_finishDel = finishDel;
    if (typeId.HasValue)
    {
      this.m_isSendRequest = true;
      this.m_type = (TutorialSubDef.ScreenType) typeId.Value;
    }
    else
      this.m_isSendRequest = false;
    this.setPage();
    if (this.m_upper.Self.activeSelf)
      this.m_upper.In();
    this.m_lower.In();
    // If TutorialMainManager exists and reports IsFilter, this dialog does not play its own
    // filter. m_isFilter then stays false, so close will not animate it out either.
    if ((UnityEngine.Object) MonoSingleton<TutorialMainManager>.Instance != (UnityEngine.Object) null && MonoSingleton<TutorialMainManager>.Instance.IsFilter)
    {
      this.m_isFilter = false;
    }
    else
    {
      this.m_isFilter = true;
      this.m_filter.In();
    }
  }

  private void request()
  {
    SysRequestTutorial.SetSub(this.m_type, (Action<Comm.Api.enStatusCode>) (statusCode =>
    {
      if (Comm.Api.enStatusCode.OK != statusCode)
      {
        DialogNetworkError.OpenTop(statusCode);
      }
      else
      {
        this.close();
      }
    }));
  }

  public class Guide
  {
    public Texture texture;
    public string text;
  }

  [Serializable]
  private class AnimetorObject
  {
    [SerializeField]
    private Animator m_anime;
    private AnimatorHelper m_animeHelper;
    private Action m_finishDel;

    public GameObject Self
    {
      get
      {
        return this.m_anime.gameObject;
      }
    }

    private AnimatorHelper Anime
    {
      get
      {
        // The helper is fetched on first use and cached.
        return this.m_animeHelper ?? (this.m_animeHelper = AnimatorHelper.Get(this.m_anime));
      }
    }

    public void Stop()
    {
      this.Anime.Stop();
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

    /// <summary>
    /// Wraps finishDel so the collider is force-released before it runs. The previous animation is
    /// stopped before the new wrapper is stored, and the helper's completion calls onFinish, which
    /// runs the stored wrapper.
    /// </summary>
    private void play(string animeName, Action finishDel)
    {
      AppUICollider.On();
      Action action = (Action) (() =>
      {
        AppUICollider.ForceOff();
        if (finishDel == null)
          return;
        finishDel();
      });
      this.Stop();
      this.m_finishDel = action;
      this.Anime.Play(animeName, (GameObjectDelegate) (go => this.onFinish()), (GameObjectDelegate) null);
    }

    private void onFinish()
    {
      if (this.m_finishDel == null)
        return;
      this.m_finishDel();
    }
  }

  [Serializable]
  private class ButtonColor
  {
    [SerializeField]
    private BoxCollider m_collider;
    [SerializeField]
    private WidgetColorContainer m_spriteColor;
    [SerializeField]
    private UILabelColorContainer m_labelColor;

    /// <summary>
    /// true applies color index 0 and enables the collider; false applies index 1 and disables it.
    /// </summary>
    public void Select(bool ret)
    {
      int num = ret ? 0 : 1;
      this.m_spriteColor.ApplyColorIndex = num;
      this.m_labelColor.ApplyColorIndex = num;
      this.m_collider.enabled = ret;
    }

    /// <summary>
    /// Each assignment adds another click handler rather than replacing the last.
    /// </summary>
    public Action OkDel
    {
      set
      {
        AppClickSoundEventOk.Get(this.m_collider.gameObject).onClick += (UIEventListener.VoidDelegate) (go => value());
      }
    }

    public Action ClickDel
    {
      set
      {
        AppClickSoundEventClick.Get(this.m_collider.gameObject).onClick += (UIEventListener.VoidDelegate) (go => value());
      }
    }
  }

  [Serializable]
  private class Upper : TutorialDialog.AnimetorObject
  {
    [SerializeField]
    private UITexture m_texture;

    public Texture Image
    {
      set
      {
        this.m_texture.mainTexture = value;
      }
    }
  }

  [Serializable]
  private class Lower : TutorialDialog.AnimetorObject
  {
    [SerializeField]
    private GameObject m_close;
    [SerializeField]
    private TutorialDialog.ButtonColor m_next;
    [SerializeField]
    private TutorialDialog.ButtonColor m_back;
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private UILabel m_page;

    /// <summary>
    /// Next uses an OK click sound, Back a plain click sound and Close a close sound.
    /// </summary>
    public void Init(Action close, Action next, Action back)
    {
      this.m_next.OkDel = next;
      this.m_back.ClickDel = back;
      AppClickSoundEventClose.Get(this.m_close).onClick += (UIEventListener.VoidDelegate) (go => close());
    }

    public void SetPage(int now, int max)
    {
      this.m_page.text = now.ToString() + "/" + max.ToString();
    }

    public string Text
    {
      set
      {
        this.m_text.text = value;
      }
    }

    public bool SelectNext
    {
      set
      {
        this.m_next.Select(value);
      }
    }

    public bool SelectBack
    {
      set
      {
        this.m_back.Select(value);
      }
    }
  }
}
