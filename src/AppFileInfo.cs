/*
 * Wraps System.IO DirectoryInfo and FileInfo so that each instance remembers the base folder
 * (m_current) it was resolved against. That base comes from AppPath.Private or a chosen
 * AppPath.Type, and a relative path is appended to it. Creating, copying, moving and writing call
 * a private clearBackup, which passes paths to AppPath.SetNoBackupFlag. A directory marks itself
 * and its parents up to the base folder, while a file marks itself once per instance. Parents,
 * subfolders, listed files and a file's directory all inherit the same base. AppFileInfo adds
 * whole-file reads into a MemoryStream, writes from one, and an MD5 hex digest, with most failures
 * returned as null or false.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

public class AppDirectoryInfo
{
    public AppDirectoryInfo(string path)
    {
        // The path is appended with no separator added, so it must be relative. Since Private ends
        // in "/", "save/a" resolves to Private + "save/a".
        m_current = AppPath.Private;
        m_info = new DirectoryInfo(m_current + path);
    }

    public AppDirectoryInfo(string path, AppPath.Type type)
    {
        m_current = AppPath.GetPath(type);
        m_info = new DirectoryInfo(m_current + path);
    }

    public AppDirectoryInfo(DirectoryInfo info, string current)
    {
        m_current = current;
        m_info = info;
    }

    /// <summary>
    ///	ライブラリ化している DirectoryInfo クラスを返します.
    /// </summary>
    public DirectoryInfo Info
    {
        get
        {
            return m_info;
        }
    }

	/// <summary>
	/// 自分から親のフォルダまで NoBackup とします
	/// </summary>
	private void clearBackup()
	{
		// Trailing separators are trimmed from both strings so they can be compared exactly. Only
		// the base has "/" turned into "\\", which lets it match backslash FullName values. The
		// folder itself is always marked; its parents are marked only when it differs from the
		// base.
		String to = FullName;
		if (to[to.Length - 1] == '/' || to[to.Length - 1] == '\\')
		{
            to = to.Substring(0, to.Length - 1);
		}
		String from = m_current.Replace("/", "\\");
		if (from[from.Length - 1] == '/' || from[from.Length - 1] == '\\')
		{
			from = from.Substring(0, from.Length - 1);
		}

        AppPath.SetNoBackupFlag(to);
        if (from == to)
        {
			return;
		}

		DirectoryInfo dir;
		// Walks upward until a parent's FullName equals the trimmed base, which is not marked. For
		// base "C:\app\X" and target "C:\app\X\a\b", it marks b, then a, then stops at X. With no
		// match it continues until Parent is null at the root.
		for (dir = m_info.Parent; dir != null && from != dir.FullName; dir = dir.Parent)
		{
            AppPath.SetNoBackupFlag(dir.FullName);
		}
	}

    /// <summary>
    ///	存在の有無を取得
    /// </summary>
    public bool Exists
    {
        get
        {
            return m_info.Exists;
        }
    }

    /// <summary>
    /// 名前を取得
    /// </summary>
    public string Name
    {
        get
        {
            return m_info.Name;
        }
    }

    /// <summary>
    /// フルパスを取得
    /// </summary>
    public string FullName
    {
        get
        {
            return m_info.FullName;
        }
    }

    /// <summary>
    /// 一つ上の親フォルダのインスタンスを取得する
    /// </summary>
    public AppDirectoryInfo Parent
    {
        get
        {
            DirectoryInfo parentInfo = m_info.Parent;
            // The parent keeps the same base, so its own clearBackup still stops at that folder.
            // Returns null when this is already a root.
            return parentInfo != null ? new AppDirectoryInfo(parentInfo, m_current) : null;
        }
    }

    /// <summary>
    /// フォルダを作成
    /// </summary>
    public bool Create()
    {
        try
        {
			// An existing folder returns true without being marked. Any exception from creation or
			// marking returns false instead of propagating.
			if (Exists)
			{
				return true;
			}
			m_info.Create();
			clearBackup();
		}
        catch (System.Exception)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// サブフォルダを作成
    /// </summary>
    public AppDirectoryInfo CreateSubdirectory(string path)
    {
        // Unlike Create, this lets exceptions propagate. Only the new subfolder and its parents
        // below the base are marked.
        DirectoryInfo info = m_info.CreateSubdirectory(path);
        if (info == null)
        {
            return null;
        }
        AppDirectoryInfo appInfo = new AppDirectoryInfo(info, m_current);
        appInfo.clearBackup();
        return appInfo;
    }

	/// <summary>
	/// 削除
	/// </summary>
	public void Delete()
	{
		m_info.Delete();
	}

    /// <summary>
    /// 削除
    /// </summary>
    public void Delete(bool recursive)
    {
        m_info.Delete(recursive);
    }

    /// <summary>
    /// サブフォルダを全取得
    /// </summary>
    public AppDirectoryInfo[] GetDirectories()
    {
        return getDirectories(m_info.GetDirectories());
    }

    /// <summary>
    /// サブフォルダを検索して取得
    /// </summary>
    public AppDirectoryInfo[] GetDirectories(string searchPattern)
    {
        return getDirectories(m_info.GetDirectories(searchPattern));
    }

    private AppDirectoryInfo[] getDirectories(DirectoryInfo[] dirs)
    {
        // The result mirrors the input array index for index, so a null entry stays null in the
        // same slot.
        if (dirs == null)
        {
            return null;
        }

        int count = dirs.Length;
        AppDirectoryInfo[] appDirs = new AppDirectoryInfo[count];
        for (int i = 0; i < count; i++)
        {
            if (dirs[i] != null)
            {
                appDirs[i] = new AppDirectoryInfo(dirs[i], m_current);
            }
        }
        return appDirs;
    }

    /// <summary>
    /// ファイルを全取得
    /// </summary>
    public AppFileInfo[] GetFiles()
    {
        return getFiles(m_info.GetFiles());
    }

    /// <summary>
    /// ファイルを検索して取得
    /// </summary>
    public AppFileInfo[] GetFiles(string searchPattern)
    {
        return getFiles(m_info.GetFiles(searchPattern));
    }

    private AppFileInfo[] getFiles(FileInfo[] files)
    {
        if (files == null)
        {
            return null;
        }

        int count = files.Length;
        AppFileInfo[] appFiles = new AppFileInfo[count];
        for (int i = 0; i < count; i++)
        {
            if (files[i] != null)
            {
                appFiles[i] = new AppFileInfo(files[i], m_current);
            }
        }
        return appFiles;
    }

    /// <summary>
    /// 移動
    /// </summary>
    public void MoveTo(string destDirName)
    {
        m_info.MoveTo(destDirName);
		// clearBackup runs on m_info after the move, so what gets marked depends on the path
		// m_info holds at that point.
		clearBackup();
	}

    /// <summary>
    /// Prefix for relative paths and the stop point for the parent walk in clearBackup; copied into
    /// every child object.
    /// </summary>
    private string m_current;
    private DirectoryInfo m_info;
} 

/// <summary>
/// ファイルの情報を扱うクラスです.
/// </summary>
public class AppFileInfo
{
	/// <summary>
	/// ストリームのバッファサイズ
	/// </summary>
	public const Int32 StreamBufferSize = 4096;
	
	/// <summary>
	/// 初期化を行います.
	/// </summary>
	public AppFileInfo( String path )
	{
        m_current = AppPath.Private;
		this.m_info = new FileInfo( m_current + path );
		// The backup flag is armed only when the file did not exist at construction, so an
		// existing file is not marked again. The FileInfo constructor arms it unconditionally.
		this.m_isClearBackup = !Exists;
	}

	public AppFileInfo(String path, AppPath.Type type)
	{
        m_current = AppPath.GetPath(type);
		this.m_info = new FileInfo( m_current + path );
		this.m_isClearBackup = !Exists;
	}

    public AppFileInfo(FileInfo info, string current)
    {
        m_current = current;
        this.m_info = info;
        this.m_isClearBackup = true;
    }

	private void clearBackup()
	{
        // One-shot: the first call clears the flag, so later calls do nothing until Delete re-arms
        // it.
        if (m_isClearBackup)
        {
			this.m_isClearBackup = false;
			AppPath.SetNoBackupFlag(FullName);
	    }
  	}

	/// <summary>
	/// ファイルの存在を取得する
	/// </summary>
	public Boolean Exists
	{
		get
		{
			return this.m_info.Exists;
		}
	}

	
	/// <summary>
	/// ファイルの名前を取得する
	/// </summary>
	public String Name
	{
		get
		{
			return this.m_info.Name;
		}
	}


	/// <summary>
	/// フルパスを取得する
	/// </summary>
	public String FullName
	{
		get
		{
			return this.m_info.FullName;
		}
	}

	
	/// <summary>
	/// ファイルのサイズを取得する
	/// </summary>
	public Int64 Length
	{
		get
		{
			return this.m_info.Length;
		}
	}

	/// <summary>
	/// 親フォルダのフルパスを取得する
	/// </summary>
	public String DirectoryName
	{
		get
		{
			return this.m_info.DirectoryName;
		}
	}
	
	
	/// <summary>
	/// ファイルが配置しているディレクトリのオブジェクトを取得する
	/// </summary>
	public AppDirectoryInfo Directory
	{
		get
		{
            DirectoryInfo dirInfo = this.m_info.Directory;
            return dirInfo != null ? new AppDirectoryInfo(dirInfo, m_current) : null;
        }
	}

	/// <summary>
	/// ファイルをコピーする
	/// </summary>
	public AppFileInfo CopyTo( String destFileName, Boolean overwrite = false )
	{
		try
		{
			// Returns null for a missing source or an IOException; other exceptions such as access
			// errors propagate. The copy is built through the FileInfo constructor, so its flag is
			// armed and it gets marked.
			if (!Exists)
			{
				// もとがなかったらコピーしない
				return null;
			}
			FileInfo info = this.m_info.CopyTo( destFileName, overwrite );
			if (info == null)
			{
				return null;
			}
			AppFileInfo appInfo = new AppFileInfo(info, m_current);
			appInfo.clearBackup();
			return appInfo;
		}
		catch (System.IO.IOException)
		{
		}
		return null;
	}
	
	
	/// <summary>
	/// ファイルを作成する
	/// </summary>
	public FileStream Create()
	{
		// An existing file is opened with OpenWrite instead of being recreated, and no backup
		// marking happens on this branch.
		if (Exists)
		{
			return this.m_info.OpenWrite();
		}
		FileStream stream = this.m_info.Create();
		clearBackup();
		return stream;
	}


	/// <summary>
	/// Fileを削除する
	/// </summary>
	public void Delete()
	{
		this.m_info.Delete();
		this.m_isClearBackup = true;
	}
	
	
	/// <summary>
	/// 移動する
	/// </summary>
	public void MoveTo(String destFileName)
	{
		try
		{
			this.m_info.MoveTo(destFileName);
			clearBackup();
		}
		catch (System.Exception)
		{
		}
	}

	
	/// <summary>
	/// 読み込み専門のストリームを作って返す
	/// </summary>
	public FileStream OpenRead()
	{
		return this.m_info.OpenRead();
	}
	
	
	/// <summary>
	/// 読み書き両用ストリームを作って返す
	/// </summary>
	public FileStream OpenWrite()
	{
		// The parent folder is created first, which also marks it and its parents up to the base.
		// The stream is returned open, and the caller must dispose it.
		AppDirectoryInfo dir = this.Directory;
		if (!dir.Exists)
		{
			dir.Create();
		}

		FileStream stream = this.m_info.OpenWrite();
		clearBackup();
		return stream;
	}

	/// <summary>
	/// ファイルを書き込む
	/// </summary>
	public Boolean Write(MemoryStream memoryStream)
	{
		Boolean isSuccess = true;
		try
		{
			AppDirectoryInfo dir = this.Directory;
			if ( !dir.Exists )
			{
				dir.Create();
			}
			if ( Exists )
			{
				// Deleting re-arms the backup flag so the rewritten file is marked again.
				Delete();
			}
			
			using ( FileStream stream = Create() )
			{
				// Because the flag is one-shot, the call after the catch blocks only acts when an
				// exception skipped this point.
				clearBackup();
				memoryStream.WriteTo( stream );
			}
		}
		catch ( IOException )
		{
			isSuccess = false;
		}
		catch ( Exception )
		{
			isSuccess = false;
		}
		
		// ここでバックアップをクリアしたら、大丈夫仕様に.
		clearBackup();
		return isSuccess;
	}

	/// <summary>
	/// ファイルを読み込む
	/// </summary>
	public MemoryStream Read()
	{
		MemoryStream memoryStream = null;
		
		try
		{
			if (!Exists)
			{
				return null;
			}
			// Copies the file in StreamBufferSize (4096) byte chunks. A 10000-byte file takes
			// reads of 4096, 4096 and 1808, then a 0 that ends the loop. The stream is returned
			// positioned at its end. Any exception yields null.
			using ( FileStream stream = this.OpenRead() )
			{
				memoryStream = new MemoryStream();
				Int32 bufferSize = AppFileInfo.StreamBufferSize;
				Byte[] buffer = new Byte[bufferSize];
				Int32 readSize;
				
				while ( (readSize = stream.Read( buffer, 0, bufferSize )) > 0 )
				{
					memoryStream.Write( buffer, 0, readSize );
				}
				return memoryStream;
			}
		}
		catch ( IOException )
		{
		}
		catch ( Exception )
		{
		}
		
		return null;
	}

	/// <summary>
	/// ファイルを読み込み、MD5を取得する
	/// </summary>
	public MemoryStream ReadMD5( out String hash )
	{
		MemoryStream memoryStream = Read();
		if (memoryStream == null)
		{
			hash = null;
			return null;
		}

		// Read leaves the position at the end, and ComputeHash reads from the current position, so
		// without this seek the digest would cover zero bytes. After hashing, the returned stream
		// is again at its end.
		memoryStream.Seek(0, SeekOrigin.Begin);
		MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
		byte[] hashArray = md5CSP.ComputeHash(memoryStream);
		md5CSP.Clear();

		// Byte列を16進数の文字列に変換する
		StringBuilder hashBuilder = new StringBuilder();
		// Each of the 16 digest bytes becomes two lowercase hex digits, for example 0x0A becomes
		// "0a", giving a 32-character string.
		foreach (byte b in hashArray)
		{
			hashBuilder.Append(b.ToString("x2"));
		}
		hash = hashBuilder.ToString();

		return memoryStream;
	}

	private string m_current;
	private FileInfo m_info;
	private bool m_isClearBackup;
}
