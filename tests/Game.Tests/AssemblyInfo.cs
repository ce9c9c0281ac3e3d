using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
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
