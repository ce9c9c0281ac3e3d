/*
 * Fills one reward row of the event point reward dialog with three labels: the caption text, the
 * reward name and the count with its unit. The name, count and unit all come from SysString, keyed
 * by the reward type and option id. Reset binds the three labels through setHierarchy with their
 * child names. EventType and OtherObjects expose serialized settings for the owning dialog to
 * read.
 */
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;
using PrideRia;
using UnityEngine;

public class UIDialogEventPtRewardMainChild : MonoAutoHierarchy
{
    public enum EventPtRewardType
    {
        None,
        Normal,
        TraniningCard,
        Item, // 進呈品
        Outing
    }

    [SerializeField] CommonLabelObject m_getReward;
    [SerializeField] CommonLabelObject m_item;
    [SerializeField] CommonLabelObject m_num;
    [SerializeField] CommonObjects m_otherObjects;
    [SerializeField] EventPtRewardType m_eventType;

    public CommonObjects OtherObjects{ get { return m_otherObjects; } }
    public EventPtRewardType EventType { get { return m_eventType; } }


    protected override void Reset()
    {
        base.Reset();
        setHierarchy( out m_getReward, "Label_Get" );
        setHierarchy( out m_item, "Label_Item" );
        setHierarchy( out m_num, "Label_Num" );
    }


   public void SetupBase(string uiText,int type, int num, int? option_id)
    {
        m_getReward.SetLabel(uiText);

        // Card names are requested as card name plus character name on two lines, and titles as
        // two lines, so the item label must fit two text lines.
        string getItem = SysString.GetRewardItem(type, option_id, SysString.CardNameType.CardName_CharaName_twoLine, SysString.TitleNameType.TwoLine);

        m_item.SetLabel(getItem);

        // The count and the unit are joined with no separator between them, and both are resolved
        // from the same type and option_id.
        m_num.SetLabel( SysString.GetRewardNum(type, num, option_id) + SysString.GetRewardUnit(type, option_id));
    }
}
