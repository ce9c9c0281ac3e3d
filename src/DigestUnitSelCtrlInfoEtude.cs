/*
 * Fills the etude info panel's labels from the current AppSceneDigest data: the performance title,
 * the rival name with the level, and the needed and maximum point values. OnAwake runs the base
 * class's onAwake before it writes any label.
 */
using UnityEngine;


//! エチュード用の情報表示
internal sealed class DigestUnitSelCtrlInfoEtude : DigestUnitSelCtrlInfoBase
{
	/// <summary>
	/// Shows the etude's maximum point value, built from the same point format string as the needed
	/// value.
	/// </summary>
	[SerializeField]
	private	UILabel m_labelOver;

	//! 初期化
	public void OnAwake()
	{
		onAwake();

		// 文字列
		string stringRank  = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 37);
		string stringLevel = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 172);
		string stringPoint = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 325);

		string textLevel = AppScene<AppSceneDigest>.Instance.DigestDataInfo.BasicInfo.level.ToString();
		// When the level is at or above the cap, both the level caption and its number get an NGUI
		// color tag that [-] closes. For example, level 40 with maxLevel 40 is tagged, while 39 is
		// not.
		if (AppScene<AppSceneDigest>.Instance.DigestDataInfo.BasicInfo.level >= AppScene<AppSceneDigest>.Instance.DigestDataInfo.BasicInfo.maxLevel)
		{
			stringLevel = "[FF0000]" + stringLevel + "[-]";
			textLevel   = "[FF0000]" + textLevel   + "[-]";
		}

		// 表示
		m_labelTitle.text = Sys.GetFixedString(m_labelTitle, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Performance, AppScene<AppSceneDigest>.Instance.DigestDataInfo.BasicInfo.nameId));
		m_labelInfo.text  = Sys.GetFixedString(m_labelInfo , string.Empty, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Rival, AppScene<AppSceneDigest>.Instance.DigestDataInfo.Etude.EventInfo.m_rivalNameId.Value), stringLevel, textLevel);
		m_labelPoint.text = Sys.GetFixedString(m_labelPoint, string.Format(stringPoint, AppScene<AppSceneDigest>.Instance.DigestDataInfo.Etude.Point.need));
		m_labelOver.text  = Sys.GetFixedString(m_labelOver , string.Format(stringPoint, AppScene<AppSceneDigest>.Instance.DigestDataInfo.Etude.Point.max));
	}
}
