/*
 * Gives title-list dialogs a shared lifecycle. The UI dialog is created lazily by the subclass's
 * Create on the first In and then reused. The subclass's Set refills its contents on every In.
 * Closing through the created dialog's own finish callback runs the delegate given to FinishDel.
 * InDel and FinishDel return the instance so callers can chain them before In.
 */
using System;
using UnityEngine;

public abstract class MenuTitleListDialogBase
{
    #region パブリックメンバ変数
    #endregion

    #region プライベートメンバ変数
    protected UIDialog m_dialog;
    Action m_inDel;
    Action m_finishDel;
    #endregion

    #region プロテクトメンバ関数
    protected abstract UIDialog Create( GameObjectDelegate finish_ );
    protected abstract void Set( UIDialog dialog );
    #endregion

    #region パブリックメンバ関数
    public MenuTitleListDialogBase FinishDel( Action del_ )
    {
        this.m_finishDel = del_;
        return this;
    }

    public MenuTitleListDialogBase InDel( Action del_ )
    {
        this.m_inDel = del_;
        return this;
    }

    /// <summary>
    /// The dialog starts inactive after creation. Set always runs before In, so the content is
    /// current on every opening.
    /// </summary>
    public void In()
    {
        if ( this.m_dialog == null )
        {
            this.m_dialog = this.Create( ( obj ) =>
              {
                  this.m_dialog.Out( ( obj_ ) => {
                      if ( this.m_finishDel != null )
                      {
                          this.m_finishDel();
                      }
                  } );
              } );

            this.m_dialog.gameObject.SetActive( false );
        }

        this.Set( this.m_dialog );

        this.m_dialog.In( ( obj ) => { if ( this.m_inDel != null ) { this.m_inDel(); } } );
    }

    public void Out( Action finish_ = null )
    {
        if ( this.m_dialog != null )
        {
            this.m_dialog.Out( ( obj_ ) =>
              {
                  if ( finish_ != null )
                  {
                      finish_();
                  } 
              } );
        }
    }
    #endregion
}


/*!
  @brief  これはダイアログが出た後すぐに処理を行いたい動作のダイアログの基底。
  @detail MenuTitleListMainから何か動かす必要があるので定義はわかれています。
*/
public abstract class MenuTitleListDialogBaseReward : MenuTitleListDialogBase
{
    protected GameObjectDelegate m_moveDel;

    /// <summary>
    /// The delegate given here runs only after the dialog's Out animation completes, and it is used
    /// only where a subclass invokes m_moveDel.
    /// </summary>
    public MenuTitleListDialogBaseReward MoveDel( GameObjectDelegate moveDel_ )
    {
        this.m_moveDel = ( obj ) => { this.m_dialog.Out( moveDel_ ); };
        return this;
    }
}
