/*
 * Holds the sort type set in the inspector for this CommonSortButton and exposes it read-only as
 * CurrentSortType.
 */
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// ダイアログ：カード(Sort/Filter)の各ソート種別ボタン.
/// </summary>
public class UIDialogCardSortButton : CommonSortButton
{
	[SerializeField][FormerlySerializedAs("m_sortType")]
	private SortFilterCommon.SortType m_sortType;

	public SortFilterCommon.SortType CurrentSortType
	{
		get
		{
			return m_sortType;
		}
	}
}
