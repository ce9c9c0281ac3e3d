/// <summary>
/// Abstract scroll item that CommonCamScrollView calls back with the list value mapped from each
/// row index.
/// </summary>
public abstract class CommonCamScrollViewItem : MonoAutoHierarchy, CamScrollViewItem
{
	public abstract void InsideCallBack(int index);

	public abstract void OutsideCallBack(int index);
}
