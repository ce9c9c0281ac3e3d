/*
 * Shows the terms-of-use agreement dialog on the title screen and sends the player's choice on to
 * follow-up dialogs. CreateIn queues a coroutine with the title loading request. The coroutine
 * builds the dialog from a prefab, wires its two buttons, hands the component to the caller and
 * then plays it in. onOk and onCancel only record the choice in m_isOk, and finish reads it
 * afterwards. An agreement opens DialogStartSelect and a refusal opens DialogPromotion. Each of
 * those is created on first use and shown again on later passes.
 */
using Comm.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TitleUserPolicyMain : TitleDialog
{
  [SerializeField]
  private GameObject m_btnPolicy;
  private UIDialogWebView m_dialogPolicy;
  private TitleUserPolicyMain.DialogStartSelect m_dialogStart;
  private TitleUserPolicyMain.DialogPromotion m_dialogPromotion;
  private bool m_isOk;

  /// <summary>
  /// DialogStartSelect invokes this with no null check when its left button is chosen, so the
  /// caller must set it before then. It passes its own re-open action so that the handover flow can
  /// bring the start-select dialog back.
  /// </summary>
  public Action<Action> HandoverDel { private get; set; }

  public static void CreateIn(Action<TitleUserPolicyMain> del)
  {
    AppSceneTitle.LoadingRequest(TitleUserPolicyMain.create(del));
  }

  private static IEnumerator create(Action<TitleUserPolicyMain> del)
  {
    LoadingRequestDialog.Request req = TitleDialog.CreateDialog(UIDialog.Window.Middle, UIDialog.Icon.None, UIDialog.Button.S_Ne_Po, SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Title06), "Prefab/UI/Title/DialogContM_TosAgree.prefab", App.UI.Front);
    // req.Dialog is read only after one frame has passed.
    yield return (object) null;
    UIDialog dialog = req.Dialog;
    TitleUserPolicyMain ui = dialog.ui.GetComponent<TitleUserPolicyMain>();
    ui.SetDialogDouble(dialog, new Action(ui.finish), SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Disagree), SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Agree));
    // del runs before dialog.In, so the caller can set HandoverDel before the dialog appears.
    del(ui);
    dialog.In();
  }

  private void Start()
  {
    // Clicks on the policy button open the policy web view.
    AppClickSoundEventClick.Get(this.m_btnPolicy).onClick += new UIEventListener.VoidDelegate(this.onPricy);
  }

  private void requestProc()
  {
  }

  private void onPricy(GameObject go)
  {
    // Ignored while Proc.Func is non-null.
    if (Proc.Func != null)
      return;
    // The web view is created on the first click and reused on every later click.
    if ((UnityEngine.Object) this.m_dialogPolicy == (UnityEngine.Object) null)
      this.m_dialogPolicy = UIDialogManager.CreateWebView(null, 13, "Title", string.Empty);
    this.m_dialogPolicy.In();
  }

  protected override bool onOk()
  {
    // Only records the choice; finish acts on it after the dialog closes.
    this.m_isOk = true;
    return true;
  }

  protected override bool onCancel()
  {
    this.m_isOk = false;
    return true;
  }

  /// <summary>
  /// Passed to SetDialogDouble as the dialog's action and branches on the button recorded by onOk
  /// or onCancel.
  /// </summary>
  private void finish()
  {
    if (this.m_isOk)
    {
      // The creation callback stores the new dialog, so later agreements reuse it through
      // Dialog.In instead of building another.
      if ((UnityEngine.Object) this.m_dialogStart == (UnityEngine.Object) null)
        TitleUserPolicyMain.DialogStartSelect.CreateIn(this, (Action<TitleUserPolicyMain.DialogStartSelect>) (ui => this.m_dialogStart = ui));
      else
        this.m_dialogStart.Dialog.In();
    }
    else if ((UnityEngine.Object) this.m_dialogPromotion == (UnityEngine.Object) null)
      TitleUserPolicyMain.DialogPromotion.CreateIn((Action<TitleUserPolicyMain.DialogPromotion>) (ui => this.m_dialogPromotion = ui));
    else
      this.m_dialogPromotion.Dialog.In();
  }

  /// <summary>
  /// Dialog shown after agreement, with a Ti_Takeover button on the left and a Start button on the
  /// right. onOk and onCancel store the pick in m_isStart, and finish acts on it.
  /// </summary>
  public class DialogStartSelect : TitleDialog
  {
    private TitleUserNameInputMain m_dialogInput;
    private TitleUserPolicyMain m_parent;
    private bool m_isStart;

    public static void CreateIn(TitleUserPolicyMain parent, Action<TitleUserPolicyMain.DialogStartSelect> del)
    {
      AppSceneTitle.LoadingRequest(TitleUserPolicyMain.DialogStartSelect.create(parent, del));
    }

    private static IEnumerator create(TitleUserPolicyMain parent, Action<TitleUserPolicyMain.DialogStartSelect> del)
    {
      LoadingRequestDialog.Request req = TitleDialog.CreateDialogSimple(UIDialog.Window.Middle, UIDialog.Icon.None, UIDialog.Button.S_Mi_Po, string.Empty, App.UI.Fore);
      yield return (object) null;
      UIDialog dialog = req.Dialog;
      // The component is attached at runtime to the generic simple-dialog UI rather than read from
      // a prefab.
      TitleUserPolicyMain.DialogStartSelect ui = dialog.ui.AddComponent<TitleUserPolicyMain.DialogStartSelect>();
      UIDialogText component = dialog.ui.GetComponent<UIDialogText>();
      component.label.text = SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Text04);
      // The dialog is built with an empty title and the title object is hidden; only the body
      // label carries text.
      dialog.title.gameObject.SetActive(false);
      ui.m_parent = parent;
      ui.SetDialogDouble(dialog, new Action(ui.finish), SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Takeover), SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Start));
      del(ui);
      dialog.In();
    }

    protected override bool onCancel()
    {
      this.m_isStart = false;
      return true;
    }

    protected override bool onOk()
    {
      this.m_isStart = true;
      return true;
    }

    /// <summary>
    /// Handed to the parent's HandoverDel as the way to show this dialog again.
    /// </summary>
    private void onIn()
    {
      this.Dialog.In();
    }

    private void finish()
    {
      if (this.m_isStart)
      {
        // Setup runs both right after the name input dialog is first created and before each later
        // reshow, so the input is prepared again each time.
        if ((UnityEngine.Object) this.m_dialogInput == (UnityEngine.Object) null)
          TitleUserNameInputMain.CreateIn((Action<TitleUserNameInputMain>) (ui =>
          {
            this.m_dialogInput = ui;
            this.m_dialogInput.Setup();
          }));
        else
        {
          this.m_dialogInput.Setup();
          this.m_dialogInput.Dialog.In();
        }
      }
      else
        this.m_parent.HandoverDel(new Action(this.onIn));
    }
  }

  /// <summary>
  /// Small caution dialog shown when the player disagrees, with a single button and a fixed
  /// message. SetDialogClose gets a null action, so nothing follows its closing.
  /// </summary>
  public class DialogPromotion : TitleDialog
  {
    public static void CreateIn(Action<TitleUserPolicyMain.DialogPromotion> del)
    {
      AppSceneTitle.LoadingRequest(TitleUserPolicyMain.DialogPromotion.create(del));
    }

    private static IEnumerator create(Action<TitleUserPolicyMain.DialogPromotion> del)
    {
      LoadingRequestDialog.Request req = TitleDialog.CreateDialogSimple(UIDialog.Window.Small, UIDialog.Icon.Caution, UIDialog.Button.S_Mi, string.Empty, App.UI.Fore);
      yield return (object) null;
      UIDialog dialog = req.Dialog;
      TitleUserPolicyMain.DialogPromotion ui = dialog.ui.AddComponent<TitleUserPolicyMain.DialogPromotion>();
      UIDialogText component = dialog.ui.GetComponent<UIDialogText>();
      component.label.text = SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Dialog_Text02);
      dialog.title.gameObject.SetActive(false);
      ui.SetDialogClose(dialog, (Action) null);
      del(ui);
      dialog.In();
    }
  }
}
