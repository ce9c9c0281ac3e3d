/*
 * Attribute filter button whose serialized FilterTypeAttr is copied by GetFilterData for each on
 * attribute button.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class UIDialogCardFilterTypeAttrButton : CommonSortButton
{
    [FormerlySerializedAs("m_filterType")]
    [SerializeField]
    private SortFilterCommon.FilterTypeAttr m_filterType;

    public SortFilterCommon.FilterTypeAttr ButtonType
    {
        get { return m_filterType; }
    }
}
