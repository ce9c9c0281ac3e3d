using UnityEngine;

public class DigestFlyer : MonoBehaviour
{
	//*********************************************************
	//  property.
	//*********************************************************
	/// <summary>
	/// The flyer model.
	/// </summary>
	[SerializeField]
	private SkinnedMeshRenderer m_flyerModel;

	/// <summary>
	/// デジェスト用フライヤー.
	/// </summary>
	[SerializeField]
	private GameObject m_digestFlyer;

	//*********************************************************
	//  public function.
	//*********************************************************
	/// <summary>
	/// Raises the awake event.
	/// </summary>
	/// <param name="pathFlyerB_">Path flyer b.</param>
	/// <param name="pathFlyerF_">Path flyer f.</param>
	public void OnAwake( string pathFlyerB_, string pathFlyerF_ )
	{
		// Material slot 0 takes the back texture and slot 1 the front one, so the model needs at
		// least two materials or this throws.
		m_flyerModel.materials[0].mainTexture = AppResourceManager.Load<Texture>( pathFlyerB_, "DigestMain" );
		m_flyerModel.materials[1].mainTexture = AppResourceManager.Load<Texture>( pathFlyerF_, "DigestMain" );
	}

	/// <summary>
	/// Sets the active.
	/// </summary>
	/// <param name="enable">If set to <c>true</c> enable.</param>
	public void SetActive( bool enable )
	{
		// Toggles the separate flyer object, not this component's own game object.
		m_digestFlyer.SetActive( enable );
	}
}
