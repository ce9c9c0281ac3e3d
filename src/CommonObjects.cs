/*
 * Looks up components from a serialized list by exact type, returning either the nth match or the
 * first match with a given object name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class CommonObjects : MonoAutoHierarchy
{
	[FormerlySerializedAs("m_components")]
	[SerializeField]
	private List<Component> m_components;

	public List<Component> Components => m_components;

	public T Get<T>(int index = 0) where T : Component
	{
		int num = 0;
		int i = 0;
		for (int count = m_components.Count; i < count; i++)
		{
			Component component = m_components[i];
			// The type test is exact, so subclasses of T never match. Because of short-circuiting,
			// num advances only on matches, so index 1 returns the second component whose type is
			// exactly T. When nothing matches, the result is null.
			if (component.GetType() == typeof(T) && num++ == index)
			{
				return (T)component;
			}
		}
		return null;
	}

	public T Get<T>(string name) where T : Component
	{
		int i = 0;
		for (int count = m_components.Count; i < count; i++)
		{
			Component component = m_components[i];
			bool flag = component.GetType() == typeof(T);
			// Compares the name of the component's GameObject, and only the first component
			// matching both type and name is returned.
			bool flag2 = component.name == name;
			if (flag && flag2)
			{
				return (T)component;
			}
		}
		return null;
	}
}
