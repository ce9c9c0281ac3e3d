/*
 * Builds and serves the data for choosing a unit for a theater performance. CreateMasterData reads
 * the program and theater master records. It stores the user's ticket count and ticket sprite
 * type, and fills a fresh PerformanceData with basic info, cast plates, cast and synopsis texts,
 * and the table of formal cast cards. The query methods for formal casts and event boosts all read
 * that Data, so CreateMasterData must run before them. ConnectPerformanceStart sends the six
 * chosen cards to the theater start request and routes the result to a callback or an error
 * dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

public class PerformanceUnitSelManager : MonoSingleton<PerformanceUnitSelManager> {
	public PerformanceData Data { get; private set; }
	public GameObject CastItemPrefab { get; private set; }
	public GameObject SynopsisItemPrefab { get; private set; }
	public GameObject CardIconPrefab { get; private set; }
	public int TicketNum { get; private set; }
	public int TicketSpriteType { get; private set; }

	/// <summary>
	/// castFormalList maps a zero-based cast position to the card ids accepted there. It is null
	/// when the theater defines no formal cards.
	/// </summary>
	public class PerformanceData {
		public int programId;
		public int theaterId;
		public int eventId;
		public int eventBoostId;
		public int ticketItemId;
		public string ticketName;
		public int consumeTicketNum;
		public string title;
		public string className;
		public List<CastScrollViewItemData> castBtnList;
		public List<SynopsisScrollViewItemData> synopsisBtnList;
		public List<CastPlate> castingPlateList;
		public Dictionary<int, List<int>> castFormalList;
	}

	/// <summary>
	/// idx holds the cast type, not the plate's position; createInfoCastPlate passes the type.
	/// </summary>
	public class CastPlate {
		public int idx;
		public string spriteName;
		public string labelName;

		public CastPlate(int idx_,
						string spriteName_,
						string labelName_){
			idx = idx_;
			spriteName = spriteName_;
			labelName = labelName_;
		}
	}

	public class CastScrollViewItemData {
		public string title;
		public string body;

		public CastScrollViewItemData(string title_,
									string body_) {
			title = title_;
			body = body_;
		}
	}

	public class SynopsisScrollViewItemData {
		public string title;
		public string body;

		public SynopsisScrollViewItemData(string title_,
									string body_) {
			title = title_;
			body = body_;
		}
	}

	/// <summary>
	/// Reads the latest stored theater start response; the success path of ConnectPerformanceStart
	/// passes on its body.
	/// </summary>
	public Comm.Core.Api.Theater.Start.Response.Root TheaterStart { get { return Comm.ApiCommManager.Instance.DataStoreReader.TheaterStart; } }
	public void CreatePrefab(string tagName_) {
		CastItemPrefab = AppResourceManager.Load<GameObject>("Prefab/UI/ShowUnitSel/DialogContL_Cast_Item.prefab", tagName_);
		SynopsisItemPrefab = AppResourceManager.Load<GameObject>("Prefab/UI/ShowUnitSel/DialogContL_Synopsis_Item.prefab", tagName_);
		CardIconPrefab = AppResourceManager.Load<GameObject>("Prefab/UI/CardIcon/CardIcon.prefab", tagName_);
	}

	public void CreateMasterData(int programId_, int theaterId_) {
		initTicket(programId_, theaterId_);
		createInfo(programId_, theaterId_);
	}

	private void initTicket(int programId_, int theaterId_) {
		var theater = SysMaster.GetProgramTheaterObject_02(theaterId_);
		var program = SysMaster.GetProgramObject(programId_);
		var itemObj = getUserItemObject(theater.ticket_item_id);
		// TicketNum is 0 when the user has no item record for the theater's ticket.
		TicketNum = (itemObj != null)
				  ? itemObj.num
				  : 0;
		TicketSpriteType = 0;

		// ユニット公演チケットだった場合は、チームの種類でスプライトを変更する
		if (program.program_type == 3) {
			TicketSpriteType = program.team_type;
		}
	}

	private void createInfo(int programId_, int theaterId_) {
		// Data is replaced on each call, so nothing from an earlier performance carries over. Each
		// sub-step fetches the theater record again by id.
		Data = new PerformanceData();
		createInfoBasic(programId_, theaterId_);
		createInfoCastPlate(theaterId_);
		createInfoCastBtn(theaterId_);
		createInfoSynopsis(theaterId_);
		createInfoFormal(theaterId_);
	}

	private void createInfoBasic(int programId_, int theaterId_) {
		var theater = SysMaster.GetProgramTheaterObject_02(theaterId_);
		var program = SysMaster.GetProgramObject(programId_);
		var eventId = 0;
		var eventBoostId = 0;
		// The event lookup is keyed by program id. With no event, both ids stay 0, which the boost
		// and badge queries treat as no boost, since they check for a value below 1.
		var eventObj = SysMaster.GetEventObject(program.program_id);

		if (eventObj != null) {
			eventId = eventObj.event_id;
			eventBoostId = eventObj.event_boost_id;
		}

		// The program and theater ids are copied from the theater record rather than from the
		// method's arguments.
		Data.programId = theater.program_id;
		Data.theaterId = theater.theater_id;
		Data.eventId = eventId;
		Data.eventBoostId = eventBoostId;
		Data.ticketItemId = theater.ticket_item_id;
		Data.ticketName = SysString.GetItemName(theater.ticket_item_id);
		Data.consumeTicketNum = theater.ticket_consume_num;
		Data.title = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Theater, theater.synopsis_title_id);
		Data.className = getClassName(program.team_type);
	}

	private void createInfoCastPlate(int theaterId_) {
		var theater = SysMaster.GetProgramTheaterObject_02(theaterId_);

		Data.castingPlateList = new List<CastPlate>();

		// posNo counts how often each cast type has appeared, so each plate gets an ordinal within
		// its type. For cast_types {1,2,2,3}, the ordinals are 1,1,2,1.
		var posNo = new Dictionary<int, int>();

		for(int i = 0, iMax = theater.cast_types.Length; i < iMax; ++i) {
			var type = theater.cast_types[i];
			var no = 0;

			// On a type's first appearance, no stays 0 after the failed lookup and the increment
			// below makes it 1.
			if (!posNo.TryGetValue(type, out no)) {
				posNo.Add(type, 0);
			}

			++no;

			// The format {0:00} pads to two digits, so type 2 gives "Sw_Cast02".
			Data.castingPlateList.Add(new CastPlate(type, string.Format("Sw_Cast{0:00}", theater.cast_types[i]), getCastingName(type, no)));
			posNo[type] = no;
		}
	}

	private void createInfoCastBtn(int theaterId_) {
		var theater = SysMaster.GetProgramTheaterObject_02(theaterId_);

		Data.castBtnList = new List<CastScrollViewItemData>();

		// Adds one entry per cast detail; the title and the body come from two separate string
		// categories.
		for(int i = 0, iMax = theater.cast_detail_ids.Length; i < iMax; ++i) {
			Data.castBtnList.Add(new CastScrollViewItemData(
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_CastTitle, theater.cast_detail_ids[i].cast_detail_title),
				FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_CastText, theater.cast_detail_ids[i].cast_detail_body)
			));
		}
	}


	private void createInfoSynopsis(int theaterId_) {
		var theater = SysMaster.GetProgramTheaterObject_02(theaterId_);

		Data.synopsisBtnList = new List<SynopsisScrollViewItemData>();

		// The synopsis list always holds exactly one item.
		Data.synopsisBtnList.Add(new SynopsisScrollViewItemData(
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_Theater, theater.synopsis_title_id),
			FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_TheaterTitle, theater.synopsis_body_id)
		));
	}

	private void createInfoFormal(int theaterId_) {
		var theater = SysMaster.GetProgramTheaterObject_02(theaterId_);

		// Reset to null first, so a theater without formal cards leaves IsFormal false,
		// GetOriCastCnt 0 and GetOriCastUserCardIdList null.
		Data.castFormalList = null;

		if (theater.cast_formal_card_ids == null) {
			return;
		}

		var idsMax = theater.cast_formal_card_ids.Length;

		Data.castFormalList = new Dictionary<int, List<int>>();

		for(int i = 0; i < idsMax; ++i) {
			List<int> cardIdList = null;
			// Positions in the master data are one-based and are turned into zero-based keys, so
			// position 1 becomes key 0. Entries that share a position append to the same list.
			var no = theater.cast_formal_card_ids[i].position - 1;
			if (!Data.castFormalList.TryGetValue(no, out cardIdList)) {
				Data.castFormalList.Add(no,	new List<int>());
				cardIdList = Data.castFormalList[no];
			}

			cardIdList.Add(theater.cast_formal_card_ids[i].card_id);
		}
	}

	public int GetTicket() {
		// Re-reads the user's current item count for the ticket id stored in Data and refreshes
		// TicketNum.
		var itemObj = getUserItemObject(Data.ticketItemId);
		TicketNum = (itemObj != null)
				  ? itemObj.num
				  : 0;
		return TicketNum;
	}
	
	public string GetPlayConfirmString() {
		// Formats the fixed confirm text with the ticket name as argument 0 and the consume count
		// as argument 1.
		return string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 985), Data.ticketName, Data.consumeTicketNum);
	}

	/// <summary>
	/// True only when the event has a boost id of 1 or more and the card appears in that boost's
	/// card list.
	/// </summary>
	public bool IsEventBoost(int cardId_) {
		if (Data.eventBoostId < 1) {
			return false;
		}

		var boostObj = SysMaster.GetBoostCardObject(SysMaster.GetBoostCardObjectList(Data.eventBoostId), cardId_);

		if (boostObj == null) {
			return false;
		}

		return true;
	}

	public UICardIcon.SeasonBadge GetSeasonBadge(int cardId_) {
		if (Data.eventBoostId < 1) {
			return UICardIcon.SeasonBadge.None;
		}

		var boostObj = SysMaster.GetBoostCardObject(SysMaster.GetBoostCardObjectList(Data.eventBoostId), cardId_);

		if (boostObj == null) {
			return UICardIcon.SeasonBadge.None;
		}

		// The boost record's boost_type is cast directly to the badge enum.
		return (UICardIcon.SeasonBadge) boostObj.boost_type;
	}


	/// <summary>
	/// Checks the card at index i against the formal list for position i, for each formal position.
	/// Extra cards are ignored. For example, with 2 formal positions and cards {10,20,30}, it
	/// checks 10 at position 0 and 20 at position 1. With fewer cards than positions, the result is
	/// false.
	/// </summary>
	public bool IsAllFormal(int[] cardIds_) {
		if (Data.castFormalList == null) {
			return false;
		}

		if (Data.castFormalList.Count < 1) {
			return false;
		}

		if (Data.castFormalList.Count > cardIds_.Length) {
			return false;
		}

		var max = Data.castFormalList.Count;

		for(int i = 0; i < max; ++i) {
			var cardId = cardIds_[i];

			if (!IsFormal(i, cardId)) {
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// False when the position has no formal list or the card is not in it.
	/// </summary>
	public bool IsFormal(int idx_, int cardId_) {
		if (Data.castFormalList == null) {
			return false;
		}

		List<int> cardIdList = null;

		if (!Data.castFormalList.TryGetValue(idx_, out cardIdList)) {
			return false;
		}

		if (!cardIdList.Contains(cardId_)) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Returns the number of positions that have formal cards, or 0 when there are none.
	/// </summary>
	public int GetOriCastCnt() {
		var originalList = Data.castFormalList;

		if (originalList == null) {
			return 0;
		}

		if (originalList.Count < 1) {
			return 0;
		}

		return originalList.Count;
	}

	/// <summary>
	/// For each formal position, picks the best album entry the user has obtained among that
	/// position's cards. A position where the user has none gets -1. Returns null when there is no
	/// formal data or the user has no cards.
	/// </summary>
	public int[] GetOriCastUserCardIdList() {
		var originalList = Data.castFormalList;

		if (originalList == null) {
			return null;
		}

		if (originalList.Count < 1) {
			return null;
		}

		var originalMax = originalList.Count;

		if (originalMax < 1) {
			return null;
		}

		var userObj = SysUser.Instance;

		if (userObj.u_card == null) {
			return null;
		}

		if (userObj.u_card.Length == 0) {
			return null;
		}

		var ret = new int[originalMax];

		for(int i = 0; i < originalMax; ++i) {
			var cardIdList = originalList[i];
			var cardIdListMax = cardIdList.Count;
			Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject cma = null;

			for(int j = 0; j < cardIdListMax; ++j) {
				var cmaObj = GetUCardAlbum(cardIdList[j]);

				if (cmaObj == null) {
					continue;
				}

				if (cma == null) {
					cma = cmaObj;
					continue;
				}

				var cma_mObj = SysMaster.GetCardObject(cma.card_id);
				var cmaObj_mObj = SysMaster.GetCardObject(cmaObj.card_id);

				// The current pick is kept when its rarity is higher. At equal rarity, it is kept
				// when its bloom is the same or higher. For example, rarity 4 against 3 keeps the
				// current pick, while equal rarity with bloom 1 against 2 switches to the
				// candidate.
				if (cma_mObj.rarity > cmaObj_mObj.rarity) {
					continue;
				}

				if (cma_mObj.rarity == cmaObj_mObj.rarity){
					if (cma_mObj.bloom >= cmaObj_mObj.bloom)
					{
						continue;
					}
				}

				cma = cmaObj;
			}

			ret[i] = (cma != null)
					? cma.card_id
					: -1;
		}

		return ret;
	}

	public Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject GetUCardAlbum(int cardId_) {
		var cardAlbumObj = SysUser.GetCardAlbumObject(cardId_);

		if (cardAlbumObj == null) {
			return null;
		}

		// An album entry counts only when get_type is 1; any other value is treated as not
		// obtained.
		if (cardAlbumObj.get_type != 1) {
			return null;
		}

		return cardAlbumObj;
	}

	public Comm.Core.Api.GenericObjects.User.UCard.UCardObject GetUCardObject(int cardId_) {
		var userObj = SysUser.Instance;

		var userObjMax = userObj.u_card.Length;

		// Linear search over the user's cards that returns the first one with the matching id.
		for(int i = 0; i < userObjMax; ++i) {
			if (userObj.u_card[i].card_id == cardId_) {
				return userObj.u_card[i];
			}
		}

		return null;
	}

	public void ConnectPerformanceStart(int[] cardIdList_, System.Action<Comm.Core.Api.Theater.Start.Response.Main> success_, System.Action<int> error_) {
		// Does nothing unless exactly six card ids are given. The program and theater ids come
		// from the unit selection scene's SceneData, not from Data.
		if(cardIdList_.Length != 6){
			return;
		}
		
		AppUICollider.On();
		SysRequestTheater.Start(AppScenePerformanceUnitSel.Instance.SceneData.programId, AppScenePerformanceUnitSel.Instance.SceneData.theaterId, cardIdList_, (Comm.Api.enStatusCode statusCode_) => {
			// 成功
			if (statusCode_ == Comm.Api.enStatusCode.OK) {
				success_.Invoke(TheaterStart.body);
				return;
			}
			// NotEnoughItem：ハートが足りません
			// 受注処理エラーが表示されないように例外対応しているの削除しない事
			else if(statusCode_ == Comm.Api.enStatusCode.NotEnoughItem) {
				// 通信エラーダイアログ(閉じる)を出す
				AppUICollider.ForceOff();
				// error_ is called only after the close-only dialog is dismissed. Other failures
				// open the retry dialog and do not call error_ here.
				DialogNetworkError.OpenClose(statusCode_, () => {
					error_.Invoke((int)statusCode_);
				});
			}
			// それ以外
			else {
				// 通信エラーダイアログ(リトライ有り)を出す
				AppUICollider.ForceOff();
				DialogNetworkError.OpenTop(statusCode_);
			}
		});
	}

	private string getClassName(int teamType_) {
		var ret = string.Empty;

		// Team types 1 to 4 map to the four class names; any other value gives an empty string.
		if (teamType_ == 1){
			ret = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSpring);
		}else if (teamType_ == 2){
			ret = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassSummer);
		}else if (teamType_ == 3){
			ret = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassAutumn);
		}else if (teamType_ == 4){
			ret = SysString.GetCommon(FixedStringAppStringCmn.ID.ClassWinter);
		}

		return ret;
	}

	private string getCastingName(int type_, int idx_) {
		var ret = string.Empty;

		// Type 1 uses one fixed label. Types 2 and 3 fill a template with the ordinal string found
		// by the enum member name "Sh_" plus idx_, so idx_ 2 looks up Sh_2. Enum.Parse throws when
		// no member has that name. Any other type gives an empty string.
		if (type_ == 1) {
			ret = FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 2710);
		}else if (type_ == 2) {
			ret = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 2697),  FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, (int) System.Enum.Parse(typeof(FixedStringAppStringShowUnitSel.ID), string.Format("Sh_{0}", idx_))));
		}else if (type_ == 3) {
			ret = string.Format(FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 2698),  FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, (int) System.Enum.Parse(typeof(FixedStringAppStringShowUnitSel.ID), string.Format("Sh_{0}", idx_))));
		}

		return ret;
	}

	// ユーザーのアイテムから対象の物が無いか探し出して返す
	private Comm.Core.Api.GenericObjects.User.UItem.UItemObject getUserItemObject(int itemId_) {
		return SysUser.GetItemObject(itemId_);
	}
}
