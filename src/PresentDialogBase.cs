/*
 * Base for the present screen's dialogs. In creates the dialog once through Create and hides it.
 * On every call, In then reapplies Set and plays the in animation before running the in delegate.
 * The callback given to Create plays the out animation and then runs the finish delegate.
 */
using UnityEngine;
using System;
using PrideRia;

public abstract class PresentDialogBase {
	abstract protected UIDialog Create(GameObjectDelegate finish_);
	abstract protected void Set(UIDialog dialog);
	protected UIDialog m_dialog;
	private System.Action m_inDel;
	private System.Action m_finishDel;

	public PresentDialogBase FinishDel(System.Action del_) {
		m_finishDel = del_;
		return this;
	}

	public PresentDialogBase InDel(System.Action del_) {
		m_inDel = del_;
		return this;
	}

	public void In() {
		if (m_dialog == null) {
			m_dialog = Create(delegate (GameObject obj) {
				m_dialog.Out(delegate(GameObject obj_){
					if (m_finishDel != null) {
						m_finishDel();
					}
				});
			});
			// Kept inactive until m_dialog.In shows it.
			m_dialog.gameObject.SetActive(false);
		}
		Set(m_dialog);
		m_dialog.In(delegate (GameObject obj) {
			if (m_inDel != null) {
				m_inDel();
			}
		});
	}

	public void Out(System.Action finish_ = null) {
		if (m_dialog != null) {
			m_dialog.Out(delegate(GameObject obj_){
				if (finish_ != null) {
					finish_();
				}
			});
		}
	}
}
