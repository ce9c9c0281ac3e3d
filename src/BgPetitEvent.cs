/*
 * Requests a background image for each petit-type event in the master event list. SetTexture then
 * shows one image on the sprite, chosen by resource number.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;

/// <summary>
/// プチイベント背景制御用クラス.
/// </summary>
public class BgPetitEvent : MonoBehaviour {

	[SerializeField] SpriteTexture m_spriteTexture;

	const string PathBgEvent = "Img/PetitBg/PetitBg_0{0}.png";

	public static void Download( string tagName ){
		// Does nothing while the master data or its event list is not loaded.
		if( SysMaster.Instance == null || SysMaster.Instance.m_event == null )
		{
			return;
		}
		int l = SysMaster.Instance.m_event.Length;
		for( int i = 0; i < l; i++ )
		{
			MEventObject eventObject = SysMaster.Instance.m_event[i];
			if( eventObject.event_type != (int)Sys.EventType.Petit )
			{
				continue;
			}
			// Resource number 2 requests PetitBg_02.png. A number of 10 or more gives a longer
			// suffix, such as PetitBg_010.png.
			SysDownload.Download( string.Format( PathBgEvent, eventObject.event_resource_no ), tagName );
		}
	}

	public void SetTexture(int resource_no){
		string texturePath = string.Format(PathBgEvent, resource_no);
		m_spriteTexture.Texture = AppResourceManager.Load<Texture>(texturePath, "StaticMenu");
	}
}
