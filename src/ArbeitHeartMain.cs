/*
 * Holds one inspector-assigned color container for this object's base UI colors.
 */
using PrideRia;
using UnityEngine;

public class ArbeitHeartMain : MonoBehaviour
{
	public WidgetColorContainer uiBaseColor;
}
