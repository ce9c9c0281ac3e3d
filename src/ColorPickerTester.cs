using UnityEngine;



/*
* Will change the color of the specified material to the hsv picker's color
* As the picker color changes
*/
public class ColorPickerTester : MonoBehaviour
{
	public Renderer renderer;
	
	public HSVPicker picker;
	
	private void Start()
	{
		// Keeps the renderer's material colour in step with every later picker change.
		picker.onValueChanged.AddListener(color =>
			                                  {
			                                      renderer.material.color = color;
			                                  });
		
		// Applies the picker's current colour once, since the listener fires only on changes.
		renderer.material.color = picker.currentColor;
	}

	private void Update()
	{
	}
}
