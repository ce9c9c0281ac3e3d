/*
 * Error-style dialog with a single close button whose texts come from the fixed string tables; the
 * base class builds it once and Set adds nothing per showing.
 */
using UnityEngine;

// 不正検出
public class ArbeitDialogInJustice : ArbeitDialogBase {
  private string m_title;
  private string m_body;

  // コンストラクタ
  public ArbeitDialogInJustice() {
  }

  // ダイアログを作る
  protected override UIDialog Create( GameObjectDelegate finish_ ) {
    m_title = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 3433 );
    m_body = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.ArbeitMain, 3432 );
    return UIDialogManager.CreateSimple_Mi( UIDialog.Icon.Caution, m_title, m_body, SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Close ), finish_, App.UI.Fore, "Arbeit" );
  }

  // In
  protected override void Set( UIDialog dialog_ ) {
  }
};
