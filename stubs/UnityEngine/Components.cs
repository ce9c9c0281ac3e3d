// Stands in for the Unity engine: the built-in components (Animator, Camera, renderers, colliders, particles); they store values, nothing is drawn.
using System;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string m_name;
		public float normalizedTime { get; internal set; }
		public float length { get; internal set; }
		public float speed { get; internal set; }
		public bool loop { get; internal set; }
		public int shortNameHash => Animator.StringToHash(m_name ?? "");
		public int fullPathHash => Animator.StringToHash("Base Layer." + m_name);
		public bool IsName(string name) => name == m_name || name == "Base Layer." + m_name;
		public bool IsTag(string tag) => false;
	}

	public struct AnimatorClipInfo
	{
		public AnimationClip clip { get; internal set; }
		public float weight { get; internal set; }
	}

	/// <summary>Keeps the state Play/CrossFade set; its normalized time runs with game time over the clip's length (1 s without a clip).</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<int, (string name, float start, float at)> m_states = new Dictionary<int, (string, float, float)>();
		readonly Dictionary<int, float> m_layerWeights = new Dictionary<int, float>();
		readonly Dictionary<string, object> m_parameters = new Dictionary<string, object>();

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		public int layerCount => Math.Max(1, m_layerWeights.Keys.DefaultIfEmpty(0).Max() + 1);

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
			m_states[Math.Max(layer, 0)] = (stateName, float.IsInfinity(normalizedTime) ? 0f : normalizedTime, Time.time);
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
			Play(ClipName(stateNameHash), layer, normalizedTime);
		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
			Play(stateName, layer, normalizedTime);
		public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTime = 0f) =>
			Play(stateName, layer, 0f);
		public void Stop() => m_states.Clear();
		public void Rebind() => m_states.Clear();
		public void Update(float deltaTime) { }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			m_states.TryGetValue(layerIndex, out var s);
			float length = Clip(s.name)?.length is float l && l > 0f ? l : 1f;
			return new AnimatorStateInfo
			{
				m_name = s.name,
				length = length,
				speed = speed,
				normalizedTime = s.start + (Time.time - s.at) * speed / length,
			};
		}
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) =>
			m_states.TryGetValue(layerIndex, out var s) && Clip(s.name) is AnimationClip c ? new[] { new AnimatorClipInfo { clip = c, weight = 1f } } : new AnimatorClipInfo[0];
		AnimationClip Clip(string state) => runtimeAnimatorController?.animationClips.FirstOrDefault(c => c && c.name == state);
		string ClipName(int hash) => runtimeAnimatorController?.animationClips.Select(c => c.name).FirstOrDefault(n => StringToHash(n) == hash) ?? hash.ToString();

		public void SetLayerWeight(int layerIndex, float weight) => m_layerWeights[layerIndex] = weight;
		public float GetLayerWeight(int layerIndex) => m_layerWeights.TryGetValue(layerIndex, out var w) ? w : layerIndex == 0 ? 1f : 0f;
		public void SetTrigger(string name) => m_parameters[name] = true;
		public void ResetTrigger(string name) => m_parameters.Remove(name);
		public void SetBool(string name, bool value) => m_parameters[name] = value;
		public bool GetBool(string name) => m_parameters.TryGetValue(name, out var v) && v is bool b && b;
		public void SetInteger(string name, int value) => m_parameters[name] = value;
		public int GetInteger(string name) => m_parameters.TryGetValue(name, out var v) && v is int i ? i : 0;
		public void SetFloat(string name, float value) => m_parameters[name] = value;
		public float GetFloat(string name) => m_parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;

		/// <summary>CRC-32 of the name.</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	/// <summary>Keeps its settings; the screen and world conversions use its transform, size and field of view.</summary>
	public class Camera : Behaviour
	{
		public static Camera main => allCameras.FirstOrDefault(c => c.CompareTag("MainCamera"));
		public static Camera current => null;
		public static Camera[] allCameras => Object.AllComponents<Camera>().Where(c => c.isActiveAndEnabled).ToArray();
		public static int allCamerasCount => allCameras.Length;

		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public int eventMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; }
		public RenderTexture targetTexture { get; set; }
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
		public int pixelWidth => (int)pixelRect.width;
		public int pixelHeight => (int)pixelRect.height;
		public float aspect => pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight;
		public void Render() { }

		// Viewport (0..1, z = distance) to camera space and back.
		Vector3 HalfSize(float distance) => orthographic
			? new Vector3(orthographicSize * aspect, orthographicSize, 1f)
			: new Vector3(distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * aspect, distance * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), 1f);
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Vector3 h = HalfSize(p.z);
			return transform.position + transform.rotation * new Vector3((p.x * 2f - 1f) * h.x, (p.y * 2f - 1f) * h.y, p.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			Vector3 h = HalfSize(c.z);
			return new Vector3(h.x == 0f ? 0.5f : (c.x / h.x + 1f) * 0.5f, h.y == 0f ? 0.5f : (c.y / h.y + 1f) * 0.5f, c.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3((p.x - pixelRect.x) / pixelRect.width, (p.y - pixelRect.y) / pixelRect.height, p.z);
		public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * pixelRect.width + pixelRect.x, p.y * pixelRect.height + pixelRect.y, p.z);
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(near, orthographic ? transform.forward : near - transform.position);
		}
	}

	public class Renderer : Component
	{
		Material[] m_materials = new Material[0];
		MaterialPropertyBlock m_block;

		public bool enabled { get; set; } = true;
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		public Material sharedMaterial { get => m_materials.FirstOrDefault(); set => m_materials = new[] { value }; }
		public Material material { get => sharedMaterial; set => sharedMaterial = value; }
		public Material[] sharedMaterials { get => m_materials; set => m_materials = value; }
		public Material[] materials { get => m_materials; set => m_materials = value; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public void SetPropertyBlock(MaterialPropertyBlock properties) => m_block = properties;
		public void GetPropertyBlock(MaterialPropertyBlock dest) { }
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform => collider ? collider.transform : null;
	}

	/// <summary>No physics: nothing is hit.</summary>
	public static class Physics
	{
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -1) => new RaycastHit[0];
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -1)
		{
			hitInfo = default;
			return false;
		}
	}

	/// <summary>Plays nothing; keeps whether it was told to play.</summary>
	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public bool isPaused { get; private set; }
		public bool isStopped => !isPlaying && !isPaused;
		public void Play(bool withChildren = true) { isPlaying = true; isPaused = false; }
		public void Pause(bool withChildren = true) { isPlaying = false; isPaused = true; }
		public void Stop(bool withChildren = true) { isPlaying = false; isPaused = false; }
		public void Clear(bool withChildren = true) { }
		public void Simulate(float t, bool withChildren = true, bool restart = true) { }
	}
}
