/*
 * Drives an animated event button. OnAwake wires the click handler, In(MEventObject) picks the
 * label and plays the in step, and Out plays the out step only after such an In. m_proc.Func marks
 * the shown state, so repeated Out calls do nothing.
 */
using Comm.Core.Api.GenericObjects.Master.MEvent;
using System;
using UnityEngine;

public class ActingEventButton : CommonAnimatorObject
{
    [SerializeField]
    private CommonButton m_button;

    [SerializeField]
    private UILabel m_label;

    protected override void Reset()
    {
        base.Reset();
        this.setHierarchy(out m_button);
    }

    public void OnAwake(Action<CommonButton.State> onClick)
    {
        m_button.SetDelegate(onClick);
    }

    private Procedure m_proc = new Procedure();

    public void In()
    {
    }

    public void In(MEventObject m_event)
    {
        // Event type 5 gets the Ac_ToEventTop label, and every other type gets Ac_EventTop.
        if(m_event.event_type == 5 /* ブラッシュアップ */){
            m_label.text = SysString.GetActing(FixedStringAppStringActing.ID.Ac_ToEventTop);
        }
        else{
            m_label.text = SysString.GetActing(FixedStringAppStringActing.ID.Ac_EventTop);
        }

        // Func points at the empty parameterless In overload, which serves only as the marker that
        // Out checks and clears.
        m_proc.Func = In;
        In(null, true);
    }

    public void Out()
    {
        if (m_proc.Func == In)
        {
            m_proc.Func = null;
            Out(null, true);
        }
    }
}
