/// <summary>
/// マスタ・ユーザーデータの値の定義
/// </summary>
public static class SysDef
{
	public enum ID_CHARACTER
	{
		ISUKE = 41,
	}

	/// <summary>
	/// Only one flag value is named, Read, which is 1.
	/// </summary>
	public enum StoryReadFlag
	{
		Read = 1,
	}

	/// <summary>
	/// Boolean values kept as integers in the data: 0 is false, 1 is true.
	/// </summary>
	public enum TrueFalse
	{
		False = 0,
		True = 1,
	}

	/// <summary>
	/// 春夏秋冬の4組の次。ストーリーのアンサンブル合宿の組数でもある
	/// </summary>
	public enum TeamType
	{
		Ensemble = 5,
	}
}
