using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Comm.Api;
using UnityEngine;
using Xunit;

// The start as `dotnet run --project player` runs it, against the server stand-in on this machine.
public class StartTests
{
	[Fact]
	public void TheBootHandsOverToTheAppAndTheFirstScreenCallsTheServer()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		string folder = Directory.CreateTempSubdirectory().FullName;
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + port + "/");
		try
		{
			using (Server.GameServer.Start(port, folder))
			{
				EngineLoop.Reset();
				Player.Main(new[] { "300" });

				// AppBoot destroyed itself after moving the managers under the App it activated.
				Assert.Null(GameObject.Find("AppBoot"));
				Assert.True(AppSceneManager.Instance.gameObject.activeInHierarchy);
				Assert.Same(AppTagManager.Instance.transform, PrideRia.FixedStringManager.Instance.transform.parent);
				Assert.True(AppSceneManager.IsStaticString);
				// The first screen asked the server for the config and the player's basics.
				Assert.Equal(AppScreen.ScreenType.DownloadShort_Top, AppSceneManager.CurrentScreen);
				var data = Comm.ApiCommManager.Instance.DataStoreReader;
				Assert.Equal((int)enStatusCode.OK, data.InfoConfig.status_code);
				Assert.NotNull(data.InfoBasic);
			}
		}
		finally
		{
			EngineLoop.Reset();
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
			Directory.Delete(folder, true);
		}
	}
}
