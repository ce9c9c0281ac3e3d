/*
 * Marks a GameObject with a scope string so the tag manager can destroy objects in groups; the
 * component is disabled on Awake and only carries data until OnDestroy deregisters it.
 */
using UnityEngine;

public class AppTag : MonoBehaviour
{
	public const string Static = "TagStatic";
	public const string Singleton = "TagSingleton";
	public const string Dynamic = "TagDynamic";

	[SerializeField]
	private string m_tag;

	public string Tag {
		get {
			return this.m_tag;
		}

		set {
			this.m_tag = value;
		}
	}

	public static AppTag Attach(GameObject go, string tagName)
	{
		AppTag tag = go.AddComponent<AppTag> ();
		tag.Tag = tagName;
		return tag;
	}

	public static string GetParentTagName(GameObject go)
	{
		AppTag tag = go.GetComponentInParent<AppTag> ();
		if (tag != null) {
			return tag.Tag;
		}
		return AppTag.Dynamic;
	}

	void Awake()
	{
		this.enabled = false;
	}

	void OnDestroy()
	{
		// Skipping Static avoids the error the manager logs when asked to release one.
		if (this.Tag != AppTag.Static) {
			AppTagManager.Release (this);
		}
	}

	public bool IsEqual(string tag)
	{
		return string.Compare (tag, this.Tag) == 0;
	}
}
