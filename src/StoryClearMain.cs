using UnityEngine;

/// <summary>
/// シナリオ終了時の演出.
/// </summary>
public class StoryClearMain : MonoBehaviour
{
	public Animator storyClear;
}
