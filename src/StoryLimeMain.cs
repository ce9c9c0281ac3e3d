/*
 * Runs the story main screen's Lime message log. It keeps a pool of StoryLimeItem objects, lays
 * them out in a UITable inside a scroll view and jumps a chosen item to the top or bottom of the
 * panel. Items come from GetItem, which reuses a pooled object of the same message type or
 * instantiates the matching prefab under the link item, and they go back through PutItem into a
 * hidden holder for their type. Show and hide clips move the link item and filter to a left, right
 * or centre pose. Reposition re-lays the table and then fires OnEndReposition.
 */
using UnityEngine;
using System;

public class StoryLimeMain : MonoBehaviour
{

  #region SerializeField
  [SerializeField]
  private Animator m_animator;
  [SerializeField]
  private UIScrollView m_scrollView;
  [SerializeField]
  private UITable m_table;
  [SerializeField]
  private GameObject m_linkItem;

  [SerializeField]
  private Animator m_animatorLinkItem;
  [SerializeField]
  private Animator m_animatorCtrlFilter;

  // ImageButtonのスクロールビューを当たり判定として取得し、ScrollPanelを取得する
  [SerializeField]
  private UIPanel m_scrollViewPanel;

  [SerializeField]
  private GameObject m_filter;
  #endregion
  // Limeのitem(自分メッセージ、相手メッセージ、自分画像など)を格納する
  private GameObject m_recycleField;
  private GameObject m_itemMsgR;
  private GameObject m_itemMsgL;
  private GameObject m_itemImgR;
  private GameObject m_itemImgL;

  private string m_limePosition;

  private UICenterOnChild m_centerOnChild;
  
  public bool isSpring = false;
  // limeの表示非表示に再配置を呼ばないようにするフラグ
  public bool isLimeOn = false;

  // ログの中身跳躍さすために作成
  StoryLimeItem m_lastTarget;

  /// <summary>
  /// Called at the end of every Reposition that is not skipped because isLimeOn is set.
  /// </summary>
  public Action OnEndReposition;

  public string LimePosition
  {
    get{ return m_limePosition; }
  }

  public void SetActiveAnchor(bool isActive)
  {
    // Hiding clears the stored position, so the next In plays even for the same position; showing
    // makes sure the pool holders exist.
    m_linkItem.SetActive(isActive);
    m_filter.SetActive(isActive);
    if(isActive)
    {
      recycleField();
    }
    else
    {
      m_limePosition = null;
    }

  }
  /// <param name="power">Power.</param>
  /// <param name="item">Item.</param>
  /// <param name="isTop">If set to <c>true</c> is top.</param>
  /// <param name="immediate">If set to <c>true</c> immediate.</param>
  /// <param name="isRestore">If set to <c>true</c> is restore.</param>
  public void SpringStart(float power, StoryLimeItem item, bool isTop, bool immediate, bool isRestore)
  {
    // isRestore forgets the last target, so the same item is not forced into an immediate jump.
    if(isRestore)
    {
      m_lastTarget = null;
    }

    // 内容が同じなら即座に動かす
    bool isSame = m_lastTarget != null && m_lastTarget == item;
    bool isPlay = !immediate; // NguiのImmediateがtrueなら即座に終了するから
    // Asking again for the item already targeted, with an animated jump, turns the jump into an
    // immediate one.
    if(isSame && isPlay)
    {
      immediate = true;
    }

    m_lastTarget = item;

    // UICenterOnChild is looked up on first use only, and its onFinished disables it again after
    // each jump, so it stays off between jumps.
    if(m_centerOnChild == null)
    {
      m_centerOnChild = m_scrollView.GetComponent<UICenterOnChild>();
      m_centerOnChild.onFinished= () =>
        {
          m_centerOnChild.enabled = false;
        };
    }
    m_centerOnChild.enabled = true;

    Transform trans = item.transform;
    Vector3 iPos = item.GetCenter();
    // The offset from the item's centre to its transform. It is added to pad because the target is
    // given for the transform, while the placement is worked out for the centre.
    Vector3 diff = trans.position - iPos;

    Vector3[] corners = m_scrollView.panel.worldCorners;
    // corners[0] is bottom-left and corners[2] top-right, so this is the panel's world height, and
    // their midpoint further down is its centre.
    float cornerHeight = (corners[2] - corners[0]).y;
    float iHeight = item.GetHeight();
    float panelSoftness = m_scrollView.panel.clipSoftness.y;  // panelのソフト部分
    // Softness is in the panel's local units, so it is scaled into world units to match the
    // corners.
    panelSoftness *= m_scrollView.transform.lossyScale.y;

    // 求めるもの
    float pad = cornerHeight / 2f
      - iHeight / 2f
      - panelSoftness;                // panelのソフトな部分
    // Example: panel height 10, item height 2, softness 0.5 and diff 0 give pad = 5 - 1 - 0.5 =
    // 3.5. That puts the item's centre 3.5 above the panel centre, so its top edge sits 0.5 below
    // the panel top. With isTop false, pad is -3.5 and the bottom edge sits 0.5 above the panel
    // bottom.
    if (!isTop)
    {
      pad *= -1;
    }
    pad += diff.y;

    Vector3 vec = (corners[2] + corners[0]) * 0.5f;
    vec.y += pad;

    // vec is the world position for the item's transform that yields that placement; StartJump
    // receives it together with power and immediate.
    m_centerOnChild.StartJump(power, trans, vec, immediate);
  }

  public void StopLimeOn()
  {
    // There is nothing to stop if SpringStart has never run.
    if(m_centerOnChild == null)
    {
      return;
    }

    m_centerOnChild.enabled = false;
    // A SpringPanel on the same object is disabled too, so any motion in progress halts.
    SpringPanel springPanel = m_centerOnChild.GetComponent<SpringPanel>();
    if(springPanel != null)
    {
      springPanel.enabled = false;
    }
  }

  public void In(string position, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
  {
    
    // A null stored position never equals a requested non-null one, so the show runs; a repeat of
    // the same position does nothing.
    if(m_limePosition != position)
    {
      Reposition();
      playAnime("LimeNGUI_In", finishDel, updateDel);
      limePosition(position);
    }
  }

  public void On(string position, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
  {
    // 出現した場所だけ消滅するように同じポジションは省いてあったけど、
    // 再配置時に表示が乱れていたので、色々な所から呼ばれる事を踏まえて再配置をonに移動
    Reposition();
    playAnime("LimeNGUI_On", finishDel, updateDel);
    limePosition(position);

  }

  public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        // After the clip, the link item and filter are hidden and the stored position is cleared;
        // this object itself stays active.
        SetActiveAnchor(false);
        if (finDel != null)
        {
          finDel(go);
        }
      };
    playAnime("LimeNGUI_Out", d, updateDel);
  }

  public void Off(GameObjectDelegate finDel)
  {
    GameObjectDelegate d = (GameObject go) =>
    {
      SetActiveAnchor(false);
      if (finDel != null)
      {
        finDel(go);
      }
    };
    playAnime("LimeNGUI_Off", d);
  }

  public void Stop()
  {
    m_limePosition = null;
    AnimatorHelper.Get(m_animator).Stop();
    AnimatorHelper.Get(m_animatorLinkItem).Stop();
    AnimatorHelper.Get(m_animatorCtrlFilter).Stop();
  }

  private void playAnime(string animeName, GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    AnimatorHelper.Get(m_animator).Stop();
    AnimatorHelper.Get(m_animator).Play(animeName, finDel, updateDel);
  }

  /// <summary>
  /// 発言を取得
  /// </summary>
  /// <returns>The item.</returns>
  public StoryLimeItem GetItem(StoryLimeManager.LimeItemInfo limeItemInfo)
  {
    GameObject go = null;
    StoryLimeItem item = null;
    // 発言ごとの親設定
    Transform targetTransform = getParent(limeItemInfo.LimeType);
    // The first child of the type's holder is the reuse candidate. When there is none, the prefab
    // matching the type is created under the link item.
    int childCnt = targetTransform.childCount;

    if(childCnt > 0) // 実体があればそれを使う。
    {
      go = targetTransform.GetChild(0).gameObject;
    }
    else
    {
      string prefabPath = string.Empty;
      switch(limeItemInfo.LimeType)
      {
      case StoryLimeManager.LimeType.MySelfMsg:
        prefabPath = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_MsgR.prefab";
        break;
      case StoryLimeManager.LimeType.MySelfImg:
        prefabPath = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_ImgR.prefab";
        break;
      case StoryLimeManager.LimeType.PartnerMsg:
        prefabPath = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_MsgL.prefab";
        break;
      case StoryLimeManager.LimeType.PartnerImg:
        prefabPath = "Prefab/UI/StoryMain/StoryMain_Lime_NGUI_Item_ImgL.prefab";
        break;
      }

      go = AppUIManager.CreateInstance(prefabPath, m_linkItem, "StoryMain");
    }

    item = go.GetComponent<StoryLimeItem>();
    // A reused object is initialised while still under the hidden holder and only then moved under
    // the link item.
    item.Init(limeItemInfo);

    if(childCnt > 0) // 実体がある場合parent先を変更
    {
      go.transform.parent = m_linkItem.transform;
    }

    return item;
  }

  /// <summary>
  /// 回収
  /// </summary>
  /// <param name="item">Item.</param>
  public void PutItem(StoryLimeItem item)
  {
    Transform targetTransform = getParent(item.LimeType);
    // getParent returns null for a type outside its four cases, and such an item is destroyed
    // rather than pooled.
    if(targetTransform != null)
    {
      // 再利用できるようにparentを変更する
      item.gameObject.transform.parent = targetTransform;
    }
    else
    {
      // リサイクルに送るものがなかったら消す
      UnityEngine.Object.Destroy(item.gameObject);
    }
  }

  /// <summary>
  /// 発言タイプの親を取得
  /// </summary>
  /// <returns>The parent.</returns>
  /// <param name="limeType">Lime type.</param>
  private Transform getParent(StoryLimeManager.LimeType limeType)
  {
    // Creates the holders on demand, so getParent works even before SetActiveAnchor(true) has been
    // called.
    if(m_itemMsgR == null)
    {
      recycleField();
    }
    Transform targetTransform = null;
    switch(limeType)
    {
    case StoryLimeManager.LimeType.MySelfMsg:
      targetTransform = m_itemMsgR.transform;
      break;
    case StoryLimeManager.LimeType.MySelfImg:
      targetTransform = m_itemImgR.transform;
      break;
    case StoryLimeManager.LimeType.PartnerMsg:
      targetTransform = m_itemMsgL.transform;
      break;
    case StoryLimeManager.LimeType.PartnerImg:
      targetTransform = m_itemImgL.transform;
      break;
    }

    return targetTransform;
  }

  /// <summary>
  /// リポジションして見栄えを整える
  /// </summary>
  /// <param name="go">Go.</param>
  public void Reposition(GameObject go)
  {
		// Matches the GameObjectDelegate shape, so it can be passed as an animation callback; the
		// argument is ignored.
		Reposition();
	}

  public void Reposition()
  {
    // The whole pass, including OnEndReposition, is skipped while isLimeOn is set.
    if(isLimeOn)
    {
      // 表示中再配置すると表示が崩れる
      return;
    }

    m_table.Reposition();

    // Content that can scroll vertically is anchored at the bottom edge, and shorter content at
    // the top.
    m_scrollView.contentPivot = m_scrollView.shouldMoveVertically ? UIWidget.Pivot.Bottom : UIWidget.Pivot.Top; // コンテンツのアンカー　縦スクロール型

    // ResetPosition applies that pivot after the table has been re-laid.
    m_scrollView.ResetPosition();



    if(OnEndReposition != null)
    {
      OnEndReposition();
    }
  }

  void limePosition(string position)
  {
    m_limePosition = position; // position保存

    string limePos = string.Empty;
    // Same mapping as the Inste container: anything but "Left" or "Right", null included, means
    // centre.
    switch(position){
    case "Left":
      limePos = "LimePos_L";
      break;
    case "Right":
      limePos = "LimePos_R";
      break;
    case "Center":
    default:
      limePos = "LimePos_C";
      break;
    }

    AnimatorHelper.Get(m_animatorLinkItem).Stop();
    AnimatorHelper.Get(m_animatorCtrlFilter).Stop();
    AnimatorHelper.Get(m_animatorLinkItem).Play(limePos);
    AnimatorHelper.Get(m_animatorCtrlFilter).Play(limePos);

  }

  private void recycleField()
  {
    if(m_recycleField != null)
    {
      // 生成済みなら帰宅
      return;
    }

    // The root is inactive, so items parked under its holders are hidden without being deactivated
    // one by one.
    m_recycleField = new GameObject("RecycleField");

    // Scrollの下でやる
    m_recycleField.transform.parent = m_scrollView.transform;
    m_recycleField.SetActive(false);

		// モノの種類によって捨てるフィールド分けて場所を格納
		// getparentで取得可能

    m_itemMsgR = new GameObject("itemMsgR");
    m_itemMsgR.transform.parent = m_recycleField.transform;
    m_itemMsgR.SetActive(false);

    m_itemMsgL = new GameObject("itemMsgL");
    m_itemMsgL.transform.parent = m_recycleField.transform;
    m_itemMsgL.SetActive(false);

    m_itemImgR = new GameObject("itemImgR");
    m_itemImgR.transform.parent = m_recycleField.transform;
    m_itemImgR.SetActive(false);

    m_itemImgL = new GameObject("itemImgL");
    m_itemImgL.transform.parent = m_recycleField.transform;
    m_itemImgL.SetActive(false);
  }

  public int GetAnchorBottom()
  {
    return m_scrollViewPanel.bottomAnchor.absolute;
  }

  public int GetAnchorTop()
  {
    return m_scrollViewPanel.topAnchor.absolute;
  }

  public void SetAnchor(int topAnchor, int bottomAnchor)
  {
    m_scrollViewPanel.bottomAnchor.absolute = bottomAnchor;
    m_scrollViewPanel.topAnchor.absolute = topAnchor;
    // ResetAnchors followed by UpdateAnchors makes the new offsets take effect now rather than at
    // a later anchor update.
    m_scrollViewPanel.ResetAnchors();
    m_scrollViewPanel.UpdateAnchors();
  }

  public float PanelTopY
  {
    // worldCorners[1] is the top-left corner and [0] the bottom-left, so these give the panel's
    // world top and bottom.
    get{ return m_scrollViewPanel.worldCorners[1].y; }
  }

  public float PanelBottomY
  {
    get{ return m_scrollViewPanel.worldCorners[0].y; }
  }

  public float ScrollViewPositionY
  {
    get
    {
      return m_scrollViewPanel.transform.localPosition.y;
    }
    
    set
    {
      Vector3 pos = m_scrollViewPanel.transform.localPosition;
      // The two-argument Vector3 constructor sets z to 0, so the panel's local z is reset on every
      // write.
      m_scrollViewPanel.transform.localPosition = new Vector3(pos.x, value);
    }
  }
}
