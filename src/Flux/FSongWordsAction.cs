namespace Flux
{
	/// <summary>
	/// 歌詞の出し方と消し方
	/// </summary>
	public enum FSongWordsAction
	{
		On_Off,
		On_Out,
		In_Off,
		In_Out,
	}
}
