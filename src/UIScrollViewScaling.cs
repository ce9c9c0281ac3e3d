using System;

/// <summary>
/// A scroll view over the rows under LinkItem whose row at the centre of the view is shown large
/// (UIScrollViewScalingItem); OnScaling hears each time another row comes to the centre.
/// </summary>
public class UIScrollViewScaling : UIScrollViewCameraBase
{
	UIScrollViewItem m_centerItem;

	public event Action<UIScrollViewItem> OnScaling;

	protected override void updateView()
	{
		base.updateView();
		float center = m_offset + viewSize * 0.5f;
		UIScrollViewItem centerItem = m_items.Find(i => i.VirtualItem.Offset <= center && center < i.VirtualItem.Offset + i.VirtualItem.Size);
		foreach (UIScrollViewItem item in m_items)
		{
			UIScrollViewScalingItem scaling = item as UIScrollViewScalingItem;
			if (scaling == null) continue;
			if (item == centerItem) scaling.ChangeLarge(); else scaling.ChangeSmall();
		}
		if (centerItem != m_centerItem)
		{
			m_centerItem = centerItem;
			if (centerItem != null && OnScaling != null) OnScaling(centerItem);
		}
	}
}
