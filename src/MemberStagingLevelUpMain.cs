using UnityEngine;

/// <summary>
/// 	メンバー演出パターン3/レベルアップメイン
/// </summary>
public class MemberStagingLevelUpMain : MonoBehaviour
{
	/// <summary>
	/// Scene references for the level-up main stage; this class runs no logic itself.
	/// </summary>
	public GameObject ctrlAll;
	public GameObject ctrlDashline;
	public GameObject ctrlWalk;
	public SpriteAlphaTransition img_Chr;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
