/*
 * Birthday input made of three scrolling drums, for year, month and day. Each drum is a Drumroll
 * that recycles four label items spaced 43 units apart. Setup wires each drum, and its centering
 * callbacks parse the settled item's label into the shared Birthday. After a year or month change,
 * the day drum is asked through CheckDay to recompute its range. The first press on any drum
 * enables the dialog's right button.
 */
using System;
using UnityEngine;

public class TutorialBirthdayMain : MonoBehaviour
{
  private const string PathItem = "Prefab/UI/Dialog/DialogContL_InputBirthday_Item.prefab";
  private const int ScrollIntervalWidth = 43;
  [SerializeField]
  private TutorialBirthdayMain.Drumroll m_year;
  [SerializeField]
  private TutorialBirthdayMain.Drumroll m_month;
  [SerializeField]
  private TutorialBirthdayMain.Drumroll m_day;
  private UIDialogButton m_button;
  private bool m_touch;
  private TutorialBirthdayMain.Birthday m_birthDay;

  /// <summary>
  /// m_birthDay is assigned last and the centering callbacks write into it, so they must not fire
  /// before Setup returns.
  /// </summary>
  public void Setup(UIDialogButton button, string tagName)
  {
    this.m_button = button;
    this.m_year.Setup(TutorialBirthdayMain.BirthDayType.Year, tagName, new Action(this.enableButton));
    this.m_month.Setup(TutorialBirthdayMain.BirthDayType.Month, tagName, new Action(this.enableButton));
    this.m_day.Setup(TutorialBirthdayMain.BirthDayType.Day, tagName, new Action(this.enableButton));
    this.m_year.OnCentering(new UICenterOnChild.OnCenterCallback(this.onCenteringYear));
    this.m_month.OnCentering(new UICenterOnChild.OnCenterCallback(this.onCenteringMonth));
    this.m_day.OnCentering(new UICenterOnChild.OnCenterCallback(this.onCenteringDay));
    this.m_birthDay = new TutorialBirthdayMain.Birthday();
  }

  public TutorialBirthdayMain.Birthday GetBirthDay
  {
    get
    {
      return this.m_birthDay;
    }
  }

  /// <summary>
  /// m_touch latches, so EnableRight(true) is called only on the first press.
  /// </summary>
  private void enableButton()
  {
    if (this.m_touch)
      return;
    this.m_button.EnableRight(true);
    this.m_touch = true;
  }

  private void onCenteringYear(GameObject center)
  {
    if ((UnityEngine.Object) center == (UnityEngine.Object) null)
      return;
    TutorialBirthdayItemMain component = center.GetComponent<TutorialBirthdayItemMain>();
    if ((UnityEngine.Object) component == (UnityEngine.Object) null)
      return;
    int result;
    // If parsing fails, App.Assert is raised and TryParse leaves result at 0, which is still
    // stored.
    if (!int.TryParse(component.Label, out result))
      App.Assert("誕生日ダイヤログ内で年の数字を取得できません");
    this.m_birthDay.year = result;
    // A year change can alter February's length, so the day range is rechecked.
    this.m_day.CheckDay(this.m_birthDay);
  }

  private void onCenteringMonth(GameObject center)
  {
    if ((UnityEngine.Object) center == (UnityEngine.Object) null)
      return;
    TutorialBirthdayItemMain component = center.GetComponent<TutorialBirthdayItemMain>();
    if ((UnityEngine.Object) component == (UnityEngine.Object) null)
      return;
    int result;
    if (!int.TryParse(component.Label, out result))
      App.Assert("誕生日ダイヤログ内で月の数字を取得できません");
    this.m_birthDay.month = result;
    this.m_day.CheckDay(this.m_birthDay);
  }

  private void onCenteringDay(GameObject center)
  {
    if ((UnityEngine.Object) center == (UnityEngine.Object) null)
      return;
    TutorialBirthdayItemMain component = center.GetComponent<TutorialBirthdayItemMain>();
    if ((UnityEngine.Object) component == (UnityEngine.Object) null)
      return;
    int result;
    if (!int.TryParse(component.Label, out result))
      App.Assert("誕生日ダイヤログ内で日の数字を取得できません");
    this.m_birthDay.day = result;
  }

  public enum BirthDayType
  {
    Year,
    Month,
    Day,
  }

  /// <summary>
  /// Each field stays 0 until its drum first centers; CheckDay resizes the day range only once year
  /// and month are both positive.
  /// </summary>
  public class Birthday
  {
    public int year;
    public int month;
    public int day;
  }

  [Serializable]
  private class Drumroll
  {
    private readonly Vector3 ScrollMove = new Vector3(0.0f, 0.2f, 0.0f);
    private const int MoveBoundaryIndex = 28;
    private const int MinYear = 1900;
    private const int MaxMonth = 12;
    private const int MaxDay = 31;
    private const int DefaultYear = 1990;
    private const int DefaultMonth = 2;
    private const int DefaultDay = 2;
    private const int DefaultYearCenter = 2014;
    private const int DefaultMonthCenter = 10;
    private const int DefaultDayCenter = 27;
    private const int MaxItemInstance = 4;
    [SerializeField]
    private GameObject m_scrollViewMain;
    [SerializeField]
    private GameObject m_gridMain;
    [SerializeField]
    private BoxCollider m_col;
    private UIScrollView m_uiScrollView;
    private UIPanel m_panel;
    private UICenterOnChild m_centerOnChild;
    private TutorialBirthdayMain.Drumroll.WrapContent m_wrapContent;
    private TutorialBirthdayMain.BirthDayType m_type;

    /// <summary>
    /// One less than AppUser.Date.Year, which makes it the highest year in the year drum's range.
    /// </summary>
    private int MaxYear
    {
      get
      {
        return AppUser.Date.Year - 1;
      }
    }

    public bool start { get; set; }

    public void Setup(TutorialBirthdayMain.BirthDayType type, string tagName, Action action)
    {
      this.m_type = type;
      this.m_uiScrollView = this.m_scrollViewMain.GetComponent<UIScrollView>();
      this.m_panel = this.m_scrollViewMain.GetComponent<UIPanel>();
      this.m_centerOnChild = this.m_gridMain.GetComponent<UICenterOnChild>();
      // Calling Setup again would add a second WrapContent to the same grid.
      this.m_wrapContent = this.m_gridMain.gameObject.AddComponent<TutorialBirthdayMain.Drumroll.WrapContent>();
      int centerNum = 0;
      this.m_centerOnChild.SetSaveLastTarget(true);
      switch (type)
      {
        case TutorialBirthdayMain.BirthDayType.Year:
          // The day drum gets no range here; its range is set only through CheckDay.
          this.setWrapIndex(this.MaxYear);
          centerNum = 2014;
          break;
        case TutorialBirthdayMain.BirthDayType.Month:
          this.setWrapIndex(12);
          centerNum = 10;
          break;
        case TutorialBirthdayMain.BirthDayType.Day:
          centerNum = 27;
          break;
      }
      this.m_wrapContent.itemSize = 43;
      this.m_wrapContent.Init(this.m_gridMain, centerNum, tagName);
      // When centering starts, the items are laid out by setPosition.
      this.m_centerOnChild.onStart += new Action(this.setPosition);
      // The action fires only on press-down, not on release.
      UIEventListener.Get(this.m_col.gameObject).onPress += (UIEventListener.BoolDelegate) ((go, press) =>
      {
        if (!press)
          return;
        action();
      });
    }

    public void OnCentering(UICenterOnChild.OnCenterCallback callBack)
    {
      this.m_centerOnChild.onCenter = callBack;
    }

    /// <summary>
    /// Places child 0 at getDiffWrapIndex()*43, children 1 and 2 at 43 and 86 below it, and the
    /// rest 43 above. Child 0 is then centered. By UpdateItem's rule, an item at that height is
    /// labelled center minus offset: 2014−24=1990 for the year, 10−8=2 for the month and 27−25=2
    /// for the day.
    /// </summary>
    private void setPosition()
    {
      float num = (float) (this.getDiffWrapIndex() * 43);
      Vector2 clipOffset = this.m_panel.clipOffset;
      Vector2 vector2_1 = new Vector2(clipOffset.x, num);
      Vector3 localPosition = this.m_scrollViewMain.transform.localPosition;
      Vector2 vector2_2 = new Vector2(localPosition.x, -num);
      int childCount = this.m_gridMain.transform.childCount;
      for (int index = 0; index < childCount; ++index)
      {
        Transform child = this.m_gridMain.transform.GetChild(index);
        child.transform.localPosition = new Vector3(child.localPosition.x, num + (index < 3 ? (float) (index * -43) : 43f), child.localPosition.z);
        this.m_wrapContent.ResetItem(child.transform, index);
        if (index == 0)
          this.m_centerOnChild.CenterOn(child.transform, false);
      }
    }

    /// <summary>
    /// num1 is the index span before the update and num3 the span after it. Example: with the day
    /// range at maxIndex 26 and minIndex −4 (span 30), choosing a 28-day month gives minIndex −1
    /// (span 27). If the selected day is 28 or more, the items are shifted by 3 and the scroll
    /// moves; otherwise only Recenter runs.
    /// </summary>
    public void CheckDay(TutorialBirthdayMain.Birthday birthDay)
    {
      int num1 = this.m_wrapContent.maxIndex + Mathf.Abs(this.m_wrapContent.minIndex);
      if (birthDay.year > 0 && birthDay.month > 0)
      {
        int num2 = DateTime.DaysInMonth(birthDay.year, birthDay.month);
        this.setWrapIndex(num2);
      }
      int num3 = this.m_wrapContent.maxIndex + Mathf.Abs(this.m_wrapContent.minIndex);
      if (28 <= birthDay.day)
      {
        if (num3 < num1)
        {
          this.m_wrapContent.ResetPos(num1 - num3);
          this.m_wrapContent.SetScrollMove(this.ScrollMove);
        }
        else
          this.m_wrapContent.WrapContent();
      }
      this.m_centerOnChild.Recenter();
    }

    private int getDiffWrapIndex()
    {
      switch (this.m_type)
      {
        case TutorialBirthdayMain.BirthDayType.Year:
          return 24;
        case TutorialBirthdayMain.BirthDayType.Month:
          return 8;
        case TutorialBirthdayMain.BirthDayType.Day:
          return 25;
        default:
          return 0;
      }
    }

    /// <summary>
    /// maxIndex is the center value minus the lowest value (1900 for years, 1 otherwise), and
    /// minIndex is the center value minus maxNum. Months give maxIndex 10−1=9 and minIndex
    /// 10−12=−2. Days in a 31-day month give 26 and −4.
    /// </summary>
    private void setWrapIndex(int maxNum)
    {
      int num = 0;
      switch (this.m_type)
      {
        case TutorialBirthdayMain.BirthDayType.Year:
          num = 2014;
          break;
        case TutorialBirthdayMain.BirthDayType.Month:
          num = 10;
          break;
        case TutorialBirthdayMain.BirthDayType.Day:
          num = 27;
          break;
      }
      this.m_wrapContent.maxIndex = num - (this.m_type == TutorialBirthdayMain.BirthDayType.Year ? 1900 : 1);
      this.m_wrapContent.minIndex = num - maxNum;
    }

    private class WrapContent : UIWrapContent
    {
      private int m_defaultCenterNum;
      private GameObject[] m_linkItemObjArray = new GameObject[4];

      public void Init(GameObject gridMain, int defaultCenterNum, string tagName)
      {
        this.m_defaultCenterNum = defaultCenterNum;
        this.setInitPosDisable(true);
        this.createInstance(gridMain, tagName);
      }

      /// <summary>
      /// Instantiates four item prefabs under the grid and names them "Item000" to "Item003".
      /// </summary>
      private void createInstance(GameObject gridMain, string tagName)
      {
        for (int index = 0; index < 4; ++index)
        {
          GameObject itemObj = this.m_linkItemObjArray[index];
          itemObj = AppUIManager.CreateInstance("Prefab/UI/Dialog/DialogContL_InputBirthday_Item.prefab", gridMain, tagName);
          itemObj.name = string.Format("Item{0:000}", (object) index);
        }
      }

      /// <summary>
      /// The label is the drum's center value minus the item's y divided by 43, truncated toward
      /// zero. For months, y=43 shows 9 and y=−86 shows 12.
      /// </summary>
      protected override void UpdateItem(Transform item, int index)
      {
        base.UpdateItem(item, index);
        int num = this.m_defaultCenterNum;
        float x = item.localPosition.y;
        if ((double) x != 0.0)
        {
          int num2 = (int) x / 43;
          num -= num2;
        }
        TutorialBirthdayItemMain component = item.gameObject.GetComponent<TutorialBirthdayItemMain>();
        if ((UnityEngine.Object) component == (UnityEngine.Object) null)
          return;
        component.Label = num.ToString();
      }

      /// <summary>
      /// Moves every child up by diff item sizes and zeroes its x and z before relabelling it, so
      /// the labels follow the shifted positions.
      /// </summary>
      public void ResetPos(int diff)
      {
        int num = diff * this.itemSize;
        int childCount = this.gameObject.transform.childCount;
        for (int index = 0; index < childCount; ++index)
        {
          Transform child = this.gameObject.transform.GetChild(index);
          child.localPosition = new Vector3(0.0f, child.localPosition.y + (float) num, 0.0f);
          this.UpdateItem(child, index);
        }
      }
    }
  }
}
