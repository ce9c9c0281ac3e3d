using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// 交換所のスクロールビュー
/// </summary>
public class ExchangeScrollView : CommonCamScrollView {

	/// <summary>
	/// 交換所のタイプ
	/// </summary>
	[FormerlySerializedAs( "m_exchange_type" )]
	[SerializeField] AppSceneExchange.TabType_Ex m_exchange_type;
	/// <summary>
	/// Set in the inspector; tells the list which category this scroll view shows.
	/// </summary>
	public AppSceneExchange.TabType_Ex ExchangeType { get { return m_exchange_type; } }

	/// <summary>
	/// 表示切り替え
	/// </summary>
	public void SetActive( bool enabled ) {
		gameObject.SetActive( enabled );
	}

	/// <summary>
	/// 交換所用フィルター連携
	/// </summary>
	public void OnFilter( int count ) {
		// Passes false for the base class's second filter parameter on every exchange list.
		base.OnFilter( count, false );
	}
}
