/*
 * Keeps one report file under SystemDump/, storing each message with a timestamp and two version
 * strings after reversing its bytes and inverting their bits; read applies the same transform,
 * which undoes it. Once a critical message is written, later writes are dropped for the rest of
 * the instance's life.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;


public class AppErrorReportManager : MonoSingleton<AppErrorReportManager>
{
	public const string StorageName = "SystemDump/";
	public const string FileName = "reportdump.dump";
	public const string PathFile = "SystemDump/reportdump.dump";

	bool m_send;
	bool m_isCriticalWritten;

	protected override void onAwake()
	{
		var directory = new AppDirectoryInfo(StorageName);
		if (!directory.Exists)
		{
			directory.Create();
		}
	}

	public static bool IsSend { get { return Instance.isSend; } }
	/// <summary>
	/// True only while a report file exists and Delete has not removed one since this instance was
	/// created.
	/// </summary>
	bool isSend
	{
		get
		{
			if (m_send == false)
			{
				var file = new AppFileInfo(PathFile);
				return file.Exists;
			}
			return false;
		}
	}
	public static void Delete()
	{
		var file = new AppFileInfo(PathFile);
		if (file.Exists)
		{
			file.Delete();
			Instance.m_send = true;
		}
	}

	public static void Write(string text, bool isCritical)
	{
		if (Instance != null)
		{
			Instance.write(text, isCritical);
		}
	}

	void write(string text, bool isCritical)
	{
		if(m_isCriticalWritten)
		{
			return;
		}
		
		if(isCritical)
		{
			m_isCriticalWritten = true;
		}
		
		var file = new AppFileInfo(PathFile);

		string date = DateTime.Now.ToString("yy/MM/dd HH:mm:ss");
		string append = date + " " + App.Version + " " + AppResourceManager.Version + " " + text;

		// Only non-critical entries get this prefix, so a read report shows which kind it was.
		if(!isCritical)
		{
			append = "NotPro " + append;
		}

		using (var contentStream = new MemoryStream(Encoding.UTF8.GetBytes(append)))
		{
			byte[] contentBytes = protectBytes(contentStream.ToArray());
			if (contentBytes != null)
			{
				using (var stream = new MemoryStream(contentBytes))
				{
					if (file.Write(stream) == false)
					{

					}
				}
			}
		}
	}


	public static string Read()
	{
		return Instance.read();
	}

	string read()
	{
		var file = new AppFileInfo(PathFile);
		if (file.Exists == false)
		{
			// Returns null when the file is missing or its read stream is null.
			return null;
		}
		using (MemoryStream stream = file.Read())
		{
			if (stream != null)
			{
				return protectString(stream.ToArray());
			}
		}
		return null;
	}

	byte[] protectBytes(byte[] bytes)
	{
		if (bytes == null)
		{
			return null;
		}
		int length = bytes.Length;
		if (length == 0)
		{
			return null;
		}
		var dst = new byte[length];
		for (int i = 0; i < length; i++)
		{
			// Example: bytes {0x41, 0x42} become {~0x42, ~0x41} = {0xBD, 0xBE}; applying it twice
			// restores the input. Null or empty input returns null.
			dst[i] = (byte)~bytes[length - 1 - i];
		}
		return dst;
	}
	string protectString(byte[] bytes)
	{
		byte[] tmp = protectBytes(bytes);
		if (tmp == null)
		{
			return null;
		}
		try
		{
			string result = Encoding.UTF8.GetString(tmp, 0, tmp.Length);
			if (result != null)
			{
				return result;
			}
		}
		catch (Exception ex)
		{
			//開発者向け。もし以前のエラー確認時に値が消えてしまっていたら、デバッガでExceptionを確認してください。
		}
		return null;
	}
}
