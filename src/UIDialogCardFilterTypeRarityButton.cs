/*
 * Exposes the rarity filter type set in the Unity inspector on a CommonSortButton, through the
 * read-only ButtonType property.
 */
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// ダイアログ：カード(Sort/Filter)の各フィルター種別rarity.
/// </summary>
public class UIDialogCardFilterTypeRarityButton : CommonSortButton
{
	[SerializeField][FormerlySerializedAs("m_filterType")]
	private SortFilterCommon.FilterTypeRarity m_filterType;

	public SortFilterCommon.FilterTypeRarity ButtonType
	{
		get
		{
			return m_filterType;
		}
	}
}
