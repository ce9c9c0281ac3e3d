/*
 * Boost filter button exposing its serialized FilterTypeBoost; GetFilterData uses only the first
 * on button's type.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterTypeBoostButton : CommonSortButton
{
    [FormerlySerializedAs("m_filterType")]
    [SerializeField]
    private SortFilterCommon.FilterTypeBoost m_filterType;

    public SortFilterCommon.FilterTypeBoost ButtonType
    {
        get { return m_filterType; }
    }
}
