/*
 * A single tab button whose state is read back from its visuals: a greyed-out colour index or one
 * of two sprite names. It can show an optional badge ("pop") with a number. On the first
 * SetDelegate it installs one click handler on the collider's UIEventListener. That handler plays
 * the tab sound and invokes the combined delegate with the state read at click time.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

public class CommonTabButton : CommonButtonBase
{
    /// <summary>
    /// GreyedOut is 0. CommonTab.SelectOneButton ignores presses in this state.
    /// </summary>
    public enum State
    {
        GreyedOut = 0,
        On,
        Off,
    }

    /// <summary>
    /// These sprite names are both what EnableTabColor sets and what CurrentState compares against
    /// to tell On from Off.
    /// </summary>
    const string Tab_OnSpriteName = "TabBtn_1";
    const string Tab_OffSpriteName = "TabBtn_0";

    [FormerlySerializedAs("m_popRoot")]
    [SerializeField] private Transform m_popRoot;
    [FormerlySerializedAs("m_popNum")]
    [SerializeField] private UILabel m_popNum;

    Action<State> onPress;
    /// <summary>
    /// Makes sure the click handler is installed on the listener only once, however many delegates
    /// are added.
    /// </summary>
    bool m_isInitializedOnPress = false;

    protected override void Reset()
    {
        base.Reset();

        // Looks for a Transform named exactly "Ctrl_Pop", then for the label under that node only
        // if it was found.
        setHierarchy(out m_popRoot, "Ctrl_Pop", true);
        if (m_popRoot != null)
        {
            setHierarchy(m_popRoot, out m_popNum);
        }
    }

    public State CurrentState
    {
        get
        {
            // The greyed-out check wins over the sprite check. Only the first colour-change widget
            // is inspected, and ApplyColorIndex 1 marks the greyed-out look.
            if (m_widgetCC != null && m_widgetCC.Length > 0 && m_widgetCC[0] != null && m_widgetCC[0].ApplyColorIndex == 1)
            {
                return State.GreyedOut;
            }
            else if (m_sprite.spriteName == Tab_OnSpriteName)
            {
                return State.On;
            }
            else if (m_sprite.spriteName == Tab_OffSpriteName)
            {
                return State.Off;
            }
            // Any other sprite name asserts and reports GreyedOut, so CommonTab then treats the
            // press as disabled.
            App.Assert("[CommonButton]予期しない分岐です. :" + m_sprite.spriteName);
            return State.GreyedOut;
        }
    }

    public void EnableTabColor(bool enabled)
    {
        if (m_sprite != null)
        {
            // Only the sprite changes. The greyed-out colour index is untouched, so a greyed-out
            // tab keeps reporting GreyedOut.
            m_sprite.spriteName = enabled ? Tab_OnSpriteName : Tab_OffSpriteName;
        }
    }

    public void SetActivePop(bool enabled)
    {
        if (m_popRoot != null)
        {
            m_popRoot.gameObject.SetActive(enabled);
        }
    }
    public void SetPopNum(int num)
    {
        if (m_popNum != null)
        {
            // Appending string.Empty turns the number into text, for example 5 becomes "5".
            m_popNum.text = num + string.Empty;
        }
    }

    public void SetDelegate(Action<State> onPress)
    {
        // With no collider there is nothing to click, so the delegate is dropped without a
        // message.
        if (m_collider == null)
        {
            return;
        }

        //一度もSetDelegateが呼ばれなければ初期化する.
        if (!m_isInitializedOnPress)
        {
            m_isInitializedOnPress = true;
            // Assigning onClick (rather than adding to it) replaces any click handler already on
            // that listener.
            UIEventListener.Get(m_collider.gameObject).onClick = (go) =>
            {
                playSound();
                if (this.onPress != null)
                {
                    // CurrentState is read before the handlers run, so they receive the state the
                    // tab had when pressed.
                    this.onPress(CurrentState);
                }
            };
        }

        // Delegates accumulate. Passing the same handler twice makes it run twice per click.
        this.onPress += onPress;
    }
    protected override void playSound()
    {
        MonoSingleton<AppBasicCueSheet>.Instance.TabPlay();
    }
}
