/*
 * MoveDel stores a protected callback that plays the dialog's out transition, then runs the given
 * action; it returns this for chaining.
 */
using UnityEngine;

//これがついているダイアログは、専用の遷移的に遷移します

public abstract class MenuVoiceDialogBaseMove : MenuVoiceDialogBase {

	protected GameObjectDelegate m_moveDel;

	protected MenuVoiceDialogBaseMove() {
	}

	public MenuVoiceDialogBaseMove MoveDel( System.Action moveDel_ ) {
		m_moveDel = ( obj ) => {
			m_dialog.Out( ( obj2_ ) => {
				moveDel_();
			} );
		};
		return this;
	}
}
