using UnityEngine;

/// <summary>
/// オプション
/// </summary>
public static class SysOption
{
	//==========================================================================================
	// #define, enum
	//==========================================================================================
	#region

	/// <summary>
	/// performance
	/// </summary>
	public enum BtnPerformanceValue : int
	{
		Low = 0,
		High = 1
	}
	/// <summary>
	/// screenRot
	/// </summary>
	public enum BtnScreenRotValue : int
	{
		Off = 0,
		Left = 1,
		Right = 2
	}
	/// <summary>
	/// push
	/// </summary>
	/// <remarks>
	/// systemVoice
	/// </remarks>
	public enum BtnValue : int
	{
		Off = 0,
		On = 1,
	}
	/// <summary>
	/// Frame Rate
	/// </summary>
	public enum FrameRate : int
	{
		/// <summary>
		/// The enum values are frame counts written straight to Application.targetFrameRate, e.g.
		/// High gives 60 frames per second.
		/// </summary>
		Low = 30,
		High = 60,
	}
	/// <summary>
	/// テキスト速度
	/// </summary>
	public enum OptionTextSpeed : int
	{
		//-----------------------
		// JSONに渡す値と合わせる
		//-----------------------
		Slow = 5,
		/// <summary>
		/// These values are passed to JSON as they are, so renumbering them changes the stored and
		/// sent speed; Normal is the default read when nothing is saved.
		/// </summary>
		Normal = 10,
		Fast = 15,
		/// <summary>
		/// Bulk is far from the others; any code treating the speed as a linear scale should allow
		/// for the jump from 15 to 100.
		/// </summary>
		Bulk = 100,
	}
	/// <summary>
	/// 壁紙ID
	/// </summary>
	public enum TitleId : int
	{
		Initial = 0,
		Default = 1,
	}
	/// <summary>
	/// SharedPreferences Key : BGM
	/// </summary>
	public static string localKeyVolumeBgm = "Option_Volume_Bgm";
	/// <summary>
	/// SharedPreferences Key : SE
	/// </summary>
	public static string localKeyVolumeSe = "Option_Volume_Se";
	/// <summary>
	/// SharedPreferences Key : VOICE
	/// </summary>
	public static string localKeyVolumeVoice = "Option_Volume_Voice";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyPerformance = "Option_Performance";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyProduction = "Option_Production";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyScreenRot = "Option_ScreenRot";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyTextSpeed = "Option_TextSpeed";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyPush = "Option_Push";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeySystemVoice = "Option_SystemVoice";
	/// <summary>
	/// SharedPreferences Key : ボイスダウンロード設定
	/// </summary>
	public static string localKeyVoiceDl = "Option_VoiceDl";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyJukebox1 = "Option_Jukebox_1";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyJukebox2 = "Option_Jukebox_2";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyJukebox3 = "Option_Jukebox_3";
	/// <summary>
	/// SharedPreferences Key：タイトルに設定中の壁紙ID
	/// </summary>
	public static string localKeyTitleScreen = "Option_TitleScreen";
	/// <summary>
	/// SharedPreferences Key
	/// </summary>
	public static string localKeyLpSp = "Option_LpSp";
	/// <summary>
	/// 壁紙番号：初期化
	/// </summary>
	public static int optionTitleScreenInit { get { return (int)TitleId.Initial; } }
	/// <summary>
	/// 壁紙番号：デフォルト
	/// </summary>
	public static int optionTitleScreenDefault { get { return (int)TitleId.Default; } }

	#endregion

	//==========================================================================================
	#region

	/// <summary>
	/// オプション：音量(BGM)を取得。
	/// </summary>
	/// <returns>
	/// オプション：音量(BGM)
	/// </returns>
	public static float GetOptionVolumeBgm()
	{
		// The volume defaults to optionVolumeDefault (0.5) when no value is stored; the volume
		// range is set by whatever writes this key.
		return AppSaveDataManager.GetFloat(localKeyVolumeBgm, optionVolumeDefault);
	}

	/// <summary>
	/// オプション：音量(SE)を取得。
	/// </summary>
	/// <returns>
	/// オプション：音量(SE)
	/// </returns>
	public static float GetOptionVolumeSe()
	{
		return AppSaveDataManager.GetFloat(localKeyVolumeSe, optionVolumeDefault);
	}

	/// <summary>
	/// オプション：音量(VOICE)を取得。
	/// </summary>
	/// <returns>
	/// オプション：音量(VOICE)
	/// </returns>
	public static float GetOptionVolumeVoice()
	{
		return AppSaveDataManager.GetFloat(localKeyVolumeVoice, optionVolumeDefault);
	}

	/// <summary>
	/// オプション：動作環境を取得。
	/// </summary>
	/// <returns>
	/// オプション：動作環境
	/// </returns>
	public static int GetOptionPerformance()
	{
		// With nothing saved the performance mode is Low, so the app starts at 30 fps until High
		// is chosen.
		return AppSaveDataManager.GetInt(localKeyPerformance, (int)BtnPerformanceValue.Low);
	}

	/// <summary>
	/// オプション：演出を取得。
	/// </summary>
	/// <returns>
	/// オプション：演出
	/// </returns>
	public static int GetOptionProduction()
	{
		return AppSaveDataManager.GetInt(localKeyProduction, (int)BtnValue.On);
	}

	/// <summary>
	/// オプション：画面回転を取得。
	/// </summary>
	/// <returns>
	/// オプション：画面回転
	/// </returns>
	public static int GetOptionScreenRot()
	{
		// With nothing saved the rotation setting is Left, which SetLandscape treats as "both
		// landscape sides allowed".
		return AppSaveDataManager.GetInt(localKeyScreenRot, (int)BtnScreenRotValue.Left);
	}

	/// <summary>
	/// オプション：速度（テキスト）を取得。
	/// </summary>
	/// <returns>
	/// オプション：速度（テキスト）
	/// </returns>
	public static float GetOptionTextSpeed()
	{
		// Text speed is stored as a float although the enum is int; SetFloat must be used for this
		// key, as GetFloat will not read a value written with SetInt.
		return AppSaveDataManager.GetFloat(localKeyTextSpeed, (float)OptionTextSpeed.Normal);
	}

	/// <summary>
	/// オプション：Push通知を取得。
	/// </summary>
	/// <returns>
	/// オプション：Push通知
	/// </returns>
	public static int GetOptionPush()
	{
		return AppSaveDataManager.GetInt(localKeyPush, (int)BtnValue.On);
	}
	/// <summary>
	/// オプション：システムボイスを取得。
	/// </summary>
	/// <returns>
	/// オプション：システムボイス
	/// </returns>
	public static int GetOptionSystemVoice()
	{
		return AppSaveDataManager.GetInt(localKeySystemVoice, (int)BtnValue.On);
	}

	/// <summary>
	/// オプション：ボイスダウンロード設定を取得。
	/// </summary>
	/// <returns>
	/// オプション：ボイスダウンロード設定
	/// </returns>
	public static int GetOptionVoiceDl()
	{
		return AppSaveDataManager.GetInt(localKeyVoiceDl, (int)BtnValue.On);
	}

	/// <summary>
	/// 壁紙IDを取得。
	/// </summary>
	/// <returns>
	/// 壁紙ID
	/// </returns>
	public static int GetTitleScreenId()
	{
		// The saved value 0 (Initial) means "not chosen yet", not a wallpaper; it is replaced by
		// one derived from cleared story progress and written back, so the lookup runs only until
		// a non-zero id is stored.
		int titleScreenId = AppSaveDataManager.GetInt(localKeyTitleScreen, optionTitleScreenInit);

		if (titleScreenId == optionTitleScreenInit)
		{
			// If the master data is not loaded yet this resolves to Default (1), and that 1 is
			// saved, so a later call will not redo the lookup once the master data arrives.
			titleScreenId = getTitleScreenId(SysUser.Instance.clear_section_id);
			setTitleScreenId(titleScreenId);
		}

		return titleScreenId;
	}

	/// <summary>
	/// 掲載：スマホ用か、スペシャル用か。
	/// </summary>
	/// <returns>
	/// スマホ用か、スペシャル用か
	/// </returns>
	public static int GetOptionLpSp()
	{
		return AppSaveDataManager.GetInt(localKeyLpSp, (int)BtnValue.Off);
	}

	#endregion

	//==========================================================================================
	// 壁紙変更：ストーリー進行
	//==========================================================================================
	#region

	/// <summary>
	/// サブストーリー完読
	/// </summary>
	public static void SetTitleScreenIdStoryEnd(int sectionId)
	{
		// This overwrites the saved wallpaper even when the player had picked another one; an
		// unmatched section sets it to Default.
		setTitleScreenId(getTitleScreenId(sectionId));
	}

	/// <summary>
	/// 壁紙IDを保存。
	/// </summary>
	private static void setTitleScreenId(int value)
	{
		AppSaveDataManager.SetInt(localKeyTitleScreen, value);
		// Save is called right after each write so the wallpaper choice persists even if the app
		// is closed before the next save.
		AppSaveDataManager.Save();
	}

	/// <summary>
	/// 壁紙準備（クリアしたストーリーがセットされる）
	/// </summary>
	/// <param name="sectionId">ストーリー完読ID</param>
	/// <returns>壁紙Id</returns>
	private static int getTitleScreenId(int sectionId)
	{
		// Default is returned when the master data is missing or when no StoryClear row matches
		// the section.
		int titleId = (int)TitleId.Default;

		//まだロード中
		if (SysMaster.Instance == null)
			return titleId;

		if (SysMaster.Instance.m_option_background == null)
			return titleId;

		int num = SysMaster.Instance.m_option_background.Length;

		for (int i = 0; i < (int)num; i++)
		{
			int getType = SysMaster.Instance.m_option_background[i].get_type;
			int? option_id1 = SysMaster.Instance.m_option_background[i].option_id1;
			int prefab_id = SysMaster.Instance.m_option_background[i].prefab_id;

			if (getType == (int)WpFunction.GetType.StoryClear)
			{
				// option_id1 is nullable; a row with null never equals sectionId, so it is
				// skipped.
				if (option_id1 == sectionId)
				{
					// The first matching row wins; later rows with the same section id are
					// ignored.
					titleId = prefab_id;
					break;
				}
			}
		}

		return titleId;
	}

	#endregion

	//==========================================================================================
	#region 判定

	/// <summary>
	/// システムボイスがONならtrue
	/// </summary>
	public static bool IsOptionSystemVoice
	{
		get
		{
			// Any stored value other than 1, including unexpected ones, counts as off.
			return GetOptionSystemVoice() == (int)BtnValue.On;
		}
	}

	#endregion

	//==========================================================================================
	#region

	/// <summary>
	/// フレームレートを適用
	/// </summary>
	public static void SetFrameRate()
	{
		// 動作環境
		int production = GetOptionPerformance();

		// 動作環境
		if (production == (int)BtnPerformanceValue.High)
		{
			SetFrameRateHigh();
		}
		else
		{
			SetFrameRateLow();
		}
	}

	/// <summary>
	/// フレームレートを変更
	/// </summary>
	public static void SetFrameRateHigh()
	{
		Application.targetFrameRate = (int)FrameRate.High;
	}
	/// <summary>
	/// フレームレートを変更
	/// </summary>
	public static void SetFrameRateLow()
	{
		Application.targetFrameRate = (int)FrameRate.Low;
	}

	#endregion

	//==========================================================================================
	// 画面向き
	//==========================================================================================
	#region 

	/// <summary>
	/// 画面向きの設定をオプションから読み込んで、
	/// 実際の標準入力の向きにセットする
	/// </summary>
	public static void SetLandscape()
	{
		// 画面回転
		int screenRot = GetOptionScreenRot();

		// 画面回転 ※縦向き以外を横向きで処理する為
		if (screenRot == (int)BtnScreenRotValue.Off)
		{
			//縦向き以外
			SetLandscape(true);
		}
		else
		{
			//縦向き
			SetLandscape(false);
		}

	}
	public static int SetLandscape(bool flag_)
	{
		int screenRot;

		// When true, autorotation is locked to whichever landscape side the screen is on now; the
		// returned value is Off in both branches. When false, both landscape sides are allowed and
		// Left is returned.
		if (flag_ == true)
		{
			// Unity ウィンドウの現在の画面向きを取得
			switch (Screen.orientation)
			{
				// 横左
				case ScreenOrientation.LandscapeLeft:
				// LandscapeLeft and every orientation other than LandscapeRight (portrait, face up
				// and so on) land here, so an unknown orientation always locks to left-only
				// autorotation.
				default:
					screenRot = (int)BtnScreenRotValue.Off;
					Screen.autorotateToLandscapeRight = false;
					Screen.autorotateToLandscapeLeft = true;
					break;

				//横右
				case ScreenOrientation.LandscapeRight:
					screenRot = (int)BtnScreenRotValue.Off;
					Screen.autorotateToLandscapeRight = true;
					Screen.autorotateToLandscapeLeft = false;
					break;
			}
		}
		else
		{
			// Left here only marks "rotation allowed"; Right is never returned by this method even
			// though both sides are enabled.
			screenRot = (int)BtnScreenRotValue.Left;
			Screen.autorotateToLandscapeRight = true;
			Screen.autorotateToLandscapeLeft = true;
		}

		return screenRot;
	}
	#endregion
	
	#region

	/// <summary>
	/// 音量
	/// </summary>
	public static float optionVolumeDefault = 0.5f;			// 保存してある場合はその値、なければこの設定値

	/// <summary>
	/// 端末ロック
	/// </summary>
	public static int optionCardLockDefault = 8;		// 保存してある場合はその値、なければこの設定値

	#endregion
}
