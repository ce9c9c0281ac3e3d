using System.Collections;

using UnityEngine;

using PrideRia;

/// <summary>
/// 固定文字列SAMPLE02
/// 使い方のみ
/// </summary>
public class FixedStringSample02 : MonoBehaviour
{
	public UILabel Label;

	/// <summary>
	/// スタート
	/// </summary>
	private IEnumerator Start()
	{
		FixedStringManager mgr = FixedStringManager.Instance;

		// これで非同期ロードの指示が出る。
		mgr.LoadCategoryAsync(FixedStringAppCategory.ID.Sample02);

		// 固定文字列の読み込みが終わるまで待つ
		while (!mgr.IsLoaded(FixedStringAppCategory.ID.Sample02))
		{
			yield return null;
		}

		// カテゴリとIDを渡して固定文字列を取得する
		Label.text = mgr.GetString(FixedStringAppCategory.ID.Sample02, 49);
	}

	/// <summary>
	/// アップデート
	/// </summary>
	private void Update()
	{
	}
}
