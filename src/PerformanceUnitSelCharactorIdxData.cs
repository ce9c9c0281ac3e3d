using System;

/// <summary>
/// 公演ユニット選択処理で使うソートデータ
/// </summary>
[Serializable]
public class PerformanceUnitSelCharactorIdxData
{
	/// <summary>
	/// Sort key used when ordering characters in the unit selection.
	/// </summary>
	public int order;
}
