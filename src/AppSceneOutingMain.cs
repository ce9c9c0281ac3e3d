/// <summary>
/// おでかけ画面.
/// </summary>
public class AppSceneOutingMain : AppScene<AppSceneOutingMain> , IAppScene
{
	/// <summary>
	/// One reward entry built from the clear results. itemType copies the event type and, with id,
	/// forms the icon path that DownloadResource passes to SysPath.GetIcon; num is the amount.
	/// Entries for both reward lists use this shape.
	/// </summary>
	public class ItemInfo
	{
		public int itemType;
		public int id;
		public int num;
	}

	/// <summary>
	/// Every download, Load and CreateInstance in this class passes this tag, and the sequence
	/// object is attached to it in onAwake. UnloadResource calls AppTagManager.ReleaseTags with the
	/// same tag, so anything created under another tag is not covered by that release.
	/// </summary>
	public const string TagName = "OutingMain";

	 /// <summary>
	 /// These four keys are shared by Next, which packs the transition arguments, and FromNext,
	 /// which reads them back. A key renamed on one side only would make FromNext skip that value.
	 /// </summary>
	 private const string DigestInfoKey = "digestInfo";
	 private const string GuestPlayerKey = "guestPlayerInfo";
	 private const string OutingClear = "outingClear";
	 private const string OutingFirstClear = "outingFirstClear";

	 /// <summary>
	 /// {0:000} pads the map id to three digits, so map id 7 gives Outing_007.asset. The common
	 /// master uses the same folder with 000.
	 /// </summary>
	 private const string MasterAssetPath = "ScriptableObject/OutingMain/Master/Outing_{0:000}.asset";
	 private const string CommonMasterAssetPath = "ScriptableObject/OutingMain/Master/Outing_000.asset";
	 /// <summary>
	 /// Uses the same three-digit padding as the master path and is keyed by m_outingMapId, so each
	 /// map has its own sound list.
	 /// </summary>
	 private const string SoundAssetPath = "ScriptableObject/OutingMain/FluxFiles/CRI/Sound/Sound_{0:000}.asset";
	 private const string VoiceAssetPath = "ScriptableObject/Performance/FluxFiles/CRI/Voice/Voice_001.asset";
	 private const string EmoIconAssetPath = "ScriptableObject/Performance/FluxFiles/EmoIcon/EmoIcon_001.asset";
	 /// <summary>
	 /// DownloadResource downloads all four of these. Init loads only SkillLink and SkillEvent, to
	 /// build the link-skill entries.
	 /// </summary>
	 public const string SkillLinkAssetPath = "ScriptableObject/Skill/SkillLink.asset";
	 public const string SkillEventAssetPath = "ScriptableObject/Skill/SkillEvent.asset";
	 public const string SkillStarAssetPath = "ScriptableObject/Skill/SkillStar.asset";
	 public const string TalkAssetPath = "ScriptableObject/OutingMain/Talk/talk.asset";
	 private const string StartMaskPath = "ScriptableObject/OutingMain/StartMask/Startmask.asset";

	/// <summary>
	/// スポット数を格納する値
	/// </summary>
	public int spotLength = 0;

	/// <summary>
	/// Chara ids of the five deck cards and the guest card, in that order. fromNextDataSet sets
	/// them, and Init copies them into the flux chara id list, which keeps that order.
	/// </summary>
	private int _charId1;
	private int _charId2;
	private int _charId3;
	private int _charId4;
	private int _charId5;
	private int _charId6;

	/// <summary>
	/// Master card ids of the five deck cards. The guest is always read from
	/// digestDataGuestInfo.cardId as the sixth card wherever the six ids are listed.
	/// </summary>
	private int _cardId1;
	private int _cardId2;
	private int _cardId3;
	private int _cardId4;
	private int _cardId5;

	/// <summary>
	/// These are set only when their downloads in DownloadResource succeed. Init hands them to the
	/// flux as they are, so they stay null after a failed download.
	/// </summary>
	FluxSoundScriptableObject m_soundScriptableObject;
	FluxVoiceScriptableObject m_voiceScriptableObject;
	FluxEmoIconScriptableObject m_emoIconScriptableObject;

	
	/// <summary>
	/// TapArea and TouchScreen are created in Init. Until then they are null, so TapAreaEnable and
	/// TouchScreenEnable must not run before Init.
	/// </summary>
	public OutingMainTapArea TapArea { get; private set; }
	public UnityEngine.GameObject TouchScreen { get; private set; }
	
	/// <summary>
	/// Both managers are added in onAwake. Init fills the ctrl manager with the UI controllers and
	/// passes it to the main manager's OnInit. UpdateStart later calls OnStart on the main manager.
	/// </summary>
	private OutingMainManager m_outingMainManager;
	private OutingCtrlManager m_outingCtrlManager;
	private OutingMainFlux.InnerOutingMainFlux m_innerOutingMainFlux;
	
	/// <summary>
	/// This standalone object is created in onAwake. Init passes it to both the main manager and
	/// the flux as the outing sequence.
	/// </summary>
	private UnityEngine.GameObject m_outingMainSequence;
	/// <summary>
	/// Set by a UIPanel_3D entry in createData. The Link_Spot, Link_Obj and Link_SdChr entries look
	/// up children under it, so a 3D panel entry must be created before them.
	/// </summary>
	private UnityEngine.GameObject m_spotAllObj;
	
	/// <summary>
	/// Set by a UIPanel_Footer entry in createData. SpotAll_Result entries are parented under its
	/// children, and Init deactivates it once the main manager's OnInit finishes.
	/// </summary>
	public UnityEngine.GameObject spotResult;
	
	/// <summary>
	/// FromNext fills these from the transition arguments. digestDataDeckInfo is the deck chosen by
	/// PlayInfo.SelectedDeckNo.
	/// </summary>
	public DigestData.DeckInfo     digestDataDeckInfo;
	public DigestData.Info         digestDataInfo;
	public DigestData.GuestInfo digestDataGuestInfo;
	/// <summary>
	/// FromNext assigns these only when their keys are present. A null value is allowed and makes
	/// fromNextDataSet skip that reward block.
	/// </summary>
	private Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject m_outingClear { get; set; }
	private Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject m_outingFirstClear { get; set; }
	/// <summary>
	/// fromNextDataSet appends to this list from clear entries of types 20, 3, 100, 101 and 102.
	/// Its count also becomes TresureCount when the run reaches the clear point.
	/// </summary>
	public System.Collections.Generic.List<ItemInfo> getItemList = new System.Collections.Generic.List<ItemInfo>();
	/// <summary>
	/// Filled from the first-clear rewards. id comes from option_id, or 0 when it has none.
	/// </summary>
	public System.Collections.Generic.List<ItemInfo> getFirstItemList = new System.Collections.Generic.List<ItemInfo>();
	/// <summary>
	/// fromNextDataSet resets GetCoin to 0 before the clear entries are read. ItemOverFlag is set
	/// only when clear data exists, and TresureCount is set in Init.
	/// </summary>
	public int GetCoin { get; set; }
	public bool ItemOverFlag { get; set; }
	public int TresureCount { get; set; }
	
	/// <summary>
	/// Init assigns each of these right after registering its sheet by name. UnloadResource removes
	/// the digest, result and outing sheets by the same names.
	/// </summary>
	public AppCueSheet appCueSheetDigest;
	public AppCueSheet appCueSheetResult;
	public AppCueSheet appCueSheetOuting;
	public AppCueSheet appCueSheetBGM;
	public AppCueSheet appCueSheetOutingMain;
	
	/// <summary>
	/// Replaced on each downloadSpotData call: first by the common master, then by the per-map
	/// master.
	/// </summary>
	private OutingDownloadScriptableObject m_outingMainDataScriptableObject;
	private OutingStartMaskScriptableObject m_outingStartMaskScriptableObject;
	
	/// <summary>
	/// Both lists are reassigned by each downloadSpotData call. On the common call, spot_ is
	/// Common, so both fields point at the same Common entry until the per-map call finds an entry
	/// for the selected spot.
	/// </summary>
	private System.Collections.Generic.List<OutingDownloadTypeListScriptableData> m_commonScriptableData = new System.Collections.Generic.List<OutingDownloadTypeListScriptableData>();
	private System.Collections.Generic.List<OutingDownloadTypeListScriptableData> m_spotScriptableData = new System.Collections.Generic.List<OutingDownloadTypeListScriptableData>();
	
	/// <summary>
	/// Init loads these string categories one at a time, and UnloadResource unloads them together.
	/// </summary>
	private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[] {
		FixedStringAppCategory.ID.DigestMain,
		FixedStringAppCategory.ID.Friend,
		FixedStringAppCategory.ID.OutingMain,
		FixedStringAppCategory.ID.Event,
	};
	
	/// <summary>
	/// Read from the event master in fromNextDataSet. It chooses the per-map master and sound
	/// assets in DownloadResource.
	/// </summary>
	private int m_outingMapId;
	/// <summary>
	/// True only when the event master's event_ed_flag is exactly 1. Set in Init.
	/// </summary>
	public bool IsEventEnd { get; private set; }
	
	/// <summary>
	/// Snapshot of the selected deck, built in fromNextDataSet. downloadVoiceData reads chrIds from
	/// it, and Init reads linkSkillChrIds and selectDeckNo from it.
	/// </summary>
	private InnerAppSceneOutingMain m_innerAppSceneOutingMain;
	public class InnerAppSceneOutingMain
	{
		/// <summary>
		/// selectDeckNo indexes digestDataInfo.DeckInfo again in Init to read the deck's link-skill
		/// list.
		/// </summary>
		public int selectDeckNo;
		public int selectedBoostNo;

		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject    cardObject01;
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject    cardObject02;
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject    cardObject03;
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject    cardObject04;
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject    cardObject05;

		/// <summary>
		/// Six chara ids: indexes 0 to 4 are deck cards 1 to 5, and index 5 is the guest. Voice
		/// entries address this array with a 1-based charaNumber.
		/// </summary>
		public int[] chrIds;
		/// <summary>
		/// Six entries in the same order as chrIds, each holding card id, chara id and bloom group
		/// id. Init shares this one list with every link-skill entry.
		/// </summary>
		public System.Collections.Generic.List<OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList> linkSkillChrIds;
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	protected override void onAwake()
	{
		// Both managers are added to the scene's own GameObject.
		m_outingMainManager = gameObject.AddComponent<OutingMainManager>();
		m_outingCtrlManager = gameObject.AddComponent<OutingCtrlManager>();

		// シーケンスは単独のゲームオブジェクトである必要あり
		m_outingMainSequence = new UnityEngine.GameObject("OutingMainSequence");
		// Tags the sequence object with TagName, the tag that UnloadResource releases.
		AppTagManager.Attach(m_outingMainSequence, TagName);
	}

	/// <summary>
	/// 遷移時の追加情報を生成.
	/// </summary>
	/// <param name="screen">対象のScreenType</param>
	public void FromNext(AppScreen.ScreenType screen, System.Collections.Generic.Dictionary<string, object> args)
	{
		// Any other screen returns here and leaves all state untouched.
		if (screen != AppScreen.ScreenType.Acting_Outing_Game)
		{
			return;
		}

		// With null args nothing is read and fromNextDataSet does not run. DownloadResource and
		// Init then depend on the digest fields being set some other way.
		if (args != null)
		{
			if (args.ContainsKey(DigestInfoKey))
			{
				// The casts require the stored values to have exactly these types. Otherwise the
				// cast throws InvalidCastException.
				digestDataInfo = (DigestData.Info)args[DigestInfoKey];
			}

			if (args.ContainsKey(GuestPlayerKey))
			{
				digestDataGuestInfo = (DigestData.GuestInfo)args[GuestPlayerKey];
			}

			if(args.ContainsKey(AppSceneOutingMain.OutingClear))
			{
				m_outingClear = (Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject)args[AppSceneOutingMain.OutingClear];
			}
			
			if(args.ContainsKey(AppSceneOutingMain.OutingFirstClear))
			{
				m_outingFirstClear = (Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject)args[AppSceneOutingMain.OutingFirstClear];
			}

			// fromNextDataSet dereferences both digestDataInfo and digestDataGuestInfo. If a key
			// was missing, any value left from an earlier call is used instead.
			fromNextDataSet();
		}
	}

	/// <summary>
	/// Derives the deck's card and chara ids, the link-skill id list, the reward lists and the map
	/// id from the digest data. It has to run before DownloadResource, which builds paths from
	/// these values.
	/// </summary>
	private void fromNextDataSet()
	{
		// DeckInfo is indexed by SelectedDeckNo. The deckInfo read a few lines below uses the same
		// index, so both name the same deck entry.
		digestDataDeckInfo = digestDataInfo.DeckInfo[digestDataInfo.PlayInfo.SelectedDeckNo];

		m_innerAppSceneOutingMain = new InnerAppSceneOutingMain();

		m_innerAppSceneOutingMain.selectDeckNo     = digestDataInfo.PlayInfo.SelectedDeckNo;
		m_innerAppSceneOutingMain.selectedBoostNo  = digestDataInfo.PlayInfo.SelectedBoostNo;

		DigestData.DeckInfo deckInfo = digestDataInfo.DeckInfo[m_innerAppSceneOutingMain.selectDeckNo];

		m_innerAppSceneOutingMain.cardObject01     = SysUser.GetCardObject(deckInfo.deckInfo.card_no_1.Value);
		m_innerAppSceneOutingMain.cardObject02     = SysUser.GetCardObject(deckInfo.deckInfo.card_no_2.Value);
		m_innerAppSceneOutingMain.cardObject03     = SysUser.GetCardObject(deckInfo.deckInfo.card_no_3.Value);
		m_innerAppSceneOutingMain.cardObject04     = SysUser.GetCardObject(deckInfo.deckInfo.card_no_4.Value);
		m_innerAppSceneOutingMain.cardObject05     = SysUser.GetCardObject(deckInfo.deckInfo.card_no_5.Value);

		// マスターから必要な情報を取得
		_cardId1  = SysUser.GetCardObject(digestDataDeckInfo.deckInfo.card_no_1.Value).card_id;
		// Each card takes two lookups: the user card number gives the user card, whose card_id
		// gives the master card, whose chara_id is the chara. The same master records are fetched
		// again below as mCard1 to mCard5.
		_charId1 = SysMaster.GetCardObject(_cardId1).chara_id;
		
		_cardId2  = SysUser.GetCardObject(digestDataDeckInfo.deckInfo.card_no_2.Value).card_id;
		_charId2 = SysMaster.GetCardObject(_cardId2).chara_id;
		
		_cardId3  = SysUser.GetCardObject(digestDataDeckInfo.deckInfo.card_no_3.Value).card_id;
		_charId3 = SysMaster.GetCardObject(_cardId3).chara_id;
		
		_cardId4  = SysUser.GetCardObject(digestDataDeckInfo.deckInfo.card_no_4.Value).card_id;
		_charId4 = SysMaster.GetCardObject(_cardId4).chara_id;
		
		_cardId5  = SysUser.GetCardObject(digestDataDeckInfo.deckInfo.card_no_5.Value).card_id;
		_charId5 = SysMaster.GetCardObject(_cardId5).chara_id;

		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard1 = SysMaster.GetCardObject(m_innerAppSceneOutingMain.cardObject01.card_id);
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard2 = SysMaster.GetCardObject(m_innerAppSceneOutingMain.cardObject02.card_id);
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard3 = SysMaster.GetCardObject(m_innerAppSceneOutingMain.cardObject03.card_id);
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard4 = SysMaster.GetCardObject(m_innerAppSceneOutingMain.cardObject04.card_id);
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard5 = SysMaster.GetCardObject(m_innerAppSceneOutingMain.cardObject05.card_id);
		// The guest is looked up directly by its master card id. Unlike the deck cards, it has no
		// user card number.
		Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCard6 = SysMaster.GetCardObject(digestDataGuestInfo.cardId);

		int chrId1 = mCard1.chara_id;
		int chrId2 = mCard2.chara_id;
		int chrId3 = mCard3.chara_id;
		int chrId4 = mCard4.chara_id;
		int chrId5 = mCard5.chara_id;
		int chrId6 = mCard6.chara_id;
		// Only the guest chara id is stored here, because _charId1 to _charId5 were already set
		// above.
		_charId6 = chrId6;

		// Bloom group ids are used only for the link-skill id list.
		int bloomId1 = mCard1.bloom_group_id;
		int bloomId2 = mCard2.bloom_group_id;
		int bloomId3 = mCard3.bloom_group_id;
		int bloomId4 = mCard4.bloom_group_id;
		int bloomId5 = mCard5.bloom_group_id;
		int bloomId6 = mCard6.bloom_group_id;

		// The array order must match the charaNumber convention in the voice data, where number 1
		// maps to index 0 and number 6 maps to the guest.
		m_innerAppSceneOutingMain.chrIds     = new int[] { chrId1, chrId2, chrId3, chrId4, chrId5, chrId6 };
		System.Collections.Generic.List<OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList> idList = new System.Collections.Generic.List<OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList>();
		// A new IdList is created before each Add. Reusing one instance would leave all six list
		// entries pointing at the last values written.
		OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList item = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList();
		item.cardId  = m_innerAppSceneOutingMain.cardObject01.card_id;
		item.charId  = chrId1;
		item.bloomId = bloomId1;
		idList.Add(item);
		item = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList();
		item.cardId  = m_innerAppSceneOutingMain.cardObject02.card_id;
		item.charId  = chrId2;
		item.bloomId = bloomId2;
		idList.Add(item);
		item = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList();
		item.cardId  = m_innerAppSceneOutingMain.cardObject03.card_id;
		item.charId  = chrId3;
		item.bloomId = bloomId3;
		idList.Add(item);
		item = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList();
		item.cardId  = m_innerAppSceneOutingMain.cardObject04.card_id;
		item.charId  = chrId4;
		item.bloomId = bloomId4;
		idList.Add(item);
		item = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList();
		item.cardId  = m_innerAppSceneOutingMain.cardObject05.card_id;
		item.charId  = chrId5;
		item.bloomId = bloomId5;
		idList.Add(item);
		item = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill.IdList();
		// The sixth entry uses the guest's master card id rather than a user card.
		item.cardId  = digestDataGuestInfo.cardId;
		item.charId  = chrId6;
		item.bloomId = bloomId6;
		idList.Add(item);
		m_innerAppSceneOutingMain.linkSkillChrIds = idList;

		// クリア情報のセット
		GetCoin       = 0;

		// With no clear data, GetCoin stays 0, getItemList keeps its entries and ItemOverFlag
		// keeps its earlier value.
		if (m_outingClear != null)
		{
			// Only an over_flag of exactly 1 gives true; any other value gives false.
			ItemOverFlag = m_outingClear.over_flag == 1 ? true : false;

			for (int i = 0, max = m_outingClear.item_event_info.Length; i < max; i++) {
				switch (m_outingClear.item_event_info[i].type) {
				case 2:
					// Type 2 assigns rather than adds, so the last type-2 entry wins. For example,
					// entries with num 100 and then 50 leave GetCoin at 50.
					GetCoin = m_outingClear.item_event_info[i].num;
					continue;
				case 20:
					ItemInfo item20 = new ItemInfo();
					item20.itemType = 20;
					// Type 20 takes its id from option_id.Value, which requires option_id to have
					// a value.
					item20.id = m_outingClear.item_event_info[i].option_id.Value;
					item20.num = m_outingClear.item_event_info[i].num;
					getItemList.Add(item20);
					continue;
				case 3:
					ItemInfo item3 = new ItemInfo();
					item3.itemType = 3;
					// Type 3 uses a fixed id of 3, the same as its type, when its icon path is
					// built.
					item3.id = 3;
					item3.num = m_outingClear.item_event_info[i].num;
					getItemList.Add(item3);
					continue;
				case 100:
				case 101:
				case 102:
					ItemInfo itemInfo = new ItemInfo();
					// Types 100 to 102 keep their own type as itemType and take their id from
					// option_id.
					itemInfo.itemType = m_outingClear.item_event_info[i].type;
					itemInfo.id = m_outingClear.item_event_info[i].option_id.Value;
					itemInfo.num = m_outingClear.item_event_info[i].num;
					getItemList.Add(itemInfo);
					continue;
				default:
					// All other types are skipped and add no reward.
					continue;
				}
			}
		}

		if (m_outingFirstClear != null)
		{
			// Every first-clear entry is kept whatever its type. The id is taken from option_id,
			// or 0 when it has none.
			for (int j = 0, max = m_outingFirstClear.item_event_info.Length; j < max; j++)
			{
				ItemInfo firstItem = new ItemInfo();
				firstItem.itemType = m_outingFirstClear.item_event_info[j].type;
				firstItem.id = m_outingFirstClear.item_event_info[j].option_id ?? 0;
				firstItem.num = m_outingFirstClear.item_event_info[j].num;
				getFirstItemList.Add(firstItem);
			}
		}

		// The points gained are after minus before, so 1500 − 1200 = 300. The result is written
		// back into EventInfo, and Init passes it on as addPoint.
		digestDataInfo.EventInfo.eventPointGet = digestDataInfo.EventInfo.eventPointAfter - digestDataInfo.EventInfo.eventPointBefore;
		// Looks up the event by id and reads outing_map_id.Value. Init later reads the same field
		// again for the flux.
		m_outingMapId = SysMaster.GetEventObjectPassEventId(digestDataInfo.EventInfo.eventId).outing_map_id.Value;
	}

	/// <summary>
	/// 戻る場面.
	/// </summary>
	public void FromJump(AppScreen.ScreenType screen)
	{
		// This scene has no jump entry, so reaching it fails the assert.
		App.Assert(false, "FromJumpが未設定");
	}

	/// <summary>
	/// 再開場面（外部アプリ開かれた時など）.
	/// </summary>
	public void FromBack(int enumId)
	{
		// Resuming this scene is not handled, so reaching it fails the assert.
		App.Assert(false, "FromBackが未設定");
	}

	/// <summary>
	/// データ更新.
	/// </summary>
	public System.Collections.IEnumerator DownloadResource()
	{
		// Spot ids other than the four known spots leave spot as None. The per-map master then
		// matches only entries whose spotType is None.
		OutingSpotType spot = OutingSpotType.None;
		if ((Sys.OutingSpot)digestDataInfo.Digest.OutingInfo.spot_id == Sys.OutingSpot.First) {
			spot = OutingSpotType.SpotA;
		} else if ((Sys.OutingSpot)digestDataInfo.Digest.OutingInfo.spot_id == Sys.OutingSpot.Second) {
			spot = OutingSpotType.SpotB;
		} else if ((Sys.OutingSpot)digestDataInfo.Digest.OutingInfo.spot_id == Sys.OutingSpot.Third) {
			spot = OutingSpotType.SpotC;
		} else if ((Sys.OutingSpot)digestDataInfo.Digest.OutingInfo.spot_id == Sys.OutingSpot.Fourth) {
			spot = OutingSpotType.SpotD;
		}
		
		// common ver
		{
			// Each block waits for its request before loading the asset. The order also matters
			// because the voice step reads chrIds from fromNextDataSet, and Init reads the start
			// mask loaded here.
			var request = download(CommonMasterAssetPath);
			while (!request.IsDone) { yield return null; }
			
			// On a failed request the asset is not loaded, and the fields it would set keep their
			// previous values.
			if (!request.IsError) {
				// 共通データのダウンロード
				downloadSpotData(CommonMasterAssetPath, OutingSpotType.Common);
			}
		}
		
		// スポットごと
		{
			// The second downloadSpotData call can replace both lists chosen by the common call.
			var request = download(string.Format(MasterAssetPath, m_outingMapId));
			while (!request.IsDone) { yield return null; }
			
			if (!request.IsError) {
				downloadSpotData(string.Format(MasterAssetPath, m_outingMapId), spot);
			}
		}

		// スポットのサウンドデータ
		{
			// Succeeds only if the per-map sound asset exists. It also fills
			// m_soundScriptableObject for the flux.
			var request = download(string.Format(SoundAssetPath, m_outingMapId));
			while (!request.IsDone) { yield return null; }
			
			if (!request.IsError) {
				downloadSoundData(string.Format(SoundAssetPath, m_outingMapId));
			}
		}
		
		// 嫁ボイスのサウンドデータ
		{
			// The voice list is expanded per chara, so fromNextDataSet must have filled chrIds
			// before this point.
			var request = download(VoiceAssetPath);
			while (!request.IsDone) { yield return null; }
			
			if (!request.IsError) {
				downloadVoiceData(VoiceAssetPath);
			}
		}
		
		// 表情アイコンのデータ
		{
			var request = download(EmoIconAssetPath);
			while (!request.IsDone) { yield return null; }
			
			if (!request.IsError) {
				downloadEmoIconData(EmoIconAssetPath);
			}
		}
		
		// 演出モザイクマスクのスプライト
		{
			// ctrlStartMask in Init reads the object loaded here.
			var request = download(StartMaskPath);
			while (!request.IsDone) { yield return null; }
			
			if (!request.IsError) {
				loadStartMask(StartMaskPath);
			}
		}

		// DL必要
		download(SkillLinkAssetPath);
		download(SkillEventAssetPath);
		download(SkillStarAssetPath);
		download(TalkAssetPath);
		
		// Requests from here on are started without waiting. The only later wait in this method is
		// the final yield. The six ids follow the usual order: five deck cards, then the guest.
		var image1 = download(SysPath.GetCardIcon(_cardId1));
		var image2 = download(SysPath.GetCardIcon(_cardId2));
		var image3 = download(SysPath.GetCardIcon(_cardId3));
		var image4 = download(SysPath.GetCardIcon(_cardId4));
		var image5 = download(SysPath.GetCardIcon(_cardId5));
		var image6 = download(SysPath.GetCardIcon(digestDataGuestInfo.cardId));

		var bust1 = download(SysPath.GetCard20(_cardId1));
		var bust2 = download(SysPath.GetCard20(_cardId2));
		var bust3 = download(SysPath.GetCard20(_cardId3));
		var bust4 = download(SysPath.GetCard20(_cardId4));
		var bust5 = download(SysPath.GetCard20(_cardId5));
		var bust6 = download(SysPath.GetCard20(digestDataGuestInfo.cardId));

		var sdChr1 = download(SysPath.GetSdChr(_cardId1));
		var sdChr2 = download(SysPath.GetSdChr(_cardId2));
		var sdChr3 = download(SysPath.GetSdChr(_cardId3));
		var sdChr4 = download(SysPath.GetSdChr(_cardId4));
		var sdChr5 = download(SysPath.GetSdChr(_cardId5));
		var sdChr6 = download(SysPath.GetSdChr(digestDataGuestInfo.cardId));

		// Init instantiates several of these prefabs with the same path strings, so the paths here
		// and in Init must match.
		download("Prefab/3D/ArbeitMain/Obj/Arbeit_SdChr01.prefab");
		
		download("Prefab/UI/OutingMain/OutingMain_ResultClear.prefab");
		download("Prefab/UI/OutingMain/OutingMain_ResultFailure.prefab");
		download("Prefab/UI/OutingMain/OutingMain.prefab");
		download("Prefab/UI/OutingMain/OutingMain_StartMask.prefab");
		download("Prefab/UI/OutingMain/OutingMain_LinkSkill_Title.prefab");
		download("Prefab/UI/OutingMain/OutingMain_LinkSkill_Panel.prefab");
		download("Prefab/UI/OutingMain/OutingMain_OutingCutin.prefab");
		download("Prefab/UI/OutingMain/OutingMain_Balloon.prefab");
		download("Prefab/UI/OutingMain/OutingMain_TapArea.prefab");
		
		download("Prefab/UI/Dialog/TouchScreen.prefab");

		download("Prefab/UI/OutingMain/OutingMain_Result.prefab");
		
		//最後のクリアダイアログ捏造
		download("Prefab/UI/Friend/DialogContM_ConfirmFriend.prefab");
		download("Prefab/UI/OutingMain/OutingMain_Result2.prefab");
		// サウンドデータ

		download(SysSound.GetDigestSe().cueSheetAcbDownloadPath);
		// Each of the four cue sheets is requested as an acb and awb pair.
		download(SysSound.GetDigestSe().cueSheetAwbDownloadPath);
		download(SysSound.GeResultSe().cueSheetAcbDownloadPath);
		download(SysSound.GeResultSe().cueSheetAwbDownloadPath);
		download(SysSound.GetOutingSe().cueSheetAcbDownloadPath);
		download(SysSound.GetOutingSe().cueSheetAwbDownloadPath);
		download(SysSound.GetBasicBgm().cueSheetAcbDownloadPath);
		download(SysSound.GetBasicBgm().cueSheetAwbDownloadPath);



		// Icons are fetched for every reward, including first-clear ones.
		for (int i = 0, max = getItemList.Count; i < max; i++) {
			// Each icon path is built from the reward's itemType and id.
			download(SysPath.GetIcon(getItemList[i].itemType, getItemList[i].id));
		}
		
		for (int i = 0, max = getFirstItemList.Count; i < max; i++) {
			download(SysPath.GetIcon(getFirstItemList[i].itemType, getFirstItemList[i].id));
		}
		
		// DownloadResource ends after one more frame. None of the fire-and-forget requests above
		// are awaited here.
		yield return null;
	}
	 /// <summary>
	 /// Every request goes out under TagName so that ReleaseTags in UnloadResource covers it.
	 /// action_ is passed through unchanged.
	 /// </summary>
	 private AppResourceManager.Request download(string path, System.Action<string> action_ = null) {
        return AppResourceManager.Download(path, TagName, action_);
    }

	/// <summary>
	/// 終了処理.
	/// </summary>
	public void UnloadResource()
	{
		// Unloads the string categories and three cue sheets, then releases everything tagged with
		// TagName.
		SysString.UnloadCategory(stringIdList);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetDigestSe().cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GeResultSe().cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(SysSound.GetOutingSe().cueSheetName);
		AppTagManager.ReleaseTags(TagName);
	}
	/// <summary>
	/// 初期化処理.
	/// </summary>
	public System.Collections.IEnumerator Init()
	{
		// Categories load one after another, and each is waited on frame by frame before the next
		// one starts.
		int count = stringIdList.Length;
		for (int i = 0; i < count; i++)
		{
			PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
			while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[i]))
			{
				yield return null;
			}
		}

		// Fetches the same event master record used for m_outingMapId. Its season_type,
		// event_ed_flag and outing_map_id are used below.
		Comm.Core.Api.GenericObjects.Master.MEvent.MEventObject mEventData = SysMaster.GetEventObjectPassEventId(digestDataInfo.EventInfo.eventId);
		
		// スタートマスクのセットアップ
		UnityEngine.GameObject startMask = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_StartMask.prefab", App.UI.Main, TagName);
		m_outingCtrlManager.StartMask = startMask.GetComponent<OutingCtrlStartMask>();
		// The mask is switched on before ctrlStartMask applies any season-specific data.
		m_outingCtrlManager.StartMask.StartMask.On();
		ctrlStartMask(mEventData.season_type);

		// メインのセットアップ
		UnityEngine.GameObject ctrlMain = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain.prefab", App.UI.Main, TagName);
		// The main prefab supplies both the main controller and the link-skill controller from one
		// instance.
		m_outingCtrlManager.CtrlMain = ctrlMain.GetComponent<OutingCtrlMain>();
		m_outingCtrlManager.LinkSkill	= ctrlMain.GetComponent<OutingCtrlLinkSkill>();
		
		// リザルトのセットアップ
		UnityEngine.GameObject resultClear   = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_ResultClear.prefab", App.UI.Footer, TagName);
		m_outingCtrlManager.ResultClear   = resultClear.GetComponent<OutingCtrlResultClear>();
		UnityEngine.GameObject resultFailure = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_ResultFailure.prefab", App.UI.Footer, TagName);
		m_outingCtrlManager.ResultFilure  = resultFailure.GetComponent<OutingCtrlResultFailure>();

		// カットインのセットアップ
		UnityEngine.GameObject cutIn = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_OutingCutin.prefab", App.UI.Footer, TagName);
		m_outingCtrlManager.CutIn = cutIn.GetComponent<OutingCtrlCutIn>();

		UnityEngine.GameObject result = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_Result.prefab", App.UI.Footer, TagName);
		m_outingCtrlManager.Result = result.GetComponent<OutingCtrlResult>();

		// 吹き出しのセットアップ
		UnityEngine.GameObject balloon = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_Balloon.prefab", App.UI.Footer, TagName);
		m_outingCtrlManager.Balloon = balloon.GetComponent<OutingCtrlBalloon>();

		// 最後のクリア
		UnityEngine.GameObject resultEvEnd = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_Result2.prefab", App.UI.Footer, TagName);
		m_outingCtrlManager.ResultEvEnd   = resultEvEnd.GetComponent<OutingCtrlResult_EvEnd>();

		// TapArea and TouchScreen go on the Fore layer, while results, cut-in and balloon go on
		// Footer.
		TapArea = AppUIManager.CreateInstance("Prefab/UI/OutingMain/OutingMain_TapArea.prefab", App.UI.Fore, TagName).GetComponent<OutingMainTapArea>();
		
		TouchScreen = AppUIManager.CreateInstance("Prefab/UI/Dialog/TouchScreen.prefab", App.UI.Fore, TagName);
		yield return null;

		OutingMainManager.InnerOutingMainManager innerOutingMainManager = new OutingMainManager.InnerOutingMainManager();
		innerOutingMainManager.m_outingSequence = m_outingMainSequence;
		innerOutingMainManager.spot = (Sys.OutingSpot)digestDataInfo.Digest.OutingInfo.spot_id;
		// The satisfy point is chosen by boost number and passed through
		// ProtectionSorceryDouble.Summon before the cast to long. totalPoint adds the digest's
		// gave points, so 800 + 400 gives 1200.
		long getScore = digestDataDeckInfo.satisfyPoint[digestDataInfo.PlayInfo.SelectedBoostNo];
		long _getScore = (long)new ProtectionSorceryDouble(getScore).Summon();
		innerOutingMainManager.clearPoint = digestDataInfo.Digest.Point.need;
		innerOutingMainManager.totalPoint = _getScore + digestDataInfo.Digest.Point.gave;
		innerOutingMainManager.startMask_OutRnage = 60;
		innerOutingMainManager.resultBg_InRange = 60;

		// サウンドデータセット
		
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetDigestSe().cueSheetName, false, SysSound.GetDigestSe().cueSheetPath, null);
		// Each sheet is registered and then fetched by the same name, with one frame yielded
		// between sheets.
		appCueSheetDigest = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetDigestSe().cueSheetName);
		yield return null;
		
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GeResultSe().cueSheetName, false, SysSound.GeResultSe().cueSheetPath, null);
		appCueSheetResult = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GeResultSe().cueSheetName);
		yield return null;
		
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetOutingSe().cueSheetName, false, SysSound.GetOutingSe().cueSheetPath, null);
		appCueSheetOuting = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetOutingSe().cueSheetName);
		yield return null;
		
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetBasicBgm().cueSheetName, false, SysSound.GetBasicBgm().cueSheetPath, null);
		appCueSheetBGM = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetBasicBgm().cueSheetName);
		yield return null;
		
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetOutingMainSe().cueSheetName, false, SysSound.GetOutingMainSe().cueSheetPath, null);
		appCueSheetOutingMain = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetOutingMainSe().cueSheetName);
		yield return null;
		
		
		
		// 獲得費用倍率取得
		Comm.Core.Api.GenericObjects.Master.MProgramOuting.MProgramOutingObject mOutingProgramObj = SysMaster.GetProgramOutingObject(digestDataInfo.BasicInfo.programId, digestDataInfo.Digest.OutingInfo.outing_id);
		// A null add_outing_level counts as 0. The flag is set only when that level is nonzero,
		// the spot is new and spot_id equals 3.
		int addOutingLevel = mOutingProgramObj.add_outing_level.HasValue ? mOutingProgramObj.add_outing_level.Value : 0;
		if (addOutingLevel != 0 && digestDataInfo.Digest.OutingInfo.isNewOutingSpot && digestDataInfo.Digest.OutingInfo.spot_id == 3) {
			innerOutingMainManager.isAddACTLevel = true;
		} else {
			innerOutingMainManager.isAddACTLevel = false;
		}

    	innerOutingMainManager.isNewSpot = digestDataInfo.Digest.OutingInfo.isNewOutingSpot;
		
		// For example, with need 1000, total 1200 and four rewards, TresureCount is 4; with total
		// 900 it is 0. Only the clear list is counted, not the first-clear list.
		if (innerOutingMainManager.clearPoint <= innerOutingMainManager.totalPoint) {
			TresureCount = getItemList.Count;
		} else {
			TresureCount = 0;
		}

		yield return null;

		// True only when event_ed_flag is exactly 1.
		IsEventEnd = mEventData.event_ed_flag == 1;
		
		// The flux bundles sequence, ids, sound data and empty texture and object lists.
		// createSpotData and the texture loops below fill those lists.
		m_innerOutingMainFlux = new OutingMainFlux.InnerOutingMainFlux();
		m_innerOutingMainFlux.mainCharactorObjList = new System.Collections.Generic.List<UnityEngine.GameObject>();
		m_innerOutingMainFlux.outingSequence = innerOutingMainManager.m_outingSequence;
		m_innerOutingMainFlux.outindId = mEventData.outing_map_id.Value;
		m_innerOutingMainFlux.outingSpot = (Sys.OutingSpot)digestDataInfo.Digest.OutingInfo.spot_id;
		// Chara ids and card ids are listed in the same six-slot order, with the guest last.
		m_innerOutingMainFlux.charaIdList = new System.Collections.Generic.List<int>(new int[] {_charId1, _charId2, _charId3, _charId4, _charId5, _charId6});
		m_innerOutingMainFlux.cardIdList = new System.Collections.Generic.List<int>(new int[] {_cardId1, _cardId2, _cardId3, _cardId4, _cardId5, digestDataGuestInfo.cardId});
		m_innerOutingMainFlux.mainTextureList = new System.Collections.Generic.List<UnityEngine.Texture>();
		m_innerOutingMainFlux.resultTextureList = new System.Collections.Generic.List<UnityEngine.Texture>();
		m_innerOutingMainFlux.resultCharactorObjList = new System.Collections.Generic.List<UnityEngine.GameObject>();
		m_innerOutingMainFlux.soundFile = m_soundScriptableObject;
		m_innerOutingMainFlux.voiceFile = m_voiceScriptableObject;
		m_innerOutingMainFlux.emoIconFile = m_emoIconScriptableObject;
		
		// Counted once here, because the main texture loop uses this count and createSpotData does
		// not change the card id list.
		int cardIdListCount = m_innerOutingMainFlux.cardIdList.Count;
		
		// データを生成
		createSpotData();
		
		// Must run after createSpotData, which fills resultCharactorObjList through SpotAll_Result
		// entries.
		m_outingCtrlManager.Balloon.SetCharactorSdScript(m_innerOutingMainFlux.resultCharactorObjList);

		// A conversation is chosen only for a cleared run. The result texture list below can
		// depend on that choice.
		if(innerOutingMainManager.IsClear) {
			m_outingCtrlManager.Balloon.ConversationDecision(digestDataInfo.EventInfo.eventId, m_innerOutingMainFlux.cardIdList);
		}
		yield return null;
		
		
		// MainテクスチャをLoadしだす
		for(int i = 0; i < cardIdListCount; i++){
			// One SdChr texture is loaded per card, one per frame, in card id order.
			UnityEngine.Texture tex = AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetSdChr(m_innerOutingMainFlux.cardIdList[i]), TagName);
			m_innerOutingMainFlux.mainTextureList.Add(tex);
			yield return null;
		}
		
		System.Collections.Generic.List<int> resultCardIdList = m_innerOutingMainFlux.cardIdList;
		
		// Without a conversation or a clear, resultCardIdList is the same list object as
		// cardIdList.
		if(m_outingCtrlManager.Balloon.IsConversation && innerOutingMainManager.IsClear) {
			resultCardIdList = m_outingCtrlManager.Balloon.GetConversationCardList(m_innerOutingMainFlux.cardIdList);
		}
		
		int resultCardIdListCount = resultCardIdList.Count;
		
		for(int i = 0; i < resultCardIdListCount; i++){
			UnityEngine.Texture tex = AppResourceManager.Load<UnityEngine.Texture>(SysPath.GetSdChr(resultCardIdList[i]), TagName);
			m_innerOutingMainFlux.resultTextureList.Add(tex);
			yield return null;
		}

		yield return null;
		
		// LinkSkillデータを生成
		SkillLinkDataSet m_skillLinkDataSet   = AppResourceManager.Load<SkillLinkDataSet>(SkillLinkAssetPath, TagName);
		SkillEventDataSet m_skillEventDataSet = AppResourceManager.Load<SkillEventDataSet>(SkillEventAssetPath, TagName);
		
		// One entry is made per link skill of the selected deck. An empty list gives an empty
		// array.
		int m_skillCount = digestDataInfo.DeckInfo[m_innerAppSceneOutingMain.selectDeckNo].skillLinlList.Count;
		OutingCtrlLinkSkillPanel.InnerOutingLinkSkill[] m_innerEtudeLinkSkillList = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill[m_skillCount];
		 
		for (int i = 0; i < m_skillCount; i++)
		{
			OutingCtrlLinkSkillPanel.InnerOutingLinkSkill info = new OutingCtrlLinkSkillPanel.InnerOutingLinkSkill();
			info.skillLinkDataSet = m_skillLinkDataSet;
			info.skillEventDataSet = m_skillEventDataSet;
			info.skillParamator = digestDataInfo.DeckInfo[m_innerAppSceneOutingMain.selectDeckNo].skillLinlList[i];
			info.idList = m_innerAppSceneOutingMain.linkSkillChrIds;
			info.attrType = digestDataInfo.BasicInfo.attrType;
			m_innerEtudeLinkSkillList[i] = info;
		}

		yield return null;

		OutingCtrlResult.InnerOutingMainResult innerOutingMainResult = new OutingCtrlResult.InnerOutingMainResult();
		innerOutingMainResult.mono                                   = this;
		// Null bonuses count as 0. boostPoint is season bonus plus link-skill points, for example
		// 200 + 50 = 250.
		long seasonCharBounus = (digestDataInfo.EventInfo.seasonCharBonus.HasValue) ? digestDataInfo.EventInfo.seasonCharBonus.Value : 0;
		long boostSetPoint    = (digestDataInfo.EventInfo.boostSetPoint.HasValue) ? digestDataInfo.EventInfo.boostSetPoint.Value : 0;
		long linkSkillPoint   = (digestDataInfo.EventInfo.eventLinkSkillPoint.HasValue) ? digestDataInfo.EventInfo.eventLinkSkillPoint.Value : 0;
		innerOutingMainResult.boostPoint                             = seasonCharBounus + linkSkillPoint;
		innerOutingMainResult.boostSetPoint                          = boostSetPoint;
		innerOutingMainResult.addPoint                               = digestDataInfo.EventInfo.eventPointGet;
		innerOutingMainResult.beforPoint                             = digestDataInfo.EventInfo.eventPointBefore;
		innerOutingMainResult.afterPoint                             = digestDataInfo.EventInfo.eventPointAfter;
		innerOutingMainResult.spot_id                                = digestDataInfo.Digest.OutingInfo.spot_id;
		
		// The main manager's OnInit is stepped by hand, and each value it yields is forwarded, so
		// the caller waits on whatever it yields.
		System.Collections.IEnumerator onInit = m_outingMainManager.OnInit(m_outingCtrlManager, innerOutingMainManager, m_innerEtudeLinkSkillList, m_innerOutingMainFlux, innerOutingMainResult);
		while (onInit.MoveNext()) {
			yield return onInit.Current;
		}
		// Hidden once OnInit finishes. It is non-null only if a UIPanel_Footer entry was created.
		spotResult.SetActive(false);
		
		// Registers the click handlers for the tap area and touch screen, and leaves both input
		// areas disabled.
		TapAreaOnInit();
		TouchScreenOnInit();

		yield return null;
	}
	
	/// <summary>
	/// 独自起動処理.
	/// </summary>
	public void UpdateStart()
	{
		// Hands control to the main manager once Init has finished.
		m_outingMainManager.OnStart();
	}
	
	/// <summary>
	/// 外部から遷移する処理.
	/// </summary>
	public static void Next(DigestData.Info info_, DigestData.GuestInfo guestInfo_, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject clearItemObj_, Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject firstClearItemObj_)
	{
		//画面遷移
		AppSceneManager.Next(AppScreen.ScreenType.Acting_Outing_Game,
			new System.Collections.Generic.KeyValuePair<string, object>(DigestInfoKey, info_),
			new System.Collections.Generic.KeyValuePair<string, object>(GuestPlayerKey, guestInfo_),
			new System.Collections.Generic.KeyValuePair<string, object>(OutingClear, clearItemObj_),
			new System.Collections.Generic.KeyValuePair<string, object>(OutingFirstClear, firstClearItemObj_)
			);
	}

	/// <summary>
	/// Loads a master, takes the Common entry's list and the list of the entry matching spot_, then
	/// downloads every resource in both lists.
	/// </summary>
	private void downloadSpotData(string path_, OutingSpotType spot_)
	{
		m_outingMainDataScriptableObject = AppResourceManager.Load<OutingDownloadScriptableObject>(path_, TagName);
		
		// Later matching entries overwrite earlier ones. With spot_ Common, both checks match the
		// same entry.
		for (int i = 0, max = m_outingMainDataScriptableObject.spotList.Count; i < max; i++) {
			if (m_outingMainDataScriptableObject.spotList[i].spotType == OutingSpotType.Common) {
				m_commonScriptableData = m_outingMainDataScriptableObject.spotList[i].downloadTypeDataList;
			}
			if (m_outingMainDataScriptableObject.spotList[i].spotType == spot_) {
				m_spotScriptableData = m_outingMainDataScriptableObject.spotList[i].downloadTypeDataList;
			}
		}
		downloadSpot();
	}
	
	private void loadStartMask(string path_) {
		// Loaded only when its download succeeds. ctrlStartMask reads startMaskDataList from it.
		m_outingStartMaskScriptableObject = AppResourceManager.Load<OutingStartMaskScriptableObject>(path_, TagName);
	}
	
	private void downloadSpot()
	{
		// Common resources are requested first, then spot resources. If both lists are the same,
		// each path is requested twice.
		for (int i = 0, max = m_commonScriptableData.Count; i < max; i++) {
			downloadData(m_commonScriptableData[i].dataList);
		}
		for (int i = 0, max = m_spotScriptableData.Count; i < max; i++) {
			downloadData(m_spotScriptableData[i].dataList);
		}
	}
	
	private void downloadData(System.Collections.Generic.List<OutingDownloadScriptableData> dataList_)
	{
		// Each data entry contributes one resource path.
		for (int i = 0, max = dataList_.Count; i < max; i++) {
			download(dataList_[i].resourcePath);
		}
	}
	
	private void downloadSoundData(string path_)
	{
		m_soundScriptableObject = AppResourceManager.Load<FluxSoundScriptableObject>(path_, TagName);
		
		// The acb file is always requested, and the awb file only for streaming sheets, for
		// example Sound/<cueSheet>.acb plus Sound/<cueSheet>.awb.
		for (int i = 0, max = m_soundScriptableObject.dataList.Length; i < max; i++) {
			FluxSoundScriptableData soundData = m_soundScriptableObject.dataList[i];
			download("Sound/" + soundData.cueSheet + ".acb");
			if (soundData.streaming) {
				download("Sound/" + soundData.cueSheet + ".awb");
			}
		}
	}
	
	private void downloadVoiceData(string path_)
	{
		m_voiceScriptableObject = AppResourceManager.Load<FluxVoiceScriptableObject>(path_, TagName);
		
		for (int i = 0, max = m_voiceScriptableObject.dataList.Length; i < max; i++) {
			FluxVoiceScriptableData voiceData = m_voiceScriptableObject.dataList[i];
			// charaNumber is 1-based: 1 selects the first deck chara and 6 the guest. Values
			// outside 1 to 6 throw IndexOutOfRangeException. The cue sheet name is a format string
			// that takes that chara id.
			int charaNum = m_innerAppSceneOutingMain.chrIds[voiceData.charaNumber - 1];
			download("Sound/" + string.Format(voiceData.cueSheet, charaNum) + ".acb");
			if (voiceData.streaming) {
				download("Sound/" + string.Format(voiceData.cueSheet, charaNum) + ".awb");
			}
		}
	}
	
	private void downloadEmoIconData(string path_)
	{
		m_emoIconScriptableObject = AppResourceManager.Load<FluxEmoIconScriptableObject>(path_, TagName);
		
		// Each emotion icon entry is downloaded by its filePath as given.
		for (int i = 0, max = m_emoIconScriptableObject.dataList.Length; i < max; i++) {
			FluxEmoIconScriptableData emoIconData = m_emoIconScriptableObject.dataList[i];
			
			download(emoIconData.filePath);
		}
	}
	
	private void createSpotData()
	{
		// Common entries are created before spot entries. That order lets spot entries use the
		// m_spotAllObj and spotResult objects set by common panels.
		for (int i = 0, max = m_commonScriptableData.Count; i < max; i++) {
			createData(m_commonScriptableData[i]);
		}
		for (int i = 0, max = m_spotScriptableData.Count; i < max; i++) {
			createData(m_spotScriptableData[i]);
		}
	}
	
	private void createData(OutingDownloadTypeListScriptableData typeData_)
	{
		// The type belongs to the whole list, so every entry in it is created the same way.
		int dataLength = typeData_.dataList.Count;
		UnityEngine.GameObject obj = null;
		UnityEngine.GameObject parentObject = null;
		for (int i = 0; i < dataLength; i++) {
			switch (typeData_.type) {
			case OutingDownloadType.UIPanel_Main :
				// Main-layer panels are created without any re-parenting.
				parentObject = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.Main, TagName);
				break;
			case OutingDownloadType.UIPanel_3D :
				// Each 3D panel replaces m_spotAllObj, so later Link entries attach to the last
				// one created.
				parentObject = m_spotAllObj = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.D3D, TagName);
				break;
			case OutingDownloadType.UIPanel_Footer :
				// Each footer panel replaces spotResult, which SpotAll_Result entries and Init
				// both use.
				parentObject = spotResult  = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.Footer, TagName);
				break;
			case OutingDownloadType.SpotAll_Result :
				obj = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.Footer, TagName);
				// An empty parentPath leaves the object where it was created. Otherwise the path
				// is found under spotResult before the local position and scale are reset.
				if (typeData_.dataList[i].parentPath != null && typeData_.dataList[i].parentPath != string.Empty) {
					obj.transform.parent = spotResult.transform.Find(typeData_.dataList[i].parentPath).gameObject.transform;
				}
				obj.transform.localPosition = UnityEngine.Vector3.zero;
				obj.transform.localRotation = new UnityEngine.Quaternion(0, 0, 0, 0);
				obj.transform.localScale = UnityEngine.Vector3.one;
				// Result characters are collected here and later handed to the balloon controller
				// in Init.
				m_innerOutingMainFlux.resultCharactorObjList.Add(obj);
				parentObject = obj;
				break;
			case OutingDownloadType.Link_Spot :
				obj = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.D3D, TagName);
				// The child is found by the fixed name Link_Spot, so the 3D panel prefab must
				// contain that child.
				obj.transform.parent = m_spotAllObj.transform.Find("Link_Spot").gameObject.transform;
				parentObject = obj;
				break;
			case OutingDownloadType.Link_Obj :
				obj = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.D3D, TagName);
				// The child is found by the fixed name Link_Obj under the current m_spotAllObj.
				obj.transform.parent = m_spotAllObj.transform.Find("Link_Obj").gameObject.transform;
				parentObject = obj;
				break;
			case OutingDownloadType.Link_SdChr :
				obj = AppUIManager.CreateInstance(typeData_.dataList[i].resourcePath, App.UI.D3D, TagName);
				obj.transform.parent = m_spotAllObj.transform.Find("Link_SdChr").gameObject.transform;
				// SD characters are parented under Link_Sd_Chr and also collected for the main
				// flux character list.
				m_innerOutingMainFlux.mainCharactorObjList.Add(obj);
				parentObject = obj;
				break;
			// An unknown type creates nothing.
			default :
				break;
			}
			// A non-empty objectName renames the object created for that entry.
			if (typeData_.dataList[i].objectName != null && typeData_.dataList[i].objectName != string.Empty) {
				parentObject.name = typeData_.dataList[i].objectName;
			}
		}
	}
	
	// タップできる場所の管理
	public void TapAreaEnable(bool isEnable_)
	{
		// Toggles only the tap area's BoxCollider; the tap area object itself stays active.
		TapArea.tapArea.GetComponent<UnityEngine.BoxCollider>().enabled = isEnable_;
	}
	
	// タップしたときに実行したい処理格納
	private System.Action m_tapAreaDel;
	/// <summary>
	/// Write-only. Setting it replaces the previous handler, and setting null makes clicks do
	/// nothing.
	/// </summary>
	public System.Action TapAreaDel
	{
		set {
			m_tapAreaDel = value;
		}
	}
	
	private void TapAreaOnInit()
	{
		// Registers through the static OutingMainTapArea.instance. The click sound plays only when
		// a handler is set, so clicks with no handler stay silent.
		UIEventListener.Get(OutingMainTapArea.instance.tapArea.gameObject).onClick += (go) =>
		{
			if (m_tapAreaDel != null) {
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				m_tapAreaDel();
			}
		};
		
		// The tap area starts disabled until a caller enables it.
		TapAreaEnable(false);
	}
	
	// タップしたときに実行したい処理格納
	private System.Action m_touchScreenDel;
	public System.Action TouchScreenDel
	{
		set {
			m_touchScreenDel = value;
		}
	}
	
	/// <summary>
	/// Sets active state and collider together, then plays In when enabling or Off when disabling.
	/// </summary>
	public void TouchScreenEnable(bool isEnable_)
	{
		TouchScreen.GetComponent<TouchScreen>().SetActive(isEnable_); 
		TouchScreen.GetComponent<TouchScreen>().Collider.enabled = isEnable_;
		if (isEnable_) {
			TouchScreen.GetComponent<TouchScreen>().In();
		} else {
			TouchScreen.GetComponent<TouchScreen>().Off();
		}
	}
	
	private void TouchScreenOnInit()
	{
		// Works like the tap area: the click sound and the handler run only when a handler is set.
		UIEventListener.Get(TouchScreen.GetComponent<TouchScreen>().Collider.gameObject).onClick += (go) =>
		{
			if (m_touchScreenDel != null) {
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				m_touchScreenDel();
			}
		};
		
		// The touch screen starts disabled and switched off.
		TouchScreenEnable(false);
	}
	
	/// <summary>
	/// Season types 1 to 4 map to spring through winter. A null or any other value returns early
	/// and leaves the mask as it was turned on.
	/// </summary>
	private void ctrlStartMask(int? seasonType_) {
		Sys.SeasonType? startMaskSeason = null;
		if (seasonType_.HasValue) {
			switch (seasonType_.Value) {
				case 1 :
					startMaskSeason = Sys.SeasonType.Spring;
					break;
				case 2 :
					startMaskSeason = Sys.SeasonType.Summer;
					break;
				case 3 :
					startMaskSeason = Sys.SeasonType.Autumn;
					break;
				case 4 :
					startMaskSeason = Sys.SeasonType.Winter;
					break;
				default :
					return;
			}
		} else {
			return;
		}
		
		// Uses the first entry for that season. If none matches, the mask is left unchanged.
		StartMaskData data = m_outingStartMaskScriptableObject.startMaskDataList.Find(x => x.season == startMaskSeason);
		if (data != null) {
			m_outingCtrlManager.StartMask.SetStartMask(data);
		}
	}
}
