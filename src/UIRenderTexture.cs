/*
 * Finds the NGUI camera for a named layer, RenderTex when no name is given, and puts that camera's
 * target RenderTexture onto this object's UITexture. The attempt runs in Awake and in every
 * Update.
 */
using UnityEngine ;

public class UIRenderTexture : MonoBehaviour
{
	/// <summary>
	/// レイヤー名
	/// </summary>
	public string cameraLayerName ;

	void Awake ( )
	{
		setTexture ( ) ;
	}
	
	void Update ( )
	{
		setTexture( ) ;
	}
	
	private void setTexture ( )
	{
		//テクスチャ取ってきて
		string layerName = cameraLayerName ;
		
		//固定レイヤー名から取る
		if ( layerName == null || layerName == string. Empty )
		{
			layerName	= "RenderTex" ;
		}

		UICamera uiCamera = UICamera . FindCameraForLayer ( LayerMask.NameToLayer( layerName ) ) ;

		// Each early return leaves the component enabled, so the next Update tries again. Only a
		// successful assignment disables it.
		if ( uiCamera == null )
		{
			return ;
		}
		
		RenderTexture renderTex = uiCamera . cachedCamera . targetTexture ;
		
		if ( renderTex == null )
		{
			return ;
		}
		
		//貼り付けて
		UITexture uiTexture		= GetComponent < UITexture > ( ) ;
		
		if ( uiTexture == null )
		{
			return ;
		}
		
		uiTexture . mainTexture	= renderTex ;
		
		//このコンポーネントを切る
		enabled		= false ;
	}
}
