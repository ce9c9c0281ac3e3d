/*
 * Per-type scene singleton: the first component of Type to wake becomes Instance and gets onAwake.
 * Later or mismatched ones destroy their GameObject, and only the registered instance clears
 * Instance and gets onDestroy.
 */
using UnityEngine;

public class AppScene<Type> : MonoBehaviour where Type : MonoBehaviour, IAppScene {

	static Type m_instance = null;
	public static Type Instance { get { return m_instance; } }

	#region System
	void Awake() {
		if( m_instance != null ) {
			Destroy( gameObject );
			return;
		}
		m_instance = (object)this as Type;
		if( m_instance == null ) {
			Destroy( gameObject );
			return;
		}
		onAwake();
	}
	
	void OnDestroy() {
		if( m_instance == this ) {
			m_instance = null;
			onDestroy();
		}
	}

	protected virtual void onAwake() {}
	protected virtual void onDestroy() {}
	#endregion
}
