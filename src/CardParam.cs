internal class CardParam
{
	public int CharaId;
	public int Rarity;
	public int BloomGroupId;
	public int CardId;
	public int AttrType;
	/// <summary>
	/// This 0 matches the int default, so dropping the initializer changes nothing.
	/// </summary>
	public int TeamType = 0;
}
