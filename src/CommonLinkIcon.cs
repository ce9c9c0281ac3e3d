/*
 * Lazily creates a card icon prefab instance under this transform and returns it.
 */
using UnityEngine;

public class CommonLinkIcon : MonoAutoHierarchy
{
	[SerializeField]
	private Transform m_linkIcon;

	private UICardIcon m_cardIcon;

	protected override void Reset()
	{
		base.Reset();
		m_linkIcon = base.transform;
	}

	public UICardIcon GetIcon(string tagName)
	{
		// tagName is used only when the icon is first created. Later calls return the cached icon
		// and ignore it.
		if (m_cardIcon == null)
		{
			GameObject gameObject = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon.gameObject, tagName);
			m_cardIcon = gameObject.GetComponent<UICardIcon>();
		}
		return m_cardIcon;
	}
}
