// Stands in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		static int s_lastId;
		int m_id = ++s_lastId;
		internal bool m_destroyed;
		string m_name = "";

		public string name { get => GetName(); set => SetName(value); }
		internal virtual string GetName() => m_name;
		internal virtual void SetName(string value) => m_name = value;
		public int GetInstanceID() => m_id;
		public override int GetHashCode() => m_id;
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;

		public static implicit operator bool(Object o) => (object)o != null && !o.m_destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>Destroys at the end of the frame, or once t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t = 0f) { if (obj) EngineLoop.DestroyLater(obj, Time.time + t); }
		/// <summary>
		/// The allowDestroyingAssets argument is ignored in this stub, unlike Unity, which refuses
		/// to destroy an asset unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) { if (obj) obj.DestroyNow(); }
		internal virtual void DestroyNow() => m_destroyed = true;

		/// <summary>Copies the object tree with its components: serialized fields are copied, references into the tree point at the copy.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			if (!original)
				throw new ArgumentException("Instantiate needs an object that exists.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				var clone = (T)original.MemberwiseClone();
				clone.m_id = ++s_lastId;
				clone.m_name = original.m_name + "(Clone)";
				Serializer.CopyFields(original, clone, new Dictionary<Object, Object>());
				return clone;
			}
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, map);
			foreach (var pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform))
					Serializer.CopyFields(c, pair.Value, map);
			copy.name = source.name + "(Clone)";
			if (copy.activeInHierarchy)
				EngineLoop.Activate(copy, true);
			return (T)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { m_activeSelf = source.m_activeSelf, m_layer = source.m_layer, m_tag = source.m_tag };
			map[source] = copy;
			Transform s = source.transform, t = copy.transform;
			t.m_localPosition = s.m_localPosition;
			t.m_localRotation = s.m_localRotation;
			t.m_localScale = s.m_localScale;
			map[s] = t;
			foreach (var c in source.m_components)
				if (!(c is Transform) && !c.m_destroyed)
				{
					var cc = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
					if (cc is MonoBehaviour b)
						EngineLoop.Register(b);
					map[c] = cc;
				}
			foreach (var child in s.m_children.ToArray())
			{
				var ct = CopyTree(child.gameObject, map).transform;
				Transform.s_roots.Remove(ct);
				ct.m_parent = t;
				t.m_children.Add(ct);
			}
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal readonly Transform m_transform;
		internal bool m_activeSelf = true;
		internal int m_layer;
		internal string m_tag = "Untagged";
		internal bool m_asset;   // a registered prefab: out of the scene, never active in the hierarchy

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			m_transform = (Transform)Attach(new Transform());
			Transform.s_roots.Add(m_transform);
		}

		public GameObject gameObject => this;
		public Transform transform => m_transform;
		public int layer { get => m_layer; set => m_layer = value; }
		public bool activeSelf => m_activeSelf;
		public bool activeInHierarchy => m_activeSelf && (m_transform.m_parent == null ? !m_asset : m_transform.m_parent.m_gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
				return;
			bool before = activeInHierarchy;
			m_activeSelf = value;
			EngineLoop.ActiveChanged(this, before);
		}

		internal Component Attach(Component c)
		{
			c.m_gameObject = this;
			m_components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			var c = (T)Attach((T)Activator.CreateInstance(typeof(T), true));
			if (c is MonoBehaviour b)
				EngineLoop.Added(b);
			return c;
		}

		public T GetComponent<T>() => m_components.Where(c => !c.m_destroyed).OfType<T>().FirstOrDefault();
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (var b in GetComponents<MonoBehaviour>())
				EngineLoop.SendMessage(b, methodName, value);
		}
		public T[] GetComponents<T>() => m_components.Where(c => !c.m_destroyed).OfType<T>().ToArray();
		public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}
		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return;
			list.AddRange(go.m_components.Where(c => !c.m_destroyed).OfType<T>());
			foreach (var child in go.m_transform.m_children)
				Collect(child.m_gameObject, includeInactive, list);
		}

		/// <summary>An active object by name, or by a path of names separated by '/' that starts at any object.</summary>
		public static GameObject Find(string name)
		{
			int slash = name.IndexOf('/');
			// A name that starts with '/' gives an empty head here, so it looks for an object
			// whose name is empty, unlike Unity, which reads a leading '/' as a path that starts
			// at a root object.
			string head = slash < 0 ? name : name.Substring(0, slash);
			foreach (var root in Transform.s_roots.ToArray())
				foreach (var t in root.m_gameObject.GetComponentsInChildren<Transform>())
					if (t.name == head && (slash < 0 ? t : t.Find(name.Substring(slash + 1))) is Transform found && found.m_gameObject.activeInHierarchy)
						return found.m_gameObject;
			return null;
		}

		internal override void DestroyNow()
		{
			if (m_destroyed)
				return;
			var all = GetComponentsInChildren<Transform>(true).Select(t => t.m_gameObject).ToArray();
			foreach (var go in all)
				foreach (var c in go.m_components.ToArray())
					if (c is MonoBehaviour b)
						EngineLoop.Sleep(b, true);
			m_transform.Detach();
			foreach (var go in all)
			{
				foreach (var c in go.m_components.ToArray())
					if (c is Transform)
						c.m_destroyed = true;
					else
						c.DestroyNow();
				go.m_destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject.m_transform;
		public string tag => m_gameObject.m_tag;
		internal override string GetName() => m_gameObject.name;
		internal override void SetName(string value) => m_gameObject.name = value;

		public T GetComponent<T>() => m_gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentsInChildren<T>(includeInactive);

		internal override void DestroyNow()
		{
			if (m_destroyed)
				return;
			// Destroying a Transform destroys its whole GameObject in this stub, unlike Unity,
			// which refuses to destroy a Transform and asks for the GameObject to be destroyed
			// instead.
			if (this is Transform)
			{
				m_gameObject.DestroyNow();
				return;
			}
			if (this is MonoBehaviour b)
				EngineLoop.Sleep(b, true, true);
			m_gameObject.m_components.Remove(this);
			m_destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get => m_enabled;
			set
			{
				if (m_enabled == value)
					return;
				m_enabled = value;
				if (this is MonoBehaviour b)
					EngineLoop.EnabledChanged(b);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started, m_onEnabled;

		public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
		public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(c => c.m_owner == this && c.m_routine == routine);
		public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutines(c => c == routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class ScriptableObject : Object { }

	// Unity's serialization rules, as Instantiate uses them.
	static class Serializer
	{
		internal static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (t.Assembly == typeof(Object).Assembly ? !f.IsInitOnly : IsSerialized(f))
						f.SetValue(to, Copy(f.GetValue(from), map, depth));
			if (from is Behaviour b)
				((Behaviour)to).m_enabled = b.m_enabled;
		}

		static bool IsSerialized(FieldInfo f) =>
			!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && IsSerializable(f.FieldType);

		static bool IsSerializable(Type t) =>
			t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
			|| (t.IsArray && t.GetArrayRank() == 1 && IsSerializable(t.GetElementType()))
			|| (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0]))
			|| (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly);

		static object Copy(object value, Dictionary<Object, Object> map, int depth)
		{
			switch (value)
			{
				// A null field stays null in the copy here, unlike Unity's serializer, which has
				// no null for a field of a serializable class and gives the clone a new instance
				// of that class instead.
				case null:
				case string _:
					return value;
				case Object o:
					return map.TryGetValue(o, out var mapped) ? mapped : o;
				case Array a:
					var array = (Array)a.Clone();
					for (int i = 0; i < array.Length; i++)
						array.SetValue(Copy(a.GetValue(i), map, depth), i);
					return array;
				case IList list when value.GetType().IsGenericType:
					var newList = (IList)Activator.CreateInstance(value.GetType());
					foreach (var item in list)
						newList.Add(Copy(item, map, depth));
					return newList;
			}
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || type.Assembly == typeof(Object).Assembly || depth > 7 || !IsSerializable(type))
				return value;
			object copy = type.IsValueType ? value
				: type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
			CopyFields(value, copy, map, depth + 1);
			return copy;
		}
	}
}
