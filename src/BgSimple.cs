using UnityEngine;

/// <summary>
/// 簡易背景 (背景クォリティLow) 制御用クラス. BgEvent, BgPetitEvent と同じく組ごとの画像を差し替える.
/// </summary>
public class BgSimple : MonoBehaviour {

	[SerializeField] SpriteTexture m_spriteTexture;

	// The file name is a guess: the code names no simple background image. One per troupe, 1 to 4.
	const string PathBgSimple = "Img/3D/Mypage/Mypage_Bg_Simple0{0}.png";

	/// <summary>
	/// Queues the four troupe images (Spring to Winter) under tagName so ChangeSprite can load any of them.
	/// </summary>
	public static void Download( string tagName ){
		for( int i = (int)Sys.TeamType.Spring; i <= (int)Sys.TeamType.Winter; i++ ){
			SysDownload.Download( string.Format( PathBgSimple, i ), tagName );
		}
	}

	public void ChangeSprite(Sys.TeamType teamType){
		string texturePath = string.Format(PathBgSimple, (int)teamType);
		m_spriteTexture.Texture = AppResourceManager.Load<Texture>(texturePath, "StaticMenu");
	}
}
