/*
 * Registry of the outing screen's controller components, each assigned from outside through its
 * setter.
 */
using UnityEngine;

public class OutingCtrlManager : MonoBehaviour
{
    public OutingCtrlMain CtrlMain { get; set; }

    public OutingCtrlStartMask StartMask { get; set; }

    public OutingCtrlResultClear ResultClear { get; set; }

    /// <summary>
    /// Holds the failure result controller under this spelling.
    /// </summary>
    public OutingCtrlResultFailure ResultFilure { get; set; }

    public OutingCtrlCutIn CutIn { get; set; }

    public OutingCtrlLinkSkill LinkSkill { get; set; }

    public OutingCtrlResult Result { get; set; }

    /// <summary>
    /// The conversation controller used by the outing flow.
    /// </summary>
    public OutingCtrlBalloon Balloon { get; set; }

    public OutingCtrlResult_EvEnd ResultEvEnd { get; set; }
}
