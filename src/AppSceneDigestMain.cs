/*
 * Runs the digest scene that replays a finished performance and then reports its score and
 * rewards. The scene steps run in a fixed order. FromNext takes the performance, deck, guest and
 * reward data from its argument dictionary, then derives card and character ids and the reward
 * item lists. DownloadResource queues the prefabs, icons and sound files the scene needs, and
 * waits only on the digest data, SE master and voice master assets, because their contents decide
 * what else to download. Init loads string categories, registers cue sheets and voice and sound
 * data with DigestMainManager, works out the clear result and calls CreateMainView to build the
 * UI, the 3D sequences and the background. Downloads and instances carry TagName, and
 * UnloadResource releases that tag before it removes the cue sheets Init registered.
 */
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

/// <summary>
/// Scene class reached through AppScene&lt;AppSceneDigestMain&gt;. FromNext, DownloadResource and
/// Init fill its public fields and properties in that order, and each later step reads what the
/// earlier ones set.
/// </summary>
public class AppSceneDigestMain : AppScene<AppSceneDigestMain>, IAppScene
{
	/// <summary>
	/// One reward entry built in FromNext from item event info. DownloadResource fetches one icon
	/// for each entry by (itemType, id).
	/// </summary>
	public class ItemInfo{
		public int itemType;
        public int id;
		public int num;
		public ItemInfo(){
		}
	}

	/// <summary>
	/// Tag passed with every download, load and instance in this scene. UnloadResource hands the
	/// same tag to AppTagManager.ReleaseTags.
	/// </summary>
	public const string TagName = "DigestMain";
	/// <summary>
	/// Child object created in onAwake. CreateMainView parents every sequence prefab instance under
	/// it.
	/// </summary>
	private GameObject m_digestMainFluxManager;
	/// <summary>
	/// Assigned in CreateMainView from the matching path constant below. The _Sd fields instead get
	/// one of three variant prefabs, chosen by the member card's attribute.
	/// </summary>
	public GameObject digestSequence_00_01;
	public GameObject digestSequence_01_01;
	public GameObject digestSequence_02_01;
	public GameObject digestSequence_03_01;
	public GameObject digestSequence_04_01;
	public GameObject digestSequence_05_01;
	public GameObject digestSequence_06_01;
	public GameObject digestSequence_02_01_Sd01;
	public GameObject digestSequence_03_01_Sd02;
	public GameObject digestSequence_03_01_Sd03;
	public GameObject digestSequence_04_01_Sd04;
	public GameObject digestSequence_04_01_Sd05;
	/// <summary>
	/// Assigned only in the stage branch of CreateMainView. For season, vote and camp programs it
	/// keeps whatever value it already had.
	/// </summary>
	public RenderSpotLightMain renderSpotLightMain;
	/// <summary>
	/// Created in CreateMainView under App.UI.Fore.
	/// </summary>
	public TouchScreen dialogTouchScreen;
	private const string digestSequence_00_01_path = "Prefab/3D/DigestMain/Sequence/Digest_00_01.prefab";
	private const string digestSequence_01_01_path = "Prefab/3D/DigestMain/Sequence/Digest_01_01.prefab";
	private const string digestSequence_02_01_path = "Prefab/3D/DigestMain/Sequence/Digest_02_01.prefab";
	private const string digestSequence_03_01_path = "Prefab/3D/DigestMain/Sequence/Digest_03_01.prefab";
	private const string digestSequence_04_01_path = "Prefab/3D/DigestMain/Sequence/Digest_04_01.prefab";
	private const string digestSequence_05_01_path = "Prefab/3D/DigestMain/Sequence/Digest_05_01.prefab";
	private const string digestSequence_06_01_path = "Prefab/3D/DigestMain/Sequence/Digest_06_01.prefab";
	/// <summary>
	/// There are three variants for each deck member slot. CreateMainView picks the _01Com, _02Act
	/// or _03Ser one by that card's attr_type 1, 2 or 3, and falls back to _01Com. DownloadResource
	/// fetches all fifteen because the choice is only made after the downloads.
	/// </summary>
	private const string digestSequence_02_01_Sd01_01Com = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_01Com.prefab";
	private const string digestSequence_02_01_Sd01_02Act = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_02Act.prefab";
	private const string digestSequence_02_01_Sd01_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_02_01_Sd01_03Ser.prefab";
	private const string digestSequence_03_01_Sd02_01Com = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_01Com.prefab";
	private const string digestSequence_03_01_Sd02_02Act = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_02Act.prefab";
	private const string digestSequence_03_01_Sd02_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd02_03Ser.prefab";
	private const string digestSequence_03_01_Sd03_01Com = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_01Com.prefab";
	private const string digestSequence_03_01_Sd03_02Act = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_02Act.prefab";
	private const string digestSequence_03_01_Sd03_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_03_01_Sd03_03Ser.prefab";
	private const string digestSequence_04_01_Sd04_01Com = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_01Com.prefab";
	private const string digestSequence_04_01_Sd04_02Act = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_02Act.prefab";
	private const string digestSequence_04_01_Sd04_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd04_03Ser.prefab";
	private const string digestSequence_04_01_Sd05_01Com = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_01Com.prefab";
	private const string digestSequence_04_01_Sd05_02Act = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_02Act.prefab";
	private const string digestSequence_04_01_Sd05_03Ser = "Prefab/3D/DigestMain/Sequence/Digest_04_01_Sd05_03Ser.prefab";
	/// <summary>
	/// Master assets that list cue sheets. DownloadResource waits for each one, reads it and queues
	/// its cue sheet files; Init passes the same paths to DigestMainManager.
	/// </summary>
	private const string assetMasterVoice = "ScriptableObject/Digest/DigestMasterVoice.asset";
	private const string assetMasterSe = "ScriptableObject/Digest/DigestMasterSe.asset";
	public const string SkillLinkAssetPath = "ScriptableObject/Skill/SkillLink.asset";
	public const string SkillEventAssetPath = "ScriptableObject/Skill/SkillEvent.asset";
	public const string SkillStarAssetPath = "ScriptableObject/Skill/SkillStar.asset";
	public const string digestMainEvCutinPath = "Prefab/UI/DigestMain/DigestMain_EvCutin.prefab";
	/// <summary>
	/// Points for each of the five members, taken from the selected deck and boost in Init.
	/// </summary>
	public long score01 {get; set;}
	public long score02 {get; set;}
	public long score03 {get; set;}
	public long score04 {get; set;}
	public long score05 {get; set;}
	/// <summary>
	/// Set in Init to getItemList.Count on a clear and to 0 otherwise. For example, a clear with
	/// four handled rewards gives 4.
	/// </summary>
	public int tresureCount {get; set;}
    /// <summary>
    /// needScore and nowScore come from Info.Digest.Point need and gave. getScore is the deck's
    /// satisfyPoint at the boost index and is stored before the ProtectionSorceryDouble conversion
    /// that the clear test uses.
    /// </summary>
    public uint needScore {get; set;}
    public uint nowScore {get; set;}
    public long getScore { get; set; }
	/// <summary>
	/// _charIdN is the chara_id for deck slot N and _cardIdN is its card_id. FromNext sets both,
	/// and later steps reuse them for downloads, names, voices and cue sheet removal.
	/// </summary>
	private int _charId1;
	private int _charId2;
	private int _charId3;
	private int _charId4;
	private int _charId5;
	private int _charId6;
	private int _cardId1;
	private int _cardId2;
	private int _cardId3;
	private int _cardId4;
	private int _cardId5;
	/// <summary>
	/// chr01 to chr05 hold the card ids of deck slots 1 to 5, and chr06 holds the guest's card id;
	/// Init sets them all. CreateMainView reads the attr_type of chr01 to chr05.
	/// </summary>
	public int chr01 {get; set;}
	public int chr02 {get; set;}
	public int chr03 {get; set;}
	public int chr04 {get; set;}
	public int chr05 {get; set;}
	public int chr06 {get; set;}
	/// <summary>
	/// Full character names in the same slot order as chr01 to chr06, with the guest last.
	/// </summary>
	public string chrName01 {get; set;}
	public string chrName02 {get; set;}
	public string chrName03 {get; set;}
	public string chrName04 {get; set;}
	public string chrName05 {get; set;}
	public string chrName06 {get; set;}
	/// <summary>
	/// Copied from PlayInfo.SelectedBoostNo. Init uses it to index satisfyPoint and
	/// memberSatisfyPoint.
	/// </summary>
	private int m_boost { get; set; }
	public bool clearFlag { get; set; }
	/// <summary>
	/// Copied from performanceClear.over_flag in FromNext. It stays 0 when no clear info arrives.
	/// </summary>
	public int itemOverFlag { get; set; }
	/// <summary>
	/// Built in DownloadResource from digestDataSet. Sound entries are keyed by mSeq, while
	/// material and basic entries are keyed by mColumn. Dictionary.Add throws on a repeated key, so
	/// these values must be unique within the data set.
	/// </summary>
	public System.Collections.Generic.Dictionary<string, DigestSoundData> digestSoundDataList;
	public System.Collections.Generic.Dictionary<string, DigestMaterialData> digestMaterialDataList;
	public System.Collections.Generic.Dictionary<string, DigestBasicData> digestBasicDataList;
	public DigestDataSet digestDataSet { get; set; }
	public int masterDigestAttribute { get; set; }
	public AppSceneDigestMain.DigestMainString StringData;
    /// <summary>
    /// Maps column to path for the Texture-type material entries, filled in Init. CreateMainView
    /// requires the flyerB, flyerF and bg columns, and reads bg02 and bg02Mask only when they are
    /// present.
    /// </summary>
    private Dictionary<string, string> m_texturePathList = new Dictionary<string, string>();
    public int getCoin { get; set; }
    public int programId { get; set; }
    public int performanceId { get; set; }
	/// <summary>
	/// Cue sheets registered in Init, keyed by the mSeq of the sound entry they came from.
	/// </summary>
	public Dictionary<string, AppCueSheet> appCueSheetList = new Dictionary<string, AppCueSheet>();
	public DigestData.Info Info;
	public DigestData.DeckInfo DeckInfo;
	public DigestData.GuestInfo GuestInfo;
    /// <summary>
    /// Reward data received in FromNext, which turns it into getItemList and getFirstItemList.
    /// </summary>
    private Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject performanceClear { get; set; }
    private Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject performanceFirstClear { get; set; }
    /// <summary>
    /// getItemList keeps only the clear rewards whose type is handled, while getFirstItemList keeps
    /// every first-clear entry. Both lists are only appended to, in FromNext.
    /// </summary>
    public List<AppSceneDigestMain.ItemInfo> getItemList = new List<AppSceneDigestMain.ItemInfo> ();
    public List<AppSceneDigestMain.ItemInfo> getFirstItemList = new List<AppSceneDigestMain.ItemInfo> ();
	/// <summary>
	/// Init loads these string categories one after another and UnloadResource releases them. Both
	/// use this same array, so the loaded and released sets match.
	/// </summary>
	private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[] {
		FixedStringAppCategory.ID.Friend,
		FixedStringAppCategory.ID.DigestMain,
		FixedStringAppCategory.ID.D_CastTitle,
		FixedStringAppCategory.ID.D_CastText,
		FixedStringAppCategory.ID.D_LeadSkill,
		FixedStringAppCategory.ID.D_LeadSkill_Text,
		FixedStringAppCategory.ID.D_LinkSkili,
		FixedStringAppCategory.ID.D_LinkSkill_Text,
		FixedStringAppCategory.ID.D_MusicDetail,
		FixedStringAppCategory.ID.D_Music,
		FixedStringAppCategory.ID.D_Performance,
		FixedStringAppCategory.ID.D_Error,
		FixedStringAppCategory.ID.Event,
		FixedStringAppCategory.ID.D_EventPointName,
	};

    /// <summary>
    /// Sets up helpers before any scene step runs: a DigestUtil child, the DigestMainManager
    /// component on this object, and the parent object for sequence instances.
    /// </summary>
    protected override void onAwake()
	{
		GameObject digestUtil = new GameObject( "DigestUtil" );
		digestUtil.transform.parent = this.gameObject.transform;
		this.transform.gameObject.AddComponent<DigestMainManager>();
		this.m_digestMainFluxManager = new GameObject("DigestMainFluxManager");
		this.m_digestMainFluxManager.transform.parent = this.gameObject.transform;
	}

    /// <summary>
    /// Reads the scene arguments by key and ignores unknown keys. Each value is cast to its
    /// expected type, so a value of the wrong type throws InvalidCastException. The card lookups
    /// after the args block run in every case and read DeckInfo, so digestInfo is needed, and all
    /// five card_no slots of the deck must hold a value because .Value is read.
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		if (args != null){
			// Keys and values are copied into parallel lists. Index i matches in both because a
			// Dictionary enumerates Keys and Values in the same order.
			List<string> d_key = new List<string>(args.Keys);
			List<object> d_val = new List<object>(args.Values);
			int count = d_key.Count;
			for (var i = 0; i < count; i++) {
				switch (d_key[i]) {
				case "performanceClear":
					this.performanceClear = (Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject)d_val[i];
					break;
                case "performanceFirstClear":
                    this.performanceFirstClear = (Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject)d_val[i];
                    break;
				case "guestPlayerInfo" :
					this.GuestInfo = (DigestData.GuestInfo)d_val[i];
					break;
				case "digestInfo" :
					this.Info = (DigestData.Info)d_val[i];
					break;
				}
			}
			// These derived fields are set only when args is present, and they all read from the
			// digestInfo value taken above.
			this.m_boost = this.Info.PlayInfo.SelectedBoostNo;
			this.programId = Info.BasicInfo.programId;
			this.performanceId = Info.BasicInfo.id;
			// Chooses the played deck by the selected deck number. Init later uses the same number
			// to index Digest.DeckPoint.
			this.DeckInfo = this.Info.DeckInfo[this.Info.PlayInfo.SelectedDeckNo];
			this.masterDigestAttribute = this.Info.BasicInfo.attrType;
		}
		//char id
        this._cardId1 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_1.Value).card_id;
		this._charId1 = SysMaster.GetCardObject(this._cardId1).chara_id;
        this._cardId2 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_2.Value).card_id;
		this._charId2 = SysMaster.GetCardObject(this._cardId2).chara_id;
        this._cardId3 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_3.Value).card_id;
		this._charId3 = SysMaster.GetCardObject(this._cardId3).chara_id;
        this._cardId4 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_4.Value).card_id;
		this._charId4 = SysMaster.GetCardObject(this._cardId4).chara_id;
        this._cardId5 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_5.Value).card_id;
		this._charId5 = SysMaster.GetCardObject(this._cardId5).chara_id;
        // Reset before the reward loop, so a clear without a type 2 entry reports 0 coins.
        this.getCoin = 0;
        //item
        //send to result
		if (this.performanceClear != null) {
			this.itemOverFlag = this.performanceClear.over_flag;
			int cntPerform = this.performanceClear.item_event_info.Length;
			for (var i=0; i < cntPerform; i++) {
                // Only types 2, 20, 3, 100, 101 and 102 are handled, and every other type is
                // skipped. Type 2 sets getCoin instead of adding an entry, so a later type 2 entry
                // overwrites an earlier one.
                switch (this.performanceClear.item_event_info [i].type) {
                case 2:
                    this.getCoin = this.performanceClear.item_event_info[i].num;
                    break;
                //friend Point
                case 20:
                    AppSceneDigestMain.ItemInfo _itemInfo0 = new AppSceneDigestMain.ItemInfo ();
                    _itemInfo0.itemType = 20;
                    // option_id is cast to int, so it must have a value for this type.
                    _itemInfo0.id = (int)this.performanceClear.item_event_info [i].option_id;
                    _itemInfo0.num = this.performanceClear.item_event_info [i].num;
                    this.getItemList.Add (_itemInfo0);
                    break;
                //exp
                case 3:
                    AppSceneDigestMain.ItemInfo _itemInfo1 = new AppSceneDigestMain.ItemInfo ();
                    _itemInfo1.itemType = 3;
                    // The exp entry gets the constant id 3 instead of its option_id.
                    _itemInfo1.id = 3;
                    _itemInfo1.num = this.performanceClear.item_event_info [i].num;
                    this.getItemList.Add (_itemInfo1);
                    break;
                case 100://stone
                case 101://coin
                case 102://music
                    AppSceneDigestMain.ItemInfo _itemInfo2 = new AppSceneDigestMain.ItemInfo ();
                    // These three types keep their own type number, so GetIcon receives a
                    // different type for each.
                    _itemInfo2.itemType = this.performanceClear.item_event_info [i].type;
                    _itemInfo2.id = (int)this.performanceClear.item_event_info [i].option_id;
                    _itemInfo2.num = this.performanceClear.item_event_info [i].num;
                    this.getItemList.Add (_itemInfo2);
                    break;
                default:
                    break;
                }
			}
		}
		// Each first-clear item keeps its type, option id (0 when it has none) and num, and
		// DownloadResource asks SysPath.GetIcon for (type, id).
		if (this.performanceFirstClear != null) {
			// Unlike the clear list, no type is filtered out here.
			int cnt = this.performanceFirstClear.item_event_info.Length;
			for (var i=0; i < cnt; i++) {
				AppSceneDigestMain.ItemInfo _itemInfo = new AppSceneDigestMain.ItemInfo ();
				_itemInfo.itemType = this.performanceFirstClear.item_event_info [i].type;
				_itemInfo.id = this.performanceFirstClear.item_event_info [i].option_id ?? 0;
				_itemInfo.num = this.performanceFirstClear.item_event_info [i].num;
				this.getFirstItemList.Add (_itemInfo);
			}
		}
		//event
		if (this.EventFlag) {
			// Points gained are the difference from the stored starting total. A start of 100 and
			// a current SysUser total of 250 give eventPointGet 150.
			this.Info.EventInfo.eventPointAfter = SysUser.GetEventPoint (this.Info.EventInfo.eventId);
			this.Info.EventInfo.eventPointGet = this.Info.EventInfo.eventPointAfter - this.Info.EventInfo.eventPointBefore;
		}

		//event投票
		if (this.EventVoteFlag) {
			// Vote points follow the same rule, with both values read for the same eventId.
			this.Info.Vote.EventInfo.eventVoteAfter = SysUser.GetVoteEventPoint (this.Info.EventInfo.eventId);
			this.Info.Vote.EventInfo.eventVoteGet = this.Info.Vote.EventInfo.eventVoteAfter - this.Info.Vote.EventInfo.eventVoteBefore;
		}
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
		// Raises an assertion failure whenever it is called; the scene does nothing else on this
		// entry.
		App.Assert(false,"FromJumpが未設定");
	}

	public void FromBack(int enumId)
	{
		App.Assert(false, "FromBackが未設定");
	}

	/// <summary>
	/// Queues downloads tagged with TagName without waiting for them. The exceptions are three
	/// assets whose contents select more files: the per-performance digest data, the SE master and
	/// the voice master. The coroutine polls each of these once per frame until IsDone, and an
	/// error skips only the downloads that asset would have listed.
	/// </summary>
	public IEnumerator DownloadResource()
	{
		this.download("Prefab/UI/DigestMain/DigestMain.prefab");
        this.download( "Prefab/UI/DigestMain/Digest_Treasure.prefab" );
		this.download("Prefab/UI/DigestMain/Digest_TopMask.prefab");
		this.download("Prefab/UI/DigestMain/Digest_T_Chr01_Serif.prefab");
		this.download("Prefab/UI/DigestMain/Digest_T_Chr01_Cast.prefab");
		this.download("Prefab/UI/DigestMain/Digest_T_CatchCopy.prefab");
		this.download("Prefab/UI/DigestMain/Digest_Result_Failure.prefab");
		this.download("Prefab/UI/DigestMain/Digest_Result_Clear.prefab");
		this.download("Prefab/UI/DigestMain/Digest_Result.prefab");
		this.download("Prefab/UI/DigestMain/Digest_GetScore.prefab");
		this.download( "Prefab/UI/DigestMain/Digest_C_SupporterName.prefab" );
		this.download("Prefab/UI/DigestMain/Digest_C_Supporter.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Starring.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_LinkSkillTitle_Title.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_LinkSkill_Panel.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr05_Name.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr02_Name.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr01_Panel.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr_06.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr_05.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr_03.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr_02.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_Chr_01.prefab");
		this.download("Prefab/UI/DigestMain/Digest_C_AllChr.prefab");
		this.download("Prefab/UI/DigestMain/Digest_BottomMask.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Info.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Icon01.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Friend.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Chr06_Name.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Chr04_Name.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Chr03_Name.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Chr01_Name.prefab");
		this.download("Prefab/UI/DigestMain/Digest_B_Chr_04.prefab");
		this.download("Prefab/3D/DigestMain/RenderTex_Screen.prefab");
		this.download("Prefab/3D/DigestMain/Render_SpotLight.prefab");
		this.download("Prefab/3D/DigestMain/3D_SdChr_Link.prefab");
		this.download("Prefab/3D/DigestMain/3D_Digest_Stage.prefab");
		this.download("Prefab/3D/DigestMain/3D_Digest_Flyer.prefab");
		this.download("Prefab/3D/DigestMain/3D_Digest_Bg.prefab");
		this.download(AppSceneDigestMain.digestMainEvCutinPath);
		this.download(AppSceneDigestMain.digestSequence_00_01_path);
		this.download(AppSceneDigestMain.digestSequence_01_01_path);
		this.download(AppSceneDigestMain.digestSequence_02_01_path);
		this.download(AppSceneDigestMain.digestSequence_03_01_path);
		this.download(AppSceneDigestMain.digestSequence_04_01_path);
		this.download(AppSceneDigestMain.digestSequence_05_01_path);
		this.download(AppSceneDigestMain.digestSequence_06_01_path);
		this.download(AppSceneDigestMain.digestSequence_02_01_Sd01_01Com);
		this.download(AppSceneDigestMain.digestSequence_02_01_Sd01_02Act);
		this.download(AppSceneDigestMain.digestSequence_02_01_Sd01_03Ser);
		this.download(AppSceneDigestMain.digestSequence_03_01_Sd02_01Com);
		this.download(AppSceneDigestMain.digestSequence_03_01_Sd02_02Act);
		this.download(AppSceneDigestMain.digestSequence_03_01_Sd02_03Ser);
		this.download(AppSceneDigestMain.digestSequence_03_01_Sd03_01Com);
		this.download(AppSceneDigestMain.digestSequence_03_01_Sd03_02Act);
		this.download(AppSceneDigestMain.digestSequence_03_01_Sd03_03Ser);
		this.download(AppSceneDigestMain.digestSequence_04_01_Sd04_01Com);
		this.download(AppSceneDigestMain.digestSequence_04_01_Sd04_02Act);
		this.download(AppSceneDigestMain.digestSequence_04_01_Sd04_03Ser);
		this.download(AppSceneDigestMain.digestSequence_04_01_Sd05_01Com);
		this.download(AppSceneDigestMain.digestSequence_04_01_Sd05_02Act);
		this.download(AppSceneDigestMain.digestSequence_04_01_Sd05_03Ser);
        //render texture
		this.download("Prefab/3D/ShowMain/RenderTex/UIRoot_RenderTex.prefab");
        this.download( "Prefab/UI/DigestMain/DigestMain_Result.prefab" );
        this.download( "Prefab/UI/DigestMain/DigestMain_Result2.prefab" );
        this.download( "Prefab/UI/Dialog/TouchScreen.prefab" );
        //sd
		this.download("Prefab/3D/ShowMain/SdChr/SdChr01.prefab");
		this.download("Prefab/3D/ShowMain/SdChr/SdChr02.prefab");
		this.download("Prefab/3D/ShowMain/SdChr/SdChr03.prefab");
		this.download("Prefab/3D/ShowMain/SdChr/SdChr04.prefab");
		this.download("Prefab/3D/ShowMain/SdChr/SdChr05.prefab");
		//chara
		this.download( SysPath.GetCardIcon( this._cardId1 ) );
		this.download( SysPath.GetCardIcon( this._cardId2 ) );
		this.download( SysPath.GetCardIcon( this._cardId3 ) );
		this.download( SysPath.GetCardIcon( this._cardId4 ) );
		this.download( SysPath.GetCardIcon( this._cardId5 ) );
		this.download( SysPath.GetCardIcon( this.GuestInfo.cardId ) );
		this.download( SysPath.GetCard20( this._cardId1 ) );
		this.download( SysPath.GetCard20( this._cardId2 ) );
		this.download( SysPath.GetCard20( this._cardId3 ) );
		this.download( SysPath.GetCard20( this._cardId4 ) );
		this.download( SysPath.GetCard20( this._cardId5 ) );
		this.download( SysPath.GetCard20( this.GuestInfo.cardId ) );
		this.download( SysPath.GetSdChr( this._cardId1 ) );
		this.download( SysPath.GetSdChr( this._cardId2 ) );
		this.download( SysPath.GetSdChr( this._cardId3 ) );
		this.download( SysPath.GetSdChr( this._cardId4 ) );
		this.download( SysPath.GetSdChr( this._cardId5 ) );
		this.download( SysPath.GetSdChr( this.GuestInfo.cardId ) );
		// The guest's card detail resources are queued through SysDownload under the same tag.
		SysDownload.DialogCardDetail (new List<int>{ this.GuestInfo.cardId }, AppSceneDigestMain.TagName);
		//se
		this.download( SysSound.GetDigestSe().cueSheetAcbDownloadPath );
		this.download( SysSound.GetDigestSe().cueSheetAwbDownloadPath );
		this.download( AppSceneDigestMain.SkillLinkAssetPath );
		this.download( AppSceneDigestMain.SkillEventAssetPath );
		this.download( AppSceneDigestMain.SkillStarAssetPath );
		// One icon for each reward entry built in FromNext, so FromNext must run before this
		// coroutine.
		int _cntGetItem = this.getItemList.Count;
		for (var i = 0; i < _cntGetItem; i++) {
			this.download( SysPath.GetIcon( this.getItemList[i].itemType, this.getItemList[i].id) );
		}
		int _cntFirstGetItem = this.getFirstItemList.Count;
		for (var i = 0; i < _cntFirstGetItem; i++) {
			this.download( SysPath.GetIcon( this.getFirstItemList[i].itemType, this.getFirstItemList[i].id) );
		}
		this.download("prefab/UI/Dialog/DialogBase_M.prefab");
		this.download("prefab/UI/Friend/DialogContM_ConfirmFriend.prefab");
		this.download("prefab/UI/Dialog/DialogBtnS_Ne_Po.prefab");
		this.download("prefab/UI/Dialog/DialogContS_Reward.prefab");
		this.download("prefab/UI/Dialog/DialogContM_Reward_Msg.prefab");
        this.download("prefab/UI/DigestMain/DigestMain_CampResult.prefab");
		//read digest data
		{
			// Both ids are padded to three digits. programId 5 and performanceId 12 give
			// ScriptableObject/Digest/005_012.asset.
			string _digestAssetFile = string.Format("ScriptableObject/Digest/{0:000}_{1:000}.asset", programId, performanceId);
			var request = this.download(_digestAssetFile);
			while (!request.IsDone) {
				yield return null;
			}
			if(!request.IsError){
				// setBasicData, setMaterialData and setSoundData copy from digestDataSet, so they
				// can only run after this load succeeds.
				this.digestDataSet = AppResourceManager.Load<DigestDataSet>(_digestAssetFile, AppSceneDigestMain.TagName);
				this.setBasicData();
				//player
				this.setMaterialData();
				int _keycount = this.digestMaterialDataList.Count;
				List<string> _keysMaterial = new List<string>(this.digestMaterialDataList.Keys);
				for (var i = 0; i < _keycount;  i ++) {
					// Material entries with an empty path are skipped here and again in Init.
					if (this.digestMaterialDataList[_keysMaterial[i]].mPath.Length > 0) {
						this.download(this.digestMaterialDataList[_keysMaterial[i]].mPath);
					}
				}
				//sound
				this.setSoundData();
				int _cnt = this.digestSoundDataList.Count;
				List<string> _keys = new List<string>(this.digestSoundDataList.Keys);
				for (var i = 0; i < _cnt; i++) {
					// Cue sheet files sit under Sound/<mType>/. An entry with mType Bgm and
					// mCueSheet Song01 gives Sound/Bgm/Song01.acb, plus Sound/Bgm/Song01.awb when
					// mStreaming is set.
					this.download("Sound/" + this.digestSoundDataList[_keys[i]].mType + "/" + this.digestSoundDataList[_keys[i]].mCueSheet + ".acb");
					if (this.digestSoundDataList[_keys[i]].mStreaming) {
						this.download("Sound/" + this.digestSoundDataList[_keys[i]].mType + "/" + this.digestSoundDataList[_keys[i]].mCueSheet + ".awb");
					}
				}
			}
		}
		//load sound se master file
		{
			var request = this.download(assetMasterSe);
			while (!request.IsDone) {
				yield return null;
			}
			if(!request.IsError){
				var scriptableObject = AppResourceManager.Load<FluxSoundScriptableObject>(AppSceneDigestMain.assetMasterSe, AppSceneDigestMain.TagName);
				for (int ii = 0; ii < scriptableObject.dataList.Length; ii++) {
					// SE master entries have no type folder, so their files sit directly under
					// Sound/.
					this.download("Sound/" + scriptableObject.dataList[ii].cueSheet + ".acb");
					if (scriptableObject.dataList[ii].streaming) {
						this.download("Sound/" + scriptableObject.dataList[ii].cueSheet + ".awb");
					}
				}
			}
		}
		//load sound voice
		{
			var request = this.download(assetMasterVoice);
			while (!request.IsDone) {
				yield return null;
			}
			if(!request.IsError){
				// Voice master entry ii is formatted with charaIds[ii]. Entries 0 to 4 take the
				// deck members' chara ids and entry 5 takes the guest's, so a pattern such as
				// Voice_{0} with chara id 12 gives Sound/Voice_12.acb.
				int[] charaIds = new int[] {
					this._charId1,
					this._charId2,
					this._charId3,
					this._charId4,
					this._charId5,
					SysMaster.GetCardObject( this.GuestInfo.cardId ).chara_id,
				};
				var scriptableObject = AppResourceManager.Load<FluxVoiceScriptableObject>(AppSceneDigestMain.assetMasterVoice, AppSceneDigestMain.TagName);
				for (int ii=0; ii < scriptableObject.dataList.Length; ii++) {
					this.download ("Sound/" + string.Format(scriptableObject.dataList [ii].cueSheet, charaIds [ii]) + ".acb");
					if (scriptableObject.dataList [ii].streaming) {
						this.download ("Sound/" + string.Format (scriptableObject.dataList [ii].cueSheet, charaIds [ii]) + ".awb");
					}
				}
			}
		}
		// item_icon_id is nullable, and the event item icon is fetched only when it has a value.
		if (this.Info.EventInfo.item_icon_id != null) {
			this.download (SysPath.GetEventItem(this.Info.EventInfo.item_icon_id??0));
		}
		this.download(SysSound.GetDigestSe().cueSheetAcbDownloadPath);
		this.download(SysSound.GetDigestSe().cueSheetAwbDownloadPath);
		this.download(SysSound.GeResultSe().cueSheetAcbDownloadPath);
		this.download(SysSound.GeResultSe().cueSheetAwbDownloadPath);
		// Event reward resources are queued only when both the reward and its item list exist.
		if (this.Info.EventInfo.eventReward != null && this.Info.EventInfo.eventReward.item_event_info != null)
		{
			SysDownload.CreateGetRewardEventPt(this.Info.EventInfo.eventReward.item_event_info, AppSceneDigestMain.TagName);
		}
		yield return null;
	}

	/// <summary>
	/// Every download in this scene goes through here, so each one carries TagName. Callers inspect
	/// the returned request only for the three assets they wait on.
	/// </summary>
	private AppResourceManager.Request download(string path)
	{
		return AppResourceManager.Download(path, AppSceneDigestMain.TagName, null);
	}

	/// <summary>
	/// Undoes DownloadResource and Init. It releases the tagged resources, destroys the FluxManager
	/// singleton and removes cue sheets by the names used when they were added. SE master cue
	/// sheets are removed only if that master was downloaded, because their names have to be read
	/// from the asset.
	/// </summary>
	public void UnloadResource()
	{
		AppTagManager.ReleaseTags(AppSceneDigestMain.TagName);
		MonoSingleton<FluxManager>.Instance.Destroy ();
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetInGameVoice(this._charId1).cueSheetName );
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetInGameVoice(this._charId2).cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetInGameVoice(this._charId3).cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetInGameVoice(this._charId4).cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetInGameVoice(this._charId5).cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetInGameVoice(SysMaster.GetCardObject( this.GuestInfo.cardId ).chara_id ).cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GeResultSe().cueSheetName);
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( SysSound.GetDigestSe().cueSheetName);
		// Removes the digest cue sheets that Init registered from digestSoundDataList, using each
		// entry's mCueSheet.
		int _cnt = this.digestSoundDataList.Count;
		List<string> _keys = new List<string>(this.digestSoundDataList.Keys);
		for (int ii = 0; ii < _cnt; ii ++){
			MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet( this.digestSoundDataList[_keys[ii]].mCueSheet);
		}
		if (AppResourceManager.IsDownloaded(AppSceneDigestMain.assetMasterSe)) {
			var scriptableObject = AppResourceManager.Load<FluxSoundScriptableObject>(AppSceneDigestMain.assetMasterSe, AppSceneDigestMain.TagName);
			for (int ii = 0; ii < scriptableObject.dataList.Length; ii++) {
				MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(scriptableObject.dataList[ii].cueSheet);
			}
		}
		SysString.UnloadCategory(this.stringIdList);
	}

	/// <summary>
	/// Runs after DownloadResource because it reads the dictionaries built there. Each yield return
	/// false ends a frame, so the setup is spread over several frames. The last step drains
	/// CreateMainView in place, so the caller also sees its yields.
	/// </summary>
	public IEnumerator Init()
	{
		//stting data
        int _count = this.stringIdList.Length;
        for (int i = 0; i < _count; i++)
        {
            // Categories load strictly one at a time: each LoadCategoryAsync is followed by a wait
            // for that category before the next one starts.
            FixedStringManager.Instance.LoadCategoryAsync(this.stringIdList[i]);
			while (!FixedStringManager.Instance.IsLoaded(this.stringIdList[i])) {
				yield return null;
			}
        }
		this.StringData = new AppSceneDigestMain.DigestMainString ();
		this.StringData.DigestCamp = new AppSceneDigestMain.DigestMainString.DigestCampStringData ();
		int _keycountm = this.digestMaterialDataList.Count;
		List<string> _keysMaterial = new List<string>(this.digestMaterialDataList.Keys);
		for (var i = 0; i < _keycountm;  i ++) {
			DigestMaterialData data = this.digestMaterialDataList[_keysMaterial[i]];
			if (data.mPath.Length > 0) {
				// Only Texture-type entries with a path are added. Their keys are unique because
				// the source dictionary already uses mColumn as its key.
				if (data.mType == "Texture") {
					this.m_texturePathList.Add(data.mColumn, data.mPath);
				}
			}
		}
        // Looks up the card ids again from the same deck slots that FromNext used, and adds the
        // guest card as slot 6.
        this.chr01 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_1.Value).card_id;
        this.chr02 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_2.Value).card_id;
        this.chr03 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_3.Value).card_id;
        this.chr04 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_4.Value).card_id;
        this.chr05 = SysUser.GetCardObject(this.DeckInfo.deckInfo.card_no_5.Value).card_id;
        this.chr06 = this.GuestInfo.cardId;
        this.chrName01 = SysString.GetCharaFullName(this._charId1);
        this.chrName02 = SysString.GetCharaFullName(this._charId2);
        this.chrName03 = SysString.GetCharaFullName(this._charId3);
        this.chrName04 = SysString.GetCharaFullName(this._charId4);
        this.chrName05 = SysString.GetCharaFullName(this._charId5);
        this.chrName06 = SysString.GetCharaFullName(SysMaster.GetCardObject(this.GuestInfo.cardId).chara_id);
		yield return false;
		//sound resource
		int _keycount = this.digestSoundDataList.Count;
		List<string> _keysSound = new List<string>(this.digestSoundDataList.Keys);
		for (var i = 0; i < _keycount; i ++) {
			string _stPath = this.digestSoundDataList[_keysSound[i]].mType + "/" + this.digestSoundDataList[_keysSound[i]].mCueSheet;
			// Registers each digest cue sheet under the path <mType>/<mCueSheet> and stores it in
			// appCueSheetList by mSeq.
			AppCueSheet _appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(this.digestSoundDataList[_keysSound[i]].mCueSheet, false, _stPath, null);
			// Volume, fade and seek values are stored as text and parsed with float.Parse in the
			// invariant culture. A malformed value throws here.
			_appCueSheet.SetStatus(float.Parse(this.digestSoundDataList[_keysSound[i]].mVolume, System.Globalization.CultureInfo.InvariantCulture), false, float.Parse(this.digestSoundDataList[_keysSound[i]].mFadeInTime, System.Globalization.CultureInfo.InvariantCulture), float.Parse(this.digestSoundDataList[_keysSound[i]].mFadeOutTime, System.Globalization.CultureInfo.InvariantCulture));
			_appCueSheet.setSeek(float.Parse(this.digestSoundDataList[_keysSound[i]].mSeekSecond, System.Globalization.CultureInfo.InvariantCulture));
			this.appCueSheetList.Add(this.digestSoundDataList[_keysSound[i]].mSeq, _appCueSheet);
		}
		yield return false;
		// The digest SE and result SE cue sheets are registered by the names and paths SysSound
		// gives. UnloadResource removes them by the same names.
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GetDigestSe().cueSheetName, false, SysSound.GetDigestSe().cueSheetPath, null);
		yield return false;
		MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(SysSound.GeResultSe().cueSheetName, false, SysSound.GeResultSe().cueSheetPath, null);
		yield return false;
		{
			// Uses the same slot order as DownloadResource, so each voice master entry pairs with
			// the same character.
			int[] charaIds = new int[] {
				this._charId1,
				this._charId2,
				this._charId3,
				this._charId4,
				this._charId5,
				SysMaster.GetCardObject(this.GuestInfo.cardId).chara_id,
			};
			// Hands DigestMainManager the voice master path, these six chara ids, a
			// DigestFluxCriVoice and the scene tag.
			MonoSingleton<DigestMainManager>.Instance.AddVoiceData<FluxVoiceScriptableObject>(charaIds, AppSceneDigestMain.assetMasterVoice, new DigestFluxCriVoice(), AppSceneDigestMain.TagName);
			yield return false;
		}
		MonoSingleton<DigestMainManager>.Instance.AddSoundData<FluxSoundScriptableObject>(AppSceneDigestMain.assetMasterSe, new DigestFluxCriSound(), AppSceneDigestMain.TagName);
		yield return false;
        // The raw satisfyPoint is stored, and the value from ProtectionSorceryDouble.Summon cast
        // to long is what the clear test uses.
        this.getScore = DeckInfo.satisfyPoint [this.m_boost];
        long _getScore = (long)new ProtectionSorceryDouble(this.getScore).Summon();
        this.needScore = this.Info.Digest.Point.need;
        this.nowScore = this.Info.Digest.Point.gave;
        this.clearFlag = false;
        // A clear needs the converted score plus the points already given to reach need. With need
        // 1000 and gave 700, a converted score of 300 sets clearFlag, while 299 leaves it false.
        if (_getScore + this.nowScore >= this.needScore ) {
            this.clearFlag = true;
        }
		// Member points use the same deck number and boost index as getScore.
		this.score01 = this.Info.Digest.DeckPoint [this.Info.PlayInfo.SelectedDeckNo].memberSatisfyPoint [this.m_boost].card1Point;
		this.score02 = this.Info.Digest.DeckPoint [this.Info.PlayInfo.SelectedDeckNo].memberSatisfyPoint [this.m_boost].card2Point;
		this.score03 = this.Info.Digest.DeckPoint [this.Info.PlayInfo.SelectedDeckNo].memberSatisfyPoint [this.m_boost].card3Point;
		this.score04 = this.Info.Digest.DeckPoint [this.Info.PlayInfo.SelectedDeckNo].memberSatisfyPoint [this.m_boost].card4Point;
		this.score05 = this.Info.Digest.DeckPoint [this.Info.PlayInfo.SelectedDeckNo].memberSatisfyPoint [this.m_boost].card5Point;
        if (this.clearFlag){
            this.tresureCount = this.getItemList.Count;
        } else {
            this.tresureCount = 0;
        }
		yield return false;
		// Drains CreateMainView inside this coroutine and passes along each value it yields.
		IEnumerator createMainView = this.CreateMainView ();
		while (createMainView.MoveNext ()) {
			yield return createMainView.Current;
		}
	}

	public void UpdateStart()
	{
	}

	/// <summary>
	/// Builds a new dictionary on every call, copying each field of every list entry into a fresh
	/// DigestSoundData.
	/// </summary>
	public void setSoundData(){
		this.digestSoundDataList = new Dictionary<string, DigestSoundData> ();
		int _cnt = this.digestDataSet.digestSoundDataList.Count;
		for (var i = 0; i < _cnt; i++) {
			DigestSoundData _data = new DigestSoundData ();
			_data.mSeq = this.digestDataSet.digestSoundDataList [i].mSeq;
			_data.mType = this.digestDataSet.digestSoundDataList [i].mType;
			_data.mCueSheet = this.digestDataSet.digestSoundDataList [i].mCueSheet;
			_data.mCueName = this.digestDataSet.digestSoundDataList [i].mCueName;
			_data.mSeekSecond = this.digestDataSet.digestSoundDataList [i].mSeekSecond;
			_data.mStartSecond = this.digestDataSet.digestSoundDataList [i].mStartSecond;
			_data.mEndSecond = this.digestDataSet.digestSoundDataList [i].mEndSecond;
			_data.mFadeInTime = this.digestDataSet.digestSoundDataList [i].mFadeInTime;
			_data.mFadeOutTime = this.digestDataSet.digestSoundDataList [i].mFadeOutTime;
			_data.mVolume = this.digestDataSet.digestSoundDataList [i].mVolume;
			_data.mStreaming = this.digestDataSet.digestSoundDataList [i].mStreaming;
			this.digestSoundDataList.Add(_data.mSeq, _data);
		}
	}

	/// <summary>
	/// Builds a new dictionary on every call. The mColumn key also becomes the texture map key in
	/// Init.
	/// </summary>
	public void setMaterialData(){
		this.digestMaterialDataList = new Dictionary<string, DigestMaterialData> ();
		int _cnt = this.digestDataSet.digestMaterialDataList.Count;
		for (var i = 0; i < _cnt; i++) {
			DigestMaterialData _data = new DigestMaterialData ();
			_data.mSeq = this.digestDataSet.digestMaterialDataList [i].mSeq;
			_data.mColumn = this.digestDataSet.digestMaterialDataList [i].mColumn;
			_data.mType = this.digestDataSet.digestMaterialDataList [i].mType;
			_data.mPath = this.digestDataSet.digestMaterialDataList [i].mPath;
			this.digestMaterialDataList.Add(_data.mColumn, _data);
		}
	}

	/// <summary>
	/// Builds a new dictionary on every call and keys each copied entry by mColumn.
	/// </summary>
	public void setBasicData(){
		this.digestBasicDataList = new Dictionary<string, DigestBasicData> ();
		int _cnt = this.digestDataSet.digestBasicDataList.Count;
		for (var i = 0; i < _cnt; i++) {
			DigestBasicData _data = new DigestBasicData ();
			_data.mSeq = this.digestDataSet.digestBasicDataList [i].mSeq;
			_data.mColumn = this.digestDataSet.digestBasicDataList [i].mColumn;
			_data.mArg1 = this.digestDataSet.digestBasicDataList [i].mArg1;
			_data.mArg2 = this.digestDataSet.digestBasicDataList [i].mArg2;
			this.digestBasicDataList.Add(_data.mColumn, _data);
		}
	}

	/// <summary>
	/// True only when Digest.EventInfo.emergencyOpenFlag equals true.
	/// </summary>
	public bool EmergencyFlag
	{
		get{
			bool emergInfo = true;
			return (this.Info.Digest.EventInfo.emergencyOpenFlag == emergInfo);
		}
	}

	/// <summary>
	/// Program types 3, 4, 6 and 7 make this true. The vote (6), season (4) and camp (7) flags
	/// below each test one of these types, so whenever any of them is true, this flag is also true.
	/// </summary>
	public bool EventFlag
	{
		get{
			return ((this.Info.BasicInfo.programType == 3) 
				|| (this.Info.BasicInfo.programType == 4) 
				|| (this.Info.BasicInfo.programType == 6)
				|| (this.Info.BasicInfo.programType == 7)
			);
		}
	}

	public bool EventVoteFlag
	{
		get{
            return (this.Info.BasicInfo.programType == 6);
		}
	}

	public bool EventSeasonFlag
	{
		get{
            return (this.Info.BasicInfo.programType == 4);
		}
	}

	public bool EventCampFlag
	{
		get{
			return (this.Info.BasicInfo.programType == 7);
		}
	}

    #region CreateObject

    /// <summary>
    /// Builds the scene's visuals from the state Init prepared, a few objects per frame. It creates
    /// the main UI panel and the flyer, the sequence prefabs under the flux manager child, a
    /// variant sequence for each member, the touch screen and the background. Last, it runs
    /// DigestMain's own init and hands the main view and the flyer to DigestMainManager.
    /// </summary>
    IEnumerator CreateMainView()
    {
        GameObject _digestMain = AppUIManager.CreateInstancePanel("Prefab/UI/DigestMain/DigestMain", AppSceneDigestMain.TagName);
        DigestMain m_digestMain = _digestMain.GetComponent<DigestMain>();
        GameObject _digestFlyer = AppUIManager.CreateInstancePanel("Prefab/3D/DigestMain/3D_Digest_Flyer", AppSceneDigestMain.TagName);
        DigestFlyer m_digestFlyer = _digestFlyer.GetComponent<DigestFlyer>();
        // The flyer textures come from the flyerB and flyerF columns. The indexer throws
        // KeyNotFoundException if the digest data lacks either column.
        m_digestFlyer.OnAwake(this.m_texturePathList["flyerB"], this.m_texturePathList["flyerF"]);
        yield return false;
        // Each sequence instance is parented under the flux manager child, with two or three
        // created per frame.
        this.digestSequence_00_01 = AppUIManager.CreateInstance(digestSequence_00_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_01_01 = AppUIManager.CreateInstance(digestSequence_01_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        yield return false;
        this.digestSequence_02_01 = AppUIManager.CreateInstance(digestSequence_02_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_03_01 = AppUIManager.CreateInstance(digestSequence_03_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        yield return false;
        this.digestSequence_04_01 = AppUIManager.CreateInstance(digestSequence_04_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_05_01 = AppUIManager.CreateInstance(digestSequence_05_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_06_01 = AppUIManager.CreateInstance(digestSequence_06_01_path, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        yield return false;
        // Each member slot picks its variant by card attr_type: 1 gives _01Com, 2 gives _02Act, 3
        // gives _03Ser, and any other value falls back to _01Com. A member with attr_type 2 in
        // slot 3 therefore gets Digest_03_01_Sd03_02Act.
        string _digestSequence_02_01_Sd01;
        switch (SysMaster.GetCardObject(this.chr01).attr_type)
        {
            case 1:
                _digestSequence_02_01_Sd01 = digestSequence_02_01_Sd01_01Com;
                break;
            case 2:
                _digestSequence_02_01_Sd01 = digestSequence_02_01_Sd01_02Act;
                break;
            case 3:
                _digestSequence_02_01_Sd01 = digestSequence_02_01_Sd01_03Ser;
                break;
            default:
                _digestSequence_02_01_Sd01 = digestSequence_02_01_Sd01_01Com;
                break;
        }
        string _digestSequence_03_01_Sd02;
        switch (SysMaster.GetCardObject(this.chr02).attr_type)
        {
            case 1:
                _digestSequence_03_01_Sd02 = digestSequence_03_01_Sd02_01Com;
                break;
            case 2:
                _digestSequence_03_01_Sd02 = digestSequence_03_01_Sd02_02Act;
                break;
            case 3:
                _digestSequence_03_01_Sd02 = digestSequence_03_01_Sd02_03Ser;
                break;
            default:
                _digestSequence_03_01_Sd02 = digestSequence_03_01_Sd02_01Com;
                break;
        }
        string _digestSequence_03_01_Sd03;
        switch (SysMaster.GetCardObject(this.chr03).attr_type)
        {
            case 1:
                _digestSequence_03_01_Sd03 = digestSequence_03_01_Sd03_01Com;
                break;
            case 2:
                _digestSequence_03_01_Sd03 = digestSequence_03_01_Sd03_02Act;
                break;
            case 3:
                _digestSequence_03_01_Sd03 = digestSequence_03_01_Sd03_03Ser;
                break;
            default:
                _digestSequence_03_01_Sd03 = digestSequence_03_01_Sd03_01Com;
                break;
        }
        string _digestSequence_04_01_Sd04;
        switch (SysMaster.GetCardObject(this.chr04).attr_type)
        {
            case 1:
                _digestSequence_04_01_Sd04 = digestSequence_04_01_Sd04_01Com;
                break;
            case 2:
                _digestSequence_04_01_Sd04 = digestSequence_04_01_Sd04_02Act;
                break;
            case 3:
                _digestSequence_04_01_Sd04 = digestSequence_04_01_Sd04_03Ser;
                break;
            default:
                _digestSequence_04_01_Sd04 = digestSequence_04_01_Sd04_01Com;
                break;
        }
        string _digestSequence_04_01_Sd05;
        switch (SysMaster.GetCardObject(this.chr05).attr_type)
        {
            case 1:
                _digestSequence_04_01_Sd05 = digestSequence_04_01_Sd05_01Com;
                break;
            case 2:
                _digestSequence_04_01_Sd05 = digestSequence_04_01_Sd05_02Act;
                break;
            case 3:
                _digestSequence_04_01_Sd05 = digestSequence_04_01_Sd05_03Ser;
                break;
            default:
                _digestSequence_04_01_Sd05 = digestSequence_04_01_Sd05_01Com;
                break;
        }
        this.digestSequence_02_01_Sd01 = AppUIManager.CreateInstance(_digestSequence_02_01_Sd01, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_03_01_Sd02 = AppUIManager.CreateInstance(_digestSequence_03_01_Sd02, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        yield return false;
        this.digestSequence_03_01_Sd03 = AppUIManager.CreateInstance(_digestSequence_03_01_Sd03, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_04_01_Sd04 = AppUIManager.CreateInstance(_digestSequence_04_01_Sd04, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        this.digestSequence_04_01_Sd05 = AppUIManager.CreateInstance(_digestSequence_04_01_Sd05, this.m_digestMainFluxManager, AppSceneDigestMain.TagName);
        //touch
        this.dialogTouchScreen = AppUIManager.CreateInstance("Prefab/UI/Dialog/TouchScreen.prefab", App.UI.Fore, AppSceneDigestMain.TagName).GetComponent<TouchScreen>();
        yield return false;
        //add bg
        string m_bg01Path = this.m_texturePathList["bg"];
        string m_bg02Path = string.Empty;
        string m_bg02MaskPath = string.Empty;
        GameObject _digestBg = AppUIManager.CreateInstancePanel("Prefab/3D/DigestMain/3D_Digest_Bg", AppSceneDigestMain.TagName);
        DigestBg digestBg = _digestBg.GetComponent<DigestBg>();
        // Season, vote and camp programs skip the stage, the render texture screen and the spot
        // light, and every other program builds all three.
        if (this.EventSeasonFlag || this.EventVoteFlag || this.EventCampFlag )
        {
            string _path;
            if (this.m_texturePathList.TryGetValue("bg02", out _path))
                m_bg02Path = _path;
            if (this.m_texturePathList.TryGetValue("bg02Mask", out _path))
                m_bg02MaskPath = _path;
        }
        else
        {
            AppUIManager.CreateInstancePanel("Prefab/3D/DigestMain/3D_Digest_Stage", AppSceneDigestMain.TagName);
            AppUIManager.CreateInstancePanel("Prefab/3D/DigestMain/RenderTex_Screen", AppSceneDigestMain.TagName);
            // The render texture root is placed under the scene root and the spot light under its
            // UIPanel_RenderTex child. The whole root is then moved to the RenderTex layer.
            GameObject _stage = AppUIManager.CreateInstance("Prefab/3D/ShowMain/RenderTex/UIRoot_RenderTex", this.transform.root.gameObject, AppSceneDigestMain.TagName);
            GameObject _spotLight = AppUIManager.CreateInstance("Prefab/3D/DigestMain/Render_SpotLight", _stage.transform.Find ("UICamera_RenderTex/UIPanel_RenderTex").gameObject, AppSceneDigestMain.TagName);
            this.renderSpotLightMain = _spotLight.GetComponent<RenderSpotLightMain>();
            _stage.SetLayerChildren(LayerMask.NameToLayer("RenderTex"), false);
        }
        yield return false;
        // Called after both branches, so DigestBg always receives bg, plus bg02 paths that may be
        // empty.
        digestBg.OnAwake(m_bg01Path, m_bg02Path, m_bg02MaskPath);
        yield return false;
        // DigestMain's OnInit is fully drained before InitStart is called, so the manager starts
        // only after the view's init has finished.
        IEnumerator m_onInit = m_digestMain.OnInit();
        while (m_onInit.MoveNext())
        {
            yield return m_onInit.Current;
        }
        MonoSingleton<DigestMainManager>.Instance.InitStart(m_digestMain, m_digestFlyer);
        yield return null;
    }

    /// <summary>
    /// Text helpers for the scene. Init creates an instance and gives it a DigestCamp object.
    /// </summary>
    public class DigestMainString
	{
		public AppSceneDigestMain.DigestMainString.DigestCampStringData DigestCamp;
		public class DigestCampStringData
		{
			public DigestCampStringData()
			{
			}
            public string DialogCardLevelMax()
            {
                return this.getStringDiaog(FixedStringAppStringDialog.ID.Di_Dialog_Result_Text09);
            }
            public string DialogSkillLevelMax()
            {
                return this.getStringDiaog(FixedStringAppStringDialog.ID.Di_Dialog_Result_Text10);
            }
			public string DialogNextCardLevel(long exp_)
			{
                // The Text11 template receives the exp value as argument 0.
                return this.stringFormat(this.getStringDiaog(FixedStringAppStringDialog.ID.Di_Dialog_Result_Text11), exp_);
			}
			public string DialogNextSkillLevel(int count_)
			{
                // The Text12 template receives the count as argument 0.
                return this.stringFormat(this.getStringDiaog(FixedStringAppStringDialog.ID.Di_Dialog_Result_Text12), count_);
			}
			public string DialogCardLevel(int level_, int levelMax_)
			{
                // Joins the two numbers with fixed markup tags. Level 35 of 50 gives
                // [FF0099FF]35[323232FF]/50.
                string st = "[FF0099FF]" + level_ + "[323232FF]/" + levelMax_;
                return st;
			}
			public string DialogSkillLevel(int level_)
			{
                string st1 = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
                int st2 = level_;
                // The Di_InfoSet04 template receives the common Level word as argument 0 and the
                // level number as argument 1.
                return this.stringFormat(this.getStringDiaog(FixedStringAppStringDialog.ID.Di_InfoSet04), st1, st2);
			}
			private string stringFormat(string baseText, params object[] args)
			{
				// Calls string.Format directly, so a template with more placeholders than
				// arguments throws FormatException.
				return string.Format (baseText, args);
			}
            private string getStringDiaog(FixedStringAppStringDialog.ID id)
            {
                return SysString.GetDialog(id);
            }
		}
	}

    #endregion
}
