/*
 * A dialog button that stores its layout position and plays a sound chosen by its type.
 */
using UnityEngine;

public class CommonDialogButton : CommonButton
{
	public enum Position
	{
		Left,
		Center,
		Right
	}

	[SerializeField]
	private Position m_position;

	public Position GetPosition => m_position;

	protected override void playSound()
	{
		// Negative and Middle share the close cue. Any other type plays nothing from this
		// override.
		switch (m_type)
		{
		case Type.Positive:
			MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
			break;
		case Type.Negative:
			MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
			break;
		case Type.Middle:
			MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
			break;
		}
	}
}
