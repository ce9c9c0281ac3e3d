/*
 * Holds an inspector-set list of cue sheet names and nothing else.
 */
using UnityEngine;

/// <summary>
/// 演出シーンのサウンドローダー
/// </summary>
public class WorkSceneSoundLoader : MonoBehaviour
{
	[SerializeField]
	private System.Collections.Generic.List<string> m_cueSheetNames;
}
