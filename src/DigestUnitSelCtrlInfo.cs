/*
 * Fills the information panel of the digest unit select screen in one of three ways: OnAwakeEtude
 * for etude, OnAwake for a normal digest and OnAwakeOuting for an outing. Each variant reads
 * AppSceneDigest data to set the attribute icon, the performance title, a level label with a color
 * tag that marks the level cap, and point figures. Each also registers countDown as
 * m_procedure.FuncUpdate. countDown shows the time left until eventCloseDate and unregisters
 * itself once that time has passed.
 */
using UnityEngine;
using System;

/// <summary>
/// ダイジェストユニット選択画面制御.
/// --------------------------------------------
/// インフォメーション.
/// </summary>
public class DigestUnitSelCtrlInfo : CommonAnimatorObject
{
	[SerializeField] private CommonSpriteObject m_spriteIcon      = default;
	[SerializeField] private CommonLabelObject  m_labelInfo       = default;
	[SerializeField] private CommonLabelObject  m_labelTitle      = default;
	[SerializeField] private CommonLabelObject  m_timeInfo        = default;
	[SerializeField] private CommonObjects      m_eventDigest     = default;
	/// <summary>
	/// Emergency popup; shown only by the digest and outing variants, and only when EmergencyFlag
	/// is set.
	/// </summary>
	[SerializeField] private CommonLabelObject  m_emergencyPop    = default;
	/// <summary>
	/// Etude-only group; its labels 0 and 1 hold the needed and the maximum points.
	/// </summary>
	[SerializeField] private CommonObjects		m_eventEtude	  = default;
	[SerializeField] private CommonLabelObject	m_outingTitle	  = default;

	/// <summary>
	/// End-date label; only OnAwakeOuting shows it, and only for digest type 99.
	/// </summary>
	[SerializeField] private CommonLabelObject	m_limitDate		  = default;

	/// <summary>
	/// Etude初期化.
	/// </summary>
	public void OnAwakeEtude()
	{
		m_eventDigest.SetActive( false );
		m_eventEtude.SetActive( true );
		m_emergencyPop.SetActive( false );
		// countDown is registered before its first direct call below. If time has already run out,
		// that call clears FuncUpdate; an assignment placed after it would undo the clear.
		m_procedure.FuncUpdate = countDown;
		SetActive(true);

		// 属性.
		m_spriteIcon.SetSpriteInt(AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType);

		// タイトル.
		string title = SysString.GetD_Performance(AppScene<AppSceneDigest>.Instance.data.BasicInfo.nameId);
		m_labelTitle.SetFixedString(title);

		// 時間制限無しなら非表示.
		if( ! DigestUnitSelUtil.EventFlag ){
			m_timeInfo.SetActive( false );
		}else{
			// The timer is shown only when eventCloseDate is not DateTime.MinValue. countDown runs
			// once first so the label is filled before it appears.
			bool isActive = ( AppScene<AppSceneDigest>.Instance.data.EventInfo.eventCloseDate != DateTime.MinValue );
			if( isActive ) countDown();
			m_timeInfo.SetActive( isActive );
		}

		// Etude固有のプロパティ.
		string stringLv    = SysString.Level;
		string stringPoint = SysString.GetCommon( FixedStringAppStringCmn.ID.NumPoint );
		string lvNumText   = AppScene<AppSceneDigest>.Instance.data.BasicInfo.level.ToString();	// 装飾文字入りのレベルの数値.

		// レベルが上限に達しているかどうか
		int lv = AppScene<AppSceneDigest>.Instance.data.BasicInfo.level;		// レベル
		int maxLv = AppScene<AppSceneDigest>.Instance.data.BasicInfo.maxLevel;	// 上限
		
		// 上限装飾.
		if( lv >= maxLv ){
			// At or above maxLevel, both the Level word and the number are wrapped in a color tag;
			// unlike the other variants, etude has no extended cap.
			stringLv    = "[FF0000FF]" + stringLv    + "[-]";
			lvNumText   = "[FF0000FF]" + lvNumText   + "[-]";
		}
		
		// インフォテキスト.
		string rtnRivalname = SysString.GetD_Rival( AppScene<AppSceneDigest>.Instance.data.Etude.EventInfo.m_rivalNameId .Value );
		// m_rivalNameId is nullable and read with .Value, so it must hold a value here. The first
		// slot of the info label is left empty.
		m_labelInfo.SetFixedString(
			string.Empty,	// 頭の空白.
			rtnRivalname,	// ライバル名.
			stringLv,		// Level.
			lvNumText		// 100.
			);
		
		
		// 目標ポイント.
		string targetNum = string.Format( stringPoint, AppScene<AppSceneDigest>.Instance.data.Etude.Point.need );
		// stringPoint is the format pattern for point counts: label 0 gets the needed points and
		// label 1 the maximum.
		m_eventEtude.Get<CommonLabelObject>(0).SetFixedString( targetNum );

		// 目標ポイント最大値.
		string totalNum = string.Format( stringPoint, AppScene<AppSceneDigest>.Instance.data.Etude.Point.max );
		m_eventEtude.Get<CommonLabelObject>(1).SetFixedString( totalNum );
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public void OnAwake()
	{
		m_eventDigest.SetActive( true );
		m_eventEtude.SetActive( false );

		m_procedure.FuncUpdate = countDown;
		SetActive(true);

		// 属性.
		m_spriteIcon.SetSpriteInt(AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType);

		// タイトル.
		string title = SysString.GetD_Performance(AppScene<AppSceneDigest>.Instance.data.BasicInfo.nameId);
		m_labelTitle.SetFixedString(title);

		// 時間制限無しなら非表示.
		if( ! DigestUnitSelUtil.EventFlag ){
			m_timeInfo.SetActive( false );
		}else{
			bool isActive = ( AppScene<AppSceneDigest>.Instance.data.EventInfo.eventCloseDate != DateTime.MinValue );
			if( isActive ) countDown();
			m_timeInfo.SetActive( isActive );
		}

		// 基本情報.
		int classType      = AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.teamType;
		// The class name from teamType and the Digest word fill the first two slots of the info
		// label.
		string stringClass = SysString.GetClassString( classType );					// 1.
		string stringDig1  = SysString.GetCommon( FixedStringAppStringCmn.ID.Digest );	// ダイジェスト.

		// ダイジェスト専用.
		string stringLv    = SysString.Level;											// Level.
		string stringPoint = SysString.GetCommon( FixedStringAppStringCmn.ID.NumPoint );// ◆.
		string lvNumText   = AppScene<AppSceneDigest>.Instance.data.BasicInfo.level.ToString();	// 装飾文字入りのレベルの数値.

		// レベルが上限に達しているかどうか
		int lv = AppScene<AppSceneDigest>.Instance.data.BasicInfo.level;		// レベル
		int maxLv = AppScene<AppSceneDigest>.Instance.data.BasicInfo.maxLevel;	// 上限
		// addPerformanceLevel extends the cap once the base cap has been reached.
		int lvAdd = AppScene<AppSceneDigest>.Instance.data.BasicInfo.addPerformanceLevel;	// 上限に足す
		
		// 上限装飾.
		if( lv >= maxLv ){
			// Two-stage cap: with maxLevel 50 and addPerformanceLevel 10, level 49 gets no tag, 50
			// to 59 get the second tag, and 60 or more get the first tag.
			maxLv = maxLv + lvAdd;
			if( lv >= maxLv ){
				stringLv  = "[FF0000FF]" + stringLv  + "[-]";
				lvNumText = "[FF0000FF]" + lvNumText + "[-]";
			}else{
				stringLv  = "[FFFF00FF]" + stringLv  + "[-]";
				lvNumText = "[FFFF00FF]" + lvNumText + "[-]";
			}
		}
		
		m_labelInfo.SetFixedString(
			stringClass,
			stringDig1,
			stringLv,
			lvNumText
		);

		// 残りポイント.
		string remainingNum = string.Format( stringPoint, AppScene<AppSceneDigest>.Instance.data.Digest.Point.remain );
		// Remaining points go into label 0 of the digest group.
		m_eventDigest.Get<CommonLabelObject>(0).SetFixedString( remainingNum );

		// ゲームオーバー.
		m_emergencyPop.SetLabel( SysString.GetDigestUnitSel( FixedStringAppStringDigestUnitSel.ID.Dg_Emergency ) );
		// The popup text is set even when EmergencyFlag keeps the popup hidden.
		m_emergencyPop.SetActive( DigestUnitSelUtil.EmergencyFlag );

		// ゲージ.
		DigestData.Digest.PointDigest point = AppScene<AppSceneDigest>.Instance.data.Digest.Point;
		// Gauge fill is gave divided by need: gave 30 and need 120 fill a quarter.
		float percent = (float)point.gave / (float)point.need;
		m_eventDigest.Get<CommonSpriteObject>(0).SetFillAmount( percent );
	}

    /// <summary>
    /// Outing variant of OnAwake with the same level and point display. It differs in using the Act
    /// word instead of Digest, a different emergency text and the spot id title. For digest type 99
    /// it shows the end date instead of a countdown.
    /// </summary>
    public void OnAwakeOuting()
    {
        m_eventDigest.SetActive( true );
		m_eventEtude.SetActive( false );
		// Hidden by default; only the type 99 branch below shows it.
		m_limitDate.SetActive( false );
		m_procedure.FuncUpdate = countDown;
		SetActive(true);

		// 属性.
		m_spriteIcon.SetSpriteInt(AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType);

		// タイトル.
		string title = SysString.GetD_Performance(AppScene<AppSceneDigest>.Instance.data.BasicInfo.nameId);
		m_labelTitle.SetFixedString(title);

		// 時間制限無しなら非表示.
		if( ! DigestUnitSelUtil.EventFlag ){
			m_timeInfo.SetActive( false );
		}else if( 99 == AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type ){
			// タイプが99なら終了日時を表示.
			m_timeInfo.SetActive(false);
			m_limitDate.SetActive(true);
			// For type 99, eventEndDate is shown as month/day hour:minute and the countdown label
			// is hidden; eventCloseDate is not checked in this branch.
			string title2 = AppScene<AppSceneDigest>.Instance.data.EventInfo.eventEndDate.ToString("MM/dd HH:mm" );
			m_limitDate.SetFixedString( title2 );
		}else{
			bool isActive = ( AppScene<AppSceneDigest>.Instance.data.EventInfo.eventCloseDate != DateTime.MinValue );
			if( isActive ) countDown();
			m_timeInfo.SetActive( isActive );
		}

		// 基本情報.
		int classType      = AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.teamType;
		string stringClass = SysString.GetClassString( classType );						// 1.
		string stringDig1  = SysString.GetCommon( FixedStringAppStringCmn.ID.Act );	// アクト.

		// ダイジェスト専用.
		string stringLv    = SysString.Level;											// Level.
		string stringPoint = SysString.GetCommon( FixedStringAppStringCmn.ID.NumPoint );// ◆.
		string lvNumText   = AppScene<AppSceneDigest>.Instance.data.BasicInfo.level.ToString();	// 装飾文字入りのレベルの数値.

		// レベルが上限に達しているかどうか
		int lv = AppScene<AppSceneDigest>.Instance.data.BasicInfo.level;		// レベル
		int maxLv = AppScene<AppSceneDigest>.Instance.data.BasicInfo.maxLevel;	// 上限
		int lvAdd = AppScene<AppSceneDigest>.Instance.data.BasicInfo.addPerformanceLevel;	// 上限に足す

		// 上限装飾.
		if( lv >= maxLv ){
            // Same two-stage cap as in OnAwake.
            maxLv = maxLv + lvAdd;
			if( lv >= maxLv ){
				stringLv  = "[FF0000FF]" + stringLv  + "[-]";
				lvNumText = "[FF0000FF]" + lvNumText + "[-]";
			}else{
				stringLv  = "[FFFF00FF]" + stringLv  + "[-]";
				lvNumText = "[FFFF00FF]" + lvNumText + "[-]";
			}
		}
		
		m_labelInfo.SetFixedString(
			stringClass,
			stringDig1,
			stringLv,
			lvNumText
		);

		// 残りポイント.
		string remainingNum = string.Format( stringPoint, AppScene<AppSceneDigest>.Instance.data.Digest.Point.remain );
		m_eventDigest.Get<CommonLabelObject>(0).SetFixedString( remainingNum );

		// ゲームオーバー.
		m_emergencyPop.SetLabel( SysString.GetDigestUnitSel( FixedStringAppStringDigestUnitSel.ID.Dg_Emergency02 ) );
		m_emergencyPop.SetActive( DigestUnitSelUtil.EmergencyFlag );

		// ゲージ.
		DigestData.Digest.PointDigest point = AppScene<AppSceneDigest>.Instance.data.Digest.Point;
		float percent = (float)point.gave / (float)point.need;
		m_eventDigest.Get<CommonSpriteObject>(0).SetFillAmount( percent );

		m_outingTitle.SetActive(true);
		// The spot id goes into the outing title, which only this variant makes visible.
		int spotId = AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.spot_id;
		m_outingTitle.SetFixedString(spotId);
    }

	/// <summary>
	/// Runs on each update while registered and computes the time left from AppUser.Date to
	/// eventCloseDate.
	/// </summary>
	private void countDown()
	{
		// 残り時間
		DateTime eventEndDate = AppScene<AppSceneDigest>.Instance.data.EventInfo.eventCloseDate;
		DateTime sysDateTime  = AppUser.Date;
		TimeSpan remTime      = eventEndDate.Subtract( sysDateTime );

		// 期限切れ
		if( !( 0 < remTime.TotalSeconds ) ) {
			m_timeInfo.SetLabel("00:00:00");
			m_procedure.FuncUpdate = null;
			return;
		}
		
		// 時
		int h      = remTime.Days * 24 + remTime.Hours;
		int minute = remTime.Minutes;
		int sec    = remTime.Seconds;
		m_timeInfo.SetLabel( string.Format( "{0:00}:{1:00}:{2:00}", h, minute, sec ) );
	}
}
