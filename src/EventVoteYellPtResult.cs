/*
 * Fills the three labels of a result dialog from the scene's shared data: a fixed message string,
 * the held cheer points and the CheerPoint total, both numbers with digit grouping.
 */
using System;
using UnityEngine;

public class EventVoteYellPtResult : EventVoteChrMainBase
{
  [SerializeField]
  private EventVoteYellPtResult.LabelText m_labelText;
  [SerializeField]
  private EventVoteYellPtResult.LabelHaveNum m_labelHaveNum;
  [SerializeField]
  private EventVoteYellPtResult.LabelTotalNum m_labelTotalNum;

  /// <summary>
  /// The values are read when Init is called, so the labels only show newer data if Init is called
  /// again.
  /// </summary>
  public void Init()
  {
    this.m_labelText.labelText.SetLabel(AppScene<AppSceneEventVoteChrMain>.Instance.StringData.DialogEventVoteYellPtResult());
    this.m_labelHaveNum.labelHaveNum.SetLabel(AppScene<AppSceneEventVoteChrMain>.Instance.Data.HaveCheerPoint.ToString("#,0"));
    this.m_labelTotalNum.labelTotalNum.SetLabel(AppScene<AppSceneEventVoteChrMain>.Instance.Data.CheerPoint.ToString("#,0"));
  }

  /// <summary>
  /// Each wrapper class below holds a single serialized label reference for the Inspector.
  /// </summary>
  [Serializable]
  public class LabelText
  {
    [SerializeField]
    public EventVoteChrMainBase.Label labelText;
  }

  [Serializable]
  public class LabelHaveNum
  {
    [SerializeField]
    public EventVoteChrMainBase.Label labelHaveNum;
  }

  [Serializable]
  public class LabelTotalNum
  {
    [SerializeField]
    public EventVoteChrMainBase.Label labelTotalNum;
  }
}
