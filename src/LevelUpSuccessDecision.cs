/// <summary>
/// レベルアップ演出の成功判定 (AppSceneMemberStaging.m_successDecision)。
/// 値は特訓APIの great_success_flag と同じ: 0 が通常、0 以外が大成功 (MemberStagingResultLevelUp も 0 を通常倍率とする)
/// </summary>
public enum LevelUpSuccessDecision
{
	Success		= 0,
	Excellent	= 1,
}
