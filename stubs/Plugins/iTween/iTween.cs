// Stands in for iTween: a tween waits its "delay" and "time", then sets the end values it asks for and sends its "oncomplete".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable m_args;
	Action m_end;
	float m_left;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, null, Move(target, args, Vector(args, "position", Position(target, args))));
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, Move(target, args, Vector(args, "position", Position(target, args))), Move(target, args, Position(target, args)));
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, null, Rotate(target, args, Vector(args, "rotation", Angles(target, args))));
	public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, Rotate(target, args, Vector(args, "rotation", Angles(target, args))), Rotate(target, args, Angles(target, args)));
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, null, Scale(target, Vector(args, "scale", target.transform.localScale)));
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, Scale(target, Vector(args, "scale", target.transform.localScale)), Scale(target, target.transform.localScale));
	public static void ColorTo(GameObject target, Hashtable args) => Launch(target, args, null, Paint(target, Colour(args, CurrentColor(target))));
	public static void ColorFrom(GameObject target, Hashtable args) => Launch(target, args, Paint(target, Colour(args, CurrentColor(target))), Paint(target, CurrentColor(target)));
	// Punches and shakes end where they began.
	public static void PunchPosition(GameObject target, Hashtable args) => Launch(target, args, null, null);
	public static void PunchRotation(GameObject target, Hashtable args) => Launch(target, args, null, null);
	public static void PunchScale(GameObject target, Hashtable args) => Launch(target, args, null, null);
	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, args, null, null);
	public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, null, null);
	public static void ShakeScale(GameObject target, Hashtable args) => Launch(target, args, null, null);

	/// <summary>Ends the object's tweens where they are, without their oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		foreach (var tween in target.GetComponents<iTween>())
			Destroy(tween);
	}

	static void Launch(GameObject target, Hashtable args, Action begin, Action end)
	{
		begin?.Invoke();
		var tween = target.AddComponent<iTween>();
		tween.m_args = args;
		tween.m_end = end;
		// Only "delay" and "time" set the wait. iTween also takes "speed" in place of "time", and
		// a "looptype" other than none makes it repeat, but both are ignored here.
		tween.m_left = Number(args, "delay", 0f) + Number(args, "time", 1f);
	}

	void Update()
	{
		if (m_left < 0f || (m_left -= Time.deltaTime) > 0f)
			return;
		m_left = -1f;
		m_end?.Invoke();
		Destroy(this);
		// Only "oncomplete" is sent. iTween also sends "onstart" and "onupdate", which this stub
		// ignores.
		if (m_args["oncomplete"] is string method)
			(m_args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method, m_args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}

	static float Number(Hashtable args, string key, float value) => args.Contains(key) ? Convert.ToSingle(args[key]) : value;
	static bool IsLocal(Hashtable args) => args["islocal"] is bool local && local;

	/// <summary>The value under key (a path's last point for "position"), else current; then "x", "y", "z" replace its parts.</summary>
	static Vector3 Vector(Hashtable args, string key, Vector3 current)
	{
		Vector3 v = args[key] is Vector3 given ? given : args[key] is Transform t ? t.position : current;
		if (key == "position" && args["path"] is Vector3[] path && path.Length > 0)
			v = path[path.Length - 1];
		return new Vector3(Number(args, "x", v.x), Number(args, "y", v.y), Number(args, "z", v.z));
	}

	static Vector3 Position(GameObject target, Hashtable args) => IsLocal(args) ? target.transform.localPosition : target.transform.position;
	static Vector3 Angles(GameObject target, Hashtable args) => IsLocal(args) ? target.transform.localEulerAngles : target.transform.eulerAngles;

	static Action Move(GameObject target, Hashtable args, Vector3 v) => () =>
	{
		if (IsLocal(args))
			target.transform.localPosition = v;
		else
			target.transform.position = v;
	};

	static Action Rotate(GameObject target, Hashtable args, Vector3 v) => () =>
	{
		if (IsLocal(args))
			target.transform.localEulerAngles = v;
		else
			target.transform.eulerAngles = v;
	};

	static Action Scale(GameObject target, Vector3 v) => () => target.transform.localScale = v;

	static Color CurrentColor(GameObject target)
	{
		var renderer = target.GetComponentInChildren<Renderer>();
		return renderer != null && renderer.material != null ? renderer.material.color : Color.white;
	}

	static Color Colour(Hashtable args, Color current)
	{
		Color c = args["color"] is Color given ? given : current;
		return new Color(Number(args, "r", c.r), Number(args, "g", c.g), Number(args, "b", c.b), Number(args, "a", c.a));
	}

	static Action Paint(GameObject target, Color c) => () =>
	{
		foreach (var renderer in target.GetComponentsInChildren<Renderer>())
			if (renderer.material != null)
				renderer.material.color = c;
	};
}
