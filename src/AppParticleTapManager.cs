/*
 * Shows a tap effect under up to two touching fingers, with the same Create, Update and Delete
 * flow as the drag effect but using Eff_Tap instances. Delete nulls the fields, which makes Update
 * return early.
 */
using UnityEngine;
using static App;	// 自作UI系関係

/// <summary>
/// タップエフェクト関係
/// </summary>
public class AppParticleTapManager : MonoSingleton<AppParticleTapManager> {
	
	private AppParticleTap m_effect1 = null;
	private AppParticleTap m_effect2 = null;

	public AppParticleTapManager() {
	}

	/// <summary>
	/// エフェクト生成
	/// </summary>
	/// <param name="tagName"></param>
	public void Create(string tagName) {
		GameObject go = AppUIManager.CreateInstance("Prefab/Effect/Cmn/Eff_Tap",App.UI.System, tagName);
		m_effect1 = go.GetComponent<AppParticleTap>();
		m_effect1.Off();

		go = AppUIManager.CreateInstance("Prefab/Effect/Cmn/Eff_Tap",App.UI.System, tagName);
		m_effect2 = go.GetComponent<AppParticleTap>();
		m_effect2.Off();
	}

	/// <summary>
	/// エフェクト削除
	/// </summary>
	public void Delete() {
		m_effect1.Off();
		m_effect1 = null;
		m_effect2.Off();
		m_effect2 = null;
	}

	/// <summary>
	/// タップエフェクト更新
	/// </summary>
	void Update() {
		if(m_effect1 == null) {
			return;
		}

		Camera cmr=UICamera.FindCameraForLayer(AppUIManager.GetLayer(App.UI.System)).GetComponent<Camera>();

		if (Input.touchCount>0){
			Touch touch = Input.GetTouch(0);

			//　パーティクルエミッターの位置指定。カメラから10m手前置いておく。
			Vector3 fv=new Vector3(touch.position.x , touch.position.y, 0);//現在地
			// ScreenToWorldPoint reads z as distance from the camera; for a camera facing along
			// +z, forward*10 is (0,0,10), so the emitter lands 10 units in front of it.
			m_effect1.On(cmr.ScreenToWorldPoint(fv+cmr.transform.forward*10));
			
			//2点目までに収める
			if(Input.touchCount>=2){
				Touch touch2 = Input.GetTouch(1);

				Vector3 fv2=new Vector3(touch2.position.x , touch2.position.y, 0);//2本目指
				m_effect2.On(cmr.ScreenToWorldPoint(fv2+cmr.transform.forward*10));
			}

			// With one finger only the second effect is switched off; with none, the else branch
			// stops both.
			if(Input.touchCount==1){
				m_effect2.Off();
			}
		}else{
			m_effect1.Off();
			m_effect2.Off();
		}
	}
}
