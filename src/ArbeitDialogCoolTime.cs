// クールタイム中に呼んだ時に出すダイアログ
public class ArbeitDialogCoolTime : ArbeitDialogBase {
  private string m_title;
  private string m_body;

  // コンストラクタ
  public ArbeitDialogCoolTime() {
  }

  // ダイアログを作る
  protected override UIDialog Create( GameObjectDelegate finish_ ) {
    // Title and body are fetched only here, and the base class calls Create once, when it first
    // builds the dialog.
    m_title = SysString.GetCommon( FixedStringAppStringCmn.ID.Error );
    m_body = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 3468 );

    // The close button gets finish_, so pressing it runs the close handler chosen by the base
    // class's In.
    return UIDialogManager.CreateSimple( UIDialog.Window.Error, UIDialog.Icon.Caution, m_title, m_body, UIDialog.Button.S_Mi, null, null, SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Close ), finish_, null, null, App.UI.Front, "Arbeit" );
  }

  // In
  protected override void Set( UIDialog dialog_ ) {
  }
};
