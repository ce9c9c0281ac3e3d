/*
 * Runs one lesson turn on the lesson screen. progressCommunication sends the step request and, on
 * success, stores the new hash and the entering character's position, then rebuilds the turn log
 * through logReset and responseLogAdd. responseLogAdd turns the step response into formatted text
 * lines in _multiLogList[_lessonLogCount] and, in the same order, numeric codes in
 * _logPerformanceList. logCreate writes one of those lines into a six-row memo.
 * logContentAnimation plays the gauge, dialog, drop or cut-in effect for the code at the same
 * index, which may set _eventSceneType or hold _logScrollStopFlag. charactorSlideIn shows the
 * entering character with a random balloon word and voice, and nextShortStory leaves for the story
 * screen using the ADV event data of the resume or step response.
 */
using Comm.Api;
using PrideRia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LessonMain : MonoBehaviour
{
#region Actions

	/// <summary>
	/// ADVイベント遷移イベント
	/// </summary>
	/// <param name="eventSceneType_">
	/// <c>1</c>通常のADVイベント
	/// <c>2</c>特別なイベント
	/// </param>
	private void nextShortStory( int eventSceneType_ )
	{
		// All three ids stay 0 when eventSceneType_ matches neither ADV type, and the packet is
		// still built and the screen still changes with those zeros.
		int programId = 0;
		int lessonId = 0;
		int episodeId = 0;

		// 通常のADVイベント遷移情報取得
		if( eventSceneType_ == (int)EventSceneNextType.kLessonAdv )
		{
			// 地続きか判断し、必要な値を代入
			if( AppScene<AppSceneLesson>.Instance.lessonReturnFlag )
			{
				// When lessonReturnFlag is set, the ids come from the resume response rather than
				// the step response; the special branch below makes the same choice.
				programId	= AppScene<AppSceneLesson>.Instance.LessonResume.body.lesson_adv_event_info.program_id;
				lessonId	= AppScene<AppSceneLesson>.Instance.LessonResume.body.lesson_adv_event_info.lesson_id;
				episodeId	= AppScene<AppSceneLesson>.Instance.LessonResume.body.lesson_adv_event_info.lesson_episode_id;
			}
			else
			{
				programId	= AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_adv_event_info.program_id;
				lessonId	= AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_adv_event_info.lesson_id;
				episodeId	= AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_adv_event_info.lesson_episode_id;
			}
		}
		// 特別なADVイベント遷移情報取得
		else if( eventSceneType_ == (int)EventSceneNextType.kSpecialLessonAdv )
		{
			// 地続きか判断し、必要な値を代入
			if( AppScene<AppSceneLesson>.Instance.lessonReturnFlag )
			{
				programId	= AppScene<AppSceneLesson>.Instance.LessonResume.body.special_lesson_adv_event_info.program_id;
				lessonId	= AppScene<AppSceneLesson>.Instance.LessonResume.body.special_lesson_adv_event_info.lesson_id;
				episodeId	= AppScene<AppSceneLesson>.Instance.LessonResume.body.special_lesson_adv_event_info.lesson_episode_id;
			}
			else
			{
				programId	= AppScene<AppSceneLesson>.Instance.LessonStep.body.special_lesson_adv_event_info.program_id;
				lessonId	= AppScene<AppSceneLesson>.Instance.LessonStep.body.special_lesson_adv_event_info.lesson_id;
				episodeId	= AppScene<AppSceneLesson>.Instance.LessonStep.body.special_lesson_adv_event_info.lesson_episode_id;
			}
		}

		// The packet names a Mini story and sets storyReturn to "lesson" for the story screen to
		// read.
		var EndLessonPacket = new KeyValuePair<string, object>[]
		{
			new KeyValuePair<string, object>( "storyType", ( int )AppSceneStory.StoryType.Mini ),
			new KeyValuePair<string, object>( "storyProgramId", programId ),
			new KeyValuePair<string, object>( "storyId", lessonId ),
			new KeyValuePair<string, object>( "storyEpisodeId", episodeId ),
			new KeyValuePair<string, object>( "storyReturn", "lesson" )
		};

		// Background music and any playing SE or voice are stopped before AppSceneManager.Next
		// switches to Story_Game.
		stopBGM();
		removeSeVoice();

		AppSceneManager.Next( AppScreen.ScreenType.Story_Game,EndLessonPacket );
	}
	/// <summary>
	/// 記録ログ消去整理
	/// </summary>
	private void logReset()
	{
		// Empties the six memo rows that logCreate fills.
		ctrlMemoLabelText01.text = string.Empty;
		ctrlMemoLabelText02.text = string.Empty;
		ctrlMemoLabelText03.text = string.Empty;
		ctrlMemoLabelText04.text = string.Empty;
		ctrlMemoLabelText05.text = string.Empty;
		ctrlMemoLabelText06.text = string.Empty;

		// Only the code list is cleared; _multiLogList keeps its earlier turn lists, and
		// responseLogAdd appends a new one.
		_logPerformanceList.Clear();

		_displayLogCount = 0;
	}
	/// <summary>
	/// レッスン通信中
	/// </summary>
	IEnumerator progressCommunication()
	{
		bool wait	= true;
		// The request carries the number of the lesson being run, one past _myRestLessonValue,
		// which lessonGaugeUp only increments once the character line of this turn is animated.
		int lessonCount	= _myRestLessonValue + 1;

		SysRequestLesson.Step( AppScene<AppSceneLesson>.Instance.programId, AppScene<AppSceneLesson>.Instance.lessonId, AppScene<AppSceneLesson>.Instance.hash, lessonCount, (enStatusCode statusCode2 ) =>
		{
			if ( statusCode2 != enStatusCode.OK )
			{
				// On failure the turn log is left untouched, _errorFlag is raised and a network
				// error dialog opens.
				_errorFlag = true;
				DialogNetworkError.OpenTop( statusCode2 );
			}
			else
			{
				// Stores the hash from this response so the next Step call sends it.
				AppScene<AppSceneLesson>.Instance.hash			= AppScene<AppSceneLesson>.Instance.LessonStep.body.hash;

				// position_no selects the character whose name, texture, words and voice are used
				// by responseLogAdd and charactorSlideIn.
				_sileInChrNumber								= AppScene<AppSceneLesson>.Instance.LessonStep.body.position_no;

				// The log is cleared before the new lines are built, so the codes in
				// _logPerformanceList start at index 0 for this turn.
				logReset();
				responseLogAdd();
			}
			// Cleared on both outcomes, so the loop below ends after either success or failure.
			wait = false;
		});
		
		// Yields one frame at a time until the callback clears wait.
		while ( wait )
		{
			yield return 0;
		}
	}
	/// <summary>
	/// ログ内容メンバー追加
	/// </summary>
	private void responseLogAdd()
	{
		// A fresh line list is appended to _multiLogList; every Add below writes to
		// _multiLogList[_lessonLogCount] and pairs it with one code in _logPerformanceList, the
		// order logContentAnimation relies on.
		List<string> addList = new List<string>();
		_multiLogList.Add(addList);

		string setString	= string.Empty;

		// 現在のレッスン数 終わり追加
		_multiLogList[_lessonLogCount].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1481 ), _myRestLessonValue + 1 ) );
		// Code 2 is matched by an empty case in logContentAnimation, so this first line is only
		// shown.
		_logPerformanceList.Add( 2 );

		// 'ｷｬﾗｸﾀｰ名'が... 終わり追加
		string charaName = string.Empty;
		// The name is found by position number. The unit-character loop runs after the partner
		// loop, so a unit match replaces a partner match, and with no match the name stays empty.
		for( int i = 0 ; i < partnerCount ; i++ )
		{
			if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].positionNumber )
			{
				charaName = AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].chrName;
			}
		}
		for( int i = 0 ; i < unitChrCount ; i++ )
		{
			if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].positionNumber )
			{
				charaName = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].chrName;
			}
		}

		switch ( AppScene<AppSceneLesson>.Instance.GetProgramType() )
		{
		case Sys.ProgramType.EventCamp:
			// In an EventCamp program, position 10 uses a different format string from every other
			// position.
			if ( _sileInChrNumber == 10 )
			{
				// ライバル
				_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 9772 ), charaName ) );
			}
			else
			{   // 通常キャラクター
				_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 1482 ), charaName ) );
			}
			break;
		default:
			_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 1482 ), charaName ) );
			break;
		}
		// This line's code is the one logContentAnimation answers with lessonGaugeUp.
		_logPerformanceList.Add( (int)PerformanceType.kChrLesson );

		// 'ﾊﾟｰﾄﾅｰ'与字 or '部隊キャラ' 与字 終わり追加
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point != 0 )
		{
			// Whether the character counts as a partner is decided by the same position match
			// against the partner list only; anything else is logged as a unit character.
			bool partnerFlag = false;

			for( int i = 0 ; i < partnerCount ; i++ )
			{
				if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].positionNumber )
				{
					partnerFlag = true;
				}
			}

			if ( partnerFlag )
			{   // パートナーキャラのパフォーマンスログメッセージ
				_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1484 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point ) );
				_logPerformanceList.Add( (int)PerformanceType.kFriendship );

				// The bonus friendship line is added only after the base add_point line, so its
				// gauge animation follows the base one.
				if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh != 0 )
				{   // パートナーキャラの絆上昇ログメッセージ
					_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 1498 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh ) );
					_logPerformanceList.Add ( ( int ) PerformanceType.kActorsHighFriendship );
				}

				// ライブ衣装で振り返る
				if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_adv_flag == 1 )
				{
					// Only in the partner branch, and only when lesson_adv_flag is 1, may a
					// threshold message be added right after the friendship lines.
					lessonAdvFlagCrosenessValue();
				}
			}
			else
			{   // 部隊キャラのパフォーマンスログメッセージ
				_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1483 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point ) );
				_logPerformanceList.Add( (int)PerformanceType.kUnitFriendship );

				if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh != 0 )
				{   // 部隊キャラの絆上昇ログメッセージ
					_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 1497 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh ) );
					_logPerformanceList.Add ( ( int ) PerformanceType.kActorsHighUnitFriendship );
				}
			}
		}

		// 'EXP' 与字 終わり追加
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp != 0 )
		{
			// The EXP lines, the boost line and the rank lines are all inside the add_player_exp
			// check, so a turn with no EXP gain reports no rank change.
			_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1485 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp ) );
			_logPerformanceList.Add( (int)PerformanceType.kExp );

			if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_actorshigh != 0 )
			{	// 絆上昇時プラスログメッセージ
				_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 1499 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_actorshigh ) );
				_logPerformanceList.Add ( ( int ) PerformanceType.kActorsHighExp );
			}

			// The boost amount is nullable; null and 0 both skip the line, and logContentAnimation
			// casts it to int when the line is animated.
			if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_boost_card != null )
			{
				if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_boost_card != 0 )
				{   // ブーストカードログメッセージ
					_multiLogList [ _lessonLogCount ].Add ( string.Format ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 9349 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_boost_card ) );
					_logPerformanceList.Add ( ( int ) PerformanceType.kPlayerExpBoost );
				}
			}

			// 'ランク'上昇 メッセージ
			if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.rank_up_flag == ( int ) SysDef.TrueFalse.True )
			{
				// A normal rank-up takes priority; the loop rank-up line is added only when
				// rank_up_flag is not set.
				_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1487 ) );
				_logPerformanceList.Add( (int)PerformanceType.kRankUp );
			}
			else if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.loop_rank_up_flag == ( int ) SysDef.TrueFalse.True )
			{
				_multiLogList [ _lessonLogCount ].Add ( FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.LessonMain, 7084 ) );
				_logPerformanceList.Add ( ( int ) PerformanceType.kRankLimit );
			}
		}

		// 'アイテム' ドロップログ
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.drop_item_flag == ( int ) SysDef.TrueFalse.True )
		{
			_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1489 ) );
			_logPerformanceList.Add( (int)PerformanceType.kItemDrop );

			// The drop icon's sprite name is passed through endStringRemove with 1 for an item. A
			// card drop below does the same with 2, so when both flags are set the card version is
			// what remains.
			setString = endStringRemove( ctrlDropIcon.GetComponent< UISprite >().spriteName, 1 );
			ctrlDropIcon.GetComponent<UISprite>().spriteName = setString;
		}

		// 'カード' ドロップログ
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.drop_card_flag == ( int ) SysDef.TrueFalse.True )
		{
			_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1488 ) );
			_logPerformanceList.Add( (int)PerformanceType.kNewMember );

			setString = endStringRemove( ctrlDropIcon.GetComponent< UISprite >().spriteName, 2 );
			ctrlDropIcon.GetComponent<UISprite>().spriteName = setString;
		}

		// With a tension gain, the gain is logged, plus the fever-start line if actorshigh_flag is
		// set. With no gain, a remaining count is logged, or, when that count is 0 and bonus EXP
		// was given, the continuing line.
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_tension != 0 )
		{
			// 'テンション' 加算ログ
			_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1490 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.add_tension ) );
			_logPerformanceList.Add( (int)PerformanceType.kTension );

			// 絆ハイ時メッセージ
			if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.actorshigh_flag == ( int ) SysDef.TrueFalse.True )
			{
				_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1491 ) );
				_logPerformanceList.Add( (int)PerformanceType.kFeverStart );
			}
		}
		else
		{
			// 残絆メッセージ
			if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.remaining_actorshigh != 0 )
			{
				_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1492 ), AppScene<AppSceneLesson>.Instance.LessonStep.body.remaining_actorshigh ) );
				_logPerformanceList.Add( (int)PerformanceType.kFeverCount );
			}
			// 絆ハイ継続中時メッセージ
			else if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_actorshigh >= 1 )
			{
				_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1493 ) );
				_logPerformanceList.Add( (int)PerformanceType.kFeverEnd );
			}
		}
		
		// 'パフォーマンスタイム'メッセージ
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.performance_flag == (int)SysDef.TrueFalse.True )
		{
			// The performance, etude and outing lines share one fixed string and differ only in
			// the code that picks their cut-in.
			_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 3890 ) );
			_logPerformanceList.Add( (int)PerformanceType.kEventPerformance );
		}

		//'エチュード'メッセージ
		if( AppScene<AppSceneLesson>.Instance.LessonStep.body.etude_flag == (int)SysDef.TrueFalse.True )
		{
			_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 3890 ) );
			_logPerformanceList.Add( (int)PerformanceType.kEventEtude );
		}

		//'たまにはこっちも'メッセージ
		if( AppScene<AppSceneLesson>.Instance.LessonStep.body.outing_flag == (int)SysDef.TrueFalse.True )
		{
			_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 3890 ) );
			_logPerformanceList.Add( (int)PerformanceType.kEventOuting );
		}

		//'現在のレッスン数 メッセージ'
		_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1494 ), _myRestLessonValue + 1 ) );
		// Every turn ends with the lesson count line, whatever the response held.
		_logPerformanceList.Add( (int)PerformanceType.kLessonCount );

		//'レッスン終了メッセージ'
		if ( _myRestLessonValue + 1 >= _lessonEndValue )
		{
			// Added when this lesson's number reaches _lessonEndValue; for example, with
			// _lessonEndValue 10 and _myRestLessonValue 9, 9 + 1 >= 10 adds it.
			_multiLogList[ _lessonLogCount ].Add( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1495 ) );
			_logPerformanceList.Add( (int)PerformanceType.kLessonEnd );
		}
	}
	/// <summary>
	/// ライブ衣装で振り返る絆上昇マスメッセージ表示
	/// </summary>
	private void lessonAdvFlagCrosenessValue()
	{
		// Sums add_point and add_point_actorshigh; skipping zeros leaves the sum unchanged.
		int totalCroseness	= 0;
		int crosenessValue	= 0;

		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point != 0 )
		{
			totalCroseness += AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point;
		}

		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh != 0 )
		{
			totalCroseness += AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh;
		}

		// Reports the first of 30, 60 and 100 that the value at _crosenessList[0] crosses with
		// this gain. Starting from 25 with a gain of 40 the total is 65, so 30 is chosen even
		// though 60 is also passed, and at most one message is added.
		if ( _crosenessList[ 0 ] < 30 && _crosenessList[ 0 ] + totalCroseness >= 30 )
		{
			crosenessValue = 30;
		}
		else if ( _crosenessList[ 0 ] < 60 && _crosenessList[ 0 ] + totalCroseness >= 60 )
		{
			crosenessValue = 60;
		}
		else if ( _crosenessList[ 0 ] < 100 && _crosenessList[ 0 ] + totalCroseness >= 100 )
		{
			crosenessValue = 100;
		}

		// 0 means no threshold was crossed, so no message and no code are added.
		if ( crosenessValue != 0 )
		{
			//'ライブ衣装で振り返る'メッセージ
			_multiLogList[ _lessonLogCount ].Add( string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1486 ), crosenessValue ) );
			_logPerformanceList.Add( (int)PerformanceType.kFriendshipComplete );
		}

	}

#region アニメーション
	/// <summary>
	/// キャラクター入室演出
	/// </summary>
	IEnumerator charactorSlideIn()
	{
		bool wait = true;

		AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson06"); // キャラクター入室SE再生

		// キャラクター画像差し替え
		Texture LessonChrtexture = null;
		
		// Texture and m_partnerFlag come from the last matching entry, with unit characters
		// checked after partners; with no match the texture is null and m_partnerFlag keeps its
		// earlier value.
		for( int i = 0 ; i < partnerCount ; i++ )
		{
			if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].positionNumber )
			{
				LessonChrtexture = AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].texture;
				m_partnerFlag = true;
			}
		}

		for( int i = 0 ; i < unitChrCount ; i++ )
		{
			if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].positionNumber )
			{
				LessonChrtexture = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].texture;
				m_partnerFlag = false;
			}
		}

		// The texture is set before the In animation starts.
		LessonChr.instance.lessonChr.GetComponent<SpriteTexture>().Texture = LessonChrtexture;

		// キャラクター入室演出 開始
		AnimatorHelper.Get( AppScene<AppSceneLesson>.Instance.lessonChr ).Play( "In", (GameObject go) => 
		{
			// パートナー色設定
			if ( m_partnerFlag )
			{
				// After the In animation ends, the balloon sprite and text colour index are
				// switched: endStringRemove with 1 and colour index 0 for a partner, with 2 and
				// index 1 for a unit character.
				ctrlBallonBaseColor.spriteName = endStringRemove( ctrlBallonBaseColor.spriteName, 1 );
				ctrlBallonLabelTextColor.ApplyColorIndex = 0;
			}
			// 部隊キャラ色設定
			else
			{
				ctrlBallonBaseColor.spriteName = endStringRemove( ctrlBallonBaseColor.spriteName, 2 );
				ctrlBallonLabelTextColor.ApplyColorIndex = 1;
			}

			int wordLength = 0;
			string[] checkList = null;

			// random.Next(wordLength) returns 0 to wordLength - 1, so any entry of slideInWord can
			// be chosen.
			System.Random random = new System.Random();

			// 入室する人によって言葉リストを変える
			for( int i = 0 ; i < partnerCount ; i++ )
			{
				if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].positionNumber )
				{
					wordLength									= AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].slideInWord.Length;
					checkList									= AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].slideInWord;
					ctrlBallonLabelText.text					= AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].slideInWord[ random.Next( wordLength ) ];
				}
			}

			for( int i = 0 ; i < unitChrCount ; i++ )
			{
				if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].positionNumber )
				{
					wordLength									= AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].slideInWord.Length;
					checkList									= AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].slideInWord;
					ctrlBallonLabelText.text					= AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].slideInWord[ random.Next( wordLength ) ];
				}
			}

			// If the drawn word is empty, the loop keeps drawing from the same list until a
			// non-empty word comes up.
			if( ctrlBallonLabelText.text == string.Empty )
			{
				string oldWord = string.Empty;

				while( ctrlBallonLabelText.text == oldWord )
				{
					ctrlBallonLabelText.text = checkList[ random.Next( wordLength ) ];
				}
			}

			// 吹き出しアニメーション
			AnimatorHelper.Get( ctrlBallonAnimation ).Play( "In", (GameObject go2) => 
			{
				// Clearing wait here lets the coroutine finish once the balloon In animation has
				// ended.
				_ballonAnimationFlag	= true;
				wait					= false;

				// Range with int bounds excludes the upper bound, so textNumber is 0, 1 or 2 and
				// the cue becomes lesson01, lesson02 or lesson03.
				int textNumber			= UnityEngine.Random.Range( 0 , 3 );

				string setCueName		= "lesson0";
				switch ( textNumber )
				{
				case 0:
					setCueName += "1";
					break;
				case 1:
					setCueName += "2";
					break;
				case 2:
					setCueName += "3";
					break;
				}

				// Only the first matching entry of each list plays the cue, and an entry without a
				// cue sheet stays silent; a position present in both lists would play twice.
				for( int i = 0 ; i < partnerCount ; i++ )
				{
					if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].positionNumber )
					{
						if( AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].appCueSheet != null )
						{
							AppScene<AppSceneLesson>.Instance.partnerSpriteDecalList[ i ].appCueSheet.playVoice( setCueName ); // パートナーキャラ発言時再生
						}
						break;
					}
				}

				for( int i = 0 ; i < unitChrCount ; i++ )
				{
					if( _sileInChrNumber == AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].positionNumber )
					{
						if( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].appCueSheet != null )
						{
							AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ i ].appCueSheet.playVoice( setCueName ); // 部隊キャラ発言時再生
						}
						break;
					}
				}
			});
		});

		// Waits frame by frame for the balloon callback, then yields once more.
		while( wait )
		{
			yield return null;
		}
		yield return 0;
	}
	/// <summary>
	/// ログ一行作成
	/// </summary>
	IEnumerator logCreate( int count_ )
	{
		// The line index picks the row; for example, count_ 7 gives 7 % 6 = 1 and fills the second
		// label.
		int textNumber = count_ % 6;
		switch ( textNumber )
		{
		case 0:
			// 6行メッセージを表示したら一番前をリセットして表示する
			if ( count_ >= 6 )
			{
				// On indices 6, 12 and so on the page turns: all six rows are cleared and 0.4
				// seconds pass before the first row shows the new line. Index 0 writes at once.
				ctrlMemoLabelText01.text = string.Empty;
				ctrlMemoLabelText02.text = string.Empty;
				ctrlMemoLabelText03.text = string.Empty;
				ctrlMemoLabelText04.text = string.Empty;
				ctrlMemoLabelText05.text = string.Empty;
				ctrlMemoLabelText06.text = string.Empty;

				yield return new WaitForSeconds( 0.4f );
			}

			// count_ must be a valid index into this turn's line list.
			ctrlMemoLabelText01.text = _multiLogList[ _lessonLogCount ][ count_ ];

			break;

		case 1:
			ctrlMemoLabelText02.text = _multiLogList[ _lessonLogCount ][ count_ ];

			break;

		case 2:
			ctrlMemoLabelText03.text = _multiLogList[ _lessonLogCount ][ count_ ];

			break;

		case 3:
			ctrlMemoLabelText04.text = _multiLogList[ _lessonLogCount ][ count_ ];

			break;

		case 4:
			ctrlMemoLabelText05.text = _multiLogList[ _lessonLogCount ][ count_ ];

			break;

		case 5:
			ctrlMemoLabelText06.text = _multiLogList[ _lessonLogCount ][ count_ ];

			break;

		// Reached only for a negative count_, whose remainder is negative; no row changes, but the
		// SE still plays.
		default:

			break;
		}

		AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson12"); // ログSE再生

		yield return 0;
	}
	/// <summary>
	/// ログ毎ページアニメーション
	/// </summary>
	/// <param name="count_">カウント数</param>
	private void logContentAnimation( int count_ )
	{
		// The codes here are the PerformanceType values added by responseLogAdd at the same
		// index; code 1 is that method's Chara line, which also advances the lesson counter.
		switch (_logPerformanceList[count_])
		{
		// Advances the lesson counter. On a special ADV turn it also shows the pop with its sprite
		// reset and records the special ADV transition in _eventSceneType.
		case 1:  // 'レッスン終了'&'キャラクター名'
			lessonGaugeUp();

			// 特別なADVイベント時,吹き出し出現
			if (AppScene<AppSceneLesson>.Instance.LessonStep.body.special_lesson_adv_flag == (int)SysDef.TrueFalse.True)
			{
				// 吹き出し表情初期化
				ctrlPopBase.spriteName = "Pop02";
				AnimatorHelper.Get(ctrlPop).Play("In");

				// 遷移イベント
				_eventSceneType = (int)EventSceneNextType.kSpecialLessonAdv;
			}

			break;

		case 2:  // 'レッスン終了'
			break;

		case 3:  // 'EXP'
			expGaugeUp( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp );

			break;

		case 4:  // 'EXP(絆ハイ時)'
			expGaugeUp( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_actorshigh );

			break;

		case 5:  // 'ブースト'
			expGaugeUp( ( int ) AppScene<AppSceneLesson>.Instance.LessonStep.body.add_player_exp_boost_card );

			break;

		case 8:  // '調子'
			tensionGaugeUp();

			break;

		case 9:  // '絆'
			crosenessGaugeUp( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point );

			break;

		case 12:  // '絆(絆ハイ時)'
			crosenessGaugeUp( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_point_actorshigh );

			break;

		case 10:  // 'ライブ衣装で振り返る'
			// Shows the pop, records the ADV transition and holds _logScrollStopFlag until the
			// reward dialog is closed.
			AnimatorHelper.Get( ctrlPop ).Play("In");

			// 遷移イベント
			_eventSceneType		= ( int )EventSceneNextType.kLessonAdv;

			// 記録ログスクロールストップ
			_logScrollStopFlag	= true;

			_appDialog = UIDialogManager.Create(
				UIDialog.Window.Small,
				UIDialog.Icon.Reward,
				FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 1853 ),
				"Prefab/UI/Dialog/DialogContS_Reward",
				UIDialog.Button.S_Po,
				FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 919 ),
				(GameObjectDelegate)( (GameObject obj ) =>
				{
					// The dialog's button plays its Out animation, then clears the scroll stop
					// flag and destroys the dialog object.
					_appDialog.Out((GameObjectDelegate)( (GameObject obj_2 ) =>
					{
						_logScrollStopFlag = false;
						Destroy( _appDialog.gameObject );
					}),null);
				}),
				App.UI.Front,
				"Lesson"
			);
			_appDialog.In((GameObjectDelegate)( (GameObject obj ) =>
			{
			}),null);

			// rewardCount stays 0 when lesson_learning or item_event_info is null; otherwise only
			// the num of the last item_event_info entry is shown.
			int rewardCount = 0;
			
			if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_learning != null )
			{
				if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_learning.item_event_info != null ) // 追加点がもしかしたら出ないかもしれない
				{
					int listCount = AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_learning.item_event_info.Length;

					rewardCount	+= AppScene<AppSceneLesson>.Instance.LessonStep.body.lesson_learning.item_event_info[ listCount - 1 ].num;
				}
			}

			// The label joins two fixed strings with colour tags, the second formatted with
			// rewardCount.
			_appDialog.ui.GetComponent<UIDialogRewardItem>().labelItem.text		= "[323232FF]" + FixedStringManager.Instance.GetString ( FixedStringAppCategory.ID.Cmn, 1476 ) + "[FF0099FF]" + string.Format( FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 894 ), rewardCount );
			_appDialog.ui.GetComponent<UIDialogRewardItem>().textureItem.mainTexture  = AppResourceManager.Load< Texture >( "Img/Item01/Item01_001.png", "Lesson" );

			break;

		case 15:  // 'カードドロップ'
			AnimatorHelper.Get(ctrlDrop).Play("In");
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson03"); // ドロップSE再生

			// Card drops record drop_card_count and item drops below record drop_item_count; both
			// raise _itemDropFlag.
			_dropCardCount		= AppScene<AppSceneLesson>.Instance.LessonStep.body.drop_card_count;
			_itemDropFlag		= true;

			break;

		case 6:  // 'ランクアップ'

			// The status is refreshed first so player_rank holds the new rank; the dialog shows
			// the change from _playerRank to it, along with the unlock flags and the rank-up
			// items.
			MonoSingleton<AppUser>.Instance.RefreshStatus();

			// 通常のランクアップ

			_rankUpDialog = UIDialogManager.CreateRankUp( "Lesson" );
			_rankUpDialog.In( () => _logScrollStopFlag = false, _playerRank, SysUser.Instance.u_status.player_rank, AppScene<AppSceneLesson>.Instance.LessonStep.body.rank_up_event_info.story_open_flag, AppScene<AppSceneLesson>.Instance.LessonStep.body.rank_up_event_info.program_open_flag, AppScene<AppSceneLesson>.Instance.LessonStep.body.rank_up_event_info.spot_open_flag, AppScene<AppSceneLesson>.Instance.LessonStep.body.rank_up_event_info.friend_open_flag, AppScene<AppSceneLesson>.Instance.LessonStep.body.rank_up.item_event_info, null );
			
			headerNumListTexChange( _rankNumObjList, SysUser.Instance.u_status.player_rank, ctrlNumRank );
			// Scrolling stays stopped until the dialog's callback clears the flag.
			_logScrollStopFlag		= true;

			break;

		case 7:  // 'ランクアップ' Limit専用

			// ランク上限アクセス時.
			_rankUpDialog = UIDialogManager.CreateRankUp( "Lesson" );
			// At the rank limit, the limit dialog is shown instead and clears the flag the same
			// way.
			_rankUpDialog.InLimit( () => _logScrollStopFlag = false );

			_logScrollStopFlag		= true;

			break;

		case 14:  // 'アイテムドロップ'
			AnimatorHelper.Get(ctrlDrop).Play("In");
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson03"); // ドロップSE再生

			_dropItemCount		= AppScene<AppSceneLesson>.Instance.LessonStep.body.drop_item_count;
			_itemDropFlag		= true;

			break;

		case 16:  // '調子カットイン'
			AnimatorHelper.Get(ctrlCutinAnimation).Play("Cutin_InOut");
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson01"); // カットインSE再生

			break;

		case 17:  // '残調整'
			tensionGaugeSub();

			break;

		case 18:  // '残調整'
			tensionGaugeSub();

			break;

		case 19:  // 'パフォーマンス報酬'
			// Each cut-in case records its own transition type in _eventSceneType and plays its
			// cut-in with the same SE.
			_eventSceneType		= ( int )EventSceneNextType.kPerformance;
			AnimatorHelper.Get( AppScene<AppSceneLesson>.Instance.lessonMainEvCutin.GetComponent< LessonEvCutin >().ctrlCutin ).Play( "Cutin_In" );
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson13"); // カットインSE再生

			break;

		case 20:  // 'エチュードの成果'
			_eventSceneType		= ( int )EventSceneNextType.kEtude;
			AnimatorHelper.Get( AppScene<AppSceneLesson>.Instance.lessonMainEtudeCutin.GetComponent< LessonEtudeCutin >().ctrlCutin ).Play( "Cutin_In" );
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson13"); // カットインSE再生

			break;

		case 21:  // 'たまにはこっちも'
			_eventSceneType		= ( int )EventSceneNextType.kOuting;
			AnimatorHelper.Get( AppScene<AppSceneLesson>.Instance.lessonMainOutingCutin.GetComponent< LessonOutingCutin >().ctrlCutin ).Play( "Cutin_In" );
			AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson13"); // カットインSE再生

			break;

		case 22:  // 'レッスン終了'

			break;

		default:
			break;
		}
	}
#endregion
#region エフェクト
	/// <summary>
	/// レッスン数ゲージアップ(演出)
	/// </summary>
	private void lessonGaugeUp()
	{
		// _myRestLessonValue counts lessons done, and the header shows _lessonEndValue minus it;
		// with an end value of 10 and the count going from 3 to 4, 6 is shown.
		_myRestLessonValue++;
		headerNumListTexChange( _lessonNumObjList, ( _lessonEndValue - _myRestLessonValue ), ctrlNumLesson );
		
		AnimatorHelper.Get( ctrlNumLesson ).Play( "On" );
	}
	/// <summary>
	/// exp数ゲージアップ(演出)
	/// </summary>
	/// <param name="addValue_">加算値</param>
	private void expGaugeUp( int addValue_ )
	{
		float fillAmount = 0f;
		int numberValue = 0;
		
		// The user status is refreshed before the fill is read.
		MonoSingleton<AppUser>.Instance.RefreshStatus();
		if ( SysUser.NeedEXP != 0 )
		{
			int beforeRank	= SysUser.Instance.u_status.player_rank;

			// ExpFillAmount is turned into a truncated percentage; at 100 or more one full bar is
			// removed, so 1.25 gives 125, then a fill of 0.25 and a number of 25.
			fillAmount		= SysUser.ExpFillAmount;
			numberValue		= ( int ) ( fillAmount * 100 );
			
			if ( numberValue >= 100 )
			{
				fillAmount--;
				numberValue -= 100;
				MonoSingleton<AppUser>.Instance.RefreshStatus();
			}
		}

		// When the refreshed status needs no EXP, the gauge and the number are both zeroed.
		if ( SysUser.NeedEXP == 0 )
		{
			fillAmount		= 0;
			numberValue		= 0;
		}

		ctrlInfoCtrlExpGauge.GetComponent< UISprite >().fillAmount = fillAmount;

		// 0以外なら表示
		if ( numberValue != 0 )
		{
			ctrlInfoCtrlExpGauge.SetActive( true );
		}
		else
		{
			ctrlInfoCtrlExpGauge.SetActive( false );
		}
		
		headerNumListTexChange( _expNumObjList, numberValue, ctrlNumExp );
		
		ctrlInfoCtrlExpGauge.SetActive( true );
	}
	/// <summary>
	/// 調子ゲージアップ(演出)
	/// </summary>
	private void tensionGaugeUp()
	{
		// Nothing happens without a tension gain.
		if ( AppScene<AppSceneLesson>.Instance.LessonStep.body.add_tension != 0 )
		{
			// The new value is capped at 100 and then stored over _myTensionValue.
			int mojiretu			= _myTensionValue + AppScene<AppSceneLesson>.Instance.LessonStep.body.add_tension;

			// 100超えを100に戻す
			if ( mojiretu > 100 )
			{
				mojiretu		= 100;
			}

			// この時点の調子メータ値を１０で割った端数を求める
			int wari = _myTensionValue;

			// For a non-negative value, wari becomes the ones digit of the current value, and
			// nextValue counts the tens boundaries the gain crosses. From 37 with a gain of 15,
			// wari is 7 and (7 + 15) / 10 = 2 is passed to tensionGaugeAnimation.
			for ( ; wari >= 10; wari -= 10 ) { }

			// 端数+加算点が１０を超えるか、ちょうど１０ならangleDataを＋１
			int nextValue	= ( wari + AppScene<AppSceneLesson>.Instance.LessonStep.body.add_tension ) / 10;

			// netから受け取った調子メーターに上塗り
			_myTensionValue	= mojiretu;

			// 調子メーターのアニメーション開始
			StartCoroutine( tensionGaugeAnimation( nextValue, false ) );
		}
	}
#endregion
#endregion
}
