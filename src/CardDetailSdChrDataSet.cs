/*
 * Serializable asset describing small-character animations: three ActList groups each pair a text
 * with an ordered sequence of acts, alongside two wait-count bounds.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardDetailSdChrDataSet : ScriptableObject
{
	public enum EmoIcon
	{
		None	= 0,
		EmoIcon04 = 4,
		EmoIcon07 = 7,
		EmoIcon10 = 10,
		EmoIcon11 = 11,
		EmoIcon12 = 12,
	}

	[System.Serializable]
	public class ActList
	{
		public string text		= null;
		public Act[] actList	= null;
	}

	[System.Serializable]
	public class Act
	{
		public string		animeActName	= null;
		public string		animeFaceName	= null;
		/// <summary>
		/// Range only clamps the Inspector slider to 1 to 10 and does not check values set from
		/// code.
		/// </summary>
		[Range(1f, 10f)]
		[SerializeField]
		public int			playCount		= 1;
		public EmoIcon		emoIconIndex	= EmoIcon.None;
	}

	public int waitCountMin = 0;
	public int waitCountMax = 0;
	public List<ActList> actEmotion = null;
	public List<ActList> actSleep = null;
	public List<ActList> actWait = null;
}
