/*
 * Assets holding ad-lib skill master rows: base rows carry three trait flags plus mEffectId and
 * mRateId, which share field names with the per-level effect rows and per-level probability rows.
 * SkillAdlibDataSet keeps one list for each row class and fills them through a single generic Add
 * that routes each item by its runtime type. Clear must run before Add on a fresh asset, since Add
 * does nothing while the matching list is null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/**
 * アドリブ型スキルマスタデータチェック用クラス.
 */
[Serializable]
public class SkillAdlibData
{
	public int mSkillAdlibID;														//!< ID
	public bool mComedy;															//!< コメディ特性
	public bool mAction;															//!< アクション特性
	public bool mSerious;															//!< シリアス特性
	public int mEffectId;															//!< 効果ID
	public int mRateId;																//!< タイミングIDを指定
}

/**
 * アドリブ型スキルスキル効果値マスタデータチェック用クラス.
 */
[Serializable]
public class SkillAdlibLevelEffectData
{
	public int mEffectId;															//! 効果ID
	public int mSkillLevel;															//!< レベル
	public string mStringId;														//!< 文字列ID
	public double mEffectValue;														//!< 発動効果
}

/**
 * アドリブ型スキルスキル名レベル別発生確率マスタデータチェック用クラス.
 */
[Serializable]
public class SkillAdlibLevelProbabilityData
{
	public int mRateId;																//! 発生率設定値
	public int mSkillLevel;															//! レベル
	public double mRate;															//! 発動確率
}

/**
* アドリブ型スキルで使用するScriptableObject.
*/
public class SkillAdlibDataSet : ScriptableObject
{
	public List<SkillAdlibData> skillAdlibDataList;						//! アドリブ型スキル用リスト
	public List<SkillAdlibLevelProbabilityData> skillAdlibLevelProbabilityDataList;						//! アドリブ型スキル確率用リスト
	public List<SkillAdlibLevelEffectData> skillAdlibLevelEffectDataList;									//! アドリブ型スキル効果値用リスト

	//! 追加
	/**
	* @brief	追加
	* @param	data_	追加するデータ
	* @return	なし
	*/
	public void Add<Type>(Type data_)
	{
		//! オブジェクトが指定したクラス出なければ返却
		if (data_ is SkillAdlibData)
		{
			//! 追加
			if (null != skillAdlibDataList)
			{
				// Routing uses runtime type tests, so an item of any other class, or a null,
				// matches no branch and is silently ignored.
				skillAdlibDataList.Add(data_ as SkillAdlibData);
			}
		}
		else if (data_ is SkillAdlibLevelProbabilityData)
		{
			//! 追加
			if (null != skillAdlibLevelProbabilityDataList)
			{
				skillAdlibLevelProbabilityDataList.Add(data_ as SkillAdlibLevelProbabilityData);
			}
		}
		else if (data_ is SkillAdlibLevelEffectData)
		{
			// No error is raised when this list is still null; the row is simply lost until Clear
			// has created the lists.
			if (null != skillAdlibLevelEffectDataList)
			{
				skillAdlibLevelEffectDataList.Add(data_ as SkillAdlibLevelEffectData);
			}
		}
	}

	//! クリア
	/**
	* @brief	クリア
	* @return	なし
	*/
	public void Clear()
	{
		// Clear replaces all three lists with new empty ones rather than emptying them, so lists
		// handed out earlier keep their old rows.
		skillAdlibDataList = new List<SkillAdlibData>();
		skillAdlibLevelProbabilityDataList = new List<SkillAdlibLevelProbabilityData>();
		skillAdlibLevelEffectDataList = new List<SkillAdlibLevelEffectData>();
	}
}
