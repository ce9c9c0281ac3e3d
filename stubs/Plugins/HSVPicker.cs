// Stands in for the HSV colour picker asset (HSVPicker and its ColorChangedEvent): there is no picker to drag, so its colour stays as set and its listeners are kept.
using System;
using UnityEngine;

public class HSVPicker : MonoBehaviour
{
	public Color currentColor;
	public ColorChangedEvent onValueChanged = new ColorChangedEvent();
}

public class ColorChangedEvent
{
	event Action<Color> m_listeners;
	public void AddListener(Action<Color> call) => m_listeners += call;
}
