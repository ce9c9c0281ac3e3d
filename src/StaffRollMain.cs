/*
 * Scrolls a credits roll with its timing driven by the background music's playback position, not
 * by frame time. MoveManager turns elapsed seconds into a scroll distance, using a display height
 * taken from the UIRoot and the app's aspect ratio. BgmManager wraps a cue sheet and reports a
 * per-read time delta from the cue's playback time. ScrollControl moves one transform relative to
 * its recorded starting y, and ScrollData measures how far that transform must travel. Subclasses
 * supply the ScrollData and LastData instances, and LastData plays the closing animation.
 */
using System;
using UnityEngine;

public abstract partial class StaffRollMain : MonoBehaviour
{
	/// <summary>
	/// Signature of the touch-up handlers that are stored in m_onPressUpFunc.
	/// </summary>
	delegate void voidTouchDelegate( TouchManager.TouchData touchData, GameObject go );

	StaffRollDialogManager m_dialogManager;
	MoveManager m_moveManager;
	BgmManager m_bgmManager;
	Procedure m_proc;

	float m_totalTime;
	/// <summary>
	/// Unlike m_totalTime, this is reset to 0 when the main scroll begins, so each phase measures
	/// its own elapsed time.
	/// </summary>
	float m_periodTime;
	float m_introTime;
	float m_titleScrollTime;
	float m_musicTime;
	float m_scrollTime;
	/// <summary>
	/// Subtracted together with the intro time from the music length to give m_scrollTime.
	/// </summary>
	float m_aidleTime;

	[SerializeField]
	ScrollControl m_control;

	protected abstract ScrollData Data { get; set; }
	protected abstract LastData Last { get; set; }

	protected float TotalTime { get { return m_totalTime; } }
	protected float MusicTime { get { return m_musicTime; } }
	protected float IntroTime { get { return m_introTime; } }

	public class MoveManager
	{
		float m_maxLength;
		float m_dispWidth;
		float m_dispHeigt;
		float m_halfHeigt;

		float m_secondSpeed;

		public float DispHeigtht { get { return m_dispHeigt; } }
		public float MaxLength { get { return m_maxLength; } }

		public MoveManager( GameObject obj_ )
		{
			calculateSize( obj_ );
		}

		public void SetMaxLength( float length_ )
		{
			m_maxLength = length_;
		}

		/// <summary>
		/// Distance is time multiplied by whichever speed was set last, so one method serves both
		/// the title phase and the main phase; for example, a display height of 1280 over 4 s gives
		/// 320 per second, which is 640 at t = 2.
		/// </summary>
		float getDistance( float totalTime_ )
		{
			return totalTime_ * m_secondSpeed;
		}

		public float GetDistance( float totalTime_ )
		{
			return getDistance( totalTime_ );
		}

		/// <summary>
		/// Starts at -display height at t = 0, which matches the offset set by setControl, and
		/// reaches 0 after one full screen has scrolled.
		/// </summary>
		public float GetDistanceIntro( float totalTime_ )
		{
			return getDistance( totalTime_ ) - m_dispHeigt;
		}

		public void SetScrollSpeed( float maxTime_ )
		{
			m_secondSpeed = m_maxLength / maxTime_;
		}

		public void SetTitleScrollSpeed( float maxTime_ )
		{
			m_secondSpeed = m_dispHeigt / maxTime_;
		}

		/// <summary>
		/// When the aspect is not over the limit, the width is fixed to manualWidth and the height
		/// is derived from it; for example, 720 / 0.5625 gives 1280. Otherwise the height is fixed
		/// and the width is derived.
		/// </summary>
		void calculateSize( GameObject obj_ )
		{
			UIRoot uiroot = NGUITools.FindInParents<UIRoot>( obj_ );
			if( AppView.IsAspectOver == false )
			{
				m_dispWidth = uiroot.manualWidth;
				m_dispHeigt = m_dispWidth / AppView.AspectFull;

				m_halfHeigt = m_dispHeigt / 2;
			}
			else
			{
				m_dispHeigt = uiroot.manualHeight;
				m_dispWidth = m_dispHeigt * AppView.AspectFull;

				m_halfHeigt = m_dispHeigt / 2;
			}
		}

		/// <summary>
		/// Returns true once the distance reaches the display height, so equality already counts as
		/// one full screen.
		/// </summary>
		public bool IsOneDisp( float totalTime_ )
		{
			float dist = getDistance( totalTime_ );
			if( m_dispHeigt > dist )
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when the distance strictly exceeds the total scroll length.
		/// </summary>
		public bool IsScrollEnd( float totalTime_ )
		{
			float dist = getDistance( totalTime_ );
			if( m_maxLength >= dist )
			{
				return false;
			}
			return true;
		}
	}

	public class BgmManager
	{
		AppCueSheet m_cueSheet;
		string m_cueSheetPath;
		string m_cueSheetName;
		string m_cueName;

		float m_prevTime;
		float m_prevDelta;

		bool pauseFlg;

		readonly float MSec = 1000f;

		public string CueSheetName { get { return m_cueSheetName; } }

		public BgmManager( string cueSheetPath_, string cueName_ )
		{
			// The path must be set first, because the cue sheet name registered on the next line
			// is derived from it.
			setCueSheetPath( cueSheetPath_ );
			setCueName( cueName_ );
			m_cueSheet = AppCueSheetManager.Instance.addCueSheetList( m_cueSheetName, false, m_cueSheetPath );

			m_prevTime = 0;
			m_prevDelta = 0;
		}

		public bool IsPause() { return pauseFlg; }

		/// <summary>
		/// Converts the cue time from ms to seconds and subtracts the previous read. If the time
		/// has not advanced and playback is not paused, it substitutes half the previous delta and
		/// advances the stored time by that amount, so scrolling keeps moving; for example, a
		/// previous delta of 0.016 gives 0.008. Each read changes state, so read it once per frame.
		/// </summary>
		public float deltaTime
		{
			get
			{
				float time = m_cueSheet.getTime( m_cueName ) / MSec;
				float delta = time - m_prevTime;
				if( delta <= 0 && IsPause() == false )
				{
					delta = m_prevDelta / 2;
					time += delta;
				}

				m_prevTime = time;
				m_prevDelta = delta;

				return delta;
			}
		}

		void setCueSheetPath( string path_ )
		{
			m_cueSheetPath = path_;
			m_cueSheetName = System.IO.Path.GetFileNameWithoutExtension( path_ );
		}

		void setCueName( string cueName_ )
		{
			m_cueName = cueName_;
		}

		public void Play()
		{
			pauseFlg = false;
			m_cueSheet.playBgm( m_cueName );
		}
		public void Stop()
		{
			pauseFlg = true;
			m_cueSheet.stop();
		}
		public void Pause()
		{
			pauseFlg = true;
			m_cueSheet.pause();
		}
		public void Resume()
		{
			pauseFlg = false;
			m_cueSheet.resume();
		}

		/// <summary>
		/// Returns 0 when the ACB is not loaded or the cue info is not found; otherwise converts
		/// the cue length from ms to seconds.
		/// </summary>
		public float GetLength()
		{
			float time = 0;
			CriAtomExAcb acb = CriAtom.GetAcb( m_cueSheetName );
			if( acb == null )
			{
				return time;
			}
			CriAtomEx.CueInfo cueInfo;
			if( acb.GetCueInfo( m_cueName, out cueInfo ) )
			{
				time = cueInfo.length / MSec;
			}

			return time;
		}
	}

	[Serializable]
	public class ScrollControl
	{
		[SerializeField]
		Transform ctrlAll;
		float m_defaultY;

		Vector3 m_defPos;
		Vector3 m_maxPos;

		float m_length;

		public ScrollControl() { }

		/// <summary>
		/// Must run before SetPostionY, because every later position is an offset from the y
		/// recorded here.
		/// </summary>
		public void SetDefaultY()
		{
			m_defaultY = ctrlAll.localPosition.y;
		}

		public void SetPostionY( float posY_ )
		{
			ctrlAll.localPosition = new Vector3(
				ctrlAll.localPosition.x,
				m_defaultY + posY_,
				ctrlAll.localPosition.z
			);
		}
	}

	[Serializable]
	public class ScrollData
	{
		[SerializeField]
		Transform subTarget;

		[SerializeField]
		Transform endTarget;

		[Serializable]
		public class ScrollText
		{
			public UILabel[] list;
		}

		public ScrollText label;

		/// <summary>
		/// Negates both marker y values and adds them; for example, an end marker at -3000 and a
		/// subtitle marker at -200 give 3200.
		/// </summary>
		public float GetWidgetLength()
		{
			float length = 0;

			// エンドロール最大
			float endY = endTarget.localPosition.y * -1;
			// サブタイトル最小
			float subY = subTarget.localPosition.y * -1;

			length = endY + subY;
			return length;
		}
	}

	[Serializable]
	public class LastData
	{
		public Animator animator;
		public UISprite sprite;

		/// <summary>
		/// Plays the "In" state, and the optional act_ runs from the helper's completion callback.
		/// </summary>
		public virtual void Finish( Action act_ = null )
		{
			AnimatorHelper
				.Get( animator )
					.Play( "In",
						( GameObject go ) => { if( act_ != null ) { act_(); } }
					);
		}
	}
}
