/*
 * Two-tab switcher mapping the Main and Event tabs to Sys.TitleType and tracking the selected type
 * in Type. The click handlers call result_ only when the tab actually changes, so tapping the
 * selected tab does nothing. SetPop shows a count badge on the tab for a type. Init selects Main
 * both in Type and on the tab control.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuTitleListMainTab {
  public enum Tab {
    Main = 0,
    Event
  }

  #region    Editing

  [SerializeField]
  CommonTab m_tab;

  public CommonTabButton Main {
    get {
      // The enum value is the button index, so the tab control's buttons must be ordered Main,
      // then Event.
      return m_tab.Button[(int)Tab.Main];
    }
  }

  public CommonTabButton Event {
    get {
      return m_tab.Button[(int)Tab.Event];
    }
  }

  public MenuTitleListMainTab() {
  }

  #endregion

  #region    //===<Animation>

  public void In(Action finish_ = null) {
    m_tab.In(finish_);
  }

  public void Out(Action finish_ = null) {
    m_tab.Out(finish_);
  }

  #endregion
  #region    //===<Method>

  #region    //===<Control>

  public Sys.TitleType Type { get; private set; }

  /// <summary>
  /// Every type other than Event maps to the Main tab.
  /// </summary>
  CommonTabButton getTab(Sys.TitleType type_) {
    if (type_ == Sys.TitleType.Event) {
      return Event;
    } else {
      return Main;
    }
  }

  public void Init() {
    changeMain();
    m_tab.SelectOneButton((int)Tab.Main);
  }

  public bool IsMainTab() {
    return Type == Sys.TitleType.Main;
  }

  public bool IsEventTab() {
    return Type == Sys.TitleType.Event;
  }

  #region    //===<Pop>

  public void SetPop(Sys.TitleType type_, int cnt_) {
    var tab = getTab(type_);
    // Counts of 0 or less hide the badge instead of showing a number.
    if (cnt_ > 0) {
      tab.SetActivePop(true);
      tab.SetPopNum(cnt_);
    } else {
      tab.SetActivePop(false);
    }
  }

  #endregion

  #endregion

  #region    //===<Click>

  /// <summary>
  /// result_ runs only when Type switches to Main; the tab state argument is ignored.
  /// </summary>
  public void ClickMain(Action result_) {
    Main.SetDelegate((CommonTabButton.State state_) => {
      if (changeMain()) {
        result_();
      }
    });
  }

  public void ClickEvent(Action result_) {
    Event.SetDelegate((CommonTabButton.State state_) => {
      if (changeEvent()) {
        result_();
      }
    });
  }

  /// <summary>
  /// Returns whether Type changed, which is what gates the click callbacks.
  /// </summary>
  bool changeMain() {
    if (IsMainTab()) {
      return false;
    }
    Type = Sys.TitleType.Main;
    return true;
  }

  bool changeEvent() {
    if (IsEventTab()) {
      return false;
    }
    Type = Sys.TitleType.Event;
    return true;
  }

  #endregion

  #endregion
}
