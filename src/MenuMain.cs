/*
 * Runs the top menu. Buttons 0 to 9 play the out animation and then move to a screen, and buttons
 * 10 to 15 open dialogs without leaving the menu, so the serialized array needs at least 16
 * colliders. StaticMenu's begin handler plays the same out animation before calling Finish, and
 * its page-top handler does nothing. OnStart plays the In animation and turns AppUICollider off
 * when it ends; endScene turns it on before the out animation.
 */
using UnityEngine;

public class MenuMain : MonoBehaviour 
{
	[SerializeField] Animator m_animeMain = null;
	[SerializeField] BoxCollider[] m_buttonArray = null;

	AnimatorHelper m_anime = null;

	public void OnAwake()
	{
		m_anime = AnimatorHelper.Get( m_animeMain );
		
		AppSceneMenu.SetTitleBar();
		setupButton();

		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(()=>{
			endScene(MonoSingleton<StaticMenu>.Instance.Finish);
		});
		
		MonoSingleton<StaticMenu>.Instance.SetPageTop(()=>{
		});
	}
	
	void setupButton()
	{
		// 画面遷移(Normal)
		setNext(m_buttonArray[0], AppScreen.ScreenType.Menu_Shop_Top);
		setNext(m_buttonArray[1], AppScreen.ScreenType.Menu_Exchange);
		setNext(m_buttonArray[2], AppScreen.ScreenType.Menu_Profile_User);
		setNext(m_buttonArray[3], AppScreen.ScreenType.Menu_Item_Param);
		setNext(m_buttonArray[4], AppScreen.ScreenType.Menu_Degree);
		setNext(m_buttonArray[5], AppScreen.ScreenType.Menu_MemberAlbum);
		setNext(m_buttonArray[6], AppScreen.ScreenType.Menu_IllustAlbum);
		setNext(m_buttonArray[7], AppScreen.ScreenType.Menu_Voice_Chara);
		setNext(m_buttonArray[8], AppScreen.ScreenType.Menu_Jukebox);
		setNext(m_buttonArray[9], AppScreen.ScreenType.Menu_Migration_Backup);
		
		// ダイアログ表示(Normal)
		setDialog(m_buttonArray[10], AppScene<AppSceneMenu>.Instance.InOption);
		setDialog(m_buttonArray[11], AppScene<AppSceneMenu>.Instance.InSupport);
		setDialog(m_buttonArray[12], AppScene<AppSceneMenu>.Instance.InHelpDialog); 
		setDialog(m_buttonArray[13], AppScene<AppSceneMenu>.Instance.InCacheClearDialog);
		// jumpTop is passed so that the title-back dialog leaves through endScene, playing the out
		// animation before AppSceneManager.JumpTop.
		setDialog(m_buttonArray[14], ()=>{AppScene<AppSceneMenu>.Instance.InTitleBack(jumpTop);});
		setDialog(m_buttonArray[15], AppScene<AppSceneMenu>.Instance.InMovieDialog);
	}
	
	public void OnStart()
	{	
		m_anime.Play( "In", ( GameObject go )=>{ AppUICollider.Off(); }, null );
	}
	
	// ここを読んだ場合は自遷移を禁止する
	void endScene(System.Action finishDel)
	{
		AppUICollider.On();
		
		// The finish delegate runs only after the Out animation completes.
		m_anime.Play( "Out", ( GameObject go )=>{
			finishDel();
		}, null );	
	}

	void jumpTop()
	{
		endScene(()=>{
			AppSceneManager.JumpTop();
		});
	}
	
	void setNext(BoxCollider button, AppScreen.ScreenType screenType)
	{
		// Each handler keeps its own screenType; handlers are added with +=, so calling this twice
		// for a button runs the move twice.
		AppClickSoundEventClick.Get(button.gameObject).onClick += delegate(GameObject go)
		{
			endScene( ()=>{
				AppSceneManager.Next( screenType );
			});
		};
	}
	
	void setDialog( BoxCollider button, System.Action onPress )
	{
		AppClickSoundEventClick.Get(button.gameObject).onClick += delegate(GameObject go)
		{	
			// A null onPress is ignored when clicked.
			if ( onPress != null )
			{
				onPress();
			}
		};
	}
}
