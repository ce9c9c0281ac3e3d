using UnityEngine;
using static App;	// 自作UI系関係

/// <summary>
/// UI系のUI入力を無効化する
/// </summary>
public class AppUICollider : MonoSingleton<AppUICollider> { 

	private SmartPointerObject m_ui = null;

	public AppUICollider() {
	}

	/// <summary>
	/// UI生成
	/// </summary>
	/// <param name="tagName"></param>
	public void Create(string tagName) {
		// Same prefab as AppScreenCollider but a separate instance, so the two block input
		// independently.
		GameObject go = AppUIManager.CreateInstance("Prefab/UI/Dialog/Collider.prefab",App.UI.System, tagName);
		m_ui = go.GetComponent<SmartPointerObject>();
		m_ui.Off(1);	// 死なないようデフォルトでOff
	}

	/// <summary>
	/// UI削除
	/// </summary>
	public void Delete() {
		m_ui.Off(1);
		m_ui = null;
	}

	/// <summary>
	/// 機能をオンにする
	/// </summary>
	public static void On() {
		Instance.m_ui.On();
	}

	/// <summary>
	/// 機能をオフにする
	/// </summary>
	public static void Off() {
		// Same as Off(1).
		Instance.m_ui.Off(1);
	}

	/// <summary>
    /// 機能をオフにする
    /// </summary>
    public static void Off(int count) {
        // Passes count straight through to the shared object.
        Instance.m_ui.Off(count);
    }

	/// <summary>
	/// 機能を強制的にオフにする
	/// </summary>
	public static void ForceOff() {
		Instance.m_ui.ForceOff();
	}

	/// <summary>
	/// 機能のオンオフ判定
	/// </summary>
	public static bool IsOn {
		get { return Instance.m_ui.IsOn; }
	}
}
