/*
 * Runs two playback channels. The normal channel plays whole tracks for jukebox list items and
 * supports pause, resume and a per-frame time display. The Rust channel plays a looping cue for
 * dialog list items. Callers must register their UI callbacks through OnAwakeNormalPlay and
 * OnAwakeRustPlay before playing, because those callbacks are invoked without null checks. When a
 * track's files are missing, a download dialog opens; its download action starts the soundDownload
 * coroutine, and its close action retries the play. Two Procedures, ticked in Update, poll the
 * normal cue's time while it plays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class MenuJukeboxSoundManager : MonoSingleton<MenuJukeboxSoundManager>
{
	AppCueSheet m_appCueSheet; 
	AppCueSheet m_appCueSheetRust; 	

	/// <summary>
	/// Id of the current normal track; 0 means none, so the next tap on any item starts playback
	/// instead of toggling pause.
	/// </summary>
	int m_beforeMusicId;
	int m_beforeRustMusicId;

	MenuJukeboxItemMain m_menuJukeboxItemMain;
	DialogContWMusicListItemMain m_dialogContWMusicListItemMain;

	/// <summary>
	/// Set by normalStart and bound to that track's id; it stops the cue and runs its argument once
	/// playback has ended.
	/// </summary>
	System.Action<System.Action> m_stopAction;

	System.Action<MenuJukeboxItemMain> m_onPlayAction;
	System.Action<MenuJukeboxItemMain> m_onPlayEndAction;
	System.Action<MenuJukeboxItemMain, long> m_onSetTimeAction;
	System.Action<MenuJukeboxItemMain> m_onDownloadAction;
	System.Action<MenuJukeboxItemMain> m_onPauseAction;
	System.Action<MenuJukeboxItemMain> m_onsetBtnTypePause;

	System.Action m_onRustPlayAction;
	System.Action<DialogContWMusicListItemMain> m_onRustStopAction;
	System.Action<int> m_onRustDownloadAction;
	System.Action<DialogContWMusicListItemMain> m_onRustDownloadCancelAction;
	
	Procedure m_procSetTime;
	Procedure m_procCueSheet;
	
	void Start()
	{
		m_procSetTime = new Procedure();
		m_procCueSheet = new Procedure();
	}

	void Update()
	{	
		// The time display ticks before end detection, so in the frame the time turns negative,
		// setTime still reads the current id before playEndFunc resets it.
		m_procSetTime.Update();
		m_procCueSheet.Update();
	}

	public void OnAwakeNormalPlay( System.Action<MenuJukeboxItemMain> onPlayAction,
								   System.Action<MenuJukeboxItemMain> onPlayEndAction,
								   System.Action<MenuJukeboxItemMain, long> onSetTimeAction, 
								   System.Action<MenuJukeboxItemMain> onDownloadAction, 
								   System.Action<MenuJukeboxItemMain> onPauseAction,
								   System.Action<MenuJukeboxItemMain> onsetBtnTypePause )
	{
		m_onPlayAction = onPlayAction;
		m_onPlayEndAction = onPlayEndAction;
		m_onSetTimeAction = onSetTimeAction;
		m_onDownloadAction = onDownloadAction;
		m_onPauseAction = onPauseAction;
		m_onsetBtnTypePause = onsetBtnTypePause;
	}

	public void OnAwakeRustPlay( System.Action onPlayAction, 
								 System.Action<DialogContWMusicListItemMain> onStopAction, 
								 System.Action<int> onDownloadAction,
								 System.Action<DialogContWMusicListItemMain> onDownloadCancelAction )
	{
		m_onRustPlayAction = onPlayAction;
		m_onRustStopAction = onStopAction;
		m_onRustDownloadAction = onDownloadAction;
		m_onRustDownloadCancelAction = onDownloadCancelAction;
	}	

	public void StopAppCueSheet( System.Action action_ )
	{
		// With no normal cue sheet, action_ is never called, so a caller waiting on it does not
		// continue.
		if ( m_appCueSheet != null )
		{
			m_stopAction( action_ );
		}
	}

	/// <summary>
	/// Example: tap id 5 to start it, tap 5 again to pause it, tap 5 again to resume it, then tap
	/// 7, which stops 5 (resetting the id to 0) and starts 7.
	/// </summary>
	public void NormalPlay( int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_ )
	{
		if ( m_beforeMusicId != musicId_ && m_appCueSheet != null )
		{
			NormalStop();
		}

		// An empty download path list counts as downloaded.
		bool isExists = true;

		List<string> downLoadList = MonoSingleton<AppBgmManager>.Instance.GetDownloadPath( musicId_ );
		
		int count = downLoadList.Count;
		
		for ( int i = 0; i < count; ++i )
		{
			if ( false == AppResourceManager.IsDownloaded( downLoadList[i] ) )
			{				
				isExists = false;
				break;
			}
		}

		if ( isExists == false )
		{
			System.Action<int, System.Action<bool>> onDownLoadAction = ( int musicId, System.Action<bool> onDownloadAfterAction ) =>
			{
				m_onDownloadAction( menuJukeboxItemMain_ );
				StartCoroutine( soundDownload( musicId, onDownloadAfterAction ) );
			};
			
			System.Action onDownLoadCancelAction = () =>
			{
				// なにもない
			};
			

			System.Action<int> onDownLoadCloseAction = ( int musicId ) =>
			{	
				MonoSingleton<MenuJukeboxSoundManager>.Instance.NormalPlay( musicId, menuJukeboxItemMain_ );
			};

			MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicDownload(	musicId_, 
																					onDownLoadAction, 
																					onDownLoadCancelAction, 
																					onDownLoadCloseAction );

			// Resets the id so that the retry after the download dialog closes goes through
			// normalStart rather than the pause toggle.
			resetMusicId();
		}
		else
		{	
			m_appCueSheet = MonoSingleton<AppBgmManager>.Instance.AddCueSheet( musicId_ );
			
			if ( m_beforeMusicId != musicId_ )
			{
				normalStart( musicId_, menuJukeboxItemMain_ );
			}
			else
			{
				if ( m_appCueSheet.isPaused( getNomalCueName( musicId_ ) ) )
				{
					normalResume( musicId_, menuJukeboxItemMain_ );		
				}
				else
				{
					normalPause( musicId_, menuJukeboxItemMain_ );
				}
			}
		}
	}

	public void NormalStop()
	{
		if ( m_appCueSheet != null )
		{
			setTimeStop();

			m_onPlayEndAction( m_menuJukeboxItemMain );

			m_stopAction( ()=>{} );
		}
	}

	void normalStart( int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_ )
	{
		if ( m_appCueSheet != null )
		{
			m_stopAction = ( System.Action action_ ) =>
			{
				// When play ends, the cue sheet is removed unless it is the same object as the
				// Rust sheet; only then is action_ run.
				m_appCueSheet.stop();

				m_appCueSheet.setPlayEndFunc( getNomalCueName( musicId_ ), ()=>{
					
					if ( m_appCueSheet != m_appCueSheetRust )
					{
						MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(getCueSheetName(musicId_));						
					}

					action_();
				} );
			};
		
			// The normal channel plays once, with a 2 second fade out; the Rust channel loops with
			// a 0.5 second fade.
			m_appCueSheet.setLoopFlg( false );
			m_appCueSheet.setFadeOutTime(2.0f);
			m_appCueSheet.playBgm( getNomalCueName( musicId_ ), null );
			m_beforeMusicId = musicId_;
			m_menuJukeboxItemMain = menuJukeboxItemMain_;

			setTimeStart();

			m_onPlayAction( menuJukeboxItemMain_ );		
		}
	}

	void normalResume( int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_ )
	{
		if ( m_appCueSheet != null )
		{
			setTimeStart();

			m_onPlayAction( menuJukeboxItemMain_ );
			
			m_appCueSheet.resume( getNomalCueName( musicId_ ) );
		}
	}

	void normalPause( int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_ )
	{
		if ( m_appCueSheet != null )
		{
			setTimePause();

			m_onPauseAction( menuJukeboxItemMain_ );

			m_appCueSheet.pause( getNomalCueName( musicId_ ) );
		}
	}

	public void RustPlay( int musicId_, DialogContWMusicListItemMain dialogContWMusicListItemMain_ )
	{
		// With the same id while already playing, nothing happens: there is no pause toggle on
		// this channel.
		if ( m_beforeRustMusicId != musicId_ && m_appCueSheetRust != null )
		{
			RustStop();
		}

		if ( m_appCueSheetRust == null )
		{
			// A null cue sheet here is taken to mean the track is not downloaded, unlike
			// NormalPlay, which checks the files.
			m_appCueSheetRust = MonoSingleton<AppBgmManager>.Instance.AddCueSheet( musicId_ );

			if ( m_appCueSheetRust != null )
			{
				m_appCueSheetRust.setLoopFlg(true);

				m_appCueSheetRust.setFadeOutTime(0.5f);
				
				m_appCueSheetRust.playBgm(getRustlCueName(musicId_),()=>{
					// なにもしない
				});
				
				m_beforeRustMusicId = musicId_;
				m_dialogContWMusicListItemMain = dialogContWMusicListItemMain_;
				
				m_onRustPlayAction();
			}
			else
			{
				System.Action<int, System.Action<bool>> onDownLoadAction = ( int musicId, System.Action<bool> onDownloadAfterAction ) =>
				{
					m_onRustDownloadAction( musicId_ );
					
					StartCoroutine( soundDownload( musicId, onDownloadAfterAction ) ); 
				};
				
				System.Action onDownLoadCancelAction = () =>
				{
					m_onRustDownloadCancelAction( dialogContWMusicListItemMain_ );
				};
				
				System.Action<int> onDownLoadCloseAction = ( int musicId ) =>
				{
					MonoSingleton<MenuJukeboxSoundManager>.Instance.RustPlay( musicId, dialogContWMusicListItemMain_ );
				};

				MonoSingleton<MenuJukeboxDialogManager>.Instance.InDialogMusicDownload(	musicId_, 
																						onDownLoadAction, 
																						onDownLoadCancelAction, 
																						onDownLoadCloseAction );			
			}
		}
	}

	public void RustStop()
	{
		if ( m_appCueSheetRust != null )
		{
			m_onRustStopAction( m_dialogContWMusicListItemMain );
						
			m_appCueSheetRust.stop();

			// The name is captured before the field is cleared, and removal is deferred until the
			// cue's play end. The field is nulled at once so the next RustPlay creates a new
			// sheet.
			string cueSheetName_ = MonoSingleton<AppBgmManager>.Instance.GetCueSheetName(m_beforeRustMusicId);

			m_appCueSheetRust.setPlayEndFunc( getRustlCueName( m_beforeRustMusicId ), ()=>{
				MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(cueSheetName_);
			});

			m_appCueSheetRust = null;
		}
	}	

	public void SetSelectFrame( int musicId_, DialogContWMusicListItemMain dialogContWMusicListItemMain_ )
	{
		// Only rebinds the item while that id's Rust cue is playing, so the new item shows the
		// selection frame.
		if ( m_appCueSheetRust != null && m_appCueSheetRust.getCueState( getRustlCueName( musicId_ ) ) == CriAtomExPlayback.Status.Playing )
		{
			m_dialogContWMusicListItemMain = dialogContWMusicListItemMain_;
			m_dialogContWMusicListItemMain.SetSelectFrame( true );
		}
	}

	public void SetTimeStart( int musicId_, MenuJukeboxItemMain menuJukeboxItemMain_ ) 
	{
		// Rebinds the display item while the cue reports Playing. If it is paused, one setTime
		// call refreshes the shown time; otherwise polling resumes and the button switches to its
		// pause look.
		if( m_appCueSheet != null && m_appCueSheet.getCueState( getNomalCueName( musicId_ ) ) == CriAtomExPlayback.Status.Playing )
		{	
			m_menuJukeboxItemMain = menuJukeboxItemMain_;
			
			if ( m_appCueSheet.isPaused( getNomalCueName( musicId_ ) ) )
			{
				setTime();
			}
			else
			{
				setTimeStart();
				m_onsetBtnTypePause( menuJukeboxItemMain_ );
			}
		}
	}

	public void SetTimeStopOutsideCallBack( int musicId_ )
	{
		// Only stops the time display; m_procCueSheet keeps running, so end detection still resets
		// the id.
		if ( m_beforeMusicId == musicId_ )
		{
			m_procSetTime.FuncUpdate = null;
		}
	}

	void setTimeStart()
	{
		m_procSetTime.FuncUpdate = setTime;
		m_procCueSheet.FuncUpdate = playEndFunc;
	}

	void setTimePause()
	{
		m_procSetTime.FuncUpdate = null;
		m_procCueSheet.FuncUpdate = null;
	}

	/// <summary>
	/// Unlike a pause, a stop also clears the id, so the same item starts fresh next time.
	/// </summary>
	void setTimeStop()
	{
		m_procSetTime.FuncUpdate = null;
		m_procCueSheet.FuncUpdate = null;
		resetMusicId();
	}

	void playEndFunc()
	{
		long time = getTime();

		// 終わってたらここに来る
		if ( time < 0  )
		{
			m_procCueSheet.FuncUpdate = null;
			resetMusicId();
		}
	}

	void setTime()
	{
		long time = getTime();
		
		// The final negative time is reported too, before the play end callback runs and polling
		// stops.
		m_onSetTimeAction( m_menuJukeboxItemMain, time );

		// 終わってたらここに来る
		if ( time < 0  )
		{
			m_onPlayEndAction( m_menuJukeboxItemMain );
			m_procSetTime.FuncUpdate = null;
		}
	}

	long getTime()
	{
		return m_appCueSheet.getTime( getNomalCueName( m_beforeMusicId ) );
	}

	void resetMusicId()
	{
		m_beforeMusicId = 0;
	}

	string getNomalCueName( int musicId_ )
	{
		return MonoSingleton<AppBgmManager>.Instance.GetNomalCueName( musicId_ );
	}

	string getRustlCueName( int musicId_ )
	{
		return MonoSingleton<AppBgmManager>.Instance.GetRustlCueName( musicId_ );
	}
	
	string getCueSheetName( int musicId_ )
	{
		return MonoSingleton<AppBgmManager>.Instance.GetCueSheetName( musicId_ );
	}

	/// <summary>
	/// Downloads the paths one after another and stops at the first error. The callback receives
	/// true when any download failed.
	/// </summary>
	IEnumerator soundDownload( int musicId_, System.Action<bool> onDownloadAfterAction )
	{
		bool _isError = false;
		
		List<string> _downLoadList = new List<string>();
		
		_downLoadList = MonoSingleton<AppBgmManager>.Instance.GetDownloadPath( musicId_ );
		
		int _count = _downLoadList.Count;
		
		for ( int i = 0; i < _count; ++i )
		{
			var _request = AppResourceManager.Download( _downLoadList[i], "Jukebox", null );
			
			while ( _request.keepWaiting )
			{
				yield return false;
			}
			
			if ( _request.IsError )
			{
				_isError = true;
				
				break;
			}
		}
		
		onDownloadAfterAction( _isError );
		
		yield return true;
	}
}
