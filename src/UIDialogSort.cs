/// <summary>
/// ソートダイアログ (DialogContW_SortBtn10_FilterBtn10, UIDialogSortBtn10Item): holds the sort and
/// filter chosen; it opens with neither (every button off).
/// </summary>
public class UIDialogSort : UIDialog
{
	public SortFilterCommon.SortType currentSortType = SortFilterCommon.SortType.None;
	public SortFilterCommon.FilterType currentFilterType = SortFilterCommon.FilterType.None;

	public void Additional()
	{
		UIDialogSortBtn10Item item = ui.GetComponent<UIDialogSortBtn10Item>();
		item.sortList.AllBtnSpriteOff();
		item.filterList.AllBtnSpriteOff();
	}
}
