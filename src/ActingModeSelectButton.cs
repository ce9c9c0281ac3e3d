/*
 * Shows at most one badge object on a mode select button, chosen by an ActingUtil.PopType. SetPop
 * hides all six badges and then turns on the one for the given type. A type with no case leaves
 * them all hidden, and nothing changes when the button has no collider.
 */
using UnityEngine;

/// <summary>
/// モードセレクトの公演IDの管理情報上に、公演全体とイベントが存在するかどうかを確認し、popを切り替える
/// </summary>
public class ActingModeSelectButton : CommonButton
{
    #region 変数(Inspector)
    [SerializeField]
    private GameObject  m_pop;

    [SerializeField]
    private GameObject  m_eventPop;

    [SerializeField]
    private GameObject  m_emergencyPop;

    [SerializeField]
    private GameObject  m_mainLessonPop;

    [SerializeField]
    private GameObject  m_eventLessonPop;

    [SerializeField]
    private GameObject  m_etudePop;
    #endregion //変数(Inspector)

    protected override void Reset()
    {
        base.Reset();
    }

    // pop セット
    public void SetPop(ActingUtil.PopType type)
    {
        // With no collider, the badges keep their current state.
        if ( m_collider == null )
            return;

        // Hiding every badge first means that a new type replaces the previous one rather than
        // being added to it.
        allPopHide ();
        switch (type) {

            case ActingUtil.PopType.OpenDigest:
                m_pop.SetActive (true);
                break;

            case ActingUtil.PopType.OpenEventDigest:
                m_eventPop.SetActive (true);
                break;

            case ActingUtil.PopType.OpenEmergencyDigest:
                m_emergencyPop.SetActive (true);
                break;

            case ActingUtil.PopType.DigestByClearLesson:
                m_mainLessonPop.SetActive (true);
                break;

            case ActingUtil.PopType.DigestByRandomLesson:
                m_eventLessonPop.SetActive (true);
                break;

            case ActingUtil.PopType.OpenBattle:
                m_etudePop.SetActive (true);
                break;
        }
    }

    // pop 隠す
    private void allPopHide()
    {
        m_pop.SetActive (false);
        m_eventPop.SetActive (false);
        m_emergencyPop.SetActive (false);
        m_mainLessonPop.SetActive (false);
        m_eventLessonPop.SetActive (false);
        m_etudePop.SetActive (false);
    }
}
