// Stands in for the Unity engine: the built-in components (Animator with AnimatorStateInfo and AnimatorClipInfo, Camera, renderers,
// colliders, ParticleSystem) and Physics with RaycastHit; they store values, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string m_name;
		public float normalizedTime { get; internal set; }
		/// <summary>
		/// Always 1 here, whatever state plays; in Unity it is the state's length in seconds.
		/// </summary>
		public float length => 1f;
		public bool loop => false;
		public int shortNameHash => Animator.Hash(m_name ?? "");
		public int fullPathHash => Animator.Hash("Base Layer." + m_name);
		public bool IsName(string name) => name == m_name || name == "Base Layer." + m_name;
	}

	public struct AnimatorClipInfo
	{
		public AnimationClip clip { get; internal set; }
	}

	/// <summary>
	/// Keeps the state Play/CrossFade set per layer. With no clips here, a state lasts one second of game time:
	/// its normalized time runs from where it was started.
	/// </summary>
	public class Animator : Behaviour
	{
		static readonly Dictionary<int, string> s_hashed = new Dictionary<int, string>();
		readonly Dictionary<int, (string name, float start, float at)> m_states = new Dictionary<int, (string, float, float)>();

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
			m_states[layer < 0 ? 0 : layer] = (stateName, float.IsInfinity(normalizedTime) ? 0f : normalizedTime, Time.time);
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
			Play(s_hashed.TryGetValue(stateNameHash, out var name) ? name.Substring(name.IndexOf('.') + 1) : stateNameHash.ToString(), layer, normalizedTime);
		/// <summary>
		/// The transition duration is ignored and the state switches at once, where Unity blends
		/// over that time.
		/// </summary>
		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) =>
			Play(stateName, layer, normalizedTime);
		public void SetLayerWeight(int layerIndex, float weight) { }
		public void Update(float deltaTime) { }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			m_states.TryGetValue(layerIndex, out var s);
			return new AnimatorStateInfo { m_name = s.name, normalizedTime = s.start + Time.time - s.at };
		}
		/// <summary>
		/// Always empty here; Unity lists the clips the layer is playing.
		/// </summary>
		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) => new AnimatorClipInfo[0];

		internal static int Hash(string name)
		{
			int hash = name.GetHashCode();
			s_hashed[hash] = name;
			return hash;
		}
	}

	/// <summary>Orthographic; keeps its settings, and converts between screen, viewport and world through its transform.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; } = 0.3f;
		public float farClipPlane { get; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public RenderTexture targetTexture { get; }

		static float Aspect => (float)Screen.width / Screen.height;
		public Vector3 ViewportToWorldPoint(Vector3 p) =>
			transform.position + Quaternion.Rotate(transform.rotation, new Vector3((p.x * 2f - 1f) * orthographicSize * Aspect, (p.y * 2f - 1f) * orthographicSize, p.z));
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = Quaternion.Rotate(Quaternion.Inverse(transform.rotation), p - transform.position);
			return new Vector3((c.x / (orthographicSize * Aspect) + 1f) * 0.5f, (c.y / orthographicSize + 1f) * 0.5f, c.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));
		/// <summary>
		/// Ignores the point and gives a default ray; Unity's ray starts at the camera and passes
		/// through that screen point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) => new Ray();
	}

	public class Renderer : Component
	{
		Material[] m_materials = new Material[0];

		public bool enabled { set { } }
		public Material sharedMaterial { get => m_materials.Length > 0 ? m_materials[0] : null; set => m_materials = new[] { value }; }
		/// <summary>
		/// Gives the shared material itself, not the per-renderer copy Unity makes on first read.
		/// </summary>
		public Material material { get => sharedMaterial; set => sharedMaterial = value; }
		public Material[] sharedMaterials => m_materials;
		public Material[] materials => m_materials;
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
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
	}

	/// <summary>No physics: nothing is hit.</summary>
	public static class Physics
	{
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => new RaycastHit[0];
	}

	/// <summary>Plays nothing; keeps whether it was told to play.</summary>
	public sealed class ParticleSystem : Component
	{
		public bool isStopped { get; private set; } = true;
		public void Play(bool withChildren = true) => isStopped = false;
		public void Stop(bool withChildren = true) => isStopped = true;
	}
}
