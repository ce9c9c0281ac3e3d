/*
 * Shows one blog image by its number and opens an enlarged view of the same image when it is
 * tapped.
 */
using UnityEngine;
using PrideRia;

public class MypageBlogImg : MonoBehaviour 
{
	[SerializeField]
	private UITexture m_img;

	private MypageBlogZoom m_blogZoom;

	private int m_textureNumber;

	public void Initialize(int textureNumber_)
	{
		m_textureNumber = textureNumber_;

		string path = string.Format("Img/BlogImg/BlogImg_{0:000}.png", m_textureNumber);
		Texture texture = AppResourceManager.Load<Texture>( path, eXlsPageDefineMypage.Mypage.ToString() );
		this.m_img.mainTexture = texture;

		AppClickSoundEventClick.Get(this.m_img.gameObject).onClick += (go) =>
		{
			AppUICollider.On();
			// The zoom view is created on the first tap under the foreground UI root and reused
			// after that; AppUICollider.On is set before In, and the zoom's In turns it off when
			// its animation ends.
			if(m_blogZoom == null)
			{
				GameObject item = AppUIManager.CreateInstance( "Prefab/UI/Dialog/Blog_Zoom.prefab", App.UI.Fore, eXlsPageDefineMypage.Mypage.ToString() );
				m_blogZoom = item.GetComponent<MypageBlogZoom>();
				m_blogZoom.Initialize(m_textureNumber);
			}
			m_blogZoom.In();
		};
	}
}
