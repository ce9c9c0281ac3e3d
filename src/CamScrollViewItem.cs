/// <summary>
/// A row of a camera scroll list: told when an entry is shown in it and when it is let go.
/// </summary>
public interface CamScrollViewItem
{
	void InsideCallBack(int index);

	void OutsideCallBack(int index);
}
