using UnityEngine;
using System;
using System.Collections.Generic;

/**
* スキルLINKマスタデータチェック用クラス.
*/
[Serializable]
public class SkillLinkData {
	/// <summary>
	/// Rows that share a group id form one link group, and each target slot has its own section
	/// value.
	/// </summary>
	public int mSkillLinkID;														//!< ID
	public int mSkillLinkGroupID;													//!< スキルLINKグループID
	public int mSection;															//!< 人格区間
	/// <summary>
	/// This is kept as a string and not parsed here, so its format is whatever the master data
	/// supplies.
	/// </summary>
	public string mOpDateTime;														//!< OP開始からの時間
	public double mComedy;															//!< コメディ発生確率
	public double mAction;															//!< アクション発生確率
	public double mSerious;															//!< シリアス発生確率
	public int mTartget1;															//!< 対象1
	public int mTartget1Section;													//!< 対象1人格区間
	public int mTartget2;															//!< 対象2
	public int mTartget2Section;													//!< 対象2人格区間
	public int mTartget3;															//!< 対象3
	public int mTartget3Section;													//!< 対象3人格区間
	public int mTartget4;															//!< 対象4
	public int mTartget4Section;													//!< 対象4人格区間
	public int mTartget5;															//!< 対象5
	public int mTartget5Section;													//!< 対象5人格区間
	public int mTartget6;															//!< 対象6
	public int mTartget6Section;													//!< 対象6人格区間
}

/**
* スキルLINK発動で使用するScriptableObject.
*/
public class SkillLinkDataSet : ScriptableObject {
	public List<SkillLinkData> skillLinkDataList;											//! スキルLINK用リスト
	
	//! 追加
	/**
	* @brief	追加
	* @param	data_	追加するデータ
	* @return	なし
	*/
	public void Add<Type>(Type data_) {
		//! オブジェクトが指定したクラス出なければ返却
		if(data_ is SkillLinkData) {
			//! 追加
			if(null != skillLinkDataList) {
				// This adds only when Clear has already created the list. Anything else is
				// dropped.
				skillLinkDataList.Add(data_ as SkillLinkData);
			}
		}
	}
	
	//! クリア
	/**
	* @brief	クリア
	* @return	なし
	*/
	public void Clear() {
		// Reset before loading master rows. This also makes Add work.
		skillLinkDataList = new List<SkillLinkData>();
	}
}
