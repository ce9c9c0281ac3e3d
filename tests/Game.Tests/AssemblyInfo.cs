using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Microsoft.Data.Sqlite;
using PrideRia;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one world (objects, time, singletons): the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestData
{
	// One data root for the whole run, a copy of the shipped data: the game fixes its private folder (AppPath.Private)
	// the first time it is read, and the tests change the string database.
	[ModuleInitializer]
	internal static void Root()
	{
		string shipped = Path.Combine(AppContext.BaseDirectory, "Data");
		string root = Directory.CreateTempSubdirectory("game-tests-").FullName;
		foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(root, Path.GetRelativePath(shipped, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		Environment.SetEnvironmentVariable("GAME_DATA_ROOT", root);
	}

	/// <summary>
	/// The shipped string database (schema, no rows) in StreamingAssets; a private copy left by an earlier start would be
	/// kept, so it goes and the copy step runs from this file.
	/// </summary>
	internal static void ShippedStrings()
	{
		string db = Path.Combine(Directory.CreateDirectory(Application.streamingAssetsPath).FullName, FixedStringManager.DatabaseFileName);
		File.Copy(Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets", FixedStringManager.DatabaseFileName), db, true);
		string copy = AppPath.Private + Path.Combine(FixedStringManager.OriginalStoragePath, FixedStringManager.DatabaseFileName);
		if (File.Exists(copy)) File.Delete(copy);
	}

	/// <summary>Rows of the category, their stored text empty, added to the string database in StreamingAssets.</summary>
	internal static void AddStrings(FixedStringAppCategory.ID category, params int[] ids)
	{
		using (var connection = new SqliteConnection("Data Source=" + Path.Combine(Application.streamingAssetsPath, FixedStringManager.DatabaseFileName) + ";Pooling=False"))
		{
			connection.Open();
			var insert = connection.CreateCommand();
			insert.CommandText = "INSERT INTO strings (id, category, jpn) VALUES ($id, $category, '')";
			insert.Parameters.AddWithValue("$category", FixedStringAppCategory.GetCategoryAsString(category));
			var id = insert.Parameters.Add("$id", SqliteType.Integer);
			foreach (int value in ids)
			{
				id.Value = value;
				insert.ExecuteNonQuery();
			}
		}
	}
}

/// <summary>The server stand-in on a free port, serving the folder's files, the game pointed at it until disposed.</summary>
sealed class TestServer : IDisposable
{
	readonly Server.GameServer m_server;
	public readonly string Url;

	public TestServer(string folder)
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		m_server = Server.GameServer.Start(port, folder);
		Url = "http://127.0.0.1:" + port + "/";
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", Url);
	}

	public void Dispose()
	{
		m_server.Dispose();
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
	}
}
