/*
 * Closeness filter button exposing its serialized FilterTypeIntimacy, which is compared against
 * FilterTypeIntimacy.All and against the saved filter value.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterTypeClosenessButton : CommonSortButton
{
    [FormerlySerializedAs("m_filterType")]
    [SerializeField]
    private SortFilterCommon.FilterTypeIntimacy m_filterType;

    public SortFilterCommon.FilterTypeIntimacy ButtonType
    {
        get { return m_filterType; }
    }
}
