/*
 * Keeps a registry of tagged GameObjects and a stack of active tag names, and destroys registered
 * objects by tag, one at a time or all at once. TagLocal pushes a name on construction and pops it
 * on Dispose, so using-blocks must nest; the current name is the stack top or null. Each release
 * path rebuilds the registry list, destroys matching objects and notifies AppAndroidBackManager,
 * with releaseTags also notifying AppResourceManager.
 */
using System.Collections.Generic;

public class AppTagManager : MonoSingleton<AppTagManager>
{
	/// <summary>
	/// Mirrors the stack top so Tag reads it without peeking; null when no scope is open.
	/// </summary>
	private string m_tagName = null;
	private Stack<string> m_stackTagName = new Stack<string>();
	private List<AppTag> m_tags = new List<AppTag> ();

	public static string Tag
	{
		get { return AppTagManager.Instance.m_tagName; }
	}

	public static List<AppTag> Tags
	{
		get { return AppTagManager.Instance.m_tags; }
	}

	public static TagLocal CreateLocal(string tagName)
	{
		return new TagLocal (tagName);
	}

	private void push(string tagName)
	{
		m_stackTagName.Push (tagName);
		m_tagName = tagName;
	}

	private void pop(string tagName)
	{
		// Disposing with an empty stack throws here; a mismatched name is logged fatally and
		// leaves m_tagName unchanged, though the entry is already popped.
		string last = m_stackTagName.Pop ();
		if (last != tagName) {
			App.LogFatal ("AppTagManager PopTag Error:" + tagName + " :pop: " + last);
		} else {
			m_tagName = (m_stackTagName.Count > 0) ? m_stackTagName.Peek () : null;
		}
	}

	public static AppTag Attach(UnityEngine.GameObject go, string tagName)
	{
		// Returns null when no manager instance exists, without adding a component.
		return (AppTagManager.Instance != null)?AppTagManager.Instance.attach (go, tagName):null;
	}

	AppTag attach(UnityEngine.GameObject go, string tagName)
	{
		AppTag tag = go.GetComponent<AppTag> ();
		if (tag == null) {
			tag = go.AddComponent<AppTag> ();
			tag.Tag = tagName;
		} else {
			tag.Tag = tagName;
			// An existing component is retagged and only added to the registry if it is not
			// already there, so this path adds no duplicates.
			int m = m_tags.Count;
			for (var i = 0; i < m; i++) {
				if (tag == m_tags [i]) {
					return tag;
				}
			}
		}
		m_tags.Add (tag);
		return tag;
	}

	public static bool IsExist(string tag)
	{
		return AppTagManager.Instance.isExist (tag);
	}

	public static bool IsExist(AppTag tag)
	{
		return AppTagManager.Instance.isExist (tag);
	}

	bool isExist(string tagName)
	{
		for (int i = 0, m = m_tags.Count; i < m; i++) {
			if (m_tags [i].Tag == tagName) {
				return true;
			}
		}
		return false;
	}

	bool isExist(AppTag tag)
	{
		return m_tags.Contains (tag);
	}

	public static void ReleaseAll()
	{
		if (AppTagManager.Instance != null) {
			AppTagManager.Instance.releaseAll ();
		}
	}

	public static void Release(AppTag tag)
	{
		if (AppTagManager.Instance != null) {
			AppTagManager.Instance.release (tag);
		}
	}

	public static void ReleaseTags(string tagName)
	{
		if (AppTagManager.Instance != null) {
			AppTagManager.Instance.releaseTags (tagName);
		}
	}

	void releaseAll()
	{
		List<AppTag> list = new List<AppTag> ();
		{
			AppTag currentTag = null;
			for (int i = 0, m = m_tags.Count; i < m; i++) {
				currentTag = m_tags [i];
				// Static and Singleton entries survive a full release; all others have their whole
				// GameObject destroyed. Example: tags Dynamic, Static, Dynamic leave one entry.
				if (currentTag.Tag != AppTag.Static && currentTag.Tag != AppTag.Singleton) {
					Destroy (currentTag.gameObject);
				} else {
					list.Add (currentTag);
				}
			}
		}
		m_tags = list;

		AppAndroidBackManager.ReleaseAll ();
	}

	void release(AppTag tag)
	{
		if (tag.Tag == AppTag.Static) {
			App.LogError ("releaseTag: " + tag.Tag );
			return;
		}

		List<AppTag> list = new List<AppTag> ();
		{
			AppTag currentTag = null;
			for (int i = 0, m = m_tags.Count; i < m; i++) {
				currentTag = m_tags [i];
				if (tag == currentTag) {
					Destroy (currentTag.gameObject);

					AppAndroidBackManager.Release (currentTag.gameObject);
				} else {
					list.Add (currentTag);
				}
			}
		}
		m_tags = list;
	}

	void releaseTags(string tagName)
	{
		if (tagName == AppTag.Static) {
			App.LogError ("releaseTags: " + tagName);
			return;
		}

		List<AppTag> list = new List<AppTag> ();
		{
			AppTag currentTag = null;
			for (int i = 0, m = m_tags.Count; i < m; i++) {
				currentTag = m_tags [i];
				if (tagName == currentTag.Tag) {
					Destroy (currentTag.gameObject);
				} else {
					list.Add (currentTag);
				}
			}
		}
		m_tags = list;

		AppResourceManager.ReleaseTags (tagName);
		AppAndroidBackManager.ReleaseTags (tagName);
	}

	public class TagLocal : System.IDisposable
	{
		string tagName;

		public TagLocal(string tagName)
		{
			this.tagName = tagName;

			// Construct inside a using statement so Dispose pops the same name in reverse order.
			AppTagManager.Instance.push (this.tagName);
		}

		public void Dispose()
		{
			AppTagManager.Instance.pop (tagName);
		}
	}
}
