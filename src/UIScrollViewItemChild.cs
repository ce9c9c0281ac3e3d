/*
 * Gives a child object a reference back to the UIScrollViewItem it belongs to.
 */
using UnityEngine;

public class UIScrollViewItemChild : MonoBehaviour {

    public UIScrollViewItem parentItem;

}
