/*
 * Drives a UI dialog that is created lazily. The first In creates it through the subclass's
 * Create, runs Init once and hides its object. Every In then calls Set and plays the in
 * transition, then runs the InDel callback. FinishDel and InDel store callbacks and return this
 * for chaining.
 */
using UnityEngine;

//============================================================
// #安定化
// NOTE:ボイスダイアログ
//============================================================

public abstract class MenuVoiceDialogBase {

	protected UIDialog m_dialog;

	private System.Action m_inDel;
	private System.Action m_finishDel;

	private System.Action m_finish;

	protected abstract UIDialog Create( GameObjectDelegate finish_ );
	protected abstract void Set( UIDialog dialog );

	protected MenuVoiceDialogBase() {
	}

	protected virtual void Init() {
	}

	public MenuVoiceDialogBase FinishDel( System.Action del_ ) {
		m_finishDel = del_;
		return this;
	}

	public MenuVoiceDialogBase InDel( System.Action del_ ) {
		m_inDel = del_;
		return this;
	}

	public void In() {
		// Without a callback, the dialog's finish event plays its out transition and then runs the
		// FinishDel callback.
		m_finish = () => {
			m_dialog.Out( ( obj_ ) => {
				if( m_finishDel != null ) {
					m_finishDel();
				}
			} );
		};
		inBase();
	}

	public void In( System.Action finish_ ) {
		m_finish = finish_;
		inBase();
	}

	private void inBase() {
		if( m_dialog == null ) {
			// The handler reads m_finish when it fires, so the latest In call decides what runs.
			m_dialog = Create( ( obj ) => {
				if( m_finish != null ) {
					m_finish();
				}
			} );
			Init();
			m_dialog.gameObject.SetActive( false );
		}
		Set( m_dialog );
		m_dialog.In( ( obj ) => {
			if( m_inDel != null ) {
				m_inDel();
			}
		} );
	}

	public void Out( System.Action finish_ = null ) {
		// Does nothing before the first In.
		if( m_dialog != null ) {
			m_dialog.Out( ( obj_ ) => {
				if( finish_ != null ) {
					finish_();
				}
			} );
		}
	}
}
