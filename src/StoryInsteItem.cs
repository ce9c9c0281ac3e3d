/*
 * Shows one post of the story main screen's Inste view. Init copies an InsteItemInfo into four
 * nested Serializable helpers, which set the main image, the poster icon and name, the comment
 * text and the like button. The parent keeps the info for later reads, while IsGood reads the like
 * state live from the like-button helper, so it reflects taps made after Init. In, On and Out each
 * run a named clip through Play. IsDisplay turns true only when an In or On clip reports
 * finishing, while SetActive sets both the flag and the activation at once, with no animation.
 */
using UnityEngine;
using System;

/// <summary>
/// ストーリーメインのインスタ画面用
/// </summary>
/// 
public class StoryInsteItem : MonoBehaviour
{
  #region SerializeField

  [SerializeField]
  private Animator m_animator;
  [SerializeField]
  private InsteChara m_insteChara;
  [SerializeField]
  private InsteMsg m_insteMsg;
  [SerializeField]
  private InsteMenuIcon m_insteMenuIcon;
  [SerializeField]
  private InsteImg m_insteImg;
  [SerializeField]
  private UIWidget m_widget;

  #endregion

  private bool m_isDisplay = false;
  /// <summary>
  /// Kept as passed to Init and returned unchanged by StoryInsteItemInfo; SetGood does not write
  /// into it.
  /// </summary>
  private StoryInsteManager.InsteItemInfo m_insteItemInfo;
  #region プロパティ
  
  public bool IsDisplay
  {
    get { return m_isDisplay; }
  }

  //生成時に使った情報を取得する
  public StoryInsteManager.InsteItemInfo StoryInsteItemInfo
  {
    get { return m_insteItemInfo; }
  }

  //いいね実装の際はここから情報を取りましょう
  public bool IsGood
  {
    get { return m_insteMenuIcon.IsGood; }
  }
  #endregion

  #region Public Method


  /// <summary>
  /// 管理クラスのInsteItemInfoを渡す
  /// </summary>
  /// <param name="insteItemInfo">Inste item info.</param>
  public void Init(StoryInsteManager.InsteItemInfo insteItemInfo)
  {
    m_insteItemInfo = insteItemInfo;
    // 情報抜き取り
    string imgPath = insteItemInfo.ImgPath;
    string labelComment = insteItemInfo.Comment;
    string labelHashTag = insteItemInfo.HashTag;
    string charaName = insteItemInfo.CharaName;
    string iconPath = insteItemInfo.IconPath;
    int good = insteItemInfo.Good;
    bool isGood = insteItemInfo.IsGood;

    // 生成
    m_insteImg.Init(imgPath);
    // Good is treated as the count without this player's like, and the helper adds one for display
    // while IsGood is true; PlayVoice is called only when a tap turns the like on.
    m_insteMenuIcon.Init(good, isGood, insteItemInfo.PlayVoice);
    m_insteChara.Init(iconPath, charaName);
    m_insteMsg.Init(labelComment, labelHashTag);
  }

  /// <summary>
  /// 情報更新
  /// </summary>
  /// <param name="good_">Good.</param>
  /// <param name="isGood_">If set to <c>true</c> is good.</param>
  public void SetGood(int good_, bool isGood_)
  {
    // Unlike Init, this leaves the click handler and the base count it uses as they were; it only
    // sets the like flag and redraws the sprite and label.
    m_insteMenuIcon.SetGoodBack(good_, isGood_);

  }

  /// <summary>
  /// アニメーション
  /// </summary>

  public void In(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    if (m_widget != null)
    {
      // Zeroed before activation, so the item becomes active fully transparent and the In clip
      // starts from invisible.
      m_widget.alpha = 0;
    }
    gameObject.SetActive(true);
    // Wraps finDel so IsDisplay is already true when the caller's callback runs.
    GameObjectDelegate d = (GameObject go) =>
      {
        m_isDisplay = true;
        if (finDel != null)
        {
          finDel(go);
        }
      };
    Play("InsteItem_In", d, updateDel);
  }

  /// <summary>
  /// アニメーション
  /// </summary>

  public void On(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        m_isDisplay = true;
        if (finDel != null)
        {
          finDel(go);
        }
      };
    Play("InsteItem_On", d, updateDel);
  }

  /// <summary>
  /// アニメーション
  /// </summary>
  public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        // Deactivation waits for the clip to finish, so the Off clip plays on a still-active
        // object; finDel then runs with the object hidden.
        gameObject.SetActive(false);
        if (finDel != null)
        {
          finDel(go);
        }
      };
    Play("InsteItem_Off", d, updateDel);
  }

  /// <summary>
  /// アニメーション
  /// </summary>

  public void Play(string animeName, GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    // Stopping first cancels any clip still running, so a new In, On or Out replaces the old one
    // instead of overlapping it.
    AnimatorHelper.Get(m_animator).Stop();
    AnimatorHelper.Get(m_animator).Play(animeName, finDel, updateDel);
  }


  /// <summary>
  /// 表示非表示を直接指定
  /// </summary>
  /// <param name="enable">If set to <c>true</c> enable.</param>
  public void SetActive(bool enable)
  {
    // Sets the flag and the activation together, skipping any clip.
    m_isDisplay = enable;
    gameObject.SetActive(enable);
  }

  #endregion

  #region 構造体

  /// <summary>
  /// アイコン(いいね)
  /// </summary>
  [System.Serializable]
  public class InsteMenuIcon
  {
    #region SerializeField
    [SerializeField]
    private BoxCollider m_boxCollider;
    [SerializeField]
    private UISprite m_sprite;
    [SerializeField]
    private UILabel m_label;
    #endregion

    private bool m_isGood;
    /// <summary>
    /// The count passed to Init; the click handler shows either this or this plus one, whichever
    /// matches the toggled state.
    /// </summary>
    private int m_good;

    #region プロパティ
    public bool IsGood
    {
      get { return m_isGood; }
    }
    #endregion

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init(int good_, bool isGood_, Action playVoice_)
    {
      m_good = good_;
      m_isGood = isGood_;

      // Example: good_ = 10 with isGood_ = true shows 11, and with isGood_ = false it shows 10.
      if(m_isGood)
      {
        good_++;
      }
      // 文字のセットとアイコンのセットでいい
      SetSprite(m_isGood);
      SetLabel(good_);

      // onClick is assigned rather than added to, so calling Init again replaces the earlier
      // handler instead of stacking a second one. Taps traced from Init(10, true): the first turns
      // the like off and shows 10; the second turns it on, calls playVoice_ and shows 11.
      UIEventListener.Get(m_boxCollider.gameObject).onClick = (GameObject go) =>
        {
          // 反転
          m_isGood = !m_isGood;

          // スプライトを変えないと
          SetSprite(m_isGood);
          if(m_isGood)
          {
            playVoice_();
            SetLabel(m_good +1);
          }
          else
          {
            SetLabel(m_good);
          }
        };
    }

    /// <summary>
    /// 見た目を整えます
    /// </summary>
    /// <param name="enable">If set to <c>true</c> enable.</param>
    public void SetSprite(bool enable)
    {
      // ここで見た目を入れ替える
      m_sprite.spriteName = enable ? "InsteIcon01_2" : "InsteIcon01_1";
    }

    /// <summary>
    /// テキストセット
    /// </summary>
    /// <param name="good_">Good.</param>
    public void SetLabel(int good_)
    {
      // The "#,0" format groups thousands and drops decimals, so 1234 becomes "1,234" and 0 stays
      // "0". The text then goes through Sys.GetFixedString together with the label.
      m_label.text = Sys.GetFixedString(m_label, good_.ToString("#,0"));
    }

    /// <summary>
    /// 情報を戻す
    /// </summary>
    /// <param name="good_">Good.</param>
    /// <param name="isGood_">If set to <c>true</c> is good.</param>
    public void SetGoodBack(int good_, bool isGood_)
    {
        m_isGood = isGood_;
      // Same display rule as Init: the shown count is good_ plus one while the like is on.
      if(isGood_)
      {
        good_++;
      }

      // スプライト編集とセット
      SetSprite(isGood_);
      SetLabel(good_);

    }
  }

  /// <summary>
  /// キャラ情報
  /// </summary>
  [System.Serializable]
  public class InsteChara
  {
    #region SerializeField
    [SerializeField]
    private UITexture m_texture;
    [SerializeField]
    private UILabel m_label;
    #endregion


    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="path">Path.</param>
    /// <param name="label_">Label.</param>
    public void Init(string path, string label_)
    {
      SetIcon(path);
      SetLabel(label_);
    }

    /// <summary>
    /// アイコン設定
    /// </summary>
    /// <param name="path">Path.</param>
    public void SetIcon(string path)
    {
      // An empty path clears the icon instead of loading anything.
      if(path.Length > 0)
      {
        m_texture.mainTexture = AppResourceManager.Load<Texture>(path, "StoryMain");
      }
      else
      {
        m_texture.mainTexture = null;
      }
    }

    /// <summary>
    /// ラベル設定
    /// </summary>
    /// <param name="label_">Label.</param>
    public void SetLabel(string label_)
    {
      m_label.text = label_;
    }
  }

  /// <summary>
  /// 画像
  /// </summary>
  [System.Serializable]
  public class InsteImg
  {
    #region SerializeField
    [SerializeField]
    private UITexture m_texture;
    #endregion

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="texturePath_">Texture path.</param>
    public void Init(string texturePath_)
    {
      SetTexture(texturePath_);
    }

    /// <summary>
    /// 画像を差し替える
    /// </summary>
    /// <param name="texturePath_">Texture path.</param>
    public void SetTexture(string texturePath_)
    {
      // There is no empty-path check here, unlike InsteChara.SetIcon, so the path always goes to
      // the loader.
      m_texture.mainTexture = AppResourceManager.Load<Texture>(texturePath_, "StoryMain");
    }
  }

  /// <summary>
  /// 吹き出し
  /// </summary>
  [System.Serializable]
  public class InsteMsg
  {
    #region SerializeField
    [SerializeField]
    private UILabel m_labelMsg;   // コメント+ハッシュタグ

    #endregion



    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="labelComment_">Label comment.</param>
    /// <param name="labelHashTag_">Label hash tag.</param>
    public void Init(string labelComment_, string labelHashTag_)
    {
      SetLabel(labelComment_, labelHashTag_);
    }

    /// <summary>
    /// 吹き出し表示非表示
    /// </summary>
    /// <param name="enable">If set to <c>true</c> enable.</param>
    public void SetActive(bool enable)
    {
      m_labelMsg.gameObject.SetActive(enable);
    }

    /// <summary>
    /// ラベルだけ変える
    /// </summary>
    /// <param name="labelComment_">Label comment.</param>
    /// <param name="labelHashTag_">Label hash tag.</param>
    public void SetLabel(string labelComment_, string labelHashTag_)
    {
      // Example: comment "Nice day" with hashtag "#sea" gives "Nice day", then "#sea" on the next
      // line. When only one of them is non-empty, it is shown alone. When both are empty, the
      // label is cleared to an empty string.
      string setString = string.Empty;
      // コメント、ハッシュタグを決まった文字列でつなげて設定
      if (labelComment_ != string.Empty && labelHashTag_ != string.Empty)
      {
        setString = labelComment_ + "\n" + labelHashTag_;
      }
      else if (labelComment_ != string.Empty)
      {
        setString = labelComment_;
      }
      else if (labelHashTag_ != string.Empty)
      {
        setString = labelHashTag_;
      }
      m_labelMsg.text = setString;
    }
  }


  #endregion
}
