/*
 * Prefixes the inherited in, on, off and out animation state names according to the play type,
 * once, at Start.
 */
using UnityEngine;

public class OutingMainAnimatorObject : CommonAnimatorObject
{
	[Header("再生タイプ")]
	[SerializeField]
	private AnimType m_animType;

	public enum AnimType
	{
		None,

		LinkSkillTitle,

		LinkSkillPanel,

		CutIn,
	}

	private const string CommonLinkSkillTitle = "LinkSkillTitle_";
	private const string CommonLinkSkillPanel = "LinkSkillCutIn_";
	private const string CommonCutIn = "Cutin_";

	private bool isInit;

	private void Start()
	{
		// The guard keeps names from being prefixed twice, for example "Cutin_Cutin_In".
		if( !isInit )
		{
			isInit = true;

			anim_in = getAnimName( anim_in );
			anim_on = getAnimName( anim_on );
			anim_off = getAnimName( anim_off );
			anim_out = getAnimName( anim_out );
		}
	}

	private string getAnimName( string state_ )
	{
		// With play type None, every name becomes empty. Example: CutIn with "In" gives
		// "Cutin_In".
		string animName = string.Empty;

		switch( m_animType )
		{
			case AnimType.LinkSkillTitle:
				animName = CommonLinkSkillTitle + state_;
				break;
			case AnimType.LinkSkillPanel:
				animName = CommonLinkSkillPanel + state_;
				break;
			case AnimType.CutIn:
				animName = CommonCutIn + state_;
				break;
			default:
				break;
		}

		return animName;
	}
}
