/*
 * Part filter button whose ActNum is compared with the highest act and with the saved part list;
 * IsAll marks the row's All button.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterTypePartButton : CommonSortButton
{
    [FormerlySerializedAs("m_filterType")]
    [SerializeField]
    private int m_actNum;

    [FormerlySerializedAs("m_isAll")]
    [SerializeField]
    private bool m_isAll;

    public int ActNum
    {
        get { return m_actNum; }
    }

    public bool IsAll
    {
        get { return m_isAll; }
    }
}
