/*
 * Gives each subclass one static Instance: the first to Awake registers and runs onAwake, later
 * copies destroy their GameObject, and destroying the registered one clears Instance and runs
 * onDestroy.
 */
using UnityEngine;

public abstract class MonoSingleton<Type> : MonoBehaviour where Type : MonoBehaviour
{
	public static Type Instance
	{
		get { return m_instance; }
	}

	private static Type m_instance = null;

	protected MonoSingleton() { }

	private void Awake()
	{
		if (m_instance != null)
		{
			Destroy(gameObject);
			return;
		}

		m_instance = this as Type;
		if (m_instance == null)
		{
			Destroy(gameObject);
			return;
		}

		onAwake();
	}

	private void OnDestroy()
	{
		if (m_instance == this)
		{
			m_instance = null;
			onDestroy();
		}
	}

	protected virtual void onAwake() { }
	protected virtual void onDestroy() { }
}
