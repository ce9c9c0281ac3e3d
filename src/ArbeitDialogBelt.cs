/*
 * Shows a belt-style message window: it is created on first In, activated, shown with the text
 * stored by Set, and deactivated again after its In callback has run finish_.
 */
using System;
using UnityEngine;

// ダイアログ
public class ArbeitDialogBelt {
  private UIDialogBelt m_beltWindow;
  private string m_text;

  // コンストラクタ
  public ArbeitDialogBelt() {
  }

  // In
  public void In( Action finish_ = null ) {
    if( m_beltWindow == null ) {
      create();
    }
    m_beltWindow.gameObject.SetActive( true );
    m_beltWindow.In( m_text, ( obj ) => {
      if( finish_ != null ) {
        finish_();
      }
      m_beltWindow.gameObject.SetActive( false );
      return;
    } );
  }

  // セット
  public ArbeitDialogBelt Set( string text_ ) {
    m_text = text_;
    return this;
  }


  // 作る
  private void create() {
    m_beltWindow = UIDialogManager.CreateBelt( App.UI.Front, "Arbeit" );
  }
};
