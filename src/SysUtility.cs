/*
 * Extension methods that read a label's text from its FixedStringTagForUILabel component, and a
 * helper that renders the screen history as one string.
 */
using System.Collections.Generic;
using Comm;
using UnityEngine;

/// <summary>
/// パッと見だと何の関数かわかり切らないもの
/// </summary>
public static partial class Sys
{
	/// <summary>
	/// UILableのGetFixedStringの参照先を削除する
	/// </summary>
	/// <param name="value"></param>
	public static string GetFixedString( this UILabel value )
	{
		PrideRia.FixedStringTagForUILabel result = value.gameObject.GetComponent< PrideRia.FixedStringTagForUILabel >();
		if( result != null )
		{
            // The tag component is disabled before its text is returned, so every call switches it
            // off; a label without the component returns null.
            result.enabled = false;
			return result.Text;
		}
		return null;
	}
    /// <summary>
    /// UILableのGetFixedStringの参照先を削除する
    /// </summary>
    /// <param name="value"></param>
    public static string GetFixedString(this UILabel value, params object[] args )
    {
        PrideRia.FixedStringTagForUILabel result = value.gameObject.GetComponent<PrideRia.FixedStringTagForUILabel>();
        if (result != null)
        {
            result.enabled = false;
            // Same as the overload above, but the stored text is used as the format string, so
            // placeholders such as {0} are filled from args.
            return string.Format( result.Text, args );
        }
        return null;
    }


	/// <summary>
	/// 直前の画面url遷移を取得する
	/// </summary>
	/// <returns></returns>
    public static string GetLastScene()
    {
        // The result always starts with [LastScreen]; screens A then B give "[LastScreen]A->B",
        // and a null or empty list leaves only the prefix.
        string sceneHistory = "[LastScreen]";
		List<AppScreen.ScreenType> list = AppSceneManager.ScreenList;

		if( list != null && list.Count > 0 )
		{
			for( int i = 0, length = list.Count; i < length; ++i )
			{
				string screenName = EnumUtil.GetEnumString( list[ i ] );
				if( i != 0 )
				{
					sceneHistory += "->";
				}
				sceneHistory += screenName;
			}
		}

		return sceneHistory;
    }
}
