/*
 * Runs a strip of tab buttons so that only one shows the "on" sprite at a time. It collects its
 * buttons and a UIGrid from its own hierarchy, and on Awake wires each button's press to
 * SelectOneButton with that button's index. Every index-based method first checks the index with
 * isError, then forwards to the matching CommonTabButton call. CurrentSelectButton remembers the
 * last tab turned on, so a later selection only has to switch that one tab off.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

public class CommonTab : CommonAnimatorObject
{
    [FormerlySerializedAs("m_button")]
    [SerializeField] private CommonTabButton[] m_button;
    [FormerlySerializedAs("m_grid")]
    [SerializeField] private UIGrid m_grid;

    protected override void Reset()
    {
        base.Reset();

        // Reset runs in the editor when the component is added or reset, and fills the serialized
        // references from the child hierarchy.
        setHierarchyArray(out m_button);
        setHierarchy(out m_grid);
    }

    public CommonTabButton CurrentSelectButton
    {
        get;
        set;
    }

    public CommonTabButton[] Button
    {
        get
        {
            return m_button;
        }
    }

    public UIGrid Grid
    {
        get
        {
            return m_grid;
        }
    }
    
    void Awake()
    {
        onAwake();
    }
    protected virtual void onAwake()
    {
        int count = m_button.Length;
        for (int i = 0; i < count; ++i)
        {
            // Copy the loop variable so each lambda keeps its own index. A for-loop variable is
            // shared, so without the copy every handler would see the final value (count).
            int index = i;
            // The button's SetDelegate appends with +=, so this handler is added to any delegate
            // that is already set.
            SetDelegate(index, (state) =>
            {
                SelectOneButton(index);
            });
        }
    }

    private bool isError(int index)
    {
        // The result is true for a missing array or an out-of-range index. For example, with 3
        // buttons, index 3 or -1 asserts and the caller returns without touching m_button.
        bool ret = m_button == null
                || index < 0
                || index >= m_button.Length
        ;
        
        if (ret)
        {
            App.Assert("[CommonTab.cs] ヒエラルキーにボタンがセットされていない,もしくは,指定されたindexが不適切.");
        }

        return ret;
    }

    public void SetActive(int index, bool enabled)
    {
        if (isError(index)) return;

        m_button[index].SetActive(enabled);
    }
    public void SetGreyedOut(int index, bool isGreyedOut)
    {
        if (isError(index)) return;

        m_button[index].SetGreyedOut(isGreyedOut);
    }

    public void EnableColor(int index, bool enabled)
    {
        if (isError(index)) return;

        m_button[index].EnableTabColor(enabled);
        // Only turning a tab on updates CurrentSelectButton. Turning the current tab off leaves it
        // referenced even though its sprite is now off.
        if (enabled)
        {
            CurrentSelectButton = m_button[index];
        }
    }
    public void EnableCollider(int index, bool enabled)
    {
        if (isError(index)) return;

        m_button[index].EnableCollider(enabled);
    }
    public void SetDelegate(int index, Action<CommonTabButton.State> onPress)
    {
        if (isError(index)) return;

        m_button[index].SetDelegate(onPress);
    }
    public void AddDelegate(int index, Action<CommonTabButton.State> onPress)
    {
        // The arguments are ignored and only the assert fires.
        App.Assert("[CommonTab.cs] AddDelegateは廃止されました.SetDelegateを使用してください.");
    }

    public void PopSetActive(int index, bool enabled)
    {
        if (isError(index)) return;

        m_button[index].SetActivePop(enabled);
    }
    public void PopSetNum(int index, int num)
    {
        if (isError(index)) return;

        m_button[index].SetPopNum(num);
    }

    public void Reposition()
    {
        if (m_grid == null)
        {
            App.Assert("[CommonTab.cs] m_grid == null");
            return;
        }

        m_grid.Reposition();
    }

    public void SelectOneButton(int index)
    {
        if (isError(index)) return;

        //砂色なら処理しない.
        if (m_button[index].CurrentState == CommonTabButton.State.GreyedOut) return;

        // A greyed-out tab returns above without changing any sprite or the current selection.
        m_button[index].EnableTabColor(true);

        // With a known current tab, only that one is switched off. With none yet, every other tab
        // is switched off. Example: for 3 tabs with none selected, selecting 1 turns off 0 and 2,
        // and then selecting 2 turns off only 1.
        if (CurrentSelectButton != null)
        {
            if (CurrentSelectButton != m_button[index]) CurrentSelectButton.EnableTabColor(false);
        }
        else
        {
            int max = m_button.Length;
            for (int i = 0; i < max; ++i)
            {
                var b = m_button[i];
                if (i != index) b.EnableTabColor(false);
            }
        }

        CurrentSelectButton = m_button[index];
    }
}
