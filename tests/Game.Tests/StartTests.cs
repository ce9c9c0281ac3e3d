using System.IO;
using Comm.Api;
using UnityEngine;
using Xunit;

// The start as `dotnet run --project player` runs it, against the server stand-in on this machine.
public class StartTests
{
	[Fact]
	public void TheBootHandsOverToTheAppAndTheFirstScreenCallsTheServer()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		try
		{
			using (new TestServer(folder))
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
			Directory.Delete(folder, true);
		}
	}
}
