// Stands in for NGUI's event side (UICamera, UIEventListener, EventDelegate, UIInput, UISlider, UIScrollBar, UIDragCamera,
// UIDraggableCamera): delegates are kept and called; there is no touch input.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
	}

	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject obj);

	static List<UICamera> m_list = new List<UICamera>();

	// Set by whoever sends an event (no input here).
	public static UICamera current;
	public static Camera currentCamera;
	public static MouseOrTouch currentTouch;
	public static GameObject fallThrough;

	public static BoolDelegate onPress;
	public static VoidDelegate onDragStart;
	public static VectorDelegate onDrag;
	public static ObjectDelegate onDragOver;
	public static VoidDelegate onDragEnd;

	public bool allowMultiTouch = true;
	public LayerMask eventReceiverMask = -1;
	public float rangeDistance = -1f;

	public static UICamera first
	{
		get { return m_list.Count > 0 ? m_list[0] : null; }
	}

	public Camera cachedCamera
	{
		get { return GetComponent<Camera>(); }
	}

	// The first enabled UI camera whose culling mask holds the layer.
	public static UICamera FindCameraForLayer(int layer)
	{
		return m_list.Find(c => c.cachedCamera != null && (c.cachedCamera.cullingMask & (1 << layer)) != 0);
	}

	void OnEnable()
	{
		m_list.Add(this);
	}

	void OnDisable()
	{
		m_list.Remove(this);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;
	public VoidDelegate onDragEnd;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class EventDelegate
{
	public delegate void Callback();

	Callback m_callback;

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		if (!list.Exists(d => d.m_callback == callback)) list.Add(new EventDelegate { m_callback = callback });
	}

	public static void Remove(List<EventDelegate> list, Callback callback)
	{
		list.RemoveAll(d => d.m_callback == callback);
	}

	internal static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.m_callback();
	}
}

public class UIInput : MonoBehaviour
{
	public enum Validation { None, Integer, Alphanumeric }
	public enum KeyboardType { Default, NumberPad, NamePhonePad }

	public UILabel label;
	public int characterLimit;
	public Validation validation;
	public KeyboardType keyboardType;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string m_value = "";

	// A new value is cut to characterLimit, shown on the label and reported to onChange.
	public string value
	{
		get { return m_value; }
		set
		{
			if (value == null) value = "";
			if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
			if (m_value == value) return;
			m_value = value;
			if (label != null) label.text = value;
			EventDelegate.Execute(onChange);
		}
	}

	public void PushSelect(bool select) { }
}

public class UISlider : MonoBehaviour
{
	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float m_value = 1f;

	public float value
	{
		get { return m_value; }
		set
		{
			value = Mathf.Clamp01(value);
			if (m_value == value) return;
			// Only the value changes; NGUI's slider also resizes foregroundWidget to match it.
			m_value = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UIScrollBar : UISlider
{
	public float barSize = 1f;
}

public class UIDragCamera : MonoBehaviour
{
	public bool DragDisable;
}

public class UIDraggableCamera : MonoBehaviour
{
	public Vector2 scale = Vector2.one;
	public bool IsMove = true;
	public bool ConnectCardScene;
}
