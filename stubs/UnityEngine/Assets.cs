// Stands in for the Unity engine: the assets (textures, Sprite, Shader, Material, MaterialPropertyBlock, Font, TextAsset, AnimationClip,
// RuntimeAnimatorController), Resources, AssetBundle and their requests, and WWW (registered assets are found, art is a blank placeholder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum FilterMode { Bilinear = 1 }
	public enum TextureWrapMode { Clamp = 1 }
	public enum TextureFormat { ARGB32 = 5 }

	public class Texture : Object
	{
		public int width { get; internal set; } = 2;
		public int height { get; internal set; } = 2;
		public FilterMode filterMode { set { } }
		public TextureWrapMode wrapMode { set { } }
		public float mipMapBias { set { } }
	}

	public class Texture2D : Texture
	{
		internal Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) : this(width, height) { }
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
	}

	public class RenderTexture : Texture { }

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
			new Sprite { texture = texture, rect = rect, name = texture ? texture.name : "" };
	}

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
	}

	/// <summary>Keeps the values set on it.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; name = shader ? shader.name : ""; }
		public Shader shader { get; set; }
		public Texture mainTexture { get => Get<Texture>("_MainTex", null); set => SetTexture("_MainTex", value); }
		public Color color { get => Get("_Color", Color.white); set => SetColor("_Color", value); }
		T Get<T>(string name, T fallback) => m_values.TryGetValue(name, out var v) && v is T t ? t : fallback;
		public void SetTexture(string name, Texture value) => m_values[name] = value;
		public void SetColor(string name, Color value) => m_values[name] = value;
		public void SetFloat(string name, float value) => m_values[name] = value;
		public void SetVector(string name, Vector4 value) => m_values[name] = value;
	}

	public sealed class MaterialPropertyBlock
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
		public void SetTexture(string name, Texture value) => m_values[name] = value;
		public Texture GetTexture(string name) => m_values.TryGetValue(name, out var v) ? v as Texture : null;
	}

	public class Font : Object { }

	/// <summary>Data, not art: found only when registered.</summary>
	public class TextAsset : Object
	{
		public byte[] bytes { get; } = new byte[0];
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; }
	}

	public class RuntimeAnimatorController : Object { }

	public sealed class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public sealed class AssetBundleRequest : AsyncOperation
	{
		public Object[] allAssets { get; internal set; }
	}

	public static class Resources
	{
		static readonly Type[] s_art = { typeof(Texture), typeof(Sprite), typeof(Material), typeof(Shader), typeof(Font), typeof(AnimationClip), typeof(RuntimeAnimatorController) };

		/// <summary>
		/// A registered asset of the type; else a ScriptableObject's data shipped as &lt;root&gt;/Resources/&lt;path&gt;.json
		/// (its serialized fields); else, for art, a blank placeholder named after the file; else null.
		/// </summary>
		internal static Object Find(string path, Type type)
		{
			Object asset = EngineLoop.FindAsset(path);
			if (asset != null && type.IsInstanceOfType(asset))
				return asset;
			string data = Path.Combine(Application.dataPath, "Resources", path + ".json");
			if (typeof(ScriptableObject).IsAssignableFrom(type) && File.Exists(data))
				return (Object)JsonSerializer.Deserialize(File.ReadAllText(data), type, new JsonSerializerOptions { IncludeFields = true });
			if (!s_art.Any(a => a.IsAssignableFrom(type)) || type.IsAbstract)
				return null;
			var placeholder = type.IsAssignableFrom(typeof(Texture2D)) ? new Texture2D(2, 2)
				: type == typeof(Sprite) ? Sprite.Create(new Texture2D(2, 2), new Rect(0f, 0f, 2f, 2f), Vector2.zero)
				: type == typeof(Material) ? new Material(null)
				: (Object)Activator.CreateInstance(type, true);
			placeholder.name = Path.GetFileNameWithoutExtension(path);
			return placeholder;
		}

		public static T Load<T>(string path) where T : Object => (T)Find(path, typeof(T));
		public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { asset = Find(path, typeof(T)) };
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}

	/// <summary>
	/// A bundle file stands for the assets registered under its file name (without extension), or under that name
	/// followed by '/'. Unity's bundle format is not read; a bundle from memory has no name and holds nothing.
	/// </summary>
	public class AssetBundle : Object
	{
		public static AssetBundle LoadFromFile(string path) =>
			File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null;
		public static AssetBundle LoadFromMemory(byte[] binary) => binary == null ? null : new AssetBundle();

		public Object[] LoadAllAssets() =>
			string.IsNullOrEmpty(name) ? new Object[0] : EngineLoop.FindAssets(name).ToArray();
		public AssetBundleRequest LoadAllAssetsAsync() => new AssetBundleRequest { allAssets = LoadAllAssets() };
		public void Unload(bool unloadAllLoadedObjects) => m_destroyed = true;
	}

	/// <summary>Reads a local path or a file:// URL at once, an http(s) URL in the background.</summary>
	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient s_http = new HttpClient();
		readonly Task<(byte[] bytes, string error)> m_task;

		public WWW(string url)
		{
			bool http = url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
			m_task = http ? Task.Run(() => Get(url)) : Task.FromResult(ReadFile(url));
		}

		static async Task<(byte[], string)> Get(string url)
		{
			try
			{
				using var response = await s_http.GetAsync(url);
				byte[] body = await response.Content.ReadAsByteArrayAsync();
				return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
			}
			catch (Exception e)
			{
				return (new byte[0], e.Message);
			}
		}

		static (byte[], string) ReadFile(string url)
		{
			try
			{
				return (File.ReadAllBytes(url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url), null);
			}
			catch (Exception e)
			{
				return (new byte[0], e.Message);
			}
		}

		public bool isDone => m_task.IsCompleted;
		public byte[] bytes => isDone ? m_task.Result.bytes : new byte[0];
		public string error => isDone ? m_task.Result.error : null;
		public override bool keepWaiting => !isDone;
	}
}
