/*
 * Refreshes its UIDialogConfirmJewelMain, looking the component up only on the first call.
 */
using UnityEngine;

public class UIDialogConfirmJewel : UIDialog
{
	UIDialogConfirmJewelMain m_main;

	public void Refresh()
	{
		if( m_main == null )
		{
			m_main	= this.ui.GetComponent<UIDialogConfirmJewelMain>();
		}
		m_main.Refresh();
	}
}
