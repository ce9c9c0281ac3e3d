// Stands in for the Unity engine: the device (Screen with ScreenOrientation and SleepTimeout, Input with Touch, TouchPhase and KeyCode,
// SystemInfo, Handheld, TouchScreenKeyboard, the Java bridge AndroidJavaObject), GUI, SendMessageOptions and the attributes.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	/// <summary>A fixed 1136x640 landscape screen, the size the game's layout is made for.</summary>
	public static class Screen
	{
		public static int width => 1136;
		public static int height => 640;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { set { } }
		public static bool autorotateToPortraitUpsideDown { set { } }
		public static bool autorotateToLandscapeLeft { set { } }
		public static bool autorotateToLandscapeRight { set { } }
		public static int sleepTimeout { set { } }
	}

	public enum TouchPhase { Began, Moved, Ended = 3 }
	public enum KeyCode { Escape = 27 }
	public enum SendMessageOptions { DontRequireReceiver }

	public struct Touch
	{
		public Vector2 position { get; }
		public TouchPhase phase { get; }
	}

	/// <summary>No touches or keys: nothing is pressed.</summary>
	public static class Input
	{
		public static int touchCount => 0;
		public static Touch GetTouch(int index) => throw new ArgumentException("No touch " + index + ": nothing is ever touched here.");
		public static bool GetKeyDown(KeyCode key) => false;
	}


	public static class SystemInfo
	{
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static string deviceModel => Environment.MachineName;
		public static bool supportsVibration => false;
	}

	public static class Handheld
	{
		public static void Vibrate() { }
	}

	public static class TouchScreenKeyboard
	{
		public static bool visible => false;
	}

	/// <summary>Draws nothing; no button is ever pressed.</summary>
	public static class GUI
	{
		public static bool Button(Rect position, string text) => false;
		public static string TextArea(Rect position, string text) => text;
	}

	/// <summary>The Java bridge: there is no Java here, so a Java class is answered by the .NET class of its simple name
	/// (the stand-in for that plug-in, found among the loaded assemblies and those they reference), its methods called by name.</summary>
	public class AndroidJavaObject
	{
		// The class found for each Java class name: the game makes a new object per call, some each frame.
		// Concurrent: AppPath's static fields, which make one, are set up on whichever thread first reads them.
		static readonly ConcurrentDictionary<string, Type> s_types = new ConcurrentDictionary<string, Type>();
		readonly object m_object;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_object = Activator.CreateInstance(s_types.GetOrAdd(className, Find), args);
		}

		static Type Find(string className)
		{
			var name = className.Substring(className.LastIndexOf('.') + 1);
			var loaded = AppDomain.CurrentDomain.GetAssemblies();
			return loaded.Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
				?? loaded.SelectMany(a => a.GetReferencedAssemblies()).Select(Assembly.Load).Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
				?? throw new TypeLoadException("No stand-in for the Java class " + className);
		}

		public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
		public T Call<T>(string methodName, params object[] args) => (T)m_object.GetType().GetMethod(methodName).Invoke(m_object, args);
	}

	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height = 8f) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class CreateAssetMenuAttribute : Attribute
	{
		public string fileName;
		public string menuName;
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class FormerlySerializedAsAttribute : Attribute
	{
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}

namespace UnityEngine.Scripting
{
	[AttributeUsage(AttributeTargets.All, Inherited = false)]
	public sealed class PreserveAttribute : Attribute { }
}
