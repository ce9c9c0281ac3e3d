using System;
using UnityEngine;

/// <summary>
/// Plain fields so Unity can serialize and edit entries; defaults are zero.
/// </summary>
[Serializable]
public class SkillAdlibLevelData
{
	/// <summary>
	/// 発動確率ID
	/// </summary>
	public int mRateId = 0;

	/// <summary>
	/// スキルレベル
	/// </summary>
	public int mSkillLevel = 0;

	/// <summary>
	/// 発動確率
	/// </summary>
	public double mRate = 0;
}
