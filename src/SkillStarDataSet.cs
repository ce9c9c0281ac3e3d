using System;
using System.Collections.Generic;
using UnityEngine;

/**
* スター発動マスタデータチェック用クラス.
*/
[Serializable]
public class SkillStarData
{
	/// <summary>
	/// mEffectType is matched to mEffectTypeId on the effect rows, as their field comments suggest.
	/// </summary>
	public int mSkillStartID;														//!< ID
	public bool mComedy;															//!< コメディ発生
	public bool mAction;															//!< アクション発生
	public bool mSerious;															//!< シリアス発生
	public int mEffectType;															//!< 効果種別
}

/**
* スター発動効果値マスタデータチェック用クラス.
*/
[Serializable]
public class SkillStarEffectData
{
	public int mEffectTypeId;														//!< 効果ID
	public int mSkillLevel;															//!< レベル
	public double mEffectValue;														//!< 効果値
	public string mTargetType;														//!< 対象種別
	public string mStringId;														//!< 文字列者ID
}

/**
* スター発動で使用するScriptableObject.
*/
public class SkillStarDataSet : ScriptableObject
{
	public List<SkillStarData> skillStarDataList;									//!< スター発動パターンマスタ用データ
	public List<SkillStarEffectData> skillStarEffectDataList;						//!< スター発動効果値マスタ用データ

	//! 追加
	/**
	* @brief	追加
	* @param	data_	追加するデータ
	* @return	なし
	*/
	public void Add<Type>(Type data_)
	{
		//! オブジェクトが指定したクラス出なければ返却
		if (data_ is SkillStarData)
		{
			//! 追加
			if (null != skillStarDataList)
			{
				skillStarDataList.Add(data_ as SkillStarData);
			}
		}
		// This is a separate if, not else-if. It behaves the same, because one object cannot be
		// both types.
		if (data_ is SkillStarEffectData)
		{
			//! 追加
			if (null != skillStarEffectDataList)
			{
				skillStarEffectDataList.Add(data_ as SkillStarEffectData);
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
		// Both lists are replaced together, so pattern rows and effect rows are always cleared as
		// a pair.
		skillStarDataList = new List<SkillStarData>();
		skillStarEffectDataList = new List<SkillStarEffectData>();
	}
}
