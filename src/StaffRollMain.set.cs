/*
 * Loads the "StaffRoll" data asset from the scene's asset path and uses it to fill the credit
 * labels and set up the BGM. Only the first BGM entry is used; its timings give the title and
 * intro lengths, and the main scroll time is the music length minus the intro and aidle times.
 * Also builds the skip dialog, whose OK button leaves the scene and whose cancel button resumes
 * playback.
 */
using UnityEngine;

public abstract partial class StaffRollMain : MonoBehaviour
{
	void setLabelAssetData()
	{
		// アサインテキストデータ取得.
		var bgmAssetLoader = AppResourceManager.Load<StaffRollDataScriptableObject>( AppScene<AppSceneStaffRoll>.Instance.GetPathAsset(), "StaffRoll" );

		for( int i = 0, max = bgmAssetLoader.labelList.Length; i < max; i++ )
		{
			StaffRollLabelData labelData = bgmAssetLoader.labelList[ i ];
			// Asset entries beyond the number of labels are ignored, and labels beyond the number
			// of entries keep their text.
			if( i < Data.label.list.Length )
			{
				Data.label.list[ i ].text = labelData.body;
			}
		}
	}

	void setBGMAssetData()
	{
		// アサインテキストデータ取得.
		var bgmAssetLoader = AppResourceManager.Load<StaffRollDataScriptableObject>( AppScene<AppSceneStaffRoll>.Instance.GetPathAsset(), "StaffRoll" );

		int bgmListMax = bgmAssetLoader.bgmList.Length;
		// With an empty list no BgmManager is created and all timings stay 0.
		if( bgmListMax > 0 )
		{
			StaffRollBGMData bgmData = bgmAssetLoader.bgmList[ 0 ];

			m_bgmManager = new BgmManager( bgmData.path, bgmData.cueName );

			m_titleScrollTime = bgmData.titleScrollTime;
			m_introTime = bgmData.introTime;
			m_aidleTime = bgmData.aidleTime;

			m_musicTime = m_bgmManager.GetLength();
			// For example, music of 180 s with a 10 s intro and 5 s aidle gives 165 s of main
			// scroll.
			m_scrollTime = m_musicTime - m_introTime - m_aidleTime;
		}
	}

	/// <summary>
	/// スキップ用のダイアログ作成
	/// </summary>
	void createSkipDialog()
	{
		m_dialogManager.CreateSkipDialog(
			SysString.GetCommon( FixedStringAppStringCmn.ID.Skip_Confirm ),
			SysString.GetDialog( FixedStringAppStringDialog.ID.Di_Dialog_Staffroll_Text01 ),
			SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Ok ),
			SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Cancel ),
			() =>
			{
				AppUICollider.On();

				nextScene();
			},
			() =>
			{
				m_bgmManager.Resume();
				// Re-arms tap-to-skip after the dialog closes.
				m_onPressUpFunc = TapSkipEvent;
			}
		);
	}

	protected virtual void nextScene()
	{
		// Stops the music and unregisters its cue sheet before moving to the story top screen with
		// the scene's arguments.
		m_bgmManager.Stop();
		AppCueSheetManager.Instance.removeCueSheet( m_bgmManager.CueSheetName );
		AppSceneManager.Next( AppScreen.ScreenType.Story_Main_Top, AppScene<AppSceneStaffRoll>.Instance.SceneData.args.ToArray() );
	}
}
