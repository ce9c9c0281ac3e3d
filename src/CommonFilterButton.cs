/*
 * Adds to a sort button a flag marking it as the "all" option, plus the enum value it stands for
 * in a filter.
 */
using System;

public class CommonFilterButton : CommonSortButton
{
	private bool m_isAll;

	private Enum m_enumType;

	public bool IsAll
	{
		get
		{
			return m_isAll;
		}
		set
		{
			m_isAll = value;
		}
	}

	public Enum EnumType
	{
		get
		{
			return m_enumType;
		}
		set
		{
			m_enumType = value;
		}
	}
}
