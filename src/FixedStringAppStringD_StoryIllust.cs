/// <summary>
/// Gives fifty-two StoryIllust string entries fixed numeric IDs, with the numbered names rising in
/// the same order as their values.
/// </summary>
public class FixedStringAppStringD_StoryIllust {

	/// <summary>
	/// Equals the 52 members of ID; it is a count, not the largest value (9472), so it cannot size
	/// an array indexed by ID.
	/// </summary>
	public const int STRING_COUNT = 52;

	public enum ID {
		StoryIllust001		= 706,
		StoryIllust002		= 707,
		StoryIllust003		= 708,
		StoryIllust004		= 709,
		StoryIllust005		= 710,
		StoryIllust006		= 711,
		StoryIllust007		= 712,
		StoryIllust008		= 713,
		StoryIllust009		= 714,
		StoryIllust010		= 715,
		StoryIllust011		= 716,
		StoryIllust012		= 717,
		StoryIllust013		= 718,
		StoryIllust014		= 719,
		StoryIllust015		= 720,
		StoryIllust016		= 721,
		StoryIllust017		= 722,
		/// <summary>
		/// Values come in blocks: 001-017 take 706-722 one apart, then the numbering jumps to 4655,
		/// so a value cannot be worked out from its name's number.
		/// </summary>
		StoryIllust018		= 4655,
		StoryIllust019		= 4656,
		StoryIllust020		= 5509,
		StoryIllust021		= 5510,
		StoryIllust022		= 5511,
		StoryIllust023		= 5512,
		StoryIllust024		= 5513,
		StoryIllust025		= 5514,
		StoryIllust026		= 5515,
		StoryIllust027		= 5516,
		StoryIllust028		= 5517,
		StoryIllust029		= 5518,
		StoryIllust030		= 5519,
		StoryIllust031		= 5520,
		StoryIllust032		= 7752,
		StoryIllust033		= 7753,
		StoryIllust034		= 7754,
		StoryIllust035		= 7755,
		StoryIllust036		= 8108,
		StoryIllust037		= 8617,
		StoryIllust038		= 9120,
		StoryIllust039		= 9121,
		StoryIllust040		= 9122,
		StoryIllust041		= 9461,
		StoryIllust042		= 9462,
		StoryIllust043		= 9463,
		StoryIllust044		= 9464,
		StoryIllust045		= 9465,
		StoryIllust046		= 9466,
		StoryIllust047		= 9467,
		StoryIllust048		= 9468,
		StoryIllust049		= 9469,
		StoryIllust050		= 9470,
		StoryIllust051		= 9471,
		StoryIllust052		= 9472,
	}
}
