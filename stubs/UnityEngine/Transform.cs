// Stands in for the Unity engine: the Transform tree, with positions, rotations and scales through the parent chain.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal static readonly List<Transform> s_roots = new List<Transform>();
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		internal Vector3 m_localPosition;
		internal Quaternion m_localRotation = Quaternion.identity;
		internal Vector3 m_localScale = Vector3.one;

		internal Transform() { }

		public Transform parent { get => m_parent; set => SetParent(value); }
		public Transform root => m_parent == null ? this : m_parent.root;
		public int childCount => m_children.Count;
		public Transform GetChild(int index) => m_children[index];

		/// <summary>
		/// Internal here, unlike Unity's public SetParent. Game code reaches it only through
		/// parent, which keeps world position, rotation and scale as Unity's does.
		/// </summary>
		internal void SetParent(Transform p)
		{
			if (ReferenceEquals(p, m_parent))
				return;
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			bool before = m_gameObject.activeInHierarchy;
			Detach();
			m_parent = p;
			(p == null ? s_roots : p.m_children).Add(this);
			position = pos;
			rotation = rot;
			Vector3 ps = p == null ? Vector3.one : p.lossyScale;
			m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			EngineLoop.ActiveChanged(m_gameObject, before);
		}
		internal void Detach() => (m_parent == null ? s_roots : m_parent.m_children).Remove(this);

		public void SetSiblingIndex(int index)
		{
			var list = m_parent == null ? s_roots : m_parent.m_children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}

		/// <summary>A descendant by name or by a path of names separated by '/'; inactive ones too.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (var part in path.Split('/'))
			{
				t = t.m_children.Find(c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
		public Quaternion localRotation { get => m_localRotation; set => m_localRotation = value; }
		public Vector3 localScale { get => m_localScale; set => m_localScale = value; }
		public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => m_localRotation = Quaternion.Euler(value); }
		public Vector3 position
		{
			get => m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition);
			set => m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => m_parent == null ? m_localRotation : Quaternion.Multiply(m_parent.rotation, m_localRotation);
			set => m_localRotation = m_parent == null ? value : Quaternion.Multiply(Quaternion.Inverse(m_parent.rotation), value);
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);
		public Vector3 forward => Quaternion.Rotate(rotation, Vector3.forward);

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = m_localPosition + Quaternion.Rotate(m_localRotation, Vector3.Scale(m_localScale, p));
			return m_parent == null ? v : m_parent.TransformPoint(v);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Rotate(Quaternion.Inverse(m_localRotation), (m_parent == null ? p : m_parent.InverseTransformPoint(p)) - m_localPosition);
			return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
		}

		static float Div(float a, float b) => b == 0f ? 0f : a / b;
	}
}
