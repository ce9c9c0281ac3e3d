using UnityEngine;
using System;
using System.Collections.Generic;

/**
* イベント型スキルマスタデータチェック用クラス.
*/
[Serializable]
public class SkillEventData {
	public int mSkillEventID;														//!< ID
	public double mComedy;															//!< コメディの発生確率
	public double mAction;															//!< アクションの発生確率
	public double mSerious;															//!< シリアスの発生確率
	public int mTartget1;															//!< 追加の対象1
	public int mTartget2;															//!< 追加の対象2
	public int mTartget3;															//!< 追加の対象3
	public int mTartget4;															//!< 追加の対象4
	public int mTartget5;															//!< 追加の対象5
	public int mTartget6;															//!< 追加の対象6
}

/**
* イベント型スキルで使用するScriptableObject.
*/
public class SkillEventDataSet : ScriptableObject {
	/// <summary>
	/// Null until Clear runs, and Add skips items while it is null.
	/// </summary>
	public List<SkillEventData> skillEventDataList;											//! イベント型スキル用データ
	
	//! 追加
	/**
	* @brief	追加
	* @param	data_	追加するデータ
	* @return	なし
	*/
	public void Add<Type>(Type data_) {
		//! オブジェクトが指定したクラス出なければ返却
		if(data_ is SkillEventData) {
			//! 追加
			if(null != skillEventDataList) {
				skillEventDataList.Add(data_ as SkillEventData);
			}
		}
	}
	
	//! クリア
	/**
	* @brief	クリア
	* @return	なし
	*/
	public void Clear() {
		skillEventDataList = new List<SkillEventData>();
	}
	
}
