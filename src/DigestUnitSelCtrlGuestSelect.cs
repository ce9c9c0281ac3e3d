/*
 * Drives the guest selection list of the digest unit select screen. OnAwake uses
 * DigestUnitSelUtil.EventOutingFlag to pick the normal or the outing set of parent, link item and
 * scroll view camera. It then builds one item template with a blank card icon and starts the
 * scroll view with the guest count. From there the view calls insideCallBack to fill an entry from
 * GuestInfoList by index, and removeGuestItem to reset one. OnFilter uses the camera chosen in
 * OnAwake, so OnAwake must run first. Clicking a filled entry reports its player id and guest type
 * through the delegate passed to OnAwake.
 */
using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// ダイジェストユニット選択画面制御.
/// --------------------------------------------
/// ゲスト選択.
/// </summary>
public class DigestUnitSelCtrlGuestSelect : CommonAnimatorObject
{
	/// <summary>
	/// May be left unassigned; OnAwake then skips wiring the update button.
	/// </summary>
	[SerializeField] private CommonButton m_btnUpdate        = null;
	[SerializeField] private GameObject   m_parent           = null;
	[SerializeField] private GameObject   m_parentOuting     = null;
	[SerializeField] private GameObject   m_linkItem         = null;
	[SerializeField] private GameObject   m_linkItemOuting   = null;
	[SerializeField] private UIScrollViewCamera m_scrollViewCamera = null;
	[SerializeField] private UIScrollViewCamera m_scrollViewCameraOuting = null;
	[SerializeField] private CommonLabelObject m_labelOuting   = null;
	[SerializeField] private PrideRia.WidgetColorContainer m_spriteOuting = null;

	/// <summary>
	/// Set in OnAwake from the normal or the outing pair and null until then, so OnFilter and the
	/// callbacks depend on OnAwake having run.
	/// </summary>
	private GameObject m_currentLinkItem = null;
	private UIScrollViewCamera m_currentCamera = null;

	/// <summary>
	/// スクロールビューのアイテムプレハブパス.
	/// </summary>
	private const string Path_Item = "Prefab/UI/Dialog/DialogContW_Item_GuestSel.prefab";
	/// <summary>
	/// Card icon prefab placed into the template item's linkIcon slot.
	/// </summary>
	private const string Path_CardIcon = "Prefab/UI/CardIcon/CardIcon.prefab";
	
	/// <summary>
	/// ゲスト選択アイテム押下時のデリゲートプロパティ.
	/// </summary>
	private	Action< uint, Sys.DigestGuestType > onClickItem { get; set; }

	/// <summary>
	/// 初期化.
	/// </summary>
	/// <param name="onClickItem">ゲスト選択アイテム押下時のデリゲート.</param>
	/// <param name="onClickUpdate">更新ボタン押下時のデリゲート.</param>
	public void OnAwake( System.Action< uint, Sys.DigestGuestType > onClickItem, System.Action onClickUpdate )
	{
		// This one flag drives every normal-versus-outing choice below, so only one of the two
		// parents is ever active.
		bool isEvent = DigestUnitSelUtil.EventOutingFlag;
		// イベントでなければTrue.
		m_parent.SetActive(      ! isEvent );
		// イベントならTrue.
		m_parentOuting.SetActive( isEvent );
		m_labelOuting.SetActive( isEvent );
		m_spriteOuting.gameObject.SetActive( isEvent );

		// 通常用とイベント用に分岐.
		m_currentLinkItem = isEvent ? m_linkItemOuting : m_linkItem;
		m_currentCamera = isEvent ? m_scrollViewCameraOuting : m_scrollViewCamera;

		if( isEvent ){
			// Outing only: the lesson spot master entry is looked up by program id and spot id.
			// Its tmp_team_type sets both the label color and the sprite color index.
			int programId = AppScene<AppSceneDigest>.Instance.data.BasicInfo.programId;
			int spotId = AppScene<AppSceneDigest>.Instance.data.Digest.OutingInfo.spot_id;
			var masterProgramLessonSpot = SysMaster.GetProgramLessonSpotObjectBySpotId( programId, spotId );
			m_labelOuting.SetFixedString( spotId );
			m_labelOuting.SetColor( masterProgramLessonSpot.tmp_team_type );
			m_spriteOuting.ApplyColorIndex = masterProgramLessonSpot.tmp_team_type;
		}

		// Needs both the button and the callback to be non-null; otherwise the button gets no
		// timer or delegate. The button state passed to the delegate is ignored.
		if( null != m_btnUpdate && null != onClickUpdate ){
			m_btnUpdate.SetTimer(5.0f);
			m_btnUpdate.SetDelegate(
				( CommonButton.State state ) =>
				{
					onClickUpdate();
				}
			);
		}

		// 同アイテムインスタンス化.
		this.onClickItem = onClickItem;
		// onClickItem is stored just above so the click handlers that insideCallBack attaches
		// later can call it. The template created here is handed to the scroll view's OnStart
		// along with the GuestInfoList count, insideCallBack to fill an entry and removeGuestItem
		// to clear one.
		GameObject prefab = AppUIManager.CreateInstance( Path_Item, m_currentLinkItem, "Digest" );
		//親のアイコンに入れる(プレハブ).
		UIDialogGuestItem component = prefab.GetComponent<UIDialogGuestItem>();
		// The icon is placed under the template's linkIcon, which is where insideCallBack and
		// removeGuestItem look it up with GetComponentInChildren.
		var cardIcon = AppUIManager.CreateInstance( Path_CardIcon, component.linkIcon, "Digest" ).GetComponent<UICardIcon>();

		// 空アイコンのファイルパスより設定.
		cardIcon.SetTexture( AppResourceManager.Load<Texture>(SysPath.GetCardIcon(0), "Digest") );

		// 汎用スクロールビューの初期化.
		m_currentCamera.OnStart(prefab, MonoSingleton<DigestUnitSelDataManager>.Instance.GuestInfoList.Count, "Digest",
			( int index, GameObject obj ) =>
			{
				// 汎用スクロールビューの要素コールバック.
				insideCallBack(index, obj);
			},
			( int index, GameObject obj ) =>
			{
				// 汎用スクロールビューの除外コールバック.
				removeGuestItem( index, obj );
			});

		SetActive(true);
	}
		

	/// <summary>
	/// ゲスト選択フィルター.
	/// </summary>
	public void OnFilter()
	{
		// Passes the current GuestInfoList count again so the view matches the list's present
		// length.
		m_currentCamera.OnFilter( MonoSingleton<DigestUnitSelDataManager>.Instance.GuestInfoList.Count, false );
	}

	/// <summary>
	/// アイテムコールバック
	/// </summary>
	/// <param name="index">アイテムインデックス</param>
	/// <param name="prefab"></param>
	private void insideCallBack(int index, GameObject prefab)
	{
		// index comes from the scroll view and must be within GuestInfoList. Player id and guest
		// type are copied into locals that the click handler below captures.
		DigestData.GuestInfo masterGuestInfo = MonoSingleton<DigestUnitSelDataManager>.Instance.GuestInfoList[index];
		uint _playerId   = masterGuestInfo.playerId;
		Sys.DigestGuestType _guestType = masterGuestInfo.guestType;

		// プレハブの名前にプレイヤーIDを付加.
		UIDialogGuestItem uiDialogGuestItem = prefab.GetComponent<UIDialogGuestItem>();
		// Setting a component's name renames its GameObject, so each entry is named after its
		// guest's player id.
		uiDialogGuestItem.name = _playerId.ToString();

		// アピールのスキル.
		// ゲストタイプで分岐.
		string labelSkill = string.Empty;
		string labelSkillLevel = string.Empty;
		string labelSkillInfo = string.Empty;
		
		// The card master entry supplies the skill ids here and the attribute type used below.
		var masterCard = SysMaster.GetCardObject(masterGuestInfo.cardId);
		
		// エチュードなら.
		if( DigestUnitSelUtil.EtudeFlag ){
			// Etude shows the adlib skill, whose level is derived from specialtraining; a null
			// skill_adlib_id falls back to id 0.
			var masterSkillAdlib = SysMaster.GetSkillAdlibObject(masterCard.skill_adlib_id ?? 0);
			labelSkill = SysString.GetCommon(FixedStringAppStringCmn.ID.Adlib);// 特技.
			labelSkillLevel = SysUser.GetAdlibSkillLevel(masterGuestInfo.specialtraining).ToString();// スキルレベル.
			labelSkillInfo = SysString.GetD_AdlibSkill(masterSkillAdlib.skill_adlib_name_id);// 特技名.
		}else{
			// レッスンやオーディションなら.
			var masterSkillStar = SysMaster.GetSkillStarObject(masterCard.skill_star_id ?? 0);
			// Lessons and auditions show the star skill with the guest's starSkillLevel; a null
			// skill_star_id falls back to id 0.
			labelSkill = SysString.GetCommon(FixedStringAppStringCmn.ID.Skill);// スキル.
			labelSkillLevel = masterGuestInfo.starSkillLevel.ToString();// スキルレベル.
			labelSkillInfo = SysString.GetD_LeadSkill(masterSkillStar.skill_star_name_id);// スキル名
		}

		// season is true only when parameterCoefficient is present and above 1.0: 1.2 gives true,
		// while 1.0 or null gives false.
		var guestItemInfo = new UIDialogGuestItem.GuestItemInfo
		{
			guestType  = masterGuestInfo.guestType,
			attrType   = (Sys.AttrType)AppScene<AppSceneDigest>.Instance.data.BasicInfo.attrType,
			labelnName = masterGuestInfo.playerName,
			numTotal   = masterGuestInfo.paramTotal,
			numCo      = masterGuestInfo.paramComedy,
			numAc      = masterGuestInfo.paramAction,
			numSr      = masterGuestInfo.paramSerious,

			labelSkill      = labelSkill,
			labelSkillInfo  = labelSkillInfo,
			labelSkillLevel = labelSkillLevel,
			titleId1        = masterGuestInfo.titleId,
			titleId2        = masterGuestInfo.titleIdSub,
			season			= ( masterGuestInfo.parameterCoefficient == null ) ? false : ( 1.0f < masterGuestInfo.parameterCoefficient ),
			numFriendPt		= masterGuestInfo.addFriendPoint,
		};
		uiDialogGuestItem.Init( guestItemInfo, AppScene<AppSceneDigest>.Instance.data.Digest.BasicInfo.type, "Digest" );

		// ゲストアイコン.
		{
			UICardIcon cardIcon = prefab.GetComponent<UIDialogGuestItem>().linkIcon.GetComponentInChildren<UICardIcon>();

			// A guest already chosen in PlayInfo gets the filter and the Set ribbon enabled; any
			// other guest has both turned off.
			bool filter = AppScene<AppSceneDigest>.Instance.data.PlayInfo.IsChoosing( _playerId );
			cardIcon.EnableFilter(filter);
			cardIcon.EnableRibbon(filter);

			if (filter)
			{
				cardIcon.SetRibbon(UICardIcon.Ribbon.Set);
			}

			// Only CampMember guests show the attribute group, taken from the card's attr_type.
			bool group = guestItemInfo.guestType == Sys.DigestGuestType.CampMember;
			cardIcon.EnableGroup( group );
			if( group ) cardIcon.SetGroup( (UICardIcon.Group)masterCard.attr_type );	// 属性表示( ゲストタイプが通常カードのみ )

			// カードアイコン設定.
			cardIcon.SetTexture( masterGuestInfo.cardId, true, "Digest" );

			// The badge is enabled only when the card's season badge is not None. The same value
			// is also passed to the long-tap dialog.
			var seasonBadge = DigestUnitSelUtil.GetSeasonBadgeType( masterGuestInfo.cardId );
			bool seasonBadgeFlag = ( seasonBadge != UICardIcon.SeasonBadge.None );
			cardIcon.EnableSeasonBadge( seasonBadgeFlag );
			if( seasonBadgeFlag ) cardIcon.SetSeasonBadge( seasonBadge );

			// 情報アイテム長押し.
			if( group ){
				// OnLongTap and onClick are assigned, not added, so refilling an entry replaces
				// its earlier handlers. CampMember icons open the reward status dialog; all others
				// open the other-card dialog with this guest's card stats.
				LongTapHelper.Get( cardIcon.gameObject ).OnLongTap = MonoSingleton<DigestUnitSelDialogManager>.Instance.InAppDialogRewardStatus;
			}else{
				LongTapHelper.Get( cardIcon.gameObject ).OnLongTap = () =>
				{
					MonoSingleton<DigestUnitSelDialogManager>.Instance.InOtherCard(
						masterGuestInfo.cardId,
						masterGuestInfo.cardLevel,
						masterGuestInfo.intimacy,
						masterGuestInfo.specialtraining,
						masterGuestInfo.starSkillLevel,
						masterGuestInfo.adlibSkillLevel,
						null,
						null,
						masterGuestInfo.parameterCoefficient,
						seasonBadge
						);
				};
			}
		}

		// ゲストアイテムを押せるように.
		UIEventListener.Get(prefab).onClick = (GameObject go) =>
			{
				// Plays the OK sound, then reports the player id and guest type captured for this
				// entry.
				MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
				// デリゲートで値を渡す.
				onClickItem( _playerId, _guestType );
			};
	}

	/// <summary>
	/// ゲストアイテム除外コールバック
	/// </summary>
	/// <param name="index">アイテムインデックス</param>
	/// <param name="prefab"></param>
	private void removeGuestItem( int index, GameObject prefab )
	{
		// Same lookup as in insideCallBack: the card icon under the item's linkIcon.
		UICardIcon cardIcon = prefab.GetComponent<UIDialogGuestItem>().linkIcon.GetComponentInChildren<UICardIcon>();

		// 非同期取得中ならキャンセル.
		if( null != cardIcon.Request && false == cardIcon.Request.IsDone ){
			// A texture request still in progress is aborted before the icon is reset, so a
			// pending load for the removed guest is stopped.
			cardIcon.Request.Abort();
		}

		// カードアイコンを空のもので設定しなおす.
		setupCardIcon( cardIcon );
	}

	/// <summary>
	/// カードアイコンを空のもので設定しなおす.
	/// </summary>
	/// <param name="cardIcon"></param>
	private void setupCardIcon( UICardIcon cardIcon )
	{
		// 空アイコンのファイルパスより設定.
		string cardPath = SysPath.GetCardIcon(0);
		// Card icon id 0 gives the blank icon path, the same one OnAwake uses for the template.
		cardIcon.SetTexture( AppResourceManager.Load<Texture>(cardPath, "Digest") );
	}
}
