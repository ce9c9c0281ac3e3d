/*
 * Builds the jukebox screen from five parts: sort button, music list, character, balloon and info
 * panel. OnAwake hands each part its click callbacks and registers leave handlers with StaticMenu.
 * Both leave handlers go through addDelegate, which reads server info for any new music ids first;
 * then OnOut plays every part's out animation and continues once the list's animation ends. Sort
 * clicks flip the shared SortType in MenuJukeboxDataManager and then refresh the button sprite and
 * the list. Filter and favorite clicks open dialogs that get the list refresh as a callback.
 */
using UnityEngine;
using Comm.Api;

public class MenuJukeboxMain : MonoBehaviour
{
	[SerializeField] MenuJukeboxSortBtn m_sortBtn = null;
	[SerializeField] MenuJukeboxList m_list = null;
	[SerializeField] MenuJukeboxChr m_chr = null;
	[SerializeField] MenuJukeboxBalloon m_balloon = null;
	[SerializeField] MenuJukeboxInfo m_info = null;

	// フィルタリングタイプ
	public enum FilterType
	{
		/// <summary>
		/// The order All, Vocal, Bgm matches the three filter labels that MenuJukeboxSortBtn stores
		/// at indices 0 to 2.
		/// </summary>
		All = 0,	// 全曲
		Vocal,		// Vocalのみ
		Bgm,		// BGMのみ
	}

	// ソートタイプ
	public enum SortType
	{
		Up = 0,		// 昇順
		Dw,			// 降順
	}

	public void OnAwake()
	{
		m_sortBtn.OnAwake( onFilterClick, onSortClick );
		m_list.OnAwake();
		m_balloon.OnAwake();
		m_info.OnAwake( onFavoriterClick );
		m_chr.OnAwake();

		MonoSingleton<StaticMenu>.Instance.AddBack(0);

		// On leaving, addDelegate runs first so that pending new-music ids are read before the out
		// animation, and Finish is only called after that animation ends.
		MonoSingleton<StaticMenu>.Instance.SetBeginDelegate(()=>{
			AppUICollider.On ();
			addDelegate(()=>{
				OnOut(MonoSingleton<StaticMenu>.Instance.Finish);
			});	
		});

		MonoSingleton<StaticMenu>.Instance.SetPageTop(()=>{
			AppUICollider.On ();

			addDelegate(()=>{
				OnOut(()=>{
					AppSceneManager.Next(AppScreen.ScreenType.Menu_Top);
				});
			});
		});
	}

	// 終了アニメーション
	// ・表示対象の終了後にコールバック関数を実行
	public void OnOut(  System.Action endCallBack )
	{
		m_sortBtn.Out( null, null );
		// Only the list's finish callback calls endCallBack, so the transition waits on the list
		// animation; the other parts animate alongside it and are not awaited.
		m_list.Out( ( GameObject go )=>{
			endCallBack();
		}, null );
		m_balloon.Out( null, null );	
		m_info.Out( null, null );	
		m_chr.Out( null, null );			
	}

	// 開始アニメーション
	public void OnStart(System.Action<System.Action> inSubTutorial)
	{
		m_sortBtn.In( null, null );
		m_list.In( null, null );
		m_balloon.In( null, null );		
		m_info.In( null, null );
		// The voice action is only built after the character's In animation ends, and it is handed
		// to inSubTutorial, which decides when or whether it runs.
		m_chr.In((GameObject go) => {
			System.Action action_ =  () =>
			{
				if (SysOption.IsOptionSystemVoice == true)
				{
					var naviVoice_ = SysSound.GetNaviVoice();
					AppCueSheet cueSheet_ = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(naviVoice_.cueSheetName, false, naviVoice_.cueSheetPath, null);
					cueSheet_.playVoice("6", null);
				}
			}
			;
			inSubTutorial(action_);
		}, null);
	}

	void onFilterClick()
	{
		// The dialog gets the list refresh and the label reset as callbacks; the dialog manager
		// decides which one it calls.
		System.Action updateAction = m_list.SetMusicItem;
		System.Action backAction = m_sortBtn.SetBtnMainLabel;
		MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicFilter( updateAction, backAction );
	}

	void onSortClick()
	{
		// Dw switches to Up, and any other stored value, Up included, switches to Dw.
		if ( MonoSingleton<MenuJukeboxDataManager>.Instance.SortType == (int)SortType.Dw )
		{	
			MonoSingleton<MenuJukeboxDataManager>.Instance.SortType = (int)SortType.Up;
		}
		else
		{
			MonoSingleton<MenuJukeboxDataManager>.Instance.SortType = (int)SortType.Dw;
		}

		// The sprite is updated before the list rebuild, and both read the new SortType.
		m_sortBtn.SetBtnSubSprite();
		m_list.SetMusicItem();
	}

	void onFavoriterClick()
	{
		System.Action updateAction = m_list.SetMusicItem;
		MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogSetMusic( updateAction );	
	}

	void addDelegate( System.Action action_ )
	{
		// With no new ids the action runs at once; otherwise it runs only after the read returns
		// OK. Any other status opens the network error dialog and the action is dropped, so the
		// screen stays.
		int listCount = MonoSingleton<MenuJukeboxDataManager>.Instance.NewMusicIdList.Count;

		if ( listCount > 0 )
		{
			System.Action<Comm.Api.enStatusCode> onFinishMusicInfo;
			onFinishMusicInfo = (Comm.Api.enStatusCode statusCode) =>
			{
				if (statusCode == Comm.Api.enStatusCode.OK)
				{
					action_();
				}
				else
				{
					DialogNetworkError.OpenTop(statusCode);
				}
			};

			SysRequestMusic.Read( MonoSingleton<MenuJukeboxDataManager>.Instance.NewMusicIdList.ToArray(),onFinishMusicInfo );
		}
		else
		{
			action_();
		}
	}
}
