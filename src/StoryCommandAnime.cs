/*
 * Plays a jump animation on the character named in arg1 by turning arg2 into an animator state
 * name. Wait holds on the animation manager only when mPageCtrl is empty.
 */
using UnityEngine;

public class StoryCommandAnime : StoryCommandBase
{
	private Animator m_anime;

	private System.Action onFinish;

	private string m_animeName;

	public StoryCommandAnime(StoryScenarioData data)
		: base(data)
	{
	}

	public override sbyte Wait()
	{
		if (m_dataScenario.mPageCtrl != string.Empty)
		{
			return 0;
		}
		return m_engine.animationManager.WaitAllWaitAnime();
	}

	public override void DoCommand()
	{
		string mArg = m_dataScenario.mArg1;
		if (StoryDataLoader.Instance.HasChara(mArg))
		{
			StoryChrMain charactor = m_engine.GetCharactor(mArg);
			m_animeName = getAnimeName(m_dataScenario.mArg2);
			charactor.PlayJump(m_dataScenario.mPageCtrl, m_animeName);
		}
	}

	/// <summary>
	/// Maps Jump01 to Jump03 onto ChrAct_01 to ChrAct_03; any other name yields null, which is
	/// passed to PlayJump as is.
	/// </summary>
	private string getAnimeName(string excel_animeName)
	{
		switch (excel_animeName)
		{
		case "Jump01":
			return "ChrAct_01";
		case "Jump02":
			return "ChrAct_02";
		case "Jump03":
			return "ChrAct_03";
		default:
			return null;
		}
	}
}
