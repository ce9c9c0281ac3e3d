using UnityEngine;

/// <summary>
/// Outingメイン
/// </summary>
public class OutingMainTapArea : MonoBehaviour
{
	// インスタンス (外部非依存処理用)
	public static OutingMainTapArea instance = null;

	// オブジェクト (外部アクセス先)
	public GameObject tapArea;

	/// <summary>
	/// 初期化 (Awake)
	/// </summary>
	private void Awake()
	{
		// First instance wins; later ones keep running but are not reachable through instance, and
		// instance is never cleared here.
		if (instance == null)
		{
			instance = this;
		}
	}
}
