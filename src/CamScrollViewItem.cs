/// <summary>
/// A row of a camera scroll list. Only CommonCamScrollViewItem names it; the callbacks are that class's own.
/// </summary>
public interface CamScrollViewItem
{
}
