/*
 * Thin wrapper that forwards In, Off, On and Out to the title's animator object, passing the
 * optional finish callback and true each time.
 */
using UnityEngine;

/// <summary>
/// おでかけスキル準備の表示コントロール
/// </summary>
public class OutingCtrlLinkSkillTitle : MonoBehaviour
{
    //	=============================================================================
    //	フィールド
    //	=============================================================================
    [Header("Title")]
    [SerializeField] private OutingMainAnimatorObject m_linkSkillTitle;

    //	=============================================================================
    //	外部から呼んでも良いメソッド
    //	=============================================================================

    /// <summary>
    /// パネルをロードしてActiveをTrueにして、アニメーションをインさせている
    /// </summary>
    public void In(System.Action finishDel = null)
    {
        m_linkSkillTitle.In(finishDel, true);
    }

    /// <summary>
    /// Forwards to the animator's Off. finishDel is passed through unchanged and defaults to null.
    /// </summary>
    public void Off(System.Action finishDel = null)
    {
        m_linkSkillTitle.Off(finishDel, true);
    }

    public void On(System.Action finishDel = null)
    {
        m_linkSkillTitle.On(finishDel, true);
    }

    public void Out(System.Action finishDel = null)
    {
        m_linkSkillTitle.Out(finishDel, true);
    }
}
