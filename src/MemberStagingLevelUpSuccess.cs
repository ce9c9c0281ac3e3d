using UnityEngine;

/// <summary>
/// 	メンバー演出パターン3/
/// </summary>
public class MemberStagingLevelUpSuccess : MonoBehaviour 
{
	/// <summary>
	/// Scene reference for the success stage; nothing here drives it.
	/// </summary>
	public GameObject ctrlSuccess;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
