/*
 * Title list panel with one scroll view per Sys.TitleType. ListManager keeps, for each type, a
 * list of indices into MenuTitleListDataManager's data for that type, optionally limited to open
 * entries. Change picks a type, rebuilds its indices and sets the "open/total" counter. It then,
 * directly or after a download coroutine, shows that type's scroll view: it builds the view on the
 * first visit and refilters it on later visits. Tapping an item opens the confirm dialog, whose
 * get, main and sub actions call MenuTitleListManager, rebuild the data and notify the owning
 * MenuTitleListMain. Init must run before Change because it creates m_manager.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using UnityEngine;

[Serializable]
public class MenuTitleListMainList {
  #region    定数

  const string PathItem = "Prefab/UI/Menu/Menu_TitleList_Item.prefab";

  #endregion


  #region    Editing

  [SerializeField]
  AnimatorObject m_anim;

  [SerializeField]
  UILabel m_title;

  /// <summary>
  /// Indexed by (int)type - 1, so entry 0 belongs to the TitleType whose value is 1.
  /// </summary>
  [SerializeField]
  private ListTitle[] m_list;

  [SerializeField]
  private MenuTitleListMainCount m_count;

  public MenuTitleListMainList() {
  }

  [Serializable]
  public class ListTitle {
    public GameObject scroll;
    public UIScrollViewCamera camera;
    public GameObject linkItem;
    public UILabel blankText;

    /// <summary>
    /// Hiding a list also hides its blank text; showing it leaves the blank text to the BlankText
    /// call that follows in the scroll view methods.
    /// </summary>
    public void Active(bool on_) {
      scroll.SetActive(on_);
      if (!on_) {
        BlankText(on_);
      }
    }

    public void BlankText(bool on_) {
      // The blank label is optional per list, so lists without one skip this.
      if (blankText == null) {
        return;
      }
      blankText.gameObject.SetActive(on_);
    }
  }

  [Serializable]
  public class AnimatorObject {
    [SerializeField]
    Animator m_anime;

    AnimatorHelper m_animeHelper;

    public AnimatorHelper Anime => m_animeHelper = m_animeHelper == null ? AnimatorHelper.Get(m_anime) : m_animeHelper;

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
  #region    //===<Control>

  #region    Method

  /// <summary>
  /// Stores the owner and tag before create(), because the scroll view code later uses both.
  /// </summary>
  public void Init(MenuTitleListMain main_, string tagName_) {
    m_main    = main_;
    m_tagName = tagName_;
    m_manager = new ListManager();
    create();
  }

  void create() {
    // Asks the data manager to create data for every defined TitleType value, in enum order.
    var    arrs = Enum.GetValues(typeof(Sys.TitleType));
    var    cnt  = arrs.Length;
    for (var i = 0; i < cnt; i++) {
      var type = (Sys.TitleType)arrs.GetValue(i);
      MonoSingleton<MenuTitleListDataManager>.Instance.Create(type);
    }
  }

  /// <summary>
  /// Rebuilds the data manager's data and refreshes the current type's view as a restart without
  /// repositioning; the index list itself is rebuilt only by ListManager.Change.
  /// </summary>
  void reCreate() {
    MonoSingleton<MenuTitleListDataManager>.Instance.ReCreate();
    changeScrollView(m_manager.Type, true, false);
  }

  #endregion

  #region    List

  ListManager   m_manager;
  MenuTitleListMain m_main;
  string        m_tagName;

  public class ListManager {
    #region    Editing

    /// <summary>
    /// Holds the enum's zero value until the first Change.
    /// </summary>
    Sys.TitleType m_type;

    bool m_filter;

    /// <summary>
    /// One index list per visited type, each holding positions in the data manager's list for that
    /// type.
    /// </summary>
    Dictionary<Sys.TitleType, List<int>> m_idxDic;

    public ListManager() {
      m_idxDic = new Dictionary<Sys.TitleType, List<int>>();
    }

    public Sys.TitleType Type => m_type;

    /// <summary>
    /// Throws KeyNotFoundException if the current type was never passed to Change, because only
    /// Change adds keys.
    /// </summary>
    public List<int> List => m_idxDic[m_type];

    #endregion

    #region    Method

    /// <summary>
    /// True once Change has run for the type. The outer Change uses this to choose between building
    /// a scroll view and refiltering it.
    /// </summary>
    public bool IsList(Sys.TitleType type_) {
      return m_idxDic.ContainsKey(type_);
    }

    public List<MenuTitleListData> GetList() {
      return MonoSingleton<MenuTitleListDataManager>.Instance.GetList(m_type);
    }

    public int Count() {
      var list = MonoSingleton<MenuTitleListDataManager>.Instance.GetList(m_type);
      if (list == null) {
        return 0;
      }

      return list.Count;
    }

    /// <summary>
    /// Counts entries that are open but not yet got, for any type and not only the current one;
    /// e.g. entries (open, got), (open, not got) and (closed, not got) give 1.
    /// </summary>
    public int RewardCount(Sys.TitleType type_) {
      var list = MonoSingleton<MenuTitleListDataManager>.Instance.GetList(type_);
      if (list == null) {
        return 0;
      }
      var cnt = list.Count;

      var num = 0;
      for (var i = 0; i < cnt; i++) {
        var data = list[i];

        if (!data.state.open) {
          continue;
        }

        if (data.state.@get) {
          continue;
        }

        num++;
      }
      return num;
    }

    /// <summary>
    /// Counts open entries of the current type whether or not the filter is on.
    /// </summary>
    public int OpenCount() {
      var list = MonoSingleton<MenuTitleListDataManager>.Instance.GetList(m_type);
      if (list == null) {
        return 0;
      }
      var cnt = list.Count;

      var num = 0;
      for (var i = 0; i < cnt; i++) {
        var data = list[i];
        if (!data.state.open) {
          continue;
        }
        num++;
      }

      return num;
    }

    public void Change(Sys.TitleType type_, bool filter_) {
      m_type   = type_;
      m_filter = filter_;

      reCreate();
    }

    /// <summary>
    /// Each type's list is reused and cleared, so if there is no data the type keeps an empty list.
    /// </summary>
    void reCreate() {
      if (!m_idxDic.TryGetValue(m_type, out var list)) {
        m_idxDic.Add(m_type, new List<int>());
        list = m_idxDic[m_type];
      }
      list.Clear();

      var arrs = MonoSingleton<MenuTitleListDataManager>.Instance.GetList(m_type);
      if (arrs == null) {
        return;
      }

      var num = arrs.Count;
      for (var i = 0; i < num; i++) {
        var data = arrs[i];
        // Stored indices keep their original positions: open flags [true, false, true] with the
        // filter on give [0, 2].
        if (m_filter && !data.state.open) {
          continue;
        }

        list.Add(i);
      }
    }

    #endregion
  }

  #endregion

  #endregion

  #region    //===<Animation>

  /// <summary>
  /// The counter animates together with the panel, but finish_ follows the panel's animation only.
  /// </summary>
  public void In(Action finish_) {
    m_count.In();
    m_anim.In(finish_);
  }

  public void Out(Action finish_) {
    m_count.Out();
    m_anim.Out(finish_);
  }

  #endregion
  #region    //===<Count>

  [Serializable]
  public class MenuTitleListMainCount {
    #region    Editing

    [SerializeField]
    private UILabel m_num;

    [SerializeField]
    AnimatorObject m_anim;

    #endregion

    #region    //===<Animation>

    public void In(Action finish_ = null) {
      m_anim.In(finish_);
    }

    public void Out(Action finish_ = null) {
      m_anim.Out(finish_);
    }

    #endregion
    #region    Method

    /// <summary>
    /// E.g. 3 open of 10 shows "3/10".
    /// </summary>
    public void Set(int num_, int max_) {
      m_num.text = num_ + "/" + max_;
    }

    #endregion
  }

  #endregion

  #region    Method

  public void Change(Sys.TitleType type_, bool filter_, Action finish_, bool reposition_, bool download) {
    // Read before m_manager.Change adds the key, so the first visit to a type gives false and the
    // view is built with OnStart; later visits refilter it with OnFilter.
    var isCreate = m_manager.IsList(type_);
    m_manager.Change(type_, filter_);

    // The counter shows open entries over all entries, not the filtered list's length.
    m_count.Set(m_manager.OpenCount(), m_manager.Count());

    Action change = () => {
      changeScrollView(type_, isCreate, reposition_);
      finish_();
    };

    // With download, the view switch and finish_ wait for DownloadSearch, which runs as a
    // coroutine on the owner; finish_ is called without a null check.
    if (download) {
      m_main.StartCoroutine(MonoSingleton<MenuTitleListDataManager>.Instance.DownloadSearch(type_, change));
    } else {
      change();
    }
  }

  void changeScrollView(Sys.TitleType type_, bool isCreate, bool reposition_) {
    var idx  = (int)type_ - 1;
    var list = m_list[idx];

    cameraActive(idx);

    if (isCreate) {
      scrollViewReStart(list, reposition_);
    } else {
      scrollViewStart(list);
    }
  }

  #region    ScrollView

  /// <summary>
  /// Only the selected list stays active; every other one is deactivated and its blank text is
  /// hidden.
  /// </summary>
  void cameraActive(int idx_) {
    var cnt = m_list.Length;
    for (var i = 0; i < cnt; i++) {
      if (idx_ != i) {
        m_list[i].Active(false);
      } else {
        m_list[i].Active(true);
      }
    }
  }

  /// <summary>
  /// Refilters the existing view to the new index count and shows the blank text when that count is
  /// 0.
  /// </summary>
  void scrollViewReStart(ListTitle list_, bool reposition_) {
    var num = m_manager.List.Count;

    list_.camera.OnFilter(num, reposition_);
    list_.BlankText(num < 1);
  }

  void scrollViewStart(ListTitle list_) {
    var num = m_manager.List.Count;

    // Builds items from PathItem under the panel's tag, and fills each one through setItem with
    // its row index.
    list_.camera.OnStart(PathItem, num, m_tagName, (int idx_, GameObject obj_) => {
      setItem(idx_, obj_);
    });

    list_.BlankText(num < 1);
  }

  /// <summary>
  /// Maps the row through the index list; e.g. with List [0, 2], row 1 shows data entry 2.
  /// </summary>
  void setItem(int idx_, GameObject obj_) {
    var arrIdx = m_manager.List[idx_];
    var arrs   = m_manager.GetList();
    var data   = arrs[arrIdx];

    var item = obj_.GetComponent<MenuTitleListItemMain>();
    item.SetEvent(data, itemClick);
  }

  #endregion

  #region    Click

  void itemClick(MenuTitleListData data_) {
    // The get, main and sub handlers are registered before In opens the dialog.
    m_main.Dialog.Confirm.Set(data_).EventGet(() => {
                                   connectGet(data_);
                     }).EventMain(() => {
                                   connectMain(data_);
                     }).EventSub(() => {
                                   connectSub(data_);
                     }).In();
  }

  void connectGet(MenuTitleListData data_) {
    MonoSingleton<MenuTitleListManager>.Instance.ConnectRewardGet(data_.titleId, (ItemEventInfoObject[] itemList_) => {
      // A null or empty reward list returns without a dialog or a refresh; only the first reward
      // item is shown.
      if (itemList_ == null) {
        return;
      }
      if (itemList_.Length < 1) {
        return;
      }
      var data = itemList_[0];
      // Music rewards use the music dialog with only a name. Other rewards also show the amount
      // and unit.
      if (MenuTitleListData.Reward.IsTypeMusic(data.type)) {
        m_main.Dialog.RewardMusic.Set(
                                    SysString.GetRewardItem(data.type, data.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine)
                         ).InDel(() => {
                                    // After the dialog closes, the data is rebuilt, the owner is
                                    // told, and the confirm dialog's buttons are updated from
                                    // fresh data for the same title id.
                                    reCreate();
                                    m_main.UpdateGet();
                      
                                    var info = MonoSingleton<MenuTitleListDataManager>.Instance.GetData(m_manager.Type, data_.titleId);

                                    m_main.Dialog.Confirm.BtnChange(info);
                         }).In();
      } else {
        m_main.Dialog.RewardItem.Set(
                                    SysString.GetRewardItem(data.type, data.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine),
                                    SysString.GetRewardNum(data.type, data.num, data.option_id),
                                    SysString.GetRewardUnit(data.type, data.option_id)
                         ).InDel(() => {
                                    reCreate();
                                    m_main.UpdateGet();

                                    var info = MonoSingleton<MenuTitleListDataManager>.Instance.GetData(
                                                                                                    m_manager
                                                                                                       .Type,
                                                                                                    data_.titleId
                                                                                                   );

                                    m_main.Dialog.Confirm.BtnChange(info);
                         }).In();
      }
    }, (int errorCode_) => {
    });
  }

  /// <summary>
  /// Makes the chosen title the main one; if it was the sub, the old main becomes the sub, e.g.
  /// main 5, sub 7, choose 7 gives main 7, sub 5.
  /// </summary>
  void connectMain(MenuTitleListData data_) {
    var mainId = data_.titleId;
    var subId  = SysUser.Instance.title_id2;
    if (subId.HasValue && subId.Value == mainId) {
      subId = SysUser.Instance.title_id;
    }

    connectSet(mainId, subId, data_);
  }

  void connectSub(MenuTitleListData data_) {
    var mainId = SysUser.Instance.title_id;
    var subId  = data_.titleId;
    // If the chosen sub is the current main, the old sub becomes the main. When no sub title is
    // set there is none to move, so nothing is sent (the dialog greys the button then).
    if (mainId == subId) {
      if (!SysUser.Instance.title_id2.HasValue) {
        return;
      }
      // E.g. main 5, sub 7, choose 5 as sub gives main 7, sub 5.
      mainId = SysUser.Instance.title_id2.Value;
    }

    connectSet(mainId, subId, data_);
  }

  /// <summary>
  /// subId_ may be null. On success the confirm dialog closes, the set dialog shows the title name,
  /// and closing it rebuilds the data and calls UpdateSet; errors are ignored.
  /// </summary>
  void connectSet(int mainId_, int? subId_, MenuTitleListData data_) {
    MonoSingleton<MenuTitleListManager>.Instance.ConnectTitleSet(mainId_, subId_, () => {
      m_main.Dialog.Confirm.Out(() => {
                                  m_main.Dialog.Set.Set(data_.titleName).InDel(() => {
                                                                                reCreate();
                                                                                m_main.UpdateSet();
                                                                   }).In();
                        });
    }, (int errorCode_) => {
    });
  }

  #endregion

  #endregion


  /// <summary>
  /// Forwards to the manager, so Init must have run first.
  /// </summary>
  public int RewardCount(Sys.TitleType type_) {
    return m_manager.RewardCount(type_);
  }
}
