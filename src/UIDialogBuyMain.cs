/*
 * Holds scene references for the buy dialog's scroll view, item grid and two buttons.
 */
using UnityEngine;
using Comm.Api;
using Comm.Core.Api;

public class UIDialogBuyMain : MonoBehaviour
{
    public UIScrollViewCamera uiScrollViewCamera;
    public UIGrid linkItem;

    public BoxCollider btn01Col;
    public BoxCollider btn02Col;
}
