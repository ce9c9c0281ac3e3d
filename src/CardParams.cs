/*
 * Plain mutable record of one card's identity, level, bloom and training progress, three stats and
 * types.
 */
using System;

internal class CardParams
{
	public long CardNum;
	public int CharaId;
	public int CardId;
	public int Rarity;
	public int CardIntimacy;
	public int CardLevel;
	public long GetDate;
	public int BloomCount;
	public int SpecialTrainingLevel;
	public int Comedy;
	public int Action;
	public int Serious;
	/// <summary>
	/// Stored as its own field; nothing here computes it from Comedy, Action and Serious.
	/// </summary>
	public int Total;
	public int TeamType = 0;
	public int AttrType;
}
