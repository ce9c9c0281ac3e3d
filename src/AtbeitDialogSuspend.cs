// 中断案内ダイアログ
public class AtbeitDialogSuspend : ArbeitDialogBase {
  private string m_title;
  private string m_body;

  // コンストラクタ
  public AtbeitDialogSuspend() {
  }

  // ダイアログを作る
  protected override UIDialog Create( GameObjectDelegate finish_ ) {
    // Texts are read once, when the base class first builds the dialog.
    m_title = SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_Pause_Title01 );
    m_body = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 9755 );
    // The single button hands finish_ on, so pressing it runs the close handler chosen by In.
    return UIDialogManager.CreateSimple_Ok( UIDialog.Icon.Info, m_title, m_body, finish_, App.UI.Front, "Arbeit" );
  }

  // In
  protected override void Set( UIDialog dialog_ ) {
  }
};
