/*
 * Base for the arbeit dialogs: subclasses supply Create, which builds the UIDialog once on first
 * In, and Set, which fills it before every showing. In() installs a close handler that plays Out
 * and then FinishDel's callback; In(Action) replaces it with the caller's handler. InDel runs once
 * the show completes.
 */
using System;

// ダイアログ
public abstract class ArbeitDialogBase {
  protected UIDialog m_dialog;
  private Action m_inDel;
  private Action m_finishDel;
  private Action m_finish;

  // UIDIalog作る
  protected abstract UIDialog Create( GameObjectDelegate finish_ );
  // UIDIalogに入れるデータをセットする
  protected abstract void Set( UIDialog dialog );

  // コンストラクタ
  protected ArbeitDialogBase() {
  }

  // ダイアログを閉じたら呼ぶべきDel
  public ArbeitDialogBase FinishDel( Action del_ ) {
    m_finishDel = del_;
    return this;
  }
  // ダイアログ表示したら呼ぶべきDel
  public ArbeitDialogBase InDel( Action del_ ) {
    m_inDel = del_;
    return this;
  }

  // In
  public void In() {
    // The handler is read when the dialog's button fires, so a later In call changes it even for a
    // dialog built earlier.
    m_finish = () => {
      m_dialog.Out( ( obj_ ) => {
        if( m_finishDel != null ) {
          m_finishDel();
        }
        return;
      } );
      return;
    };
    inBase();
  }

  // In
  public void In( Action finish_ ) {
    m_finish = finish_;
    inBase();
  }

  private void inBase() {
    if( m_dialog == null ) {
      m_dialog = Create( ( obj ) => {
        if( m_finish != null ) {
          m_finish();
        }
        return;
      } );
      m_dialog.gameObject.SetActive( false );
    }
    Set( m_dialog );
    m_dialog.In( ( obj ) => {
      if( m_inDel != null ) {
        m_inDel();
      }
      return;
    } );
  }

  // Out
  public void Out( Action finish_ = null ) {
    if( m_dialog != null ) {
      m_dialog.Out( ( obj_ ) => {
        if( finish_ != null ) {
          finish_();
        }
        return;
      } );
    }
  }
}
