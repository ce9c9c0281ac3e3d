/*
 * Download requests the curtain textures numbered 1 through 4 under a tag. SetTexture loads one of
 * them by team type and puts it on the mesh's material.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MProgram;

/// <summary>
/// イベント背景制御用クラス.
/// ※DownLoadシーンで利用される可能性があるため、宣言場所をStaticMenuに移動.
/// </summary>
public class BgEvent : MonoBehaviour {

	[SerializeField] MeshRenderer m_meshRenderer;

	const string PathBgEvent = "Img/3D/Event/Ev0{0}_Curtain01.png";

	public static void Download( string tagName ){
		SysDownload.Download( string.Format( PathBgEvent, 1 ), tagName );
		SysDownload.Download( string.Format( PathBgEvent, 2 ), tagName );
		SysDownload.Download( string.Format( PathBgEvent, 3 ), tagName );
		SysDownload.Download( string.Format( PathBgEvent, 4 ), tagName );
	}

	public void SetTexture(Sys.ProgramTeamType teamType){
		// Mix uses texture 1, and any other team type uses its enum value, so value 3 gives
		// Ev03_Curtain01.png. Download only requests numbers 1 to 4.
		int resource_no = teamType == Sys.ProgramTeamType.Mix ? 1 : (int)teamType;
		string texturePath = string.Format(PathBgEvent, resource_no);
		m_meshRenderer.material.mainTexture = AppResourceManager.Load<Texture>(texturePath, "StaticMenu");
	}
}
