/*
 * Holds the scroll view's linked item, camera and placeholder label, and lets callers set that
 * placeholder's text and show or hide it.
 */
using UnityEngine;

public class UIDialogScrollView : MonoBehaviour
{
		public GameObject linkItem;
		public UIScrollViewCamera scrollViewCamera;
		public UILabel blankText;

    public string TagName { get; set; }

    public void SetBlankText(string text)
    {
        this.blankText.text = text;
    }

    public void EnableBlankText(bool enable)
    {
        this.blankText.gameObject.SetActive(enable);
    }
}
