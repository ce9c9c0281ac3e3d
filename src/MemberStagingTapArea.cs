/*
 * Registers the first instance as a static handle to the tap area; later instances do not replace
 * it.
 */
using UnityEngine;

public class MemberStagingTapArea : MonoBehaviour
{
	public static MemberStagingTapArea instance = null;
	public GameObject tapArea;

	/// <summary>開始時イベント</summary>
	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
	}
}
