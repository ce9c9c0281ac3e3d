/*
 * Base for dialogs that are created once and reopened: on first use In builds the dialog through
 * Create and hides it, then fills text through Set and plays its In animation, calling the InDel
 * action when that ends.
 */
using System;

/// <summary>
/// モーダル管理の基底
/// </summary>
public abstract class EventVoteChrSelectDialogBase
{
	protected UIDialog m_dialog;
	private Action m_inDel;
	private Action m_finishDel;
	private Action m_finish;
	
	public EventVoteChrSelectDialogBase FinishDel( Action del_ )
	{
		m_finishDel = del_;
		return this;
	}
	
	public EventVoteChrSelectDialogBase InDel( Action del_ )
	{
		m_inDel = del_;
		return this;
	}

	/// <summary>
	/// 派生先でダイアログ作成、クリックイベント設定
	/// </summary>
	protected abstract UIDialog Create( GameObjectDelegate finish_ );

	/// <summary>
	/// 派生先でダイアログ文言設定
	/// </summary>
	/// <param name="dialog">Dialog.</param>
	protected abstract void Set( UIDialog dialog );

	/// <summary>
	/// Without an argument, the close button plays the Out animation and then runs the FinishDel
	/// action.
	/// </summary>
	public void In()
	{
		//デリゲート作成
		m_finish = ()=>
		{
			m_dialog.Out(
				( obj_ )=>
				{
					if( m_finishDel != null ){ m_finishDel(); }
				}
			);
		};
		
		inBase();
	}
	
	public void In( Action finish_ )
	{
		m_finish = finish_;

		inBase();
	}
	
	/// <summary>
	/// The button callback goes through m_finish, so each call to In can change what closing does
	/// even when the dialog is reused.
	/// </summary>
	private void inBase()
	{
		//m_dialog == null だったら
		if( m_dialog == null )
		{
			//作る
			m_dialog = Create(
				( obj ) =>
				{
					if( m_finish != null ){ m_finish(); }
				}
			);
			
			m_dialog.gameObject.SetActive(false);
		}

		//文言設定
		Set( m_dialog );
		
		//開く
		m_dialog.In( 
			( obj ) =>
			{
				if( m_inDel != null ){ m_inDel(); }
			}
		);
	}

	//消す
	public void Out( Action finish_ = null )
	{
		if( m_dialog != null )
		{
			m_dialog.Out(
				( obj_ )=>
				{
					if( finish_ != null ){ finish_(); }
				}
			);
		}
	}
}
