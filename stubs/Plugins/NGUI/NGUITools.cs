// Stands in for NGUI's helpers (NGUITools, NGUIMath, RealTime).
using UnityEngine;

public static class NGUITools
{
	// A new empty child of parent, on parent's layer.
	public static GameObject AddChild(GameObject parent)
	{
		return attach(parent, new GameObject());
	}

	// A copy of prefab as a child of parent, on parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		return attach(parent, Object.Instantiate(prefab));
	}

	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	// The first T on go or above it.
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			T c = t.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}

	static GameObject attach(GameObject parent, GameObject go)
	{
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		return go;
	}
}

public static class NGUIMath
{
	// World bounds of the (active, unless considerInactive; enabled, unless considerDisabled) widgets at and under trans; a point at trans when there are none.
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans, bool considerInactive, bool considerDisabled)
	{
		Bounds b = new Bounds(trans.position, Vector3.zero);
		bool found = false;
		foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget>(considerInactive))
		{
			if (!considerDisabled && !w.enabled) continue;
			Vector2 po = w.pivotOffset;
			Vector3 min = w.transform.TransformPoint(new Vector3(-po.x * w.width, -po.y * w.height, 0f));
			if (!found) b = new Bounds(min, Vector3.zero);
			else b.Encapsulate(min);
			b.Encapsulate(w.transform.TransformPoint(new Vector3((1f - po.x) * w.width, (1f - po.y) * w.height, 0f)));
			found = true;
		}
		return b;
	}

	// Those bounds in relativeTo's space.
	internal static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		Bounds b = CalculateAbsoluteWidgetBounds(content, false, false);
		Bounds r = new Bounds(relativeTo.InverseTransformPoint(b.min), Vector3.zero);
		r.Encapsulate(relativeTo.InverseTransformPoint(b.max));
		return r;
	}
}

public static class RealTime
{
	public static float time
	{
		get { return Time.unscaledTime; }
	}
}
