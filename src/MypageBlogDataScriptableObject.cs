/*
 * Stores blog entries (text, number, hide flag) as an asset; Add is ignored while argDataList is
 * null, and Clear assigns a fresh empty list.
 */
using UnityEngine;
using System.Collections.Generic;


public class MypageBlogDataScriptableObject : ScriptableObject
{
	public List<MypageMemberBlog>		argDataList;

	public void Add( MypageMemberBlog _data )
	{
		if ( argDataList != null )
		{
			argDataList.Add( _data );
		}
	}
	
	public void Clear()
	{
		argDataList = new List<MypageMemberBlog>();
	}
}

[System.Serializable]
public class MypageMemberBlog
{
	public string	text;
	public int		number;
	public bool		hide;
}
