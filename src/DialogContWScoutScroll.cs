/*
 * Holds references, set from outside the class, for three parallel tab sets; each pairs a tab
 * object, label and base sprite with a scroll view container, link item object and scroll view
 * camera.
 */
using UnityEngine;

public class DialogContWScoutScroll : MonoBehaviour {

	public GameObject tabSSR;
	public UILabel tabSSRLabel;
	public UISprite tabSSRBase;
	public GameObject tabSR;
	public UILabel tabSRLabel;
	public UISprite tabSRBase;
	public GameObject tabR;
	public UILabel tabRLabel;
	public UISprite tabRBase;

	/// <summary>
	/// The scroll view groups follow the same tab order as the fields above.
	/// </summary>
	public GameObject camScrollViewTabSSR;
	public GameObject camScrollViewTabSSRLinkItem;
	public UIScrollViewCamera camScrollViewSSR;
	public GameObject camScrollViewTabSR;
	public GameObject camScrollViewTabSRLinkItem;
	public UIScrollViewCamera camScrollViewSR;
	public GameObject camScrollViewTabR;
	public GameObject camScrollViewTabRLinkItem;
	public UIScrollViewCamera camScrollViewR;
}
