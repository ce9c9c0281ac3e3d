/*
 * Fetches an OthersController from a child object once in Start, then forwards every frame's
 * Update to that controller's OnUpdate.
 */
using UnityEngine;

public class MemberHeader : MonoBehaviour {

	public GameObject ctrlHeader;

	// オーナ申請用子オブジェクト
	public GameObject memberHeaderController;

	// オーナ申請用コンポーネント
	private OthersController m_othersController;

	void Start(){
		// コンポーネント取得
		this.m_othersController = memberHeaderController.GetComponent<OthersController>();
	}

	void Update(){
		// Relies on Start having stored the component, so memberHeaderController must carry an
		// OthersController.
		this.m_othersController.OnUpdate();
	}
}
