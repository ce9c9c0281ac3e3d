/*
 * Adds up to two extra button actions to present dialogs. Each stored delegate plays the dialog's
 * out animation and then runs the given action. MoveDel must be set before In, because a
 * subclass's Create reads m_moveDel when the dialog is created.
 */
using UnityEngine;
using PrideRia;

public abstract class PresentDialogBaseMove : PresentDialogBase {
	protected GameObjectDelegate m_moveDel;
	protected GameObjectDelegate m_moveDel2;

	public PresentDialogBaseMove MoveDel(System.Action moveDel_) {
		m_moveDel = delegate (GameObject obj) {
			m_dialog.Out(delegate(GameObject obj2_){
				moveDel_();
			});
		};

		return this;
	}

	public PresentDialogBaseMove MoveDel2(System.Action moveDel_) {
		m_moveDel2 = delegate (GameObject obj) {
			m_dialog.Out(delegate(GameObject obj2_){
				moveDel_();
			});
		};

		return this;
	}
}
