/// <summary>
/// 使用するLayerを設定するスクリプト
/// </summary>
using UnityEngine;

public class LayerSetter : MonoBehaviour
{
	[SerializeField]
	private App.UI m_layer;	//! レイヤー


	private void Awake () {
	}

	private void Start()
	{
		// Applies the looked-up layer through SetLayerChildren, then destroys this component so it
		// runs only once.
		int layer = AppUIManager.GetLayer(m_layer);
		gameObject.SetLayerChildren(layer, true);
		Destroy(this);
	}
}
