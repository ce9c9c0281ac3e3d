/*
 * Drives a virtualized grid of card icons inside a scroll view. It builds one VirtualData per card
 * id and marks the greyed-out cards in them. It then gives a single template icon to
 * UIScrollViewCamera, which calls back per index to bind an icon (insideCallBack) or to reset it
 * to a placeholder (outsideCallBack). The first OnStart builds the data array; later OnStart or
 * OnSort calls only replace the id list, so those ids must already be in the array. The filter is
 * reduced to a team count and an attribute list, which decide whether the group and class icons
 * show. OnEnd clears the callbacks and releases the textures loaded under the request tag.
 */
using System;
using System.Collections.Generic;
using static Sys;

public class CardIconAlbamManager : MonoSingleton<CardIconAlbamManager> {
	private const string PathCardIcon = "Prefab/UI/CardIcon/CardIcon";
	/// <summary>
	/// Every texture load here uses this tag, so ReleaseTags in OnEnd frees all of them at once.
	/// </summary>
	private const string TagLoadRequest = "TagLoadRequest";

	private Action startFinishedCallBack;

	private Action<int> onClick;
	private Action<int> onLongTap;

	/// <summary>
	/// カードデータ仮想クラス
	/// </summary>
	public class VirtualData
	{
		/// <summary>
		/// Per-card display state kept apart from master data: greyedOut is rewritten by
		/// setupTempData on each OnStart, and isNew is taken from the album new_flag when the data
		/// is built.
		/// </summary>
		public class TempData
		{
			/// <summary>
			/// グレーアウト
			/// </summary>
			public bool greyedOut = false;

			public AppResourceManager.Request request = null;

			public bool loadEnd = false;

			public bool isNew = false;
		}

		public int card_id;

		public string path;

		public Comm.Core.Api.GenericObjects.Master.MCard.MCardObject mCardObject;
		public Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObject;
		public UICardIcon.SeasonBadge seasonType;

		/// <summary>
		/// Created along with each VirtualData, so tempData is never null for an entry in m_vData.
		/// </summary>
		public TempData tempData = new TempData();
	}

	/// <summary>
	/// Built once, from the id list of the first OnStart; GetVirtualData searches it by card_id.
	/// </summary>
	private VirtualData[]	m_vData;

	// スクロールビューのカメラ
	private UIScrollViewCamera	m_currentCamera;

	// 現在のソート条件
	private SortFilterCommon.SortType		m_currentSortType;
	// 現在のフィルター条件
	private SortFilterCommon.FilterData		m_currentFilterData;
	// チーム数
	private int								m_teamCount;
	// 現在の表示アイテム
	private UnityEngine.Transform			m_currentLinkItem;
	// 現在ソートされたカードIDリスト
	private List<int>						m_currentCardIdList;
	// SceneのTag
	private string							m_tagName;
	// NEWを表示するか
	private bool							m_viewNew;

	/// <summary>
	/// Passed to SysMaster.GetBoostCardObject to choose each card's season badge.
	/// </summary>
	private List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> m_eventBoostCardObjectList;

	/// <summary>
	/// Filled by setInfoFilter from the current attribute filter; with a filter active and exactly
	/// one entry here, setInfoIcon hides the group icon.
	/// </summary>
	List<Sys.AttrType>			m_attrList = new List<Sys.AttrType> ();
	private List<int>			m_greyedOutList = new List<int>();

	public void OnStart(UnityEngine.Transform linkItem, List<int> cardIdList, UIScrollViewCamera camera, Action<int> click, List<int> greyedOutList = null, string tagName = null, Action afterCreate = null, List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> mEventBoostCardObject = null, bool viewNew = true)
	{
		OnStart (linkItem, cardIdList, camera, SortFilterCommon.SortType.None, null, click, null, greyedOutList, tagName, afterCreate, mEventBoostCardObject, viewNew);
	}

	/// <summary>
	/// Order matters: data is built and greyed flags are merged before setInfoFilter, and
	/// hangItemList runs last because its callbacks read all of that state.
	/// </summary>
	public void OnStart(UnityEngine.Transform linkItem, List<int> cardIdList, UIScrollViewCamera camera, SortFilterCommon.SortType sortType, SortFilterCommon.FilterData filterData, Action<int> click, Action<int> longTap, List<int> greyedOutList = null, string tagName = null, Action afterCreate = null, List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> mEventBoostCardObject = null, bool viewNew = true)
	{
		m_currentLinkItem = linkItem;
		m_currentCamera = camera;
		onClick = click;
		onLongTap = longTap;
		m_greyedOutList = greyedOutList;
		m_tagName = tagName;
		m_viewNew = viewNew;
		// Without an explicit tag, created icons are owned by the album scene's tag.
		if (m_tagName == null) {
			m_tagName = AppScene<AppSceneMenuAlbum>.Instance.tag;
		}
		startFinishedCallBack = afterCreate;

		m_eventBoostCardObjectList = mEventBoostCardObject;

		// 初回のみデータを読み込む
		if (m_currentCardIdList == null) {
			// Only the first call builds m_vData; the else branch swaps the list without
			// rebuilding, so new ids there make GetVirtualData assert.
			m_currentCardIdList = cardIdList;
			reloadDataAndDestroyTempData ();
		} else {
			m_currentCardIdList = cardIdList;
		}

		// DataとTempData結合
		setupTempData (m_greyedOutList);

		// ソート条件
		m_currentSortType = sortType;
		// フィルター条件
		m_currentFilterData = filterData;

		// Must follow the filter assignment above, since it derives m_teamCount and m_attrList
		// from m_currentFilterData.
		setInfoFilter ();

		// CardIconリストを吊り下げ
		hangItemList ();
	}

	/// <summary>
	/// Keeps the current sort and filter and recomputes their derived values. It then asks the
	/// camera to lay out again for the new list length, without rebuilding m_vData.
	/// </summary>
	public void OnSort (List<int> cardIdList)
	{
		setInfoFilter ();
		m_currentCardIdList = cardIdList;
		m_currentCamera.OnFilter (m_currentCardIdList.Count, true);
	}

	public void OnSort (List<int> cardIdList, SortFilterCommon.SortType sortType, SortFilterCommon.FilterData filterData)
	{
		// ソート条件
		m_currentSortType = sortType;
		// フィルター条件
		m_currentFilterData = filterData;

		setInfoFilter ();
		m_currentCardIdList = cardIdList;
		m_currentCamera.OnFilter (m_currentCardIdList.Count, true);
	}

	public void OnEnd ()
	{
		// Dropping the delegates stops icons that are still live from invoking callbacks of a
		// finished screen.
		MonoSingleton<CardIconAlbamManager>.Instance.startFinishedCallBack = null;
		MonoSingleton<CardIconAlbamManager>.Instance.onClick = null;
		MonoSingleton<CardIconAlbamManager>.Instance.onLongTap = null;

		AppTagManager.ReleaseTags (TagLoadRequest);
	}

	///<summary>
	///キャラのアイテムを吊り下げる
	///</summary>
	private void hangItemList()
	{
		// まだ生成されてない場合は、1つプレハブを生成する
		// 生成されてたら、一番はじめの要素は非表示にすればいいから
		if (m_currentLinkItem.childCount != 0 && m_currentLinkItem.GetChild(0).childCount == 0) {
			UnityEngine.GameObject item = m_currentLinkItem.GetChild (0).gameObject;
			hangCardIcon (item);
			int count = m_currentCardIdList.Count;

			m_currentCamera.OnStartAsync (	item,
											count	,
											m_tagName,
											insideCallBack,
											outsideCallBack,
											afterCoroutine,
											UnityEngine.Vector2.one);
		} else {
			m_currentCamera.OnFilter (m_currentCardIdList.Count, false);
			afterCoroutine ();
		}
	}

	/// <summary>
	/// キャラアイコン生成コルーチンのインサイドコールバック
	/// </summary>
	private void insideCallBack(int index, UnityEngine.GameObject prefab)
	{
		// 吊り下げてるアイテム
		UICardIcon uiCardIcon = prefab.transform.GetChild (0).GetComponent<UICardIcon> ();
		// The index is a position in the current sorted list, mapped to its card id and then to
		// that card's data.
		VirtualData virtualData = GetVirtualData (m_currentCardIdList [index]);
		initCardIcon (uiCardIcon, virtualData);
	}

	/// <summary>
	/// キャラアイコン生成コルーチンのアウトサイドコールバック
	/// </summary>
	private void outsideCallBack(int index, UnityEngine.GameObject prefab)
	{
		UICardIcon uiCardIcon = prefab.transform.GetChild (0).GetComponent<UICardIcon> ();

		// リクエストを解放する
		if (uiCardIcon.Request != null && !uiCardIcon.Request.IsDone) {
			uiCardIcon.Request.Abort ();
		}

		UnityEngine.Texture texture = AppResourceManager.Load<UnityEngine.Texture> ("Img/Card01/Card01_000_000.png", TagLoadRequest);
		uiCardIcon.SetTexture (texture);
	}

	private void hangCardIcon(UnityEngine.GameObject item)
	{
		UnityEngine.GameObject uiCardIcon = AppUIManager.CreateInstance (
			PathCardIcon,
			item,
			m_tagName);
		// Resets the transform so the icon sits centred at unit scale in its template slot.
		uiCardIcon.transform.localScale = UnityEngine.Vector3.one;
		uiCardIcon.transform.localPosition = UnityEngine.Vector3.zero;
		// Moves the icon and its children onto the MainScrollView layer, presumably so the scroll
		// view camera draws them.
		uiCardIcon.gameObject.SetLayerChildren (UnityEngine.LayerMask.NameToLayer ("MainScrollView"), true);
		uiCardIcon.gameObject.SetActive (true);

		UICardIcon icon = uiCardIcon.GetComponent<UICardIcon> ();
		UnityEngine.Texture texture = AppResourceManager.Load<UnityEngine.Texture> ("Img/Card01/Card01_000_000.png", TagLoadRequest);
		icon.SetTexture (texture);
	}

	private void afterCoroutine()
	{
		// afterCreate is optional; with none given, nothing runs here.
		if (startFinishedCallBack != null)
			startFinishedCallBack ();
	}

	/// <summary>
	/// ロード時にデータを再ロード＆TempDataの作成
	/// </summary>
	private void reloadDataAndDestroyTempData()
	{
		int count = m_currentCardIdList.Count;
		m_vData = new VirtualData[count];
		for (int i = 0; i < count; i++) {
			int cardId = m_currentCardIdList [i];
			var boostCardObj = SysMaster.GetBoostCardObject (m_eventBoostCardObjectList, cardId);
			var cardAlbamObj = SysUser.GetCardAlbumObject (cardId);

			m_vData [i] = new VirtualData ();
			m_vData [i].card_id = cardId;
			m_vData [i].tempData.greyedOut = false;
			m_vData [i].tempData.request = null;
			m_vData [i].path = SysPath.GetCardIcon (cardId);
			// A card with no boost entry gets value 0; a boost entry's boost_type is cast straight
			// to SeasonBadge.
			m_vData [i].seasonType = (UICardIcon.SeasonBadge)((boostCardObj == null) ? 0 : boostCardObj.boost_type);
			// Card id 0 is an empty slot with no master lookup, so mCardObject and mCharaObject
			// stay null; the later methods return early for id 0 before reading them.
			if (cardId != 0) {
				m_vData [i].mCardObject = SysMaster.GetCardObject (cardId);
				m_vData [i].mCharaObject = SysMaster.GetCharaObject (m_vData [i].mCardObject.chara_id);
			}

			if (cardAlbamObj != null) {
				// Only new_flag == 1 counts as new; a missing album entry or any other value gives
				// false.
				m_vData [i].tempData.isNew = (cardAlbamObj.new_flag == 1) ? true : false;
			} else {
				m_vData [i].tempData.isNew = false;
			}
		}
	}

	///<summary>
	///CardIDから仮想データを取得する
	///</summary>
	///<param name="cardId">Card identifier.</param>
	public VirtualData GetVirtualData(int cardId)
	{
		// Linear search per call, so binding n icons over m cards costs about n·m comparisons.
		int count = m_vData.Length;
		for (int i = 0; i < count; i++) {
			VirtualData data = this.m_vData [i];
			if (data.card_id == cardId) {
				return data;
			}
		}

		// An unknown id asserts and returns null; the callers here read the result's fields
		// without a null check.
		App.Assert ("存在しないカードIDが渡されました cardID : " + cardId);
		return null;
	}

	//リストに並行して Dataに入ってたTempDataの情報をいれていく
	private void setupTempData(List<int> greyedOutList = null)
	{
		// Runs the action on the TempData of each card id in the list; a null or empty list does
		// nothing.
		System.Action<List<int>, System.Action<VirtualData.TempData>> func = new Action<List<int>, Action<VirtualData.TempData>> ( (list, action) => {	
			if (list != null && list.Count > 0) {
				int count = list.Count;
				for (int i = 0; i < count; i++) {
					int cardId = list [i];
					var virtualData = GetVirtualData (cardId);
					if (action != null) action (virtualData.tempData);
				}
			}
		});

		// Clears every flag first, so cards greyed in an earlier OnStart but not in the new list
		// become selectable again.
		for (int i = 0; i < m_vData.Length; i++) {
			m_vData [i].tempData.greyedOut = false;
		}
		func (greyedOutList, (TempData) => { TempData.greyedOut = true; } );
	}

	private void initCardIcon(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		// Display state, icons and tap handlers are set before the texture load, so the tap checks
		// read the new Request.
		setInfoTemp (uiCardIcon, virtualData);
		setInfoIcon (uiCardIcon, virtualData);
		setTapDelegate (uiCardIcon, virtualData);
		loadAsyncTexture (uiCardIcon, virtualData);
	}

	private void setInfoTemp(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		if (virtualData.card_id == 0) {
			uiCardIcon.EnableFilter (false);
			// With m_viewNew off, the New marker is left as it is rather than hidden.
			if (m_viewNew) {
				uiCardIcon.EnableNew (false);
			}
			return;
		}
		uiCardIcon.EnableFilter (virtualData.tempData.greyedOut);
		if (m_viewNew) {
			uiCardIcon.EnableNew (virtualData.tempData.isNew);
		}
	}

	private void setInfoIcon(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		if (virtualData.card_id == 0) {
			// すべてを空で表示
			uiCardIcon.EnableGroup (false);
			uiCardIcon.EnableClass (false);
			return;
		}

		// 属性アイコン表示可否
		if (m_currentFilterData != null &&
			m_attrList.Count == 1) {
			uiCardIcon.EnableGroup(false);
		} else {
			uiCardIcon.EnableGroup(true);
			uiCardIcon.SetGroup((Sys.AttrType)virtualData.mCardObject.attr_type);
		}

		// タイプアイコン表示可否
		if (m_currentFilterData != null && m_teamCount <= 1) {
			// 所属しているキャラのタイプが1個未満ならアイコン表示しない
			uiCardIcon.EnableClass(false);
		} else {
			Sys.TeamType teamType = (Sys.TeamType)virtualData.mCharaObject.team_type;
			uiCardIcon.EnableClass(true);
			uiCardIcon.SetClass(teamType);
		}

		// Badge表示
		if (virtualData.seasonType != UICardIcon.SeasonBadge.None) {
			uiCardIcon.SetSeasonBadge (virtualData.seasonType);
			uiCardIcon.EnableSeasonBadge (true);
		} else {
			uiCardIcon.EnableSeasonBadge (false);
		}
	}

	// 現在のフィルター条件によって、アイコン表示に使うチーム数と属性リストをきりかえる
	private void setInfoFilter()
	{
		// チーム
		bool isHaveSpring = false;
		bool isHaveSummer = false;
		bool isHaveAutumn = false;
		bool isHaveWinter = false;
		bool isHaveOther = false;

		// A null filter returns early with m_teamCount 0 and m_attrList unchanged; setInfoIcon
		// then ignores both because it checks the filter for null first.
		m_teamCount = 0;
		if (m_currentFilterData == null) {
			return;
		}

		// Counts distinct teams among the filtered charas, each team counted once through its
		// flag.
		int count = m_currentFilterData.filterTypeCharaList.Count;
		for (int i = 0; i < count; i++) {
			int charaId = m_currentFilterData.filterTypeCharaList [i];
			Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObject
				= SysMaster.GetCharaObject (charaId);
			switch ((Sys.TeamType)mCharaObject.team_type) {
				case Sys.TeamType.Spring:
					if(!isHaveSpring) {
						isHaveSpring = true;
						m_teamCount++;
					}
					break;
				case Sys.TeamType.Summer:
					if(!isHaveSummer) {
						isHaveSummer = true;
						m_teamCount++;
					}
					break;
				case Sys.TeamType.Autumn:
					if(!isHaveAutumn) {
						isHaveAutumn = true;
						m_teamCount++;
					}
					break;
				case Sys.TeamType.Winter:
					if(!isHaveWinter) {
						isHaveWinter = true;
						m_teamCount++;
					}
					break;
				case Sys.TeamType.Others:
					if(!isHaveOther) {
						isHaveOther = true;
						m_teamCount++;
					}
					break;
			}

			// Only "one team or fewer" versus "more" is needed, so counting stops at 2; for
			// example, Spring, Spring, Winter gives 1, 1, 2 and the loop ends.
			if(m_teamCount >= 2) {
				break;
			}
		}

		// Rebuilt from scratch, so attributes from the previous filter do not carry over.
		m_attrList.Clear ();
		// attr
		var attrFilterCo = m_currentFilterData.filterTypeAttrList.Contains (SortFilterCommon.FilterTypeAttr.Co);
		var attrFilterAc = m_currentFilterData.filterTypeAttrList.Contains (SortFilterCommon.FilterTypeAttr.Ac);
		var attrFilterSr = m_currentFilterData.filterTypeAttrList.Contains (SortFilterCommon.FilterTypeAttr.Sr);
		var attrFilterAll = m_currentFilterData.filterTypeAttrList.Contains (SortFilterCommon.FilterTypeAttr.All);
		// All is treated as selecting every attribute, giving three entries and a visible group
		// icon.
		if(attrFilterCo || attrFilterAll) {
			m_attrList.Add (Sys.AttrType.Comedy);
		}
		if(attrFilterAc || attrFilterAll) {
			m_attrList.Add (Sys.AttrType.Action);
		}
		if(attrFilterSr || attrFilterAll) {
			m_attrList.Add (Sys.AttrType.Serious);
		}
	}

	///<summary>
	///デリゲート
	///</summary>
	private void setTapDelegate(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		// Empty slots get no-op handlers, replacing any left on a reused icon by a card bound
		// earlier.
		if (virtualData.card_id == 0) {
			UIEventListener.Get (uiCardIcon.gameObject).onClick 
			= (UnityEngine.GameObject go) => {
			};
			LongTapHelper.Get (uiCardIcon.gameObject).OnLongTap = () => {
			};
			return;
		}

		UIEventListener.Get(uiCardIcon.gameObject).onClick = (UnityEngine.GameObject go) => {
			// A tap does nothing while the card is greyed out, when no callback is set, or until
			// the icon's texture request has finished.
			if(!virtualData.tempData.greyedOut && onClick != null && uiCardIcon.Request.IsDone) {

				//間を開けてクリックしている場合のクリック音をなくすため
				// NOTE: Canvasが0,0,0になるキャラなどマスター0は押しても音が鳴らないようにしておく
				if (virtualData.card_id != 0) {
					MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				}

				onClick.Invoke(virtualData.card_id);
			}
		};

		if (onLongTap != null) {
			LongTapHelper.Get(uiCardIcon.gameObject).OnLongTap = () =>
			{
				// Checked again when the long tap fires, because OnEnd may have cleared onLongTap
				// after this handler was attached.
				if (onLongTap != null && uiCardIcon.Request.IsDone)
				{
					onLongTap.Invoke(virtualData.card_id);
				}
			};
		}
	}

	private void loadAsyncTexture (UICardIcon uiCardIcon, VirtualData virtualData)
	{
		// Empty slots load the same placeholder texture used for icons that are out of view.
		string path = (virtualData.card_id == 0) ? "Img/Card01/Card01_000_000.png" : virtualData.path;

		// The load runs asynchronously under TagLoadRequest; the tap handlers above wait on its
		// Request.IsDone.
		uiCardIcon.SetTexture (path, true, TagLoadRequest);
	}
}
