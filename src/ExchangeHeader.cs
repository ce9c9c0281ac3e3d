/*
 * Header of the exchange screen that holds three controllers found by child name and refreshes all
 * of them together.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class ExchangeHeader : CommonAnimatorObject
{
    [FormerlySerializedAs("m_letterS")]
    [SerializeField]
    OthersController m_letterS;
    [FormerlySerializedAs("m_letter")]
    [SerializeField]
    OthersController m_letter;
    [FormerlySerializedAs("m_coin")]
    [SerializeField]
    OthersController m_coin;

    #region MonoBehaviour

    // ---------------------------------------------

    protected override void Reset()
    {
        base.Reset();

        // Reset runs when the component is reset in the editor, binding each field to the child
        // object with the given name.
        this.setHierarchy(out m_letterS, "Ctrl_LetterS");
        this.setHierarchy(out m_letter, "Ctrl_Letter");
        this.setHierarchy(out m_coin, "Ctrl_Coin");
    }

    // ---------------------------------------------

    #endregion MonoBehaviour

    // ---------------------------------------------

    public void Refresh()
    {
        m_letterS.OnUpdate();
        m_letter.OnUpdate();
        m_coin.OnUpdate();
    }
}
