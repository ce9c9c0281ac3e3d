// Stands in for the Unity engine: assets, Resources, AssetBundle and WWW (registered assets are found, art is a blank placeholder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }

	public class Texture : Object
	{
		public virtual int width { get; set; } = 2;
		public virtual int height { get; set; } = 2;
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public float mipMapBias { get; set; }
		public int anisoLevel { get; set; } = 1;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear = false) : this(width, height) => format = textureFormat;
		public TextureFormat format { get; }
		/// <summary>Takes the size from a PNG header; PNG and JPEG data load, anything else does not.</summary>
		public bool LoadImage(byte[] data, bool markNonReadable = false)
		{
			if (data == null || data.Length < 24)
				return false;
			if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
				return true;
			}
			return data[0] == 0xFF && data[1] == 0xD8;
		}
		public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public void Release() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100f;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
			new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, name = texture ? texture.name : "" };
	}

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
		public static int PropertyToID(string name) => name.GetHashCode();
	}

	/// <summary>Keeps the values set on it.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : ""; }
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			m_values = new Dictionary<string, object>(source.m_values);
			renderQueue = source.renderQueue;
		}
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public bool HasProperty(string name) => m_values.ContainsKey(name);
		T Get<T>(string name, T fallback) => m_values.TryGetValue(name, out var v) && v is T t ? t : fallback;
		public void SetTexture(string name, Texture value) => m_values[name] = value;
		public Texture GetTexture(string name) => Get<Texture>(name, null);
		public void SetColor(string name, Color value) => m_values[name] = value;
		public Color GetColor(string name) => Get(name, Color.white);
		public void SetFloat(string name, float value) => m_values[name] = value;
		public float GetFloat(string name) => Get(name, 0f);
		public void SetInt(string name, int value) => m_values[name] = (float)value;
		public int GetInt(string name) => (int)GetFloat(name);
		public void SetVector(string name, Vector4 value) => m_values[name] = value;
		public Vector4 GetVector(string name) => Get(name, Vector4.zero);
	}

	public sealed class MaterialPropertyBlock
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
		public void SetTexture(string name, Texture value) => m_values[name] = value;
		public Texture GetTexture(string name) => m_values.TryGetValue(name, out var v) ? v as Texture : null;
		public void SetColor(string name, Color value) => m_values[name] = value;
		public void SetFloat(string name, float value) => m_values[name] = value;
		public void Clear() => m_values.Clear();
	}

	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class Font : Object { }

	public class TextAsset : Object
	{
		readonly byte[] m_bytes;
		public TextAsset() : this("") { }
		public TextAsset(string text) => m_bytes = Encoding.UTF8.GetBytes(text);
		public string text => Encoding.UTF8.GetString(m_bytes);
		public byte[] bytes => m_bytes;
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; }
		public float frameRate { get; set; } = 60f;
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public sealed class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public sealed class AssetBundleRequest : AsyncOperation
	{
		public Object asset => allAssets.FirstOrDefault();
		public Object[] allAssets { get; internal set; }
	}

	public static class Resources
	{
		static readonly Type[] s_art = { typeof(Texture), typeof(Sprite), typeof(Material), typeof(Shader), typeof(AudioClip), typeof(Font), typeof(AnimationClip), typeof(RuntimeAnimatorController) };

		/// <summary>A registered asset of the type; else, for art, a blank placeholder named after the file; else null.</summary>
		internal static Object Find(string path, Type type)
		{
			Object asset = EngineLoop.FindAsset(path);
			if (asset != null && type.IsInstanceOfType(asset))
				return asset;
			if (!s_art.Any(a => a.IsAssignableFrom(type)) || type.IsAbstract)
				return null;
			var placeholder = type == typeof(Texture) ? new Texture2D(2, 2)
				: type == typeof(Material) ? new Material((Shader)null)
				: (Object)Activator.CreateInstance(type, true);
			placeholder.name = Path.GetFileNameWithoutExtension(path);
			return placeholder;
		}

		public static Object Load(string path) => Load(path, typeof(Object));
		public static Object Load(string path, Type systemTypeInstance) => Find(path, systemTypeInstance);
		public static T Load<T>(string path) where T : Object => (T)Find(path, typeof(T));
		public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
		public static ResourceRequest LoadAsync(string path, Type type) => new ResourceRequest { asset = Find(path, type) };
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
		public static void UnloadAsset(Object assetToUnload) { }
	}

	/// <summary>
	/// A bundle file stands for the assets registered under its file name (without extension), or under that name
	/// followed by '/'; LoadAsset finds registered assets by their path. Unity's bundle format is not read.
	/// </summary>
	public class AssetBundle : Object
	{
		public static AssetBundle LoadFromFile(string path) =>
			File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null;
		public static AssetBundle LoadFromMemory(byte[] binary) => binary == null ? null : new AssetBundle();

		public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
		public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
		public Object LoadAsset(string name, Type type) => Resources.Find(name, type);
		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object => LoadAssetAsync(name, typeof(T));
		public AssetBundleRequest LoadAssetAsync(string name, Type type) =>
			new AssetBundleRequest { allAssets = LoadAsset(name, type) is Object o ? new[] { o } : new Object[0] };
		public Object[] LoadAllAssets() =>
			string.IsNullOrEmpty(name) ? new Object[0] : EngineLoop.FindAssets(name).ToArray();
		public AssetBundleRequest LoadAllAssetsAsync() => new AssetBundleRequest { allAssets = LoadAllAssets() };
		public void Unload(bool unloadAllLoadedObjects) => m_destroyed = true;
	}

	/// <summary>Reads a local path, a file:// URL or an http(s) URL in the background.</summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_http = new HttpClient();
		readonly Task<(byte[] bytes, string error)> m_task;

		public WWW(string url)
		{
			this.url = url;
			m_task = Task.Run(() => Read(url));
		}

		static async Task<(byte[], string)> Read(string url)
		{
			try
			{
				if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				{
					using var response = await s_http.GetAsync(url);
					byte[] body = await response.Content.ReadAsByteArrayAsync();
					return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
				}
				string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
				return (await File.ReadAllBytesAsync(path), null);
			}
			catch (Exception e)
			{
				return (new byte[0], e.Message);
			}
		}

		public string url { get; }
		public bool isDone => m_task.IsCompleted;
		public float progress => isDone ? 1f : 0f;
		public byte[] bytes => isDone ? m_task.Result.bytes : new byte[0];
		public string text => Encoding.UTF8.GetString(bytes);
		public string error => isDone ? m_task.Result.error : null;
		public override bool keepWaiting => !isDone;
		public void Dispose() { }
	}
}
