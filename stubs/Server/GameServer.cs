// Stands in for the game server: answers POST /api/<group>/<verb>.msgpack in the client's msgpack envelope from a small in-memory state per X-Uuid, and serves GET requests from an asset folder, on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MessagePack;

namespace Server
{
	public sealed class GameServer : IDisposable
	{
		// The numbers of Comm.Api.enStatusCode (src/Comm/Api/enStatusCode.cs); the server does not reference the client.
		private const int OK = 200;
		private const int RequiredPlayerInfo = 610;

		private sealed class Player
		{
			public int Id;
			public string Name;
			public string Heroine;
			public int MainTutorialId;
			public long SceneTutorialId;
		}

		private readonly HttpListener m_listener = new HttpListener();
		private readonly string m_folder;
		private readonly string m_baseUrl;
		private readonly Dictionary<string, Player> m_players = new Dictionary<string, Player>();
		private int m_lastPlayerId;

		/// <summary>dotnet run --project stubs/Server -- &lt;port&gt; &lt;asset folder&gt;</summary>
		public static void Main(string[] args)
		{
			using (GameServer server = Start(int.Parse(args[0]), args[1]))
			{
				Console.WriteLine("game server stand-in on " + server.m_baseUrl + ", assets from " + server.m_folder);
				Thread.Sleep(Timeout.Infinite);
			}
		}

		public static GameServer Start(int port, string folder)
		{
			return new GameServer(port, folder);
		}

		private GameServer(int port, string folder)
		{
			m_folder = Path.GetFullPath(folder);
			m_baseUrl = "http://127.0.0.1:" + port + "/";
			m_listener.Prefixes.Add(m_baseUrl);
			m_listener.Start();
			new Thread(listen) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			m_listener.Close();
		}

		private void listen()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = m_listener.GetContext(); }
				catch (Exception) { return; }	// closed
				Task.Run(() => answer(context));
			}
		}

		private void answer(HttpListenerContext context)
		{
			string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
			try
			{
				if (context.Request.HttpMethod == "POST" && path.StartsWith("/api/") && path.EndsWith(".msgpack"))
				{
					api(context, path.Substring(5, path.Length - 5 - ".msgpack".Length));
				}
				else if (context.Request.HttpMethod == "GET")
				{
					file(context, Path.Combine(m_folder, path.TrimStart('/')));
				}
				else
				{
					context.Response.StatusCode = 404;
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				context.Response.StatusCode = 500;
			}
			Console.WriteLine(context.Request.HttpMethod + " " + path + " " + context.Response.StatusCode);
			context.Response.Close();
		}

		private void api(HttpListenerContext context, string name)
		{
			var input = new MemoryStream();
			context.Request.InputStream.CopyTo(input);
			Dictionary<string, object> request = input.Length > 0 ? MessagePackSerializer.Deserialize<Dictionary<string, object>>(input.ToArray()) : null;
			string uuid = context.Request.Headers["X-Uuid"] ?? string.Empty;

			int status = OK;
			var body = new Dictionary<string, object>();
			lock (m_players)
			{
				Player player;
				m_players.TryGetValue(uuid, out player);
				switch (name)
				{
				case "player/register":
					if (player == null)
					{
						player = new Player { Id = ++m_lastPlayerId };
						m_players[uuid] = player;
					}
					player.Name = (string)request["player_name"];
					player.Heroine = (string)request["heroine_name"];
					break;
				case "info/basic":
					if (player == null)
					{
						status = RequiredPlayerInfo;
						body = null;
						break;
					}
					body["master"] = new Dictionary<string, object> { { "basic_revision", 1 }, { "low_revision_flag", 0 }, { "event_revision_flag", 0 }, { "manifesto_revision_flag", 0 } };
					body["user"] = user(player);
					break;
				case "info/config":
					body["apple_review_change_flag"] = 0;
					body["base_url_resource"] = m_baseUrl;
					body["base_url_image"] = m_baseUrl;
					break;
				case "info/event":
					// No event or low master tables here: master stays nil, which the client skips.
					body["event_revision"] = 1;
					body["master"] = null;
					break;
				case "info/low":
					body["low_revision"] = 1;
					body["master"] = null;
					break;
				case "scout/play":
					// No card master here: every draw is one card, card 1 (item type 1), that the player already has.
					body["scout"] = new Dictionary<string, object> { { "over_flag", 0 }, { "item_event_info", new[] {
						new Dictionary<string, object> { { "type", 1 }, { "num", 1 }, { "option_id", 1 }, { "new_flag", 0 } } } } };
					break;
				case "shop/androidcheck":
					// The token the client hands to the store with the purchase; the store stand-in is never paid, so no receipt comes back to verify.
					body["token"] = Guid.NewGuid().ToString("N");
					break;
				case "tipping/change":
					// The etude chance's hand after the change: no etude is kept here, so no cards are dealt and nothing is won.
					body["tipping_chara_icon_list"] = new int[0];
					break;
				case "tutorial/progress":
					if (player != null)
					{
						if (request["main_tutorial_id"] != null) player.MainTutorialId = Convert.ToInt32(request["main_tutorial_id"]);
						if (request["scene_tutorial_id"] != null) player.SceneTutorialId = Convert.ToInt64(request["scene_tutorial_id"]);
						body["user"] = user(player);
					}
					break;
				}
			}

			var envelope = new Dictionary<string, object>
			{
				{ "status_code", status },
				{ "reason_phrase", status == OK ? "OK" : null },
				{ "execute_date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) },
				{ "dialog_message", null },
				{ "exception_file", null },
				{ "exception_line", 0 },
				{ "error_message", null },
				{ "body", body },
			};
			byte[] output = MessagePackSerializer.Serialize(envelope);
			if ((context.Request.Headers["Accept-Encoding"] ?? string.Empty).Contains("gzip"))
			{
				var packed = new MemoryStream();
				using (var gzip = new GZipStream(packed, CompressionMode.Compress))
				{
					gzip.Write(output, 0, output.Length);
				}
				output = packed.ToArray();
				context.Response.AddHeader("Content-Encoding", "gzip");
			}
			context.Response.ContentType = "application/x-msgpack";
			context.Response.ContentLength64 = output.Length;
			context.Response.OutputStream.Write(output, 0, output.Length);
		}

		private static Dictionary<string, object> user(Player player)
		{
			return new Dictionary<string, object>
			{
				{ "player_id", player.Id },
				{ "player_name", player.Name },
				{ "heroine_name", player.Heroine },
				{ "main_tutorial_id", player.MainTutorialId },
				{ "scene_tutorial_id", player.SceneTutorialId },
			};
		}

		/// <summary>The file under the asset folder; a "Range: bytes=N-" request (a resumed download) gets the rest from N.</summary>
		private static void file(HttpListenerContext context, string path)
		{
			if (!File.Exists(path))
			{
				context.Response.StatusCode = 404;
				return;
			}
			using (FileStream stream = File.OpenRead(path))
			{
				string range = context.Request.Headers["Range"];
				if (range != null && range.StartsWith("bytes=") && range.EndsWith("-"))
				{
					stream.Position = long.Parse(range.Substring(6, range.Length - 7));
					context.Response.StatusCode = 206;
					context.Response.AddHeader("Content-Range", "bytes " + stream.Position + "-" + (stream.Length - 1) + "/" + stream.Length);
				}
				context.Response.ContentLength64 = stream.Length - stream.Position;
				stream.CopyTo(context.Response.OutputStream);
			}
		}
	}
}
