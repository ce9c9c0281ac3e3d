/*
 * Holds member and talk-comp dialog objects, both built here with the same resource tag and
 * exposed read-only.
 */
using UnityEngine;

public class ArbeitUnitSelDialogManager
{
    public ArbeitUnitSelDialogManager(string tagName_)
    {
        m_member = new ArbeitUnitSelDialogMember(tagName_);
        m_talkcomp = new ArbeitUnitSelDialogTalkComp(tagName_);
    }

    private ArbeitUnitSelDialogMember m_member;
    private ArbeitUnitSelDialogTalkComp m_talkcomp;
    public ArbeitUnitSelDialogMember Member { get { return m_member; } }
    public ArbeitUnitSelDialogTalkComp TalkComp { get { return m_talkcomp; } }
}
