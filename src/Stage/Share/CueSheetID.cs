// SysSound's cue sheet ids: the third number of Sound012_<category>_<id>. Where a fixed sheet name in the code gives it
// (AppAnimationSoundHelper*, EtudeChanceSoundManager) the value is that one; the others follow them (SE first, then BGM).
namespace Stage.Share
{
	public enum ID_ARBEIT				{ SE = 1, BGM = 2 }	// Sound012_001_001, Sound012_001_002
	public enum ID_ARBEIT_COMMON		{ SE1 = 1 }
	public enum ID_LOGIN				{ SE = 1 }			// Sound012_004_001
	public enum ID_RANKUP				{ SE = 1 }			// Sound012_005_001
	public enum ID_LESSON				{ SE = 1 }
	public enum ID_DIGEST				{ SE = 1 }			// Sound012_007_001
	public enum ID_CARD					{ SE = 1 }			// Sound012_008_001
	public enum ID_SCOUT				{ SE = 1 }			// Sound012_009_001
	public enum ID_STORY				{ SE = 1 }			// Sound012_010_001
	public enum ID_CHALLENGE_ROOKIE		{ SE = 1 }
	public enum ID_ETUDE				{ SE = 1, BGM = 2 }	// Sound012_013_001
	public enum ID_KAMEPON				{ SE = 1 }
	public enum ID_EVENTVOTE			{ SE = 1 }
	public enum ID_OUTING				{ SE = 1 }
	public enum ID_OUTING_MAIN			{ SE = 1 }
}
