using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Comm.Api;
using UnityEngine;
using Xunit;

// SysRequest calls through ApiCommManager and the BestHTTP stand-in to the server stand-in, driven by the engine's frames.
public class ApiEndToEndTests : IDisposable
{
	readonly TestServer m_server;
	readonly string m_folder = Directory.CreateTempSubdirectory().FullName;
	readonly Comm.ApiCommManager m_comm;

	public ApiEndToEndTests()
	{
		EngineLoop.Reset();
		m_server = new TestServer(m_folder);

		// What AppBoot and AppSceneManager add for a call; the overlays get a bare SmartPointerObject for their prefab.
		var go = new GameObject("Resource");
		go.AddComponent<AppSaveDataManager>();
		go.AddComponent<AppUser>();
		foreach (MonoBehaviour overlay in new MonoBehaviour[] { go.AddComponent<AppScreenCollider>(), go.AddComponent<AppConnecting>() })
		{
			overlay.GetType().GetField("m_ui", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(overlay, new GameObject("ui").AddComponent<SmartPointerObject>());
		}
		m_comm = go.AddComponent<Comm.ApiCommManager>();
		EngineLoop.RunFrame();
	}

	public void Dispose()
	{
		EngineLoop.Reset();
		m_server.Dispose();
		Directory.Delete(m_folder, true);
	}

	// Runs frames, each followed by eachFrame, until done or 20 seconds have passed.
	internal static void RunFrames(Func<bool> done, Action eachFrame = null)
	{
		for (var until = DateTime.UtcNow.AddSeconds(20); !done() && DateTime.UtcNow < until; Thread.Sleep(1))
		{
			EngineLoop.RunFrame();
			eachFrame?.Invoke();
		}
	}

	// Starts the call and runs frames until its callback has the status.
	static enStatusCode Call(Action<Action<enStatusCode>> call)
	{
		enStatusCode? status = null;
		call(s => status = s);
		RunFrames(() => status != null);
		Assert.NotNull(status);
		return status.Value;
	}

	[Fact]
	public void TheRegisteredPlayerIdReachesTheUserDataAndTheNextRequest()
	{
		Assert.Equal(enStatusCode.OK, Call(done => SysRequestPlayer.Register("player", "heroine", done)));
		Assert.Equal(enStatusCode.OK, Call(SysRequestInfo.Basic));

		Assert.Equal(1u, SysUser.Instance.player_id);
		Assert.Equal("player", SysUser.Instance.player_name);
		// The value ApiCommManager sends as X-Player-Id.
		Assert.Equal("1", m_comm.PlayerId);
	}

	[Fact]
	public void AStatusTheCallDoesNotExpectReachesItsCallerAndDropsTheQueuedCalls()
	{
		enStatusCode? queued = null;
		// An unknown player: InfoBasic answers RequiredPlayerInfo, and the InfoConfig queued behind it is dropped.
		Assert.Equal(enStatusCode.RequiredPlayerInfo, Call(done => { SysRequestInfo.Basic(done); SysRequestInfo.Config(s => queued = s); }));
		EngineLoop.RunFrame();
		// A later call still runs; the dropped one would have run before it.
		Assert.Equal(enStatusCode.OK, Call(SysRequestInfo.Config));
		Assert.Null(queued);
	}

	[Fact]
	public void AnAssetArrivesInStreamedPiecesAndIsStoredWhole()
	{
		var data = new byte[600000];
		new System.Random(1).NextBytes(data);
		File.WriteAllBytes(Path.Combine(m_folder, "asset.bin"), data);
		string stored = Path.Combine(m_folder, "stored.bin");
		string finished = null;

		var order = new AppAssetOrder.Download(m_server.Url + "asset.bin", stored, true);
		order.Add("tag", path => finished = path);
		order.Send();
		RunFrames(() => finished != null, order.Update);

		Assert.Equal(stored, finished);
		Assert.Equal(AppResource.ErrorType.None, order.ErrorType);
		Assert.Equal(data, File.ReadAllBytes(stored));
	}
}
