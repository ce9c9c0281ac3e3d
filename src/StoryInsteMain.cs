/*
 * Controls the container of the story main screen's Inste view. It plays show and hide clips on
 * its own Animator, moves the item holder and a filter to a left, right or centre pose, builds
 * StoryInsteItem children under the holder and scrolls one of them to the middle. The last
 * position is remembered, so In and On do nothing when asked for the same one again; Stop and
 * InsteMainOff clear it so that the next show plays. InsteMainOn and InsteMainOff pick between the
 * clip pairs from an anime string.
 */
using UnityEngine;
using System;

public class StoryInsteMain : MonoBehaviour
{
  [SerializeField]
  private Animator m_animator;
  [SerializeField]
  private UIGrid m_grid;
  [SerializeField]
  private GameObject m_linkItem;
  [SerializeField]
  private Animator m_animatorLinkItem;
  [SerializeField]
  private Animator m_animatorCtrlFilter;
  [SerializeField]
  private UIScrollView m_scrollView;
  
  [SerializeField]
  private UICenterOnChild m_centerOnChild;
  
  private string m_insteNameCenterOn;
  private string m_instePositin;

  private Vector3 m_defaulScrollViewtLolacPosition;

  public GameObject LinkItem
  {
    get{ return m_linkItem; }
  }
  
  public string InsteNameCenterOn
  {
    get{ return m_insteNameCenterOn; }
  }
  public string InstePosition
  {
    get{ return m_instePositin; }
  }

  public bool IsActive()
  {
    return gameObject.activeSelf;
  }
  public void SetActive(bool enable)
  {
    gameObject.SetActive(enable);
  }

  public void In(string position, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
  {

    // A null stored position (after Stop or InsteMainOff) never equals a requested non-null one,
    // so the show runs. A repeat with the same position skips the repositioning and both clips.
    if(m_instePositin != position)
    {
      Reposition();
      Play("LimeNGUI_In", finishDel, updateDel);
      instePosition(position);
    }
  }

  public void On(string position, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
  {
    
    if(m_instePositin != position)
    {
      Reposition();
      Play("LimeNGUI_On", finishDel, updateDel);
      instePosition(position);
    }
  }

  public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    // After the clip the whole object is deactivated; Off does the same with a different clip and
    // without an update callback.
    GameObjectDelegate d = (GameObject go) =>
      {
        SetActive(false);
        if (finDel != null)
        {
          finDel(go);
        }
      };
    Play("LimeNGUI_Out", d, updateDel);
  }

  public void Off(GameObjectDelegate finDel)
  {
    GameObjectDelegate d = (GameObject go) =>
      {
        SetActive(false);
        if (finDel != null)
        {
          finDel(go);
        }
      };
    Play("LimeNGUI_Off", d);
  }

  public void Stop()
  {
    // Cleared so that the next In or On call is not skipped as a repeat.
    m_instePositin = null;
    AnimatorHelper.Get(m_animator).Stop();
    AnimatorHelper.Get(m_animatorLinkItem).Stop();
    AnimatorHelper.Get(m_animatorCtrlFilter).Stop();
  }

  public void Play(string animeName, GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
  {
    AnimatorHelper.Get(m_animator).Stop();
    AnimatorHelper.Get(m_animator).Play(animeName, finDel, updateDel);
  }

  public void Reposition()
  {
    m_grid.Reposition();
  }

  void instePosition(string position)
  {
    m_instePositin = position; // position保存

    string limePos = string.Empty;
    // Any string other than "Left" or "Right", null included, uses the centre pose. The chosen
    // pose is played on both the link-item animator and the filter animator.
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

  public void InsteMainOn(string position, string anime, GameObjectDelegate finishDel = null)
  {
    if(!IsActive())
    {
      SetActive(true);
    }

    // The object is activated first so the clip can run. "Off" selects the On clip and every other
    // value selects In.
    if(anime == "Off")
    {
      On(position, finishDel);
    }
    else
    {
      In(position, finishDel);
    }
  }

  public void InsteMainOff(string anime, GameObjectDelegate finishDel)
  {
    m_instePositin = null;
    if(anime == "Off")
    {
      Off(finishDel);
    }
    else
    {
      Out(finishDel);
    }
  }


  /// <summary>
  /// 作成
  /// </summary>
  /// <returns>The item.</returns>
  /// <param name="insteItemInfo">Inste item info.</param>
  public StoryInsteItem CreateItem(StoryInsteManager.InsteItemInfo insteItemInfo)
  {
    GameObject go = null;
    StoryInsteItem item = null;
    string prefabPath = "Prefab/UI/StoryMain/StoryMain_Inste_Item.prefab";

    // The new object is parented under the link item and renamed to the info's Key, which is the
    // name CenterOn later records.
    go = AppUIManager.CreateInstance(prefabPath, m_linkItem, "StoryMain");

    go.name = insteItemInfo.Key;
    item = go.GetComponent<StoryInsteItem>();
    item.Init(insteItemInfo);
    
    return item;
  }

  public void CenterOn(StoryInsteItem storyInsteItem, bool immediate = false, Action finishDel = null, float springStrength_ = 8f)
  {
    m_insteNameCenterOn = storyInsteItem.name;

    // onFinished is replaced on each call, so only the latest finishDel is notified; an earlier
    // centring that has not finished loses its callback.
    m_centerOnChild.onFinished = () => // 止まり終わったときに呼ばれる
      { 
        // コールバック処理を用意して、センタリング終了の通知を受け取る受け側へ通知する
        if (finishDel != null){ finishDel(); } // ここで、演出の終了を伝えてあげる!
      };
    m_centerOnChild.springStrength = springStrength_;
    m_centerOnChild.CenterOn(storyInsteItem.gameObject.transform, immediate);

  }

}
