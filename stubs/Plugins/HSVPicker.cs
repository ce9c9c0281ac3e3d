// Stands in for the HSV colour picker asset (HSVPicker and its ColorChangedEvent): there is no picker to drag, so its colour stays as set and no listener is called.
using System;
using UnityEngine;

public class HSVPicker : MonoBehaviour
{
	public Color currentColor;
	public ColorChangedEvent onValueChanged = new ColorChangedEvent();
}

public class ColorChangedEvent
{
	public void AddListener(Action<Color> call) { }
}
