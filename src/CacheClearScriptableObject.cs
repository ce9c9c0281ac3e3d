using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// キャッシュ削除設定
/// </summary>
public class CacheClearScriptableObject : ScriptableObject {
	/// <summary>
	/// Location of the asset that holds these settings.
	/// </summary>
	public const string AssetPath = "ScriptableObject/CacheClear/CacheClear.asset";

	/// <summary>
	/// キャッシュに保存されているデータ削除パス
	/// </summary>
	public List<string> paths;
}
