using UnityEngine;
using static App;	// 自作UI系関係

/// <summary>
/// 通信中関係
/// </summary>
public class AppConnecting : MonoSingleton<AppConnecting> { 

	private SmartPointerObject m_ui = null;

	public AppConnecting() {
	}

	/// <summary>
	/// UI生成
	/// </summary>
	/// <param name="tagName"></param>
	public void Create(string tagName) {
		GameObject go = AppUIManager.CreateInstance("Prefab/UI/Dialog/Connecting.prefab",App.UI.System, tagName);
		m_ui = go.GetComponent<SmartPointerObject>();
		m_ui.Off(1);	// 死なないようデフォルトでOff
	}

	/// <summary>
	/// UI削除
	/// </summary>
	public void Delete() {
		m_ui.Off(1);
		// After this the static members throw until Create runs again.
		m_ui = null;
	}

	/// <summary>
	/// 機能をオンにする
	/// </summary>
	public static void On() {
		// Every On also raises the screen collider, so input stays blocked while the overlay
		// shows.
		AppScreenCollider.On();
		Instance.m_ui.On();
	}

	/// <summary>
	/// 機能をオフにする
	/// </summary>
	public static void Off() {
		AppScreenCollider.Off();
		Instance.m_ui.Off(1);
	}

	/// <summary>
	/// 機能を強制的にオフにする
	/// </summary>
	public static void Clear() {
		// Passes the overlay's Count to both, so the collider is released by the same amount as
		// the overlay.
		AppScreenCollider.Off(Instance.m_ui.Count);
		Instance.m_ui.Off(Instance.m_ui.Count);
	}

	/// <summary>
	/// 機能のオンオフ判定
	/// </summary>
	public static bool IsOn {
		get { return Instance.m_ui.IsOn; }
	}
}
