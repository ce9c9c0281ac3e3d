using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// One Tween line's iTween call: mArg2 names it (an iTweenType), and mArg3 to mArg5 each hold
/// comma-separated key and value pairs of its hash, e.g. "x,1.5,time,0.5" and "easetype,linear".
/// A value that reads as a number is kept as a boxed float, as StoryTweenPlayer casts it.
/// </summary>
public class StoryTweenData
{
	public iTweenType Type { get; private set; }

	/// <summary>
	/// Key, value, key, value, in the order iTween.Hash takes them.
	/// </summary>
	public List<object> HashObjects { get; private set; }

	public StoryTweenData( string type_, string hash1_, string hash2_, string hash3_ )
	{
		iTweenType type;
		Type = Enum.TryParse( type_, out type ) ? type : iTweenType.None;

		HashObjects = new List<object>();
		foreach( string hash in new string[] { hash1_, hash2_, hash3_ } )
		{
			if( string.IsNullOrEmpty( hash ) ) {
				continue;
			}
			string[] items = hash.Split( ',' );
			for( int i = 0; i + 1 < items.Length; i += 2 )
			{
				float value;
				HashObjects.Add( items[ i ].Trim() );
				HashObjects.Add( float.TryParse( items[ i + 1 ], NumberStyles.Float, CultureInfo.InvariantCulture, out value ) ? (object)value : items[ i + 1 ].Trim() );
			}
		}
	}
}
