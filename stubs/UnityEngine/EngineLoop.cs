// Stands in for the Unity engine: the frame loop with the message methods, coroutines (Coroutine, WaitForSeconds, WaitForEndOfFrame,
// CustomYieldInstruction, AsyncOperation), Time, Application (RuntimePlatform, NetworkReachability) and Debug (ILogger).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Drives the stand-in as Unity's player loop would: the start and the tests call it.</summary>
	public static class EngineLoop
	{
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float at)> s_toDestroy = new List<(Object, float)>();
		static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();
		static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
		static bool s_quitSent;

		public static TextWriter Log { get; set; } = Console.Out;
		public static float FrameStep { get; } = 1f / 60f;
		public static bool IsQuitting { get; internal set; }

		/// <summary>Runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, end-of-frame coroutines, due destroys.</summary>
		public static void RunFrame()
		{
			// Each frame advances time by the fixed FrameStep, whatever wall-clock time has
			// passed; Unity uses the real time since the last frame, capped by maximumDeltaTime.
			Time.Advance(FrameStep);
			var frame = s_behaviours.ToArray();
			foreach (var b in frame)
				if (b.m_onEnabled && !b.m_started)
				{
					b.m_started = true;
					if (Send(b, "Start") is IEnumerator routine)
						b.StartCoroutine(routine);
				}
			// FixedUpdate runs exactly once per frame here, just before Update; Unity runs it zero
			// or more times a frame, once per fixedDeltaTime of elapsed time.
			foreach (var name in new[] { "FixedUpdate", "Update" })
				foreach (var b in frame)
					if (b.m_onEnabled && b.m_started)
						Send(b, name);
			StepCoroutines(false);
			foreach (var b in frame)
				if (b.m_onEnabled && b.m_started)
					Send(b, "LateUpdate");
			StepCoroutines(true);
			foreach (var due in s_toDestroy.Where(d => d.at <= Time.time).ToArray())
			{
				s_toDestroy.Remove(due);
				Object.DestroyImmediate(due.obj);
			}
			if (IsQuitting && !s_quitSent)
			{
				s_quitSent = true;
				foreach (var b in s_behaviours.ToArray())
					if (b.m_gameObject.activeInHierarchy)
						Send(b, "OnApplicationQuit");
			}
		}

		/// <summary>Destroys every object now, clears the registered assets, resets Time, the frame count and the quit flag.</summary>
		public static void Reset()
		{
			for (int pass = 0; pass < 4 && Transform.s_roots.Count > 0; pass++)
				foreach (var root in Transform.s_roots.ToArray())
					Object.DestroyImmediate(root.gameObject);
			Transform.s_roots.Clear();
			s_behaviours.Clear();
			s_coroutines.Clear();
			s_toDestroy.Clear();
			s_assets.Clear();
			Time.Reset();
			IsQuitting = s_quitSent = false;
		}

		/// <summary>
		/// Resources.Load/LoadAsync and AssetBundle.LoadAsset(Async) find the asset by this path, with or without extension.
		/// A GameObject becomes a prefab: it leaves the scene, and nothing on it wakes or updates (register it before
		/// adding components, or build it inactive, so that no Awake runs on it); Instantiate gives live copies.
		/// </summary>
		public static void RegisterAsset(string path, Object asset)
		{
			s_assets[AssetKey(path)] = asset;
			if (asset is GameObject go && !go.m_asset)
			{
				bool before = go.activeInHierarchy;
				go.transform.Detach();
				go.transform.m_parent = null;
				go.m_asset = true;
				ActiveChanged(go, before);
			}
		}
		internal static Object FindAsset(string path) => s_assets.TryGetValue(AssetKey(path), out var asset) && asset ? asset : null;
		internal static IEnumerable<Object> FindAssets(string bundle) =>
			s_assets.Where(a => (a.Key == bundle || a.Key.StartsWith(bundle + "/")) && a.Value).Select(a => a.Value);
		static string AssetKey(string path) => Path.ChangeExtension(path.Replace('\\', '/'), null);

		internal static void DestroyLater(Object obj, float at) => s_toDestroy.Add((obj, at));

		// --- the component life cycle ---

		internal static void Register(MonoBehaviour b) => s_behaviours.Add(b);
		internal static void Added(MonoBehaviour b)
		{
			Register(b);
			if (b.m_gameObject.activeInHierarchy)
				Wake(b);
		}

		internal static void ActiveChanged(GameObject go, bool before)
		{
			if (go.activeInHierarchy != before)
				Activate(go, !before);
		}

		internal static void Activate(GameObject go, bool on)
		{
			foreach (var c in go.m_components.ToArray())
				if (c is MonoBehaviour b && !b.m_destroyed)
				{
					if (on && go.activeInHierarchy)
						Wake(b);
					else if (!on)
						Sleep(b, true);
				}
			foreach (var child in go.m_transform.m_children.ToArray())
				if (child.m_gameObject.m_activeSelf)
					Activate(child.m_gameObject, on);
		}

		internal static void EnabledChanged(MonoBehaviour b)
		{
			if (!b.m_enabled)
				Sleep(b, false);
			else if (b.m_gameObject.activeInHierarchy)
				Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.m_awoken)
			{
				b.m_awoken = true;
				Send(b, "Awake");
			}
			if (b.m_enabled && !b.m_onEnabled && !b.m_destroyed && b.m_gameObject.activeInHierarchy)
			{
				b.m_onEnabled = true;
				Send(b, "OnEnable");
			}
		}

		/// <summary>OnDisable; when the object goes inactive or is destroyed its coroutines stop, and on destroy OnDestroy runs.</summary>
		internal static void Sleep(MonoBehaviour b, bool inactive, bool destroy = false)
		{
			if (b.m_onEnabled)
			{
				b.m_onEnabled = false;
				Send(b, "OnDisable");
			}
			if (inactive)
				StopCoroutines(c => c.m_owner == b);
			if (destroy)
			{
				s_behaviours.Remove(b);
				if (b.m_awoken)
					Send(b, "OnDestroy");
			}
		}

		/// <summary>
		/// Calls a message method (no parameters) found by name, private or in a base class too, as Unity does;
		/// an exception in it is logged and the frame goes on.
		/// </summary>
		static object Send(MonoBehaviour target, string name)
		{
			Type type = target.GetType();
			if (!s_methods.TryGetValue((type, name), out var m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				s_methods[(type, name)] = m;
			}
			return Invoke(m, target, null);
		}

		/// <summary>GameObject.SendMessage: the method of that name taking the value, or no parameter, on one behaviour.</summary>
		internal static void SendMessage(MonoBehaviour target, string name, object value)
		{
			MethodInfo m = null;
			for (Type t = target.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			Invoke(m, target, m?.GetParameters().Length == 1 ? new[] { value } : null);
		}

		static object Invoke(MethodInfo m, MonoBehaviour target, object[] args)
		{
			try
			{
				return m?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		// --- coroutines ---

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("StartCoroutine on '" + owner.name + "', which is not active in the hierarchy: nothing runs.");
				return null;
			}
			var co = new Coroutine { m_owner = owner, m_routine = routine };
			co.m_stack.Push(routine);
			s_coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(Predicate<Coroutine> match)
		{
			foreach (var co in s_coroutines)
				if (match(co))
					co.m_done = true;
			s_coroutines.RemoveAll(co => co.m_done);
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (var co in s_coroutines.ToArray())
				if (!co.m_done && Ready(co, endOfFrame))
					Step(co);
			s_coroutines.RemoveAll(co => co.m_done);
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			if (co.m_wait is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame || Time.frameCount <= co.m_frame)
				return false;
			switch (co.m_wait)
			{
				case WaitForSeconds _: return Time.time >= co.m_until;
				case Coroutine c: return c.m_done;
				default: return true;
			}
		}

		// Runs the routine to its next yield; a yielded IEnumerator (CustomYieldInstruction, WWW too) runs nested in it.
		static void Step(Coroutine co)
		{
			while (co.m_stack.Count > 0)
			{
				IEnumerator e = co.m_stack.Peek();
				bool more;
				try
				{
					more = e.MoveNext();
				}
				catch (Exception ex)
				{
					Debug.LogException(ex);
					co.m_done = true;
					return;
				}
				if (co.m_done)
					return;
				if (!more)
				{
					co.m_stack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator nested)
				{
					co.m_stack.Push(nested);
					continue;
				}
				co.m_wait = y;
				co.m_frame = Time.frameCount;
				co.m_until = y is WaitForSeconds w ? Time.time + w.m_seconds : 0f;
				return;
			}
			co.m_done = true;
			foreach (var waiting in s_coroutines.Where(c => c.m_wait == co && !c.m_done).ToArray())
				Step(waiting);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
		internal object m_wait;
		internal int m_frame;
		internal float m_until;
		internal bool m_done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) => m_seconds = seconds;
	}

	public sealed class WaitForEndOfFrame { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		object IEnumerator.Current => null;
		bool IEnumerator.MoveNext() => keepWaiting;
		void IEnumerator.Reset() { }
	}

	/// <summary>Loads complete at once.</summary>
	public class AsyncOperation
	{
		public bool isDone => true;
		public float progress => 1f;
	}

	public static class Time
	{
		static readonly Stopwatch s_clock = Stopwatch.StartNew();

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// Equals deltaTime here; Unity gives a smoothed average of recent frame times.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
		public static float timeSinceLevelLoad => time;
		/// <summary>
		/// Same as time here; Unity gives the time of the latest fixed step.
		/// </summary>
		public static float fixedTime => time;
		public static float fixedUnscaledTime => unscaledTime;
		public static float fixedUnscaledDeltaTime => fixedDeltaTime;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		/// <summary>
		/// Stored but never applied, since Advance does not cap the step by it; in Unity it caps
		/// deltaTime.
		/// </summary>
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
		public static float maximumParticleDeltaTime { get; set; } = 0.03f;
		/// <summary>
		/// Always false, even inside FixedUpdate, where Unity reports true.
		/// </summary>
		public static bool inFixedTimeStep => false;
		public static int frameCount { get; private set; }
		public static int renderedFrameCount => frameCount;
		public static int captureFramerate { get; set; }
		public static float timeScale { get; set; } = 1f;
		public static float realtimeSinceStartup => (float)s_clock.Elapsed.TotalSeconds;

		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * timeScale;
			time += deltaTime;
			unscaledTime += step;
		}

		internal static void Reset()
		{
			time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		/// <summary>
		/// The data root comes from the GAME_DATA_ROOT environment variable when set and non-empty,
		/// else a Data folder beside the program; Unity's dataPath is the player's own data folder.
		/// </summary>
		static string Root => Environment.GetEnvironmentVariable("GAME_DATA_ROOT") is string r && r.Length > 0 ? r : Path.Combine(AppContext.BaseDirectory, "Data");
		static string Folder(string name) => Directory.CreateDirectory(Path.Combine(Root, name)).FullName;

		public static string dataPath => Root;
		public static string streamingAssetsPath => Path.Combine(Root, "StreamingAssets");
		/// <summary>
		/// Created under the data root on each read; Unity uses a per-user, per-platform folder.
		/// </summary>
		public static string persistentDataPath => Folder("Persistent");
		public static string temporaryCachePath => Folder("Cache");
		/// <summary>
		/// Fixed values: the platform always reads as a Linux player and the network as reachable
		/// over a local network, unlike Unity, which reports the real ones.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static bool isPlaying => true;
		public static int targetFrameRate { set { } }
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void Quit() => EngineLoop.IsQuitting = true;
		/// <summary>
		/// Does nothing; Unity opens the URL in the system's default handler.
		/// </summary>
		public static void OpenURL(string url) { }
	}

	public interface ILogger
	{
		void Log(string tag, object message);
		void LogWarning(string tag, object message);
		void LogException(Exception exception);
	}

	/// <summary>Writes to EngineLoop.Log.</summary>
	public static class Debug
	{
		public static ILogger unityLogger { get; } = new Logger();

		static void Write(string kind, object message) => EngineLoop.Log?.WriteLine(kind + message);
		public static void Log(object message) => Write("", message);
		internal static void LogError(object message) => Write("Error: ", message);
		internal static void LogException(Exception exception) => Write("Exception: ", exception);

		sealed class Logger : ILogger
		{
			public void Log(string tag, object message) => Write("", tag + ": " + message);
			public void LogWarning(string tag, object message) => Write("Warning: ", tag + ": " + message);
			public void LogException(Exception exception) => Debug.LogException(exception);
		}
	}
}
