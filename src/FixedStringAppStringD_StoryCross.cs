/// <summary>
/// Gives fourteen StoryCross string entries fixed numeric IDs; STRING_COUNT equals the member
/// count, while the values jump from 852 to 3500 and beyond.
/// </summary>
public class FixedStringAppStringD_StoryCross {

	public const int STRING_COUNT = 14;

	public enum ID {
		StoryCross001		= 843,
		StoryCross002		= 844,
		StoryCross003		= 845,
		StoryCross004		= 846,
		StoryCross005		= 847,
		StoryCross006		= 848,
		StoryCross007		= 849,
		StoryCross008		= 850,
		StoryCross009		= 851,
		StoryCross010		= 852,
		StoryCross011		= 3500,
		StoryCross012		= 3586,
		StoryCross013		= 10276,
		StoryCross014		= 10277,
	}
}
