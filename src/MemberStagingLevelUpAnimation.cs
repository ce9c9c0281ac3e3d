/*
 * Runs the member level-up staging as a chain of Animator states across the scene's level-up,
 * card, road, background and result objects. The chain ends in a touch prompt that opens a result
 * dialog with two exits. Start resets every object to an off or idle pose and attaches the loop
 * helper. OnStart then wires the taps, registers the voice and card SE cue sheets, builds the
 * hidden dialog and starts the chain. Each animationNN step starts the next one from a completion
 * callback, so the order from 02 to 07 is set by those callbacks. A tap before the end runs
 * skipAnimation once, which jumps every object to its final state and raises the touch prompt.
 * Both dialog buttons release the sound cue sheets before moving to another screen.
 */
using PrideRia;
using System;
using UnityEngine;

/// <summary>
/// The fields are shared by the whole chain. m_tapDel holds the skip action until the first tap or
/// until activeTouchScreen clears it. m_skipped stops the walk-loop callback from continuing the
/// chain after a skip. m_resultLevelUpDialog is built hidden in OnStart and shown by dialogOpen.
/// m_skillStarDataSet caches the skill star data after its first load.
/// </summary>
public class MemberStagingLevelUpAnimation : MonoBehaviour
{
	//UIDialog
	private UIDialog m_resultLevelUpDialog;

	//タップ用の処理
	System.Action	m_tapDel;

	//スキップ済みフラグ
	private bool	m_skipped = false;

	//SkillStarDataSet
	private SkillStarDataSet	m_skillStarDataSet = null;
	//SkillAdlibDataSet
	private SkillAdlibDataSet	m_skillAdlibDataSet = null;

    ////////////////////////////////////////////////
    /// アニメーションコントロール
    ////////////////////////////////////////////////    
    //全体(01)
    GameObject AnimLevelUp
    {
        // Every Anim property resolves through the scene singleton and GetComponent on each
        // access, so nothing is cached and each call reaches whatever object the scene holds at
        // that moment.
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUp.GetComponent<MemberStagingLevelUpMain>().ctrlAll; }
    }

    //Waik(03)
    GameObject AnimWalk
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUp.GetComponent<MemberStagingLevelUpMain>().ctrlWalk; }
    }

    //ダッシュ線(04)
    GameObject AnimDashline
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUp.GetComponent<MemberStagingLevelUpMain>().ctrlDashline; }
    }

    //カード(01)
    GameObject AnimCard01
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpCard01.GetComponent<MemberStagingLevelUpCard>().ctrlCard; }
    }

    //カード(02)
    GameObject AnimCard02
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpCard02.GetComponent<MemberStagingLevelUpCard>().ctrlCard; }
    }

    //カード(03)
    GameObject AnimCard03
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpCard03.GetComponent<MemberStagingLevelUpCard>().ctrlCard; }
    }

    //カード(05)
    GameObject AnimCard04
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpCard04.GetComponent<MemberStagingLevelUpCard>().ctrlCard; }
    }

    //道(02)
    GameObject AnimRoad
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpBg.GetComponent<MemberStagingLevelUpBg>().ctrlRoad; }
    }

    //Excellent(06)
    GameObject AnimExcellent
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpExcellent.GetComponent<MemberStagingLevelUpExcellent>().ctrlExcellent; }
    }

    //上昇しますムービー(07)
    GameObject AnimSkillUp
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpSkillUp.GetComponent<MemberStagingLevelUpSkillUp>().ctrlSkillUp; }
    }

    //Success(08)
    GameObject AnimSuccess
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpSuccess.GetComponent<MemberStagingLevelUpSuccess>().ctrlSuccess; }
    }

    //背景
    GameObject AnimBg
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUpBg.GetComponent<MemberStagingLevelUpBg>().ctrlBg; }
    }

    ////////////////////////////////////////////////
    /// InputManager
    ////////////////////////////////////////////////
    GameObject TapArea
    {
        // Unlike the others, this comes from MemberStagingTapArea's static instance. It is the
        // object hidden once the touch prompt appears.
        get { return MemberStagingTapArea.instance.tapArea; }
    }

    GameObject TouchScreen
    {
        get { return AppScene<AppSceneMemberStaging>.Instance.MemberStagingTouchScreen; }
    }

    ////////////////////////////////////////////////
    /// セレクトカウント
    ////////////////////////////////////////////////   
    int SelectCardCount
    {
        // The count is read from the scene on every access. The code below splits it into brackets
        // of five, up to 20.
        get { return AppScene<AppSceneMemberStaging>.Instance.m_selectCardCount; }
    }

    /// <summary>
    /// Start only resets poses. The MemberStagingLevelUpLoopHelper it adds is fetched later with
    /// GetComponent in animation04, so the walk loop depends on Start having run.
    /// </summary>
    void Start()
    {
        animation01();

        gameObject.AddComponent<MemberStagingLevelUpLoopHelper>();
    }

    ////////////////////////////////////////////////
    /// OnStart
    ////////////////////////////////////////////////
    public void OnStart()
	{
        //ボタンセッティング
		m_tapDel = skipAnimation;
		// The skip delegate is stored on the line above before the tap handler is wired, so the
		// first tap after OnStart runs skipAnimation.
		buttonSetting();

		//ボイスとSEのセッティング
        voiceSeSetting();

		//結果ダイアログの生成
		resultlevelUp();

		//アニメーション
		animation02();
	}

	////////////////////////////////////////////////
	/// リセット
	////////////////////////////////////////////////
	private void animation01()
	{
		// Puts every animator into its hidden or idle pose, with background and road left showing,
		// so nothing is visible before OnStart begins the chain.
		AnimatorHelper.Get( AnimLevelUp ).Play( "All_01_Off");
		AnimatorHelper.Get( AnimWalk ).Play( "Walk_Off");
		AnimatorHelper.Get( AnimDashline ).Play( "Dashline_Off");

		AnimatorHelper.Get( AnimBg ).Play( "Bg_On");

		AnimatorHelper.Get( AnimRoad ).Play( "Road_On");

		AnimatorHelper.Get( AnimSuccess ).Play( "Off");
		AnimatorHelper.Get( AnimExcellent ).Play( "Off");
		AnimatorHelper.Get( AnimSkillUp ).Play( "Off");

		AnimatorHelper.Get( AnimCard01 ).Play( "Card01_Off");
		AnimatorHelper.Get( AnimCard02 ).Play( "Card02_Off");
		AnimatorHelper.Get( AnimCard03 ).Play( "Card03_Off");
		AnimatorHelper.Get( AnimCard04 ).Play( "Card04_Off");
	}

	////////////////////////////////////////////////
	/// 始め
	////////////////////////////////////////////////
	private void animation02()
	{
		// Only the completion of All_01_In advances the chain, because animation03 runs inside its
		// callback.
		AnimatorHelper.Get( AnimLevelUp ).Play( "All_01_In",  (GameObject go) =>
			{
				animation03();	
			}
		);
	}

	////////////////////////////////////////////////
	/// アニメーション3
	////////////////////////////////////////////////
	private void animation03()
	{
		// Only Road_Start's completion leads on to the walk loop. The plays below start in the
		// same frame without waiting for it.
		AnimatorHelper.Get( AnimRoad ).Play( "Road_Start", (GameObject go) =>
			{
				animation04();
			});


		AnimatorHelper.Get( AnimLevelUp ).Play( "All_01_On");

		AnimatorHelper.Get( AnimDashline ).Play( "Dashline_In");

		AnimatorHelper.Get( AnimCard01 ).Play( "Card01_InOut");

		// Cards are filled five at a time across four card objects. For example, with 12 selected,
		// card 1 gets 5, card 2 gets 5 because 12 >= 10, card 3 gets 12 % 5 = 2, and card 4 is not
		// played. With 3 selected, card 1 gets 3 and no other card is played.
		if( SelectCardCount >= 5)
		{
			AnimCard01.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( 5 );
		}
		else
		{
			AnimCard01.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( SelectCardCount );
		}

		// A further card plays only when the count exceeds the capacity of the cards before it,
		// which is 5, 10 or 15. Below its full threshold it gets the remainder modulo 5.
		if (SelectCardCount > 5)
		{
			AnimatorHelper.Get( AnimCard02 ).Play( "Card02_InOut");

			if ( SelectCardCount >= 10)
			{
				AnimCard02.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( 5 );
			}
			else
			{
				AnimCard02.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( SelectCardCount % 5 );
			}
		}

		if ( SelectCardCount > 10)
		{
			AnimatorHelper.Get( AnimCard03 ).Play( "Card03_InOut");

			if (SelectCardCount >= 15)
			{
				AnimCard03.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( 5 );
			}
			else
			{
				AnimCard03.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( SelectCardCount % 5 );
			}
		}

		if ( SelectCardCount > 15)
		{
			AnimatorHelper.Get( AnimCard04 ).Play( "Card04_InOut");

			// Card 4 is full only at exactly 20. Counts from 16 to 19 give it a remainder of 1 to
			// 4.
			if (SelectCardCount == 20)
			{
				AnimCard04.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( 5 );
			}
			else
			{
				AnimCard04.gameObject.GetComponent<MemberStagingLevelUpCard>().CardCheck( SelectCardCount % 5 );
			}
		}

		//背景ループ
		if( SelectCardCount <= 5 && SelectCardCount > 0 )
		{
			// The background loop is chosen by the same brackets: 1–5 plays 01, 6–10 plays 02,
			// 11–15 plays 03 and 16–20 plays 04, so 12 plays Bg_Loop_03. A count of 0 or above 20
			// plays no loop, and the background keeps its previous state.
			AnimatorHelper.Get( AnimBg ).Play( "Bg_Loop_01" );
		}
		else if( SelectCardCount <= 10 && SelectCardCount > 5 )
		{
			AnimatorHelper.Get( AnimBg ).Play( "Bg_Loop_02" );
		}
		else if( SelectCardCount <= 15 && SelectCardCount > 10 )
		{
			AnimatorHelper.Get( AnimBg ).Play( "Bg_Loop_03" );
		}
		else if( SelectCardCount <= 20 && SelectCardCount > 15 )
		{
			AnimatorHelper.Get( AnimBg ).Play( "Bg_Loop_04" );
		}

	}

	////////////////////////////////////////////////
	/// アニメーション4
	////////////////////////////////////////////////
	private void animation04()
	{
		// The loop length grows by one per bracket, from 7 for 1–5 up to 10 for 16–20, so 12
		// selected gives 9. Outside 1–20 it stays 0.
		float Interval = 0;

		//歩くループ
		if( SelectCardCount <= 5 && SelectCardCount > 0 )
		{
			Interval = 7.0f;
		}
		else if( SelectCardCount <= 10 && SelectCardCount > 5 )
		{
			Interval = 8.0f;
		}
		else if( SelectCardCount <= 15 && SelectCardCount > 10 )
		{
			Interval = 9.0f;
		}
		else if( SelectCardCount <= 20 && SelectCardCount > 15 )
		{
			Interval = 10.0f;
		}

		GetComponent<MemberStagingLevelUpLoopHelper>().Get(AnimWalk).Play("Walk_Loop", Interval, null);

		// The road loop's callback checks m_skipped because a skip can arrive while the loop is
		// still running. The walk loop has no callback and is ended by animation05 or
		// skipAnimation.
		GetComponent<MemberStagingLevelUpLoopHelper>().Get(AnimRoad).Play("Road_Loop", Interval, (GameObject go) =>
			{
				if( !m_skipped )
				{
					animation05();
				}
			});
	}

	////////////////////////////////////////////////
	/// アニメーション5
	////////////////////////////////////////////////
	private void animation05()
	{
		// Stops the walk, dash lines and road before the second level-up part plays. The chain
		// then waits for All_02_In to finish.
		AnimatorHelper.Get( AnimWalk ).Play( "Walk_Off");
		AnimatorHelper.Get( AnimDashline ).Play( "Dashline_Out");

		AnimatorHelper.Get( AnimRoad ).Play( "Road_Stop");


		AnimatorHelper.Get( AnimLevelUp ).Play( "All_02_In", (GameObject go) =>
			{
				animation06();	
			}
		);
	}

	////////////////////////////////////////////////
	/// アニメーション6
	////////////////////////////////////////////////
	private void animation06()
	{
		// Only a Success or Excellent decision plays an In state whose callback reaches
		// animation07. For any other decision value, neither plays and this chain does not reach
		// the touch prompt.
		if( AppScene<AppSceneMemberStaging>.Instance.m_successDecision == (int)LevelUpSuccessDecision.Success )
		{
			AnimatorHelper.Get( AnimSuccess ).Play( "In", (GameObject go) =>
				{
					animation07();
				});
		}
		else if( AppScene<AppSceneMemberStaging>.Instance.m_successDecision == (int)LevelUpSuccessDecision.Excellent )
		{
			AnimatorHelper.Get( AnimExcellent ).Play( "In", (GameObject go) =>
				{
					animation07();
				});
		}

		// The skill-up movie plays when the star level stored on the scene differs from the card's
		// current star_level in user data. This test is repeated in animation07 and skipAnimation.
		if (AppScene<AppSceneMemberStaging>.Instance.m_skillStarLevel != SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum).star_level)
		{
			AnimatorHelper.Get( AnimSkillUp ).Play( "In");
		}
	}

	////////////////////////////////////////////////
	/// アニメーション7
	////////////////////////////////////////////////
	private void animation07()
	{
		// Settles into the same On states that skipAnimation sets, so a skipped run and a full run
		// end looking alike.
		if( AppScene<AppSceneMemberStaging>.Instance.m_successDecision == (int)LevelUpSuccessDecision.Success )
		{
			AnimatorHelper.Get( AnimSuccess ).Play( "On");
		}
		else if( AppScene<AppSceneMemberStaging>.Instance.m_successDecision == (int)LevelUpSuccessDecision.Excellent )
		{
			AnimatorHelper.Get( AnimExcellent ).Play( "On");
		}

		if (AppScene<AppSceneMemberStaging>.Instance.m_skillStarLevel != SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum).star_level)
		{
			AnimatorHelper.Get( AnimSkillUp ).Play( "On");
		}

		// Clears m_tapDel and hides the tap area, so a late tap can no longer run skipAnimation
		// after the chain has finished.
		activeTouchScreen();

		AnimatorHelper.Get( AnimBg ).Play( "On");


		AnimatorHelper.Get( AnimLevelUp ).Play( "All_02_On");
	}

    ////////////////////////////////////////////////
    /// ボイスとSE用のセッティング
    ////////////////////////////////////////////////
    private void voiceSeSetting()
	{
		//ボイス
		Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObject = SysUser.GetCardObject( AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum );				// UCardObject情報
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mcardObject = SysMaster.GetCardObject( ucardObject.card_id );									// MCardObject情報

		//カードボイス
		SysSound.CueSheetInfo charaCueSheetInfo = SysSound.GetCardVoice( mcardObject.chara_id );
		// Registers the character's voice cue sheet. The voice player on the level-up object is
		// given the sheet name only when the manager returns a sheet.
		AppCueSheet charaCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( charaCueSheetInfo.cueSheetName, false, charaCueSheetInfo.cueSheetPath );
		if( charaCueSheet != null )
		{
			//ボイス再生するゲームオブジェクトにCueSheet名もいれておく
			AppScene<AppSceneMemberStaging>.Instance.MemberStagingLevelUp.GetComponent<SoundPlayerVoice>().CueSheetName = charaCueSheetInfo.cueSheetName;
		}

		//カードSE
		SysSound.CueSheetInfo cardSeCueSheetInfo = SysSound.GetCardSe();
		// seBgmRemove removes this sheet and the voice sheet registered above when the dialog is
		// left.
		AppCueSheet cardSeCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList( cardSeCueSheetInfo.cueSheetName, false, cardSeCueSheetInfo.cueSheetPath );
	}

    ////////////////////////////////////////////////
    /// ボタンセッティング
    ////////////////////////////////////////////////
    private void buttonSetting()
	{
		//タップエリア
		AppClickSoundEventClick.Get( MemberStagingTapArea.instance.tapArea ).onClick += delegate( GameObject go )
		{
			// Runs the stored action at most once, because it is cleared right after the call.
			// Once the touch prompt is active, activeTouchScreen has already cleared it.
			if( m_tapDel != null )
			{
				m_tapDel();
				m_tapDel = null;
			}
		};

		//タッチ用のボタン
		AppClickSoundEventClick.Get( TouchScreen.GetComponent<TouchScreen>().Collider.gameObject ).onClick += delegate( GameObject go )
		{
			// Hides the prompt and disables its collider before opening the dialog, so repeated
			// touches cannot open it twice.
			AnimatorHelper.Get( TouchScreen.GetComponent<TouchScreen>().Anime ).Play( "Out" );
			TouchScreen.GetComponent<TouchScreen>().Collider.enabled = false;

			//ダイアログ表示
			dialogOpen();
		};
	}

	////////////////////////////////////////////////
	/// スキップアニメーション
	////////////////////////////////////////////////
	private void skipAnimation()
	{
		// m_skipped is set first so that the road loop's pending callback will not start
		// animation05 after this jump.
		m_skipped = true;
		AnimatorHelper.Get( AnimLevelUp ).Stop();
		AnimatorHelper.Get( AnimDashline ).Stop();
		AnimatorHelper.Get( AnimBg ).Stop();
		AnimatorHelper.Get( AnimRoad ).Stop();

		AnimatorHelper.Get( AnimWalk ).Play( "Walk_Off");
		AnimatorHelper.Get( AnimRoad ).Play( "Road_Stop");

		AnimatorHelper.Get( AnimSuccess ).Stop();
		AnimatorHelper.Get( AnimExcellent ).Stop();
		AnimatorHelper.Get( AnimSkillUp ).Stop();
		AnimatorHelper.Get( AnimCard01 ).Stop();
		AnimatorHelper.Get( AnimCard02 ).Stop();
		AnimatorHelper.Get( AnimCard03 ).Stop();
		AnimatorHelper.Get( AnimCard04 ).Stop();

		AnimatorHelper.Get( AnimLevelUp ).Play( "All_01_On");
		AnimatorHelper.Get( AnimLevelUp ).Play( "All_02_On");

		AnimatorHelper.Get( AnimCard01 ).Play( "Card01_Off");
		AnimatorHelper.Get( AnimCard02 ).Play( "Card02_Off");
		AnimatorHelper.Get( AnimCard03 ).Play( "Card03_Off");
		AnimatorHelper.Get( AnimCard04 ).Play( "Card04_Off");

		AnimatorHelper.Get( AnimDashline ).Play( "Dashline_Off");
		AnimatorHelper.Get( AnimRoad ).Play( "Road_On");
		AnimatorHelper.Get( AnimBg ).Play( "Bg_On");

		// The same decision and star-level checks as animation06 and animation07 pick which result
		// objects end up in their On state.
		if( AppScene<AppSceneMemberStaging>.Instance.m_successDecision == (int)LevelUpSuccessDecision.Success )
		{
			AnimatorHelper.Get( AnimSuccess ).Play( "On");
		}
		else if( AppScene<AppSceneMemberStaging>.Instance.m_successDecision == (int)LevelUpSuccessDecision.Excellent )
		{
			AnimatorHelper.Get( AnimExcellent ).Play( "On");
		}

		if (AppScene<AppSceneMemberStaging>.Instance.m_skillStarLevel != SysUser.GetCardObject(AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum).star_level)
		{
			AnimatorHelper.Get( AnimSkillUp ).Play( "On");
		}

		activeTouchScreen();
	}

	////////////////////////////////////////////////
	/// アニメーションを進める
	////////////////////////////////////////////////
	private void activeTouchScreen()
	{
		//tapを使用不可にする
		m_tapDel = null;
		// The tap area is hidden here, and the touch screen collider takes over input for opening
		// the dialog.
		TapArea.SetActive(false);

		//タッチ用のボタンを有効化する
		TouchScreen.GetComponent<TouchScreen>().Collider.enabled = true;
		AnimatorHelper.Get( TouchScreen.GetComponent<TouchScreen>().Anime ).Play( "In");
	}

	////////////////////////////////////////////////
	/// レベルアップの結果ダイアログ
	////////////////////////////////////////////////
	private void resultlevelUp()
	{
		string titleName = string.Empty;
		string leftName = string.Empty;
		string rightName = string.Empty;

		// Title and button labels come from the fixed string tables. The dialog is built now and
		// then hidden, so dialogOpen only has to fill it and show it.
		titleName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 2151);
        leftName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 921);
        rightName = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 1703);

		//生成
		m_resultLevelUpDialog = UIDialogManager.Create( UIDialog.Window.Wide, UIDialog.Icon.Info, titleName, "Prefab/UI/MemberStaging/DialogContW_ResultLevelUp", UIDialog.Button.L_Ne_Po, leftName,
			delegate( GameObject obj ) 
            {
				//閉じる
				m_resultLevelUpDialog.Out( delegate( GameObject obj2 ) 
                {
                    // Each exit waits for the dialog's Out animation, releases the sounds, then
                    // jumps. The left button calls JumpLevelUpBaseScreen, and the right calls
                    // JumpLevelUpPartnerScreen with the same base card number.
                    seBgmRemove();
					AppSceneMember.JumpLevelUpBaseScreen();
				});
			},
            rightName,
			delegate( GameObject obj ) 
            {
				//閉じる
				m_resultLevelUpDialog.Out( delegate( GameObject obj2 ) 
                {
                    seBgmRemove();
                    AppSceneMember.JumpLevelUpPartnerScreen( AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum );
				});
			},
            App.UI.Front, "MemberStaging"
		);

		//非表示
		m_resultLevelUpDialog.gameObject.SetActive( false );
	}

	////////////////////////////////////////////////
	/// ダイアログを開く
	////////////////////////////////////////////////
	private void dialogOpen()
	{
		Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObject = SysUser.GetCardObject( AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum );				// UCardObject情報
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mcardObject = SysMaster.GetCardObject( ucardObject.card_id );

		// カードのレベルがレベル最大値であるか確認
		int cardLevel = ucardObject.card_level;							// カードのレベル
		// The right button is disabled only when both the card level and the star level have
		// reached their maximums. For example, level 80 of 80 with the star level equal to
		// starSkillLevelMax disables it, while either value below its maximum leaves the button as
		// created.
		int cardLevelMax = SysMaster.GetCardMaxLevel( ucardObject.card_id );		// カードのレベルの最大値

		// カードのレベルとスキルのレベルがどちらも最大値の場合
		if (cardLevel >= cardLevelMax && ucardObject.star_level >= starSkillLevelMax( mcardObject.skill_star_id ))
		{
			m_resultLevelUpDialog.button.EnableRight( false );
		}

		// The content is initialised before In starts, and OnInFInish is called only after the In
		// animation completes.
		m_resultLevelUpDialog.ui.GetComponent<MemberStagingResultLevelUp>().Init( AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum );

		//ダイアログ表示
		m_resultLevelUpDialog.In( (GameObject go2) =>
			{
				m_resultLevelUpDialog.ui.GetComponent<MemberStagingResultLevelUp>().OnInFInish();
			}
		);
	}

	////////////////////////////////////////////////
	/// スキルスターの最大値取得
	/// 同じ効果タイプのスキルで一番高いレベルをとる
	////////////////////////////////////////////////
	private int starSkillLevelMax( int? skillStarId )
	{
		//最大値
		int s_skillMaxLevel = 0;

		//SkillStarDataSetの取得
		if( m_skillStarDataSet == null )
		{
			// The skill star data set is loaded on the first call and reused through the field
			// after that.
			m_skillStarDataSet = AppResourceManager.Load<SkillStarDataSet>( "ScriptableObject/Skill/SkillStar.asset", "Member" );
		}

		//skillカードのレベルを取得
		if( skillStarId != null )
		{
			// Two passes are made. The first takes the effect type of the first skill star entry
			// whose id matches. The second keeps the highest mSkillLevel among effect entries of
			// that type. For example, a match with effect type 3 and effect entries of type 3 at
			// levels 1 to 5 returns 5. A null id returns 0, and if no entry matches, effectType
			// stays 0 and entries of type 0 are scanned instead.
			int SkillStarDataListNum = m_skillStarDataSet.skillStarDataList.Count;
			int SkillStarEffectDataListNum = m_skillStarDataSet.skillStarEffectDataList.Count;
			int effectType = 0;

			//skill効果の値を取得
			for( int i = 0; i < SkillStarDataListNum; i ++ )
			{
				SkillStarData skillStarData = m_skillStarDataSet.skillStarDataList[i];

				if( skillStarData.mSkillStartID == skillStarId && skillStarId != null )
				{
					effectType = skillStarData.mEffectType;
					break;
				}
			}
			
			//skill効果の効果IDと一致するものの中で最大のレベルを取る
			for( int j = 0; j < SkillStarEffectDataListNum; j ++ )
			{
				SkillStarEffectData skillStarEffectData = m_skillStarDataSet.skillStarEffectDataList[j];

				//skillカードのレベルと最大値を比較
				if( effectType == skillStarEffectData.mEffectTypeId )
				{
					if( skillStarEffectData.mSkillLevel > s_skillMaxLevel )
					{
						s_skillMaxLevel = skillStarEffectData.mSkillLevel;
					}
				}
			}
		}

		return s_skillMaxLevel;
	}

	////////////////////////////////////////////////
	/// アドリブスキルの最大値取得
	////////////////////////////////////////////////
	private int adlibSkillLevelMax( int? skillAdlibId )
	{
		//最大値
		int a_skillMaxLevel = 0;

		//skillカードのレベルを取得
		if( skillAdlibId != null )
		{
			//定数で10を返す
			a_skillMaxLevel = 10;
		}

		return a_skillMaxLevel;
	}

	////////////////////////////////////////////////
	/// SEとBGMを消す
	////////////////////////////////////////////////
	private void seBgmRemove()
	{
		//BGM停止
		SysSound.CueSheetInfo basicBgmCueSheetInfo = SysSound.GetBasicBgm();	
		// The basic BGM is stopped only if the manager still has its cue sheet. After that, the
		// voice, card SE and result SE cue sheets are removed by name.
		AppCueSheet basicBgmCueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet( basicBgmCueSheetInfo.cueSheetName );
		if( basicBgmCueSheet != null )
		{
			basicBgmCueSheet.stop();
		}

		//ボイスとSEを消す
		Comm.Core.Api.GenericObjects.User.UCard.UCardObject ucardObject = SysUser.GetCardObject( AppScene<AppSceneMemberStaging>.Instance.m_baseCardNum );				// UCardObject情報
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mcardObject = SysMaster.GetCardObject( ucardObject.card_id );								// MCardObject情報

		//カードボイス
		SysSound.CueSheetInfo charaCueSheetInfo = SysSound.GetCardVoice( mcardObject.chara_id );
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( charaCueSheetInfo.cueSheetName );

		//カードSE
		SysSound.CueSheetInfo cardSeCueSheetInfo = SysSound.GetCardSe();
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( cardSeCueSheetInfo.cueSheetName );

		//結果SE
		SysSound.CueSheetInfo resultSeCueSheetInfo = SysSound.GeResultSe();
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( resultSeCueSheetInfo.cueSheetName );
	}
}
