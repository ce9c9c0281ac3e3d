/*
 * Singleton that shows the jewel confirmation dialog for the item list, creating it once and
 * refreshing its contents each time before it opens.
 */
using UnityEngine;

public class ItemListDialogManager : MonoSingleton<ItemListDialogManager>
{
	private UIDialogConfirmJewel m_uiDialogConfirmJewel;

	public void InConfirmJewel()
	{
		if (this.m_uiDialogConfirmJewel == null)
		{
			this.m_uiDialogConfirmJewel = UIDialogManager.CreateConfirmJewel(App.UI.Front, "ItemList", null);
		}
		this.m_uiDialogConfirmJewel.Refresh();
		this.m_uiDialogConfirmJewel.In(null, null);
	}
}
