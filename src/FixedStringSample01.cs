/*
 * Starts asynchronous loads of the Sample01 and Sample02 fixed-string categories in Awake without
 * waiting for either one to finish.
 */
using UnityEngine;

using PrideRia;

/// <summary>
/// 固定文字列SAMPLE01
/// 使い方のみ
/// </summary>
public class FixedStringSample01 : MonoBehaviour
{
	/// <summary>
	/// スタート
	/// </summary>
	private void Awake()
	{
		// Awakeで呼ぶときの使い方(complete不問)。非同期ロード。
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(
            FixedStringAppCategory.ID.Sample01);
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(
            FixedStringAppCategory.ID.Sample02);
	}
}
