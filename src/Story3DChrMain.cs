using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// キャラ表示クラス.
/// </summary>
public class Story3DChrMain : MonoBehaviour
{
	/// <summary>
	/// キャラ制御用クラスのリスト.
	/// </summary>
	public List<StoryChrMain> storyChrMainList = new List<StoryChrMain>();

	void Start()
	{
	}

	void Update()
	{
	}
}
