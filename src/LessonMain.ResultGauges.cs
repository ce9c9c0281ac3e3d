/*
 * Animates the lesson result gauges for up to five units, chosen by number_, each tied to one
 * result belt. expGaugeUp turns experience into a fill ratio on each call. It adds pending levels
 * to _unitNextAddLevel and plays a level-up effect guarded by _unitLevelUpFlag, while a skip call
 * counts every level in one pass. crossenesGaugeUpCall is a coroutine that raises closeness one
 * point per frame through crossenesGaugeUp, jumps to the final value once _tapFlag is set, and
 * then sets _crossnesGaugeUpEndFlag. crossenesGaugeUp redraws the closeness gauges and labels and
 * raises _crossnesGaugeUpFlag when a 100, 200 or 300 step is crossed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PrideRia;

/// <summary>
/// 授業：メインクラスです。
/// </summary>
public partial class LessonMain : MonoBehaviour
{
	/// <summary>
	/// 経験値上昇用の処理です。
	/// </summary>
	/// <param name="obj_">オブジェクトです。</param>
	/// <param name="number_">番号です。</param>
	/// <param name="addValue_">加算値です。</param>
	/// <param name="nextLevelExp_">レベル用経験値です。</param>
	/// <param name="nextBaseExp_">加算量用経験値です。</param>
	/// <param name="skipFlag_"> スキップフラグです。初期値はfalseです。</param>
	private void expGaugeUp( GameObject obj_ , int number_ , uint addValue_ , uint nextLevelExp_ , uint nextBaseExp_ , bool skipFlag_ = false )
	{
		// 経験値MAXじゃなかったら
		if( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel + _unitNextAddLevel[number_] < SysMaster.GetCardMaxLevel( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].cardID ) )
		{
			// 割合をだす
			float ratio = ( float )( nextLevelExp_ + addValue_ ) / ( float )nextBaseExp_;

			// スキップフラグが立っていたら
			if( skipFlag_ == true )
			{
				// 割合をだす
				ratio = ( float )( nextLevelExp_ + addValue_ ) / ( float )nextBaseExp_;
				// レベルアップ用変数(スキップ)

				int levelup = 0;

				// 割合が1以上だったら
				while( ratio >= 1 && AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel + levelup < SysMaster.GetCardMaxLevel( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].cardID ) )
				{
					// まだレベルアップ演出を出していなかったら
					if( _unitLevelUpFlag[ number_ ] == false )
					{
						// Slot numbers map to belts out of order: 0 to Belt03, 1 to Belt02, 2 to
						// Belt04, 3 to Belt01 and 4 to Belt05, and the closeness gauges in
						// crossenesGaugeUp use the same mapping.
						switch( number_ )
						{
						case 0:
							// レベルアップ演出
							AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt03CtrlLevelUpAnimation ).Play( "In" );
							break;
						case 1:
							// レベルアップ演出
							AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt02CtrlLevelUpAnimation ).Play( "In" );
							break;
						case 2:
							// レベルアップ演出
							AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt04CtrlLevelUpAnimation ).Play( "In" );
							break;
						case 3:
							// レベルアップ演出
							AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt01CtrlLevelUpAnimation ).Play( "In" );
							break;
						case 4:
							// レベルアップ演出
							AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt05CtrlLevelUpAnimation ).Play( "In" );
							break;
						}
						// Setting the flag here keeps the effect and its sound to one play per
						// unit, even when this loop counts several levels.
						_unitLevelUpFlag[ number_ ] = true;
						AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson03" );
					}
					// 割合を1減らす
					ratio--;
					// Example: nextLevelExp_ 80, addValue_ 250 and nextBaseExp_ 100 give ratio
					// 3.3, and with room below the max level the loop runs three times, leaving
					// levelup 3 and ratio 0.3 for the gauge. For a unit two levels below max the
					// cap stops it at levelup 2 with ratio 1.3, and the max check below then fills
					// the level gauge.
					levelup++;
				}

				// レベルが上がっていたら
				if( levelup != 0 )
				{
					// The skip counts its levels from chrLevel, so they replace any level the
					// animated path already added.
					_unitNextAddLevel[ number_ ] = levelup;
					var levelInfo = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 2696 );
					// The label shows the starting level and the level reached after the skip.
					string level_Info = string.Format( levelInfo , AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel , AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel + levelup );
					_ctrlLevelLabelLevelNum[ number_ ].GetComponent<UILabel>().text = level_Info;
				}
			}
			else if( ratio >= 1 )
			{
				// １レベル情報を仮表示
				var levelInfo = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.LessonMain, 2696 );
				// Unlike the skip branch, this label uses _unitNextAddLevel before the increment
				// below, so it shows only the levels added on earlier calls.
				string level_Info = string.Format( levelInfo , AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel , AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel + _unitNextAddLevel[ number_ ] );
				_ctrlLevelLabelLevelNum[ number_ ].GetComponent<UILabel>().text = level_Info;
				// Only one level's worth is taken off per call, so a ratio of 2.3 leaves 1.3. Once
				// the flag is set, later calls no longer raise _unitNextAddLevel.
				ratio--;

				// まだレベルアップ演出を出していなかったら
				if( _unitLevelUpFlag[ number_ ] == false )
				{
					// 1上げよう
					_unitNextAddLevel[ number_ ]++;

					// Same slot-to-belt mapping as in the skip branch.
					switch( number_ )
					{
					case 0:
						// レベルアップ演出
						AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt03CtrlLevelUpAnimation ).Play( "In" );
						break;
					case 1:
						// レベルアップ演出
						AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt02CtrlLevelUpAnimation ).Play( "In" );
						break;
					case 2:
						// レベルアップ演出
						AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt04CtrlLevelUpAnimation ).Play( "In" );
						break;
					case 3:
						// レベルアップ演出
						AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt01CtrlLevelUpAnimation ).Play( "In" );
						break;
					case 4:
						// レベルアップ演出
						AnimatorHelper.Get( LessonResult.instance.ctrlCheBelt05CtrlLevelUpAnimation ).Play( "In" );
						break;
					}
					_unitLevelUpFlag[ number_ ] = true;
					// As in the skip branch, this sound sits inside the flag check, so it plays
					// only once.
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson03" );
				}
			}

			// ゲージを設定する
			obj_.GetComponent<UISprite>().fillAmount = ratio;

			// MAXになったら
			if( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].chrLevel + _unitNextAddLevel[ number_ ] == SysMaster.GetCardMaxLevel( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].cardID ) )
			{
				// Equality is enough here because the outer check, the single increment and the
				// capped skip loop never take the level past the card's max.
				_ctrlLevelLabelSMax[ number_ ].SetActive( true );
				_ctrlLevelGauge[ number_ ].GetComponent<UISprite>().fillAmount = 1;
			}
		}
	}

	/// <summary>
	/// クロスネスゲージの上昇用IEnumerator
	/// </summary>
	/// <returns>呼び出し先へ返す値</returns>
	/// <param name="number_">番号です。</param>
	/// <param name="addValue_">加算値です。</param>
	private IEnumerator crossenesGaugeUpCall( int number_ , int addValue_ )
	{
		// 現在の親密度を取得
		int intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].crosenessValue;

		// 親密度の上限値を1時間用
		int intimacyMax = SysMaster.GetIntimacyMax_01( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ number_ ].cardID );

		// MAXになるまでの加算値
		int maxAddValue = 1;

		// 加算値に達するまでまわす
		while( addValue_ >= maxAddValue )
		{
			// 親密度の上限値より大きくなったら休止 
			if( intimacyMax < intimacy + maxAddValue )
			{
				// Stops before any step that would pass the cap, so the shown value never exceeds
				// intimacyMax. With intimacy 295, max 300 and addValue_ 10, steps 1 to 5 show 296
				// to 300 and step 6 ends the loop.
				break;
			}
			// クロスネスゲージ上昇
			crossenesGaugeUp( number_ , maxAddValue , false );

			// MAXになるまでの加算値
			maxAddValue++;

			// タップしたら まとめて加算して休止
			if( _tapFlag == true )
			{
				//	現在加算されている なおかつ 親密度の上限値より大きくなる直前までの数値
				int intimacyMaxAddNum = 0;

				// MAXになるまでの加算値分処理をまわしていく
				for(  ; addValue_ > intimacyMaxAddNum ; intimacyMaxAddNum++ )
				{
					// 現在加算されている なおかつ 親密度の上限値より大きくなる直前だったら
					if( intimacyMax <= intimacy + intimacyMaxAddNum )
					{
						// The loop leaves the smaller of addValue_ and intimacyMax minus intimacy,
						// or 0 when closeness is already at the cap. With intimacy 95, max 300 and
						// addValue_ 10 it gives 10, so the gauge jumps straight to 105.
						break;
					}
				}

				// クロスネスゲージ上昇（スキップする時は最後の値を見て処理をまわす）
				crossenesGaugeUp( number_ , intimacyMaxAddNum , true );
				// The final call passes true, so crossing a step still shows the info label but
				// plays no sound, and the loop ends without waiting another frame.
				break;
			}

			// Waits one frame, so the gauge rises one point per frame and a tap is seen on the
			// next pass.
			yield return 0;
		}
		// Every exit path reaches this line, including an addValue_ of 0 or less, where the loop
		// never runs.
		_crossnesGaugeUpEndFlag[ number_ ] = true;
	}

	/// <summary>
	/// クロスネスゲージの上昇した上限値が達したら演出が出る必要があるので
	/// 演出を出さない条件を決めて実行します。
	/// </summary>
	/// <param name="number_">番号です。</param>
	/// <param name="addValue_">加算値です。</param>
	/// <param name="skipFlag_">スキップフラグです。</param>
	private void crossenesGaugeUp( int number_ , int addValue_ , bool skipFlag_ = false )
	{
		int intimacy = 0;
		int intimacyMax = 0;
		// intimacyNext is intimacy plus addValue_. The switch hands it to SysUser.SetIntimacy
		// before the cap check below clamps it.
		int intimacyNext = 0;
		// 番号が一致した場所に所持している親密度情報を代入していく
		switch( number_ )
		{
			// 番号3だったら
		case 3:
			// 現在の親密度を取得
			intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].crosenessValue;

			// 親密度の上限値を1時間用
			intimacyMax = SysMaster.GetIntimacyMax_01( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ number_ ].cardID );

			// 親密度を取得してから算出する
			intimacyNext = intimacy + addValue_;

			// クロスネスゲージ
			SysUser.SetIntimacy( intimacyNext , intimacyMax , LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt01CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>() , false );
			break;
			// 番号1だったら
		case 1:
			// 現在の親密度を取得
			intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].crosenessValue;

			// 親密度の上限値を1時間用
			intimacyMax = SysMaster.GetIntimacyMax_01( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ number_ ].cardID );

			// 親密度を取得してから算出する
			intimacyNext = intimacy + addValue_;

			// クロスネスゲージ
			SysUser.SetIntimacy( intimacyNext , intimacyMax , LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt02CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>() , false );
			break;
			// 番号0だったら
		case 0:
			// 現在の親密度を取得
			intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].crosenessValue;

			// 親密度の上限値を1時間用
			intimacyMax = SysMaster.GetIntimacyMax_01( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ number_ ].cardID );

			// 親密度を取得してから算出する
			intimacyNext = intimacy + addValue_;

			// クロスネスゲージ
			SysUser.SetIntimacy( intimacyNext , intimacyMax , LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt03CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>() , false );
			break;
			// 番号2だったら
		case 2:
			// 現在の親密度を取得
			intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].crosenessValue;

			// 親密度の上限値を1時間用
			intimacyMax = SysMaster.GetIntimacyMax_01( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ number_ ].cardID );

			// 親密度を取得してから算出する
			intimacyNext = intimacy + addValue_;

			// クロスネスゲージ
			SysUser.SetIntimacy( intimacyNext , intimacyMax , LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt04CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>() , false );
			break;
			// 番号4だったら
		case 4:
			// 現在の親密度を取得
			intimacy = AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[number_].crosenessValue;

			// 親密度の上限値を1時間用
			intimacyMax = SysMaster.GetIntimacyMax_01( AppScene<AppSceneLesson>.Instance.unitChrSpriteDecalList[ number_ ].cardID );

			// 親密度を取得してから算出する
			intimacyNext = intimacy + addValue_;

			// クロスネスゲージ
			SysUser.SetIntimacy( intimacyNext , intimacyMax , LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGauge03.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase01.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase02.GetComponent<UISprite>() , LessonResult.instance.ctrlCheBelt05CtrlInfoCtrlClosenessGaugeBase03.GetComponent<UISprite>() , false );
			break;
		}

		// 現在の親密度が親密度の上限値を超えていたら
		if( intimacy >= intimacyMax )
		{
			// 値を入れ替える
			intimacyNext = intimacyMax;
		}
		else
		{
			// スキップフラグが立っていたら
			if( skipFlag_ == true )
			{
				// 親密度の上昇演出を出すフラグ
				bool fool = false;
				// １００段階を超えたら
				if( intimacy < 100 && intimacyNext >= 100 )
				{
					// This else-if chain matches only the first step crossed, so a jump from 95 to
					// 205 sets the flag once.
					fool = true;
				}
				// ２００段階を超えたら
				else if( intimacy < 200 && intimacyNext >= 200 )
				{
					fool = true;
				}
				// ３００段階を超えたら
				else if( intimacy < 300 && intimacyNext >= 300 )
				{
					fool = true;
				}
				// フラグがTrueだったら
				if( fool == true )
				{
					// In skip mode the crossing is judged from the stored value to the final one,
					// so the info label still appears after a tap, without the sound.
					_crossnesGaugeUpFlag = true;
					_ctrlClosenessLabelInfo[ number_ ].SetActive( true );
				}
			}
			else
			{
				// 親密度の上昇演出を出すフラグ
				bool fool = false;
				// １００段階を超えたら
				if( intimacy < 100 && intimacyNext >= 100 )
				{
					// intimacy is the stored base value, not the last value shown, so once the
					// running total passes a step this test holds on every later call. With
					// intimacy 95 and no tap, steps 5 to 10 of the coroutine all match here.
					fool = true;
				}
				// ２００段階を超えたら
				else if( intimacy < 200 && intimacyNext >= 200 )
				{
					fool = true;
				}
				// ３００段階を超えたら
				else if( intimacy < 300 && intimacyNext >= 300 )
				{
					fool = true;
				}
				// フラグがTrueだったら
				if( fool == true )
				{
					_crossnesGaugeUpFlag = true;
					_ctrlClosenessLabelInfo[ number_ ].SetActive( true );
					// This sound is the only difference from the skip branch.
					AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe( "se_Lesson07" );
				}
			}

			// 親密度のラベル更新
			_ctrlClosenessLabelClosenessNum[ number_ ].GetComponent<UILabel>().text = intimacyNext + "/" + intimacyMax;
		}

		// 親密度が親密度の上限値を超えていたら
		if( intimacyNext >= intimacyMax )
		{
			// The cap label also appears when closeness was already at or above the cap, since
			// intimacyNext was clamped to intimacyMax above; in that case the number label is left
			// unchanged.
			_ctrlClosenessLabelSMax[ number_ ].SetActive( true );
		}
	}
}
