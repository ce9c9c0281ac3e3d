/*
 * Tracks how many cheer points the player wants to enter, held in m_inputPt, where null means
 * nothing has been entered yet. Preset add buttons, an all button, a reset button and a
 * tap-to-type dialog each change that value and then call onUpdaet. onUpdaet reports the value
 * through setPoint, refreshes the label and over-limit error, and enables each preset button only
 * while it fits the held points and the 99,999,999 cap. It also tells the owner whether the
 * dialog's right button may be enabled. Init must run first, since it stores both callbacks.
 */
using System;
using UnityEngine;

public sealed class EventVoteInputPt : EventVoteChrMainBase
{
  [System.SerializableAttribute]
  public class Btn
  {
    [UnityEngine.HideInInspector]
    public uint addPoint;
    [UnityEngine.SerializeField]
    public EventVoteChrMainBase.Button button;
    [UnityEngine.SerializeField]
    public EventVoteChrMainBase.Label btnLabel;
  }

  [System.SerializableAttribute]
  public class InputPtLabel
  {
    [UnityEngine.SerializeField]
    public EventVoteChrMainBase.Button button;
    [UnityEngine.SerializeField]
    public EventVoteChrMainBase.Label inputPtLabel;
  }

  [System.SerializableAttribute]
  public class PtLabel
  {
    [UnityEngine.SerializeField]
    public EventVoteChrMainBase.Label ptLabel;
  }

  [System.SerializableAttribute]
  public class ErrLabel
  {
    [UnityEngine.SerializeField]
    private GameObject m_go;

    public void SetActive(bool enable)
    {
      m_go.SetActive(enable);
    }
  }

  [UnityEngine.SerializeField]
  private EventVoteInputPt.Btn[] m_btnPt;

  [UnityEngine.SerializeField]
  private EventVoteInputPt.Btn m_btnPtAll;

  [UnityEngine.SerializeField]
  private EventVoteInputPt.Btn m_btnPtReset;

  [UnityEngine.SerializeField]
  private EventVoteInputPt.InputPtLabel m_inputPtLabel;

  [UnityEngine.SerializeField]
  private EventVoteInputPt.PtLabel m_ptLabel;

  [UnityEngine.SerializeField]
  private EventVoteInputPt.ErrLabel m_errLabel;

  private uint? m_inputPt;

  private UIDialogUIInput m_dialogInput;

  private System.Action<string> m_inputDel;

  private System.Action<bool> m_dialogInputPtEnableRight;

  private System.Action<uint?> m_setPoint;

  /// <summary>
  /// Cap on an entered amount: eight digits, the largest being 99,999,999.
  /// </summary>
  private const uint k_maxPt = 99999999u;

  private uint[] addPointList = new uint[] 
  {
    100U,
    500U,
    1000U,
    2000U
  };

  public void Init(System.Action<bool> dialogInputPtEnableRight, System.Action<uint?> setPoint)
  {
    m_dialogInputPtEnableRight = dialogInputPtEnableRight;
    m_setPoint = setPoint;
    // m_btnPt must not have more entries than addPointList (four), or the lookup below goes out of
    // range.
    int length = this.m_btnPt.Length;
    for (int index = 0; index < length; ++index)
    {
      // Copies of the index and the button are captured so each click handler adds its own amount
      // rather than the last one in the loop.
      int i = index;
      uint num = this.addPointList[i];
      EventVoteInputPt.Btn btn = this.m_btnPt[i];
      btn.addPoint = num;
      btn.btnLabel.SetFixedString(num.ToString("#,0"));
      btn.button.SetDelegate((System.Action) (() => this.addPoint(btn.addPoint)), EventVoteChrMainBase.Button.ButtonType.Click);
    }
    // This runs after both callbacks are stored because DisplayUpdate reaches onUpdaet, which
    // invokes them.
    this.DisplayUpdate();
    this.m_btnPtAll.button.SetDelegate((System.Action) (() => this.addAllPoint()), EventVoteChrMainBase.Button.ButtonType.Click);
    this.m_btnPtReset.button.SetDelegate((System.Action) (() => this.resetPoint()), EventVoteChrMainBase.Button.ButtonType.Click);
    this.m_inputPtLabel.button.SetDelegate((System.Action) (() => this.dialogInput()), EventVoteChrMainBase.Button.ButtonType.None);
  }

  public override void DisplayUpdate()
  {
    this.m_ptLabel.ptLabel.SetFixedString(AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint.ToString("#,0"));
    this.m_inputPt = new uint?();
    this.onUpdaet();
  }

  private void addPoint(uint addPt)
  {
    // Starts from the preset when nothing is entered, otherwise adds to it: with 500 entered, a
    // 1000 tap gives 1500.
    this.m_inputPt = !this.m_inputPt.HasValue ? new uint?(addPt) : this.m_inputPt.HasValue ? new uint?(this.m_inputPt.GetValueOrDefault() + addPt) : new uint?();
    this.onUpdaet();
  }

  private void addAllPoint()
  {
    // Takes the held points up to the cap: holding 123,456,789 enters 99,999,999, while holding
    // 4,200 enters 4,200.
    long num = AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint <= 99999999L ? AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint : 99999999L;
    this.m_inputPt = new uint?((uint) num);
    this.onUpdaet();
  }

  private void resetPoint()
  {
    this.m_inputPt = new uint?();
    this.onUpdaet();
  }

  private void onUpdaet()
  {
    // The owner is given the new value before any UI is refreshed.
    this.m_setPoint(this.m_inputPt);
    this.updateUILabel();
    this.updateButton();
    this.updateYellButton();
  }

  private void updateUILabel()
  {
    // Null shows the tap-to-enter prompt. A value shows with digit grouping, e.g. 1234567 as
    // 1,234,567 under a culture that groups with commas.
    string label = this.m_inputPt.HasValue ? ((long) this.m_inputPt.Value).ToString("#,0") : AppScene<AppSceneEventVoteChrMain>.Instance.StringData.TapToEnter();
    this.m_inputPtLabel.inputPtLabel.SetLabel(label);
    this.m_errLabel.SetActive(this.isOverLimitPt());
  }

  private void updateButton()
  {
    // nullable holds the points left after the current entry; it goes negative if the entry is
    // over the held amount, and then every preset is disabled.
    long? nullable = !this.m_inputPt.HasValue ? new long?(AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint) : AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint - (long) this.m_inputPt.Value;
    int length = this.m_btnPt.Length;
    for (int index = 0; index < length; ++index)
    {
      bool enable = true;
      // Example: holding 1,200 with 500 entered leaves 700, so 100 and 500 stay enabled while 1000
      // and 2000 are disabled.
      if (nullable.HasValue && (long) this.m_btnPt[index].addPoint > nullable.Value)
      {
        enable = false;
      }
      else
      {
        // This second check applies only when something is entered; the preset is disabled if the
        // new total would pass 99,999,999.
        uint? nullable1 = !this.m_inputPt.HasValue ? new uint?() : this.m_inputPt.HasValue ? new uint?(this.m_inputPt.GetValueOrDefault() + this.m_btnPt[index].addPoint) : new uint?();
        if (nullable1.HasValue && 99999999U < nullable1.GetValueOrDefault())
          enable = false;
      }
      this.m_btnPt[index].button.SetEnable(enable);
    }
  }

  private void updateYellButton()
  {
    uint? nullable2 = this.m_inputPt;
    // The right button is allowed only for a non-null, non-zero amount that is not over the held
    // points.
    bool enableRight = nullable2.HasValue && nullable2.GetValueOrDefault() != 0U && !this.isOverLimitPt();
    this.m_dialogInputPtEnableRight(enableRight);
  }

  private void dialogInput()
  {
    // The dialog is created on the first tap and reused afterwards.
    if ((UnityEngine.Object) this.m_dialogInput == (UnityEngine.Object) null)
      this.m_dialogInput = UIDialogManager.CreateInput_oneLine_Integer(8, new System.Action<string>(this.onInput), App.UI.Fore, "EventVoteChrMain");
    // A null uint? gives an empty string, so the dialog opens blank when nothing has been entered.
    this.m_dialogInput.In(this.m_inputPt.ToString(), null, null);
  }

  private void onInput(string str)
  {
    // Clearing the text in the dialog resets the entry to null.
    if (str.Length <= 0)
    {
      this.m_inputPt = new uint?();
      this.onUpdaet();
    }
    else
    {
      uint result;
      // Text that uint.TryParse rejects (a sign, letters, or a value past uint's range) is
      // ignored, and the previous value and UI stay as they were.
      if (!uint.TryParse(str, out result))
        return;
      this.m_inputPt = new uint?(result);
      this.onUpdaet();
    }
  }

  private bool isOverLimitPt()
  {
    // The entry is widened to long to match HaveCheerPoint; with no entry there is nothing to
    // exceed.
    long? nullable = this.m_inputPt.HasValue ? new long?((long) this.m_inputPt.Value) : new long?();
    if (!nullable.HasValue)
      return false;
    return nullable.GetValueOrDefault() > AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint;
  }
}
