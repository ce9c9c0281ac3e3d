/*
 * Extension helpers for a GameObject hierarchy: finding and collecting descendants, visiting their
 * components, reading parents and parent names, and setting layers or a parent's active state.
 * Descendant lookups rest on GetComponentsInChildren, whose result includes the starting object
 * itself, while parent lookups follow transform.parent upward until the root.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class CommonExtensions
{
	/// <summary>
	/// Returns the first object called name among go and its active descendants, in Unity's listing
	/// order, or null if none matches.
	/// </summary>
	public static GameObject FindGameObject(this GameObject go, string name)
	{
		Transform[] trans = go.GetComponentsInChildren<Transform>();
		foreach (Transform tran in trans)
		{
			if (tran.gameObject.name == name)
			{
				return tran.gameObject;
			}
		}
		return null;
	}

	public static GameObject GetParentGameObject(this GameObject go)
	{
		if (go.transform.parent != null)
		{
			return go.transform.parent.gameObject;
		}
		return null;
	}

	public static GameObject[] GetGameObjectsInChildren(this GameObject go, bool includeInactive = false)
	{
		Transform[] trans = go.GetComponentsInChildren<Transform>(includeInactive);
		var list = new List<GameObject>();

		int num = trans.Length;
		// An empty result gives null, not an empty array, so callers must null-check.
		if (num == 0)
		{
			return null;
		}

		for (int i = 0; i < num; ++i)
		{
			list.Add(trans[i].gameObject);
		}
		return list.ToArray();
	}

	/// <summary>
	/// Nothing is set here: del runs on each component in turn, a false return ends the walk, and a
	/// null del does nothing.
	/// </summary>
	public static void SetComponentsInChildren<T>(this GameObject go, bool includeInactive, System.Func<T, bool> del)
	{
		if (del == null)
		{
			return;
		}

		T[] comps = go.GetComponentsInChildren<T>(includeInactive);
		if (comps != null)
		{
			foreach (T comp in comps)
			{
				if (!del(comp))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// go itself is skipped: the search starts at the direct parent and climbs to the root,
	/// returning default (null) if no ancestor has a T.
	/// </summary>
	public static T GetComponentInParent<T>(this GameObject go) where T : UnityEngine.Object
	{
		T comp = default( T );
		var parent = go.transform;
		while (parent.parent != null)
		{
			parent = parent.parent;
			comp = parent.gameObject.GetComponent<T>();
			if (comp != null)
			{
				break;
			}
		}
		return comp;
	}

	public static void SetLayerChildren(this GameObject go, int layer, bool includeInactive = false)
	{
		go.layer = layer;
		Transform[] children = go.GetComponentsInChildren<Transform>(includeInactive);
		int childrenCount = children.Length;
		for (int i = 0; i < childrenCount; ++i)
		{
			children[i].gameObject.layer = layer;
		}
	}

	public static void SetLayerChildren(this GameObject go, GameObject target, bool includeInactive = false)
	{
		if (target == null)
		{
			return;
		}

		go.SetLayerChildren(target.layer, includeInactive);
	}

	public static void SetParentActive(this GameObject go, bool active)
	{
		if (go.transform.parent != null)
		{
			go.transform.parent.gameObject.SetActive(active);
		}
	}

	public static bool IsNullOrWhiteSpace(this string value)
	{
		return value == null || value.Trim() == string.Empty;
	}

	public static string GetAllParentName(this GameObject go)
	{
		// Names run from go up to the root, each followed by " / "; e.g. C under B under A gives
		// "C / B / A / ".
		string str = go.name + " / ";
		var trans = go.transform;
		while (true)
		{
			var parentName = trans.GetParentName();
			if (parentName == null)
			{
				break;
			}
			str += (parentName + " / ");
			trans = trans.parent;
		}
		return str;
	}

	public static string GetParentName(this GameObject go)
	{
		return GetParentName(go.transform);
	}

	public static string GetParentName(this Transform trans)
	{
		bool hasParent = trans.parent != null;
		if (!hasParent)
		{
			return null;
		}
		return trans.parent.name;
	}
}
