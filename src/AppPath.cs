using System;
using SYSTEM_IO = System.IO;
using UnityEngine;

/// <summary>
/// アプリ内のパスを扱います
/// </summary>
public static class AppPath
{
	/// <summary>
	/// パスの種類
	/// </summary>
	public enum Type
	{
		Root,
		Local,
		Private,
		Cache,
	}

    /// <summary>
    /// アプリケーション管理フォルダの名称です
    /// UnityVersion	UnityEditor			+ iOS		+ Android
    /// UnityVersion4:	Unity				+ Unity		+ BelteTorA3	(変えられない)
    /// UnityVersion5:	BelteTorA3			+ Unity		+ BelteTorA3	(変えられる)
    /// XCodeProject:	Classes				+ Data	    +
    /// </summary>
    public const string AppDictionaryName = "BelteTorA3";

    public static void SetNoBackupFlag(string path)
    {
    }

    /// <summary>
    /// 朝加工したパスを取得する
    /// </summary>
    public static String GetPath(Type type)
	{
		switch ( type )
		{
		case Type.Root:
			return Root;
		case Type.Local:
			return Local;
		case Type.Private:
			return Private;
		case Type.Cache:
			return Cache;
		}
		// A value outside the enum gives an empty base, so the path stays relative to the working
		// directory.
		return String.Empty;
	}

	/// <summary>
	/// 朝加工したパスを取得する
	/// </summary>
	public static String GetPath( String path, Type type )
	{
		// Nothing is inserted between the parts. Each base ends in "/", so path must be relative
		// without a leading separator, e.g. Private + "save/a.dat".
		return GetPath( type ) + path;
	}
	
	
	/// <summary>
	/// 指定されたパスが存在するか否かを判定する
	/// </summary>
	public static Boolean Exists( String path, Type type )
	{
		// Only files are checked; a directory at the path gives false.
		return SYSTEM_IO.File.Exists( GetPath( path, type ) );
	}
	
	
	/// <summary>
	/// アプリケーションパスに指定されたパスが存在するか否かを判定する
	/// </summary>
	public static Boolean ExistsRoot( String path )
	{
		return Exists( path, Type.Root );
	}
	
	
	/// <summary>
	///	ローカルパスに指定されたパスが存在するか否かを判定する
	/// </summary>
	public static Boolean ExistsLocal( String path )
	{
		return Exists( path, Type.Local );
	}
	
	
	/// <summary>
	/// プライベートパスに指定されたパスが存在するか否かを判定する
	/// </summary>
	public static Boolean ExistsPrivate( String path )
	{
		return Exists( path, Type.Private );
	}
	
	
	/// <summary>
	/// キャッシュパスに指定されたパスが存在するか否かを判定する
	/// </summary>
	public static Boolean ExistsCache( String path )
	{
		return Exists( path, Type.Cache );
	}
	
	
	/// <summary>
	/// 指定されたパスにディレクトリを作成する
	/// </summary>
	public static Boolean CreateDirectory( String path, Type type )
	{
		if ( Exists( path, type ) )
		{
			return true;
		}
		try
		{
			// An existing directory makes this a no-op that still returns true; any failure gives
			// false.
			SYSTEM_IO.Directory.CreateDirectory( GetPath( path, type ) );
			return true;
		}
		catch (System.Exception)
		{
		}
		return false;
	}
		
	
	/// <summary>
	/// アプリケーションパス
	/// </summary>
	public static readonly String Root		= UnityEngine.Application.dataPath + "/";

	/// <summary>
	/// ローカルパス(ビルド前に配置するパス)の末尾に"/"が付きます
	/// </summary>
	public static readonly String Local		= UnityEngine.Application.streamingAssetsPath + "/";
	
	/// <summary>
	/// プライベートパス
	/// </summary>
	public static readonly String Private	= PluginManager.GetFileDir() + "/" +  AppDictionaryName + "/";
	
	/// <summary>
	/// キャッシュパス
	/// </summary>
	public static readonly String Cache		= PluginManager.GetCacheDir() + "/" + AppDictionaryName + "/";
}
