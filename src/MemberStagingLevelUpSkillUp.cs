using UnityEngine;

/// <summary>
/// 	メンバー演出パターン3/
/// </summary>
public class MemberStagingLevelUpSkillUp : MonoBehaviour
{
	/// <summary>
	/// Scene reference for the skill-up stage; nothing here drives it.
	/// </summary>
	public GameObject ctrlSkillUp;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
