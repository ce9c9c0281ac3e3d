/*
 * Fills and animates one message bubble of the story main screen's Lime view from a LimeItemInfo:
 * name, text, stamp and icon textures, time, read mark and background colour. Most serialized
 * parts are checked for null and skipped when unassigned. In and On set IsDisplay when their clip
 * ends, and Out deactivates the object. The bounds helpers measure the laid-out widgets in world
 * space for the scrolling code.
 */
using UnityEngine;

/// <summary>
/// ストーリーメインのライム画面用
/// </summary>
public class StoryLimeItem : MonoBehaviour
{
  #region SerializeField

  [SerializeField]
  private Animator m_animator;

  [SerializeField]
  private UILabel m_nameLabel;

  [SerializeField]
  private UILabel m_label;

  [SerializeField]
  private UISprite m_base;

  // NGUI対応
  [SerializeField]
  private UITexture m_stamp;

  [SerializeField]
  private UITexture m_icon;

  [SerializeField]
  private UILabel m_readLabel;

  [SerializeField]
  private UILabel m_time;

  #endregion

  /// <summary>
  /// The reference kept from Init; SetRead writes its read values back into it.
  /// </summary>
  private StoryLimeManager.LimeItemInfo m_limeItemInfo;

  public StoryLimeManager.LimeItemInfo StoryLimeItemInfo
  {
    get{ return m_limeItemInfo; }
  }

  public StoryLimeManager.LimeType LimeType
  {
    get{ return m_limeItemInfo.LimeType; }
  }

  public bool IsDisplay
  {
    get;
    set;
  }

  /// <summary>
  /// 管理クラスのLimeItemInfoを渡してください
  /// レイアウトを更新するため少し処理が重い感じはします
  /// </summary>
  /// <param name="storyLimeItemInfo">Story lime item info.</param>
  public void Init(StoryLimeManager.LimeItemInfo storyLimeItemInfo)
  {
    m_limeItemInfo = storyLimeItemInfo;

    if(m_nameLabel != null)
    {
      m_nameLabel.text = m_limeItemInfo.NameLabel;
    }

    if(m_label != null)
    {
      m_label.text = m_limeItemInfo.Label; // 発言セットした段階では、ほとんどの項目が表示されていない
    }

    if(m_label != null)
    {
      // The label and then the base are refreshed right after the text changes, so the base
      // resizes to the new text before anything measures the item.
      m_label.Update();
    }

    if(m_base != null)
    {
      m_base.Update(); // 外枠が縦幅N倍になる
    }

    setTexture(m_stamp, m_limeItemInfo.StampPath);
    setTexture(m_icon, m_limeItemInfo.IconPath);

    SetTime(m_limeItemInfo.Time);
    SetRead(m_limeItemInfo.Read, m_limeItemInfo.ReadNum);
    SetBaseColor(m_limeItemInfo.BaseColor);
  }

  /// <summary>
  /// テクスチャ設定
  /// </summary>
  /// <param name="texture">Texture.</param>
  /// <param name="path">Path.</param>
  private void setTexture(UITexture texture, string path)
  {
    // A missing texture widget or a null path leaves the texture untouched, while an empty path
    // clears it.
    if(texture == null)
    {
      return;
    }

    if(path == null)
    {
      return;
    }

    if(path.Length > 0)
    {
      texture.mainTexture = AppResourceManager.Load<Texture>(path, "StoryMain");
    }
    else
    {
      texture.mainTexture = null;
    }
  }

  /// <summary>
  /// 発言時間をセット
  /// </summary>
  /// <param name="time">Time.</param>
  public void SetTime(string time)
  {
    if(m_time == null)
    {
      return;
    }

    // An empty time hides the label and leaves its old text in place; a non-empty time is written
    // and shown.
    bool isActive = time.Length > 0;
    if(isActive)
    {
      m_time.text = time;
    }
      m_time.gameObject.SetActive(isActive);
  }

  /// <summary>
  /// 既読
  /// </summary>
  /// <param name="enable">If set to <c>true</c> enable.</param>
  public void SetRead(bool enable, string num)
  {
    if(m_readLabel == null)
    {
      return;
    }

    // Stored into the info first, so later reads of StoryLimeItemInfo match what is shown.
    m_limeItemInfo.ReadNum = num;
    m_limeItemInfo.Read = enable;

    m_readLabel.gameObject.SetActive(enable);
    // With a non-empty num, the Stm_AlreadyRead2 string is formatted with num; an empty num uses
    // the plain Stm_AlreadyRead string unformatted. The label's visibility follows enable in both
    // cases.
    if(num.Length > 0)
    {
      string numText = SysString.GetStoryMain(FixedStringAppStringStoryMain.ID.Stm_AlreadyRead2);
      m_readLabel.text = string.Format(numText, num);
    }
    else
    {
      string numText = SysString.GetStoryMain(FixedStringAppStringStoryMain.ID.Stm_AlreadyRead);
      m_readLabel.text = numText;
    }
  }

  /// <summary>
  /// ベースに色をセットする
  /// </summary>
  /// <param name="color">Color.</param>
  public void SetBaseColor(string color)
  {
    if(m_label == null)
    {
      return;
    }
    if(m_base == null)
    {
      return;
    }

    // An empty colour leaves both the base colour and the label colour as they were.
    if(color.Length <= 0)
    {
      //色未設定
      return;
    }

    const string LABEL_COLOR = "FFFFFF"; // 他の色に対応したら変えてください
    string hexstring = color;

    // Reads the colour as six hex digits, RRGGBB. For example "FF8000" gives r = 255/255 = 1, g =
    // 128/255 ≈ 0.502 and b = 0. The string needs at least six characters for the Substring calls.
    float r = (float)(int.Parse(hexstring.Substring(0, 2), System.Globalization.NumberStyles.HexNumber)) / 255.0f;
    float g = (float)(int.Parse(hexstring.Substring(2, 2), System.Globalization.NumberStyles.HexNumber)) / 255.0f;
    float b = (float)(int.Parse(hexstring.Substring(4, 2), System.Globalization.NumberStyles.HexNumber)) / 255.0f;

    // LABEL_COLOR parses to 1, 1, 1, so whenever a base colour is set, the text is made opaque
    // white.
    float rLabel = (float)(int.Parse(LABEL_COLOR.Substring(0, 2), System.Globalization.NumberStyles.HexNumber)) / 255.0f;
    float gLabel = (float)(int.Parse(LABEL_COLOR.Substring(2, 2), System.Globalization.NumberStyles.HexNumber)) / 255.0f;
    float bLabel = (float)(int.Parse(LABEL_COLOR.Substring(4, 2), System.Globalization.NumberStyles.HexNumber)) / 255.0f;

    m_base.color = new Color(r, g, b, 1.0f);
    m_label.color = new Color(rLabel, gLabel, bLabel, 1.0f);

  }

  /// <summary>
  /// アニメーション
  /// </summary>

  public void In(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        IsDisplay = true;
        if (finDel != null)
        {
          finDel(go);
        }
      };
    playAnime("LimeMsg_In", d, updateDel);
  }

  /// <summary>
  /// アニメーション
  /// </summary>

  public void On(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        IsDisplay = true;
        if (finDel != null)
        {
          finDel(go);
        }
      };
    playAnime("LimeMsg_On", d, updateDel);
  }

  public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        gameObject.SetActive(false);
        if (finDel != null)
        {
          finDel(go);
        }
      };
    playAnime("LimeMsg_Off", d, updateDel);
  }

  private void playAnime(string animeName, GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    AnimatorHelper.Get(m_animator).Stop();
    AnimatorHelper.Get(m_animator).Play(animeName, finDel, updateDel);
  }

  public float GetBottomY()
  {
    // Returns world-space widget bounds, the same space as the panel worldCorners that
    // StoryLimeMain compares them with.
    return NGUIMath.CalculateAbsoluteWidgetBounds(this.gameObject.transform, false, false).min.y;
  }

  public Vector3 GetCenter()
  {
    return NGUIMath.CalculateAbsoluteWidgetBounds(this.gameObject.transform, false, false).center;
  }

  public float GetHeight()
  {
    return NGUIMath.CalculateAbsoluteWidgetBounds(this.gameObject.transform, false, false).size.y;
  }
}
