/*
 * Fills one row of an event point reward list. Init compares the points needed with the points
 * held to decide whether the reward is earned, then fills either a card layout (for training card
 * or ticket rewards) or an item layout. For outing events, the item layout also shows the spot,
 * colors the point label by the spot's team type and judges earned against that spot's own points.
 * It can also show a spot-release notice and the points left to the next loop reward. The mark and
 * the background sprite show the earned state.
 */
using UnityEngine;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot;
using Comm.Core.Api.GenericObjects.User.UEvent;
using Comm.Core.Api.GenericObjects.User.UEventOutingSpot;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using Comm.Core.Api.GenericObjects.Master.MEvent;
using Comm.Core.Api.GenericObjects.Master.MEventPointReward;

/// <summary>
/// UIDialogRewardListItem01 : MonoAutoHierarchy
///  - アドレーナルゲージの報酬コンテンツ。
///  - Instantiateで複数パターン生成する。
/// </summary>
public class UIDialogRewardListItem01 : MonoAutoHierarchy {
	/// <summary>
	/// Background sprites for earned and unearned rows.
	/// </summary>
	private const string onBaseSprite = "Plate02_01";
	private const string offBaseSprite = "Plate02";
	/// <summary>
	/// Point badge sprite with the spot's team type put in place of {0}; type 2 gives
	/// PlateTitle6_02.
	/// </summary>
	private const string spotSpriteName = "PlateTitle6_0{0}";
	/// <summary>
	/// リンクアイコン
	/// </summary>
	[SerializeField]
	private CommonLinkIcon m_link_Icon = null;
	/// <summary>
	/// アイテム画像
	/// </summary>
	[SerializeField]
	private CommonTextureObject m_Img_Item = null;
	/// <summary>
	/// スポット部分のゲームオブジェクト
	/// </summary>
	[SerializeField]
	private GameObject m_ctrlSpot = null;
	/// <summary>
	/// table
	/// </summary>
	[SerializeField]
	private UITable m_table = null;

	/// <summary>
	/// 報酬獲得に必要なポイント表示ラベル
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_label_pt = null;
	/// <summary>
	/// 報酬獲得に必要なポイント表示ラベルの背景用
	/// </summary>
	[SerializeField]
	private CommonSpriteObject m_sprite_pt = null;
	/// <summary>
	/// スポットIDのラベル
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_spot = null;
	/// <summary>
	/// アイテム名ラベル
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_label_Item = null;
	/// <summary>
	/// アイテム数
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_label_Num = null;
	/// <summary>
	/// 補足テキスト
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_label_Caution = null;
	/// <summary>
	/// XXスポットが解放されました
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_releaseSpot = null;
	/// <summary>
	/// 次の報酬がもらえるポイント
	/// </summary>
	[SerializeField]
	private CommonLabelObject m_nextRewardPt = null;
	/// <summary>
	/// マーク
	/// </summary>
	[SerializeField]
	private CommonSpriteObject m_mark = null;
	/// <summary>
	/// 背景
	/// </summary>
	[SerializeField]
	private CommonSpriteObject m_base = null;
	/// <summary>
	/// UI獲得済みカードアイコン。
	/// </summary>
	private UICardIcon m_uiCardIcon = null;


	/// <summary>
	/// スポット解放のTableが適切に表示できていなかったため、個別に再レイアウト用のフラグ。
	/// </summary>
	private bool m_isInitedRepotision = false;

	/// ***********
	/// エディタ便利機能 : 初期値にアタッチ
	/// ***********
	protected override void Reset() {
		// In the editor, fills the serialized fields by finding children with these names;
		// m_ctrlSpot is not among them.
		base.Reset();
		setHierarchy(out m_link_Icon	, "Link_Icon"	, true);
		setHierarchy(out m_Img_Item	, "Img_Item"	, true);
		setHierarchy(out m_table	, "Table"		, true);
		setHierarchy(out m_label_pt, "Label_Pt", true);
		setHierarchy(out m_sprite_pt, "PtBase", true);
		setHierarchy(out m_spot		, "Label_Spot"	, true);
		setHierarchy(out m_label_Item, "Label_Item", true);
		setHierarchy(out m_label_Num, "Label_Num", true);
		setHierarchy(out m_label_Caution, "Label_Caution", true);
		setHierarchy(out m_releaseSpot, "Label_ReleaseSpot", true);
		setHierarchy(out m_nextRewardPt, "Label_NextReward", true);
		setHierarchy(out m_mark, "Mark", true);
		setHierarchy(out m_base, "Base", true);
	}
	/// <summary>
	/// 報酬情報のデータを設定
	/// </summary>
	/// <param name="event_id">イベントＩＤ</param>
	/// <param name="eventObject">報酬データ</param>
	/// <param name="eventPoint">もらっているポイント数</param>
	/// <param name="nameID">イベント名のID</param>
	/// <param name="tagName">タグネーム</param>
	public void Init(int event_id, MEventPointRewardObjectExtension eventObject, long eventPoint, int? nameID, string tagName) {
		// The reward counts as earned when the points needed are at most the points held; outing
		// events work this out again per spot further down.
		bool isSet = (eventObject.min_event_point <= eventPoint);
		//報酬アイテム
		var account = eventObject.reward.item_event_info[0];
		var type = account.type;
		var itemNum = account.num;
		int? optionId = account.option_id;

		//その他のテキストを設定
		string itemNumString = SysString.GetRewardNum(type, itemNum, optionId);
		// The "#,0" format adds thousands separators, so 12500 becomes 12,500.
		string eventPointString = eventObject.min_event_point.ToString("#,0");
		string titleNameString = SysString.GetEventUnitName (nameID);
		MEventObject mEvent = SysMaster.GetEventObjectPassEventId(event_id);
		Sys.EventType eventType = (Sys.EventType)mEvent.event_type;
		// An ended event changes both the caution text and the card join state.
		bool isEnd = mEvent.event_ed_flag == 1;
		//各タイプで初期化
		//初期化前に全部のオブジェクトを見えなくしておく
		m_link_Icon.gameObject.SetActive(false);
		m_Img_Item.gameObject.SetActive(false);
		m_label_Caution.gameObject.SetActive(false);
		if (type == (int)Sys.ItemType.TrainingCard || type == (int)Sys.ItemType.TrainingCardTicket ) {
			m_link_Icon.gameObject.SetActive(true);
			m_label_Caution.gameObject.SetActive (true);

			//カードをもらえるか取得しているかの補足テキスト
			if (! isEnd) {
				// While the event runs, the text depends on earned; after it ends, only earned
				// rows get text and the others get an empty label.
				string text = isSet ? SysString.GetDialog (FixedStringAppStringDialog.ID.Di_Dialog_Result_Text05)
					: SysString.GetDialog (FixedStringAppStringDialog.ID.Di_Dialog_Result_Text04);
				m_label_Caution.SetLabel(text);
			} else {
				string text = isSet ? SysString.GetEvent (FixedStringAppStringEvent.ID.Ev_Dialog_Text16)
					: string.Empty;
				m_label_Caution.SetLabel(text);
			}
			// The card shown is the user's event training card, not the option id of the reward
			// entry.
			var card = SysUser.GetEventTrainingCardObject (event_id);
			var eventObj = SysUser.GetEventObject (event_id);
			var cardMaster = SysMaster.GetCardObject (card.card_id);
			m_uiCardIcon = m_link_Icon.GetIcon(tagName);

			//カードのテクスチャを設定
			m_uiCardIcon.SetTexture(cardMaster.card_id, true, tagName);
			//カードをもらえたか判定
			UICardIcon.JoinType joinType = UICardIcon.JoinType.Joined;
			// Four states come from whether the card is held combined with whether the event has
			// ended.
			if (card.get_flag == (int)Sys.CardHasStatus.Acquired) {
				joinType = isEnd ?
				UICardIcon.JoinType.EventEnd_Joined
					: UICardIcon.JoinType.Joined;
			} else {
				joinType = isEnd ?
				UICardIcon.JoinType.EventEnd_NotJoin
					: UICardIcon.JoinType.NotJoin;
			}
			m_uiCardIcon.SetJoin(joinType);
			m_uiCardIcon.EnableJoin(true);

			m_uiCardIcon.SetRarity((Sys.Rarity)cardMaster.rarity, cardMaster.bloom);
			m_uiCardIcon.EnableRarity(true);

			string itemNameString = SysString.GetRewardItem(
				type: (int)Sys.ItemType.Card,
				itemID: (int?)card.card_id,
				cardNameType: SysString.CardNameType.CardName_CharaName_oneLine);

			m_label_Item.SetLabel(itemNameString);

			//報酬名と数を設定
			string unit = SysString.GetRewardUnit(type: (int)Sys.ItemType.Card, itemID: (int?)card.card_id);
			m_label_Num.SetLabel(itemNumString + unit);
		} else {
			m_Img_Item.gameObject.SetActive(true);

			//アイテムテクスチャ設定
			string itemTexturePath = SysPath.GetIcon (type, optionId);
			string defaultItemTexturePath = SysPath.GetItem01_Default();
			m_Img_Item.SetTexture(itemTexturePath, tagName);
			//報酬名と数を設定
			string itemNameString = SysString.GetRewardItem(type: type, itemID: optionId, cardNameType: SysString.CardNameType.CardName_CharaName_oneLine);

			m_label_Item.SetLabel(itemNameString);
			string unit = SysString.GetRewardUnit(type: type, itemID: optionId);
			m_label_Num.SetLabel(itemNumString + unit);

			if(eventType == Sys.EventType.Outing) {
				//スポット情報必要
				int spotId = eventObject.spot_id;
				//スポットの表示状態
				if(!eventObject.IsSpotEnable) {
					if (!m_ctrlSpot.activeInHierarchy) {
						m_ctrlSpot.SetActive (true);
					}
					// The spot label is shown only when IsSpotEnable is false.
					m_spot.SetFixedString (spotId);
				}
				// Outing events need a program id here, because .Value throws
				// InvalidOperationException when program_id is null.
				MProgramLessonSpotObject programLessonSpot = SysMaster.GetProgramLessonSpotObjectBySpotId(mEvent.program_id.Value, eventObject.spot_id);
				int programType = programLessonSpot.tmp_team_type;
				m_label_pt.SetColor(programType);
				string spriteName = string.Format(spotSpriteName, programType);

				m_sprite_pt.SetSprite(spriteName);

				//イベント報酬用のポイントをチェックしてスポット一覧報酬がもらえるか判定
				List<UEventOutingSpotObject> eventOutingSpots = SysUser.GetEventOutingSpotList(event_id);
				int spotCount = eventOutingSpots.Count;
				long spotPoint = 0;
				// Spot ids index the user's spot list starting at 1, so spot 1 reads index 0. A
				// spot beyond the end of the list counts as unearned with 0 points.
				if( spotId <= spotCount) {
					spotPoint = eventOutingSpots[spotId-1].event_point;
					isSet = (eventObject.min_event_point <= spotPoint);
				} else {
					isSet = false;
				}
				//スポット解放しました
				if (eventObject.IsRewardEnd ) {
					// The release notice names the next spot, spotId + 1.
					m_releaseSpot.SetFixedString (spotId+1);
				}
				m_releaseSpot.SetActive (eventObject.IsRewardEnd);
				//ループ報酬ポイント表示
				if (eventObject.IsloopReardPt) {
					// Points still needed for the loop reward; for example, 5,000 needed with
					// 3,200 held shows 1,800.
					long rewardPt = eventObject.min_event_point - spotPoint;
					m_nextRewardPt.SetFixedString(rewardPt.ToString("#,0"));
				}
				m_nextRewardPt.SetActive (eventObject.IsloopReardPt);
			}
		}
		// Asks the table to lay itself out again, since widgets above may have been shown or
		// hidden.
		m_table.repositionNow = true;
		//報酬獲得に必要なポイント表示
		m_label_pt.SetLabel(eventPointString + titleNameString);
		//マーク設定
		int markInt = isSet ? 1 : 0;
		// Mark sprite index 1 for an earned reward, 0 otherwise.
		m_mark.SetSpriteInt(markInt);
		//ベース設定
		string baseSprite = isSet ? onBaseSprite : offBaseSprite;
		m_base.SetSprite (baseSprite);
	}
}
