/*
 * Owns the gauge panel: the enemy bar, two bars for the player's own points, the lead and guest
 * icons, and the effects for winning, overflow glow, full score and each bonus step. OnInit must
 * run first. It empties all three bars, hides both icons and picks which of three step-line sets
 * is visible, and the step animations later use that choice. EtudeMain calls the bar setters every
 * frame of its fill coroutines, passing the ratio of current to maximum points.
 */
using System.Collections;
using UnityEngine;

public class EtudeCtrlGauge : MonoBehaviour
{
    [SerializeField]
    private EtudeAnimatorHelper m_animatorHelper = null;
    [SerializeField]
    private EtudeCtrlBordMark m_ctrlBordMark = null;
    [SerializeField]
    private EtudeCtrlFlowerL m_ctrlFlowerL = null;
    [SerializeField]
    private EtudeCtrlGaugeLine m_ctrlGaugeLine01 = null;
    [SerializeField]
    private EtudeCtrlGaugeLine m_ctrlGaugeLine02 = null;
    [SerializeField]
    private EtudeCtrlGaugeLine m_ctrlGaugeLine03 = null;
    [SerializeField]
    private EtudeCtrlMankaiGauge m_ctrlMankaiGauge = null;
    [SerializeField]
    private EtudeGauge m_gaugeEnemy = null;
    [SerializeField]
    private EtudeGauge m_gaugeMankai01 = null;
    [SerializeField]
    private EtudeGauge m_gaugeMankai02 = null;
    [SerializeField]
    private EtudeCtrlIcon m_ctrlIcon = null;
    /// <summary>
    /// Set only by OnInit. AnimationGaugeStepIn and AnimationGaugeStepOn read it, so calling them
    /// before OnInit finds it null.
    /// </summary>
    private EtudeCtrlGaugeLine m_ctrlGaugeLine;

    public IEnumerator OnInit(EtudeMain.InnerEtudeMain m_iInnerEtudeMain)
    {
        SetGaugeEnemy(0f);
        SetGaugeMySelf01(0f);
        SetGaugeMySelf02(0f);
        SetActiveIcon(false, false);

        // Any step index other than 2 or 3 falls to the default and shows line set 01. Only the
        // chosen set stays active.
        switch (m_iInnerEtudeMain.m_stepIndex)
        {
            default:
            case 1:
                m_ctrlGaugeLine = m_ctrlGaugeLine01;
                m_ctrlGaugeLine01.SetActive(true);
                m_ctrlGaugeLine02.SetActive(false);
                m_ctrlGaugeLine03.SetActive(false);
                break;
            case 2:
                m_ctrlGaugeLine = m_ctrlGaugeLine02;
                m_ctrlGaugeLine01.SetActive(false);
                m_ctrlGaugeLine02.SetActive(true);
                m_ctrlGaugeLine03.SetActive(false);
                break;
            case 3:
                m_ctrlGaugeLine = m_ctrlGaugeLine03;
                m_ctrlGaugeLine01.SetActive(false);
                m_ctrlGaugeLine02.SetActive(false);
                m_ctrlGaugeLine03.SetActive(true);
                break;
        }
        yield return true;
    }

    public void SetActiveIcon(bool enableLead, bool enableGuest)
    {
        m_ctrlIcon.SetActiveIcon(enableLead, enableGuest);
    }

    /// <summary>
    /// Fills the first of the player's bars, which covers points up to the clear threshold.
    /// </summary>
    public void SetGaugeMySelf01(float gauge)
    {
        m_gaugeMankai01.SetGauge(gauge);
    }


    public void SetGaugeMySelf02(float gauge)
    {
        m_gaugeMankai02.SetGauge(gauge);
    }


    public void SetGaugeEnemy(float gauge)
    {
        m_gaugeEnemy.SetGauge(gauge);
    }

    /// <summary>
    /// 万解ゲージの光アニメーション
    /// </summary>
    public void AnimationMankaiGauge()
    {
        m_ctrlMankaiGauge.In();
    }

    /// <summary>
    /// 勝利演出
    /// </summary>
    public void AnimationGaugeWin()
    {
        m_ctrlBordMark.On();
    }

    /// <summary>
    /// 満点演出
    /// </summary>
    public void AnimationGaugeFullIn()
    {
        m_ctrlFlowerL.In();
    }

    public void AnimationGaugeFullOn()
    {
        m_ctrlFlowerL.On();
    }

    /// <summary>
    /// index is the bonus threshold number from EtudeMain and selects an animator within the line
    /// set chosen in OnInit.
    /// </summary>
    public void AnimationGaugeStepIn(int stepIndex, int index)
    {
        m_ctrlGaugeLine.In(index);
    }

    public void AnimationGaugeStepOn(int stepIndex, int index)
    {
        m_ctrlGaugeLine.On(index);
    }

    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.In(finishDel, updateDel);
    }

    public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        m_animatorHelper.On(finishDel, updateDel);
    }

    /// <summary>
    /// Out hides the gauge object when its animation ends.
    /// </summary>
    public void Out()
    {
        m_animatorHelper.Out();
    }
}
