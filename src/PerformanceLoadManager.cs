/*
 * Builds a performance scene as one flat sequence of coroutine steps. Setting creates the main UI,
 * then the stage and render texture, then the flow data, draining each nested IEnumerator in its
 * own loop so the caller sees a single stream of yields. The flow step creates SD character
 * objects, either from unit card data or, in test mode, from a given character list put into unit
 * order, and then the narration panel. It then runs a chain of FluxSetBase loaders; each pulls one
 * download type's list from the shared asset dictionary and registers its results with the
 * PerformanceFluxManager singleton. Last, the remaining assets are instantiated under parents
 * chosen by their download type. StageAll and RenderTex are assigned during the stage step, so
 * that step must finish before the character and asset steps that parent objects under them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static PerformanceTestMain;

/// <summary>
/// Keeps the data, tag name and parent object given at construction, and exposes the main, stage
/// and render-texture components once Setting has run; the tag name is passed to every create and
/// load call.
/// </summary>
public class PerformanceLoadManager {
	#region Variable
	// タグ名.
	private string m_tagName;
	// 親.
	private GameObject m_parent;
	// 検証用データ.
	private PerformanceData m_data;
	// キャラリスト.
	private Charactor[] m_charaList;
	// 検証数動作か？.
	private readonly bool m_test;

	// リセット対象.
	private readonly PerformanceDownloadType[] ResetType = new PerformanceDownloadType[] {
		PerformanceDownloadType.Link_SdChr,
		PerformanceDownloadType.Link_Obj,
	};
	#endregion

	#region Property
	// メイン.
	public PerformanceMain Main { get; private set; }
	// ステージ.
	public PerformanceStageAllMain StageAll { get; private set; }
	// レンダリングテクスチャ.
	public PerformanceRenderTexMain RenderTex { get; private set; }
	// ルート.
	public Transform Root { get { return AppUIManager.Instance.transform.root; } }
	#endregion

	#region Constructor
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public PerformanceLoadManager(PerformanceData data_, GameObject parent_, string tagName_) {
		// This form leaves m_charaList null and m_test false, so createSdChr takes the card-data
		// path.
		init(data_, parent_, tagName_);
	}

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public PerformanceLoadManager(PerformanceData data_, Charactor[] charaList_, GameObject parent_, string tagName_) {
		init(data_, parent_, tagName_);
		m_charaList = charaList_;
		// m_test is readonly, so only this constructor can set it; it makes createSdChr use
		// createSdChrTest instead of createSdChrNormal.
		m_test = true;
		// Reordering runs after m_charaList is assigned, so the test path sees characters in unit
		// order; a null list leaves m_test true, and createSdChrTest then creates nothing.
		changeOrder();
	}
	#endregion

	#region Method
	/// <summary>
	/// 初期化.
	/// </summary>
	public IEnumerator Setting() {
		// Calling iterator methods runs none of their bodies until MoveNext, so the loops below,
		// not these lines, fix the execution order.
		IEnumerator main = initMain();
		IEnumerator stage = initStage();
		IEnumerator flux = initFlux();
		while (main.MoveNext()) {
			yield return main.Current;
		}
		// The stage step must finish before the flow step, because createSdChr uses
		// StageAll.linkSdChrObj and createObjectAsset uses StageAll and RenderTex.
		while (stage.MoveNext()) {
			yield return stage.Current;
		}
		while (flux.MoveNext()) {
			yield return flux.Current;
		}
	}
	#endregion

	#region Private method
	/// <summary>
	/// 初期化.
	/// </summary>
	private void init(PerformanceData data_, GameObject parent_, string tagName_) {
		m_data = data_;
		m_tagName = tagName_;
		m_parent = parent_;
	}

	/// <summary>
	/// メイン初期化.
	/// </summary>
	private IEnumerator initMain() {
		// Main goes under the App.UI.Main panel, and onAwake is called by hand right after its
		// component is fetched.
		GameObject mainObj = AppUIManager.CreateInstance(m_data.PathMain, App.UI.Main, m_tagName);
		Main = mainObj.GetComponent<PerformanceMain>();
		Main.onAwake();
		yield return true;
	}

	/// <summary>
	/// ステージ初期化.
	/// </summary>
	private IEnumerator initStage() {
		// The stage goes under the App.UI.D3D panel; the render texture is created in the same
		// step, so RenderTex is set before initFlux reads it.
		GameObject stageObj = AppUIManager.CreateInstance(m_data.PathAll, App.UI.D3D, m_tagName);
		StageAll = stageObj.GetComponent<PerformanceStageAllMain>();
		createRenderTex();
		yield return true;
	}

	/// <summary>
	/// フロー初期化.
	/// </summary>
	private IEnumerator initFlux() {
		// SD characters are created before narration, and both come before any flux data is
		// loaded.
		IEnumerator loadSdChr = createSdChr();
		IEnumerator loadNarration = createNarration();
		while (loadSdChr.MoveNext()) {
			yield return loadSdChr.Current;
		}
		while (loadNarration.MoveNext()) {
			yield return loadNarration.Current;
		}

		#region 各フローアセット読み込み
		// フロー管理内に必要なデータの読み込み.
		Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> assetAll = m_data.Asset.All;
		// Character IDs come from the unit, and only the voice loader uses them.
		int[] charaIds = m_data.Unit.GetCharaIds();
		// Each loader reads its own download type from assetAll in its constructor; a type missing
		// from the dictionary makes its Setting yield only true.
		IEnumerator all = new FluxSetAll(assetAll, m_parent, m_tagName).Setting();
		IEnumerator list = new FluxSetList(assetAll, m_parent, m_tagName).Setting();
		IEnumerator sound = new FluxSetSound(assetAll, m_tagName).Setting();
		IEnumerator voice = new FluxSetVoice(assetAll, charaIds, m_tagName).Setting();
		IEnumerator msgInfo = new FluxSetMessageInfo(assetAll, m_tagName).Setting();
		IEnumerator msgData = new FluxSetMessageData(assetAll, m_tagName).Setting();
		IEnumerator emoIcon = new FluxSetEmoIcon(assetAll, m_tagName).Setting();
		IEnumerator narration = new FluxSetNarration(assetAll, m_tagName).Setting();
		IEnumerator showInfo = new FluxSetShowLabelInfo(assetAll, m_tagName).Setting();
		IEnumerator showData = new FluxSetShowLabelData(assetAll, m_tagName).Setting();
		// Loaders run one after another in this fixed order, each drained fully before the next
		// starts.
		while (all.MoveNext()) {
			yield return all.Current;
		}
		while (list.MoveNext()) {
			yield return list.Current;
		}
		while (sound.MoveNext()) {
			yield return sound.Current;
		}
		while (voice.MoveNext()) {
			yield return voice.Current;
		}
		while (msgInfo.MoveNext()) {
			yield return msgInfo.Current;
		}
		while (msgData.MoveNext()) {
			yield return msgData.Current;
		}
		while (emoIcon.MoveNext()) {
			yield return emoIcon.Current;
		}
		while (narration.MoveNext()) {
			yield return narration.Current;
		}
		while (showInfo.MoveNext()) {
			yield return showInfo.Current;
		}
		while (showData.MoveNext()) {
			yield return showData.Current;
		}
		// Plain object assets are instantiated last, after every flux sequence and data file has
		// been registered.
		IEnumerator assetLoad = createObjectAsset();
		while (assetLoad.MoveNext()) {
			yield return assetLoad.Current;
		}
		#endregion
		yield return true;
	}

	/// <summary>
	/// 順序を入れ替え.
	/// </summary>
	private void changeOrder() {
		// With no list there is nothing to reorder.
		if (m_charaList == null) {
			return;
		}

		// Builds an array in unit order: for unit IDs [5, 2] and a list holding ID 2 then ID 5,
		// tmp becomes [list[1], list[0]].
		int[] ids = m_data.Unit.GetCharaIds();
		int idsLen = ids.Length;
		Charactor[] tmp = new Charactor[idsLen];
		// tmp takes the unit's length, so list entries whose IDs are not in the unit are dropped.
		for (int i = 0; i < idsLen; i++) {
			int charaId = ids[i];
			int idx = changeOrderIdx(charaId);
			// If any unit ID has no match, the method returns before the assignment, leaving
			// m_charaList in its original order and length.
			if (idx < 0) {
				return;
			}
			tmp[i] = m_charaList[idx];
		}
		m_charaList = tmp;
	}

	/// <summary>
	/// 編成のキャラ順序へ変更.
	/// </summary>
	private int changeOrderIdx(int charaId_) {
		// Linear search that returns the first index whose charactorId matches, or -1; with
		// duplicate IDs the first match wins every time.
		int len = m_charaList.Length;
		for (int i = 0; i < len; i++) {
			Charactor chara = m_charaList[i];
			if (chara.charactorId == charaId_) {
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// レンダリングテクスチャ.
	/// </summary>
	private void createRenderTex() {
		// The prefab is loaded first so its layer can be read; the instance is parented to the UI
		// root, not to a panel.
		GameObject renderPrefab = AppResourceManager.Load<GameObject>(m_data.PathRenderTex, m_tagName);
		GameObject renderObj = AppUIManager.CreateInstance(renderPrefab, Root.gameObject, m_tagName);
		// Passes the prefab's own layer to SetLayerChildren on the new instance.
		renderObj.SetLayerChildren(renderPrefab.layer, false);
		RenderTex = renderObj.GetComponent<PerformanceRenderTexMain>();
	}

	/// <summary>
	/// SDキャラ生成.
	/// </summary>
	private IEnumerator createSdChr() {
		// The branch is fixed for the object's lifetime by which constructor was used.
		if (!m_test) {
			IEnumerator load = createSdChrNormal();
			while (load.MoveNext()) {
				yield return load.Current;
			}
		} else {
			IEnumerator load = createSdChrTest();
			while (load.MoveNext()) {
				yield return load.Current;
			}
		}
		yield return true;
	}

	/// <summary>
	/// SDキャラ作成通常.
	/// </summary>
	private IEnumerator createSdChrNormal() {
		// Card numbers give both the slot count and, through GetCardData, the card ID whose SD
		// texture is loaded.
		long[] cardNoList = m_data.Unit.GetCardNos();
		int unitLen = cardNoList.Length;
		GameObject[] charaObjList = new GameObject[unitLen];
		// keys copies cardNoList in the same order, so keys[i] is cardNoList[i].
		List<long> keys = new List<long>(cardNoList);
		for (int i = 0; i < unitLen; i++) {
			long unitNo = keys[i];
			// Prefab paths are numbered from 1, so slot i uses GetPathSdChr(i + 1); the first card
			// uses path 1.
			GameObject charaObj = AppUIManager.CreateInstance(m_data.GetPathSdChr(i + 1), StageAll.linkSdChrObj, m_tagName);
			// Yields false after each instantiation and again after each texture, giving the
			// driving loop a break point per step.
			yield return false;
			charaObjList[i] = charaObj;
			Texture chrImg = AppResourceManager.Load<Texture>(SysPath.GetSdChr(m_data.Unit.GetCardData(unitNo).cardId), m_tagName);
			charaObjList[i].GetComponent<CharactorSdScript>().SetTexture(chrImg);
			// Each character is shifted 2000 units down in local space after creation.
			charaObj.transform.localPosition += new Vector3(0f, -2000f, 0f);
			yield return false;
		}
		// One object per card, in card order, is handed to the flux manager.
		MonoSingleton<PerformanceFluxManager>.Instance.SetSdChrObject(charaObjList);
		yield return true;
	}

	/// <summary>
	/// SDキャラ生成テスト.
	/// </summary>
	private IEnumerator createSdChrTest() {
		// Test mode needs exactly six characters; a null list or any other count yields nothing,
		// and no SD objects are handed to the flux manager.
		if (m_charaList == null) {
			yield break;
		}
		if (m_charaList.Length != 6) {
			yield break;
		}

		int unitLen = m_charaList.Length;
		GameObject[] charaObjList = new GameObject[unitLen];
		for (int i = 0; i < unitLen; i++) {
			GameObject charaObj = AppUIManager.CreateInstance(m_data.GetPathSdChr(i + 1), StageAll.linkSdChrObj, m_tagName);
			yield return false;
			charaObjList[i] = charaObj;
			// The path uses ID and variation, zero-padded to three digits: ID 12 with variation 3
			// gives Img/SdChr/SdChr_012_003.png.
			string imgPath = string.Format("Img/SdChr/SdChr_{0:000}_{1:000}.png", m_charaList[i].charactorId, m_charaList[i].variationNo);
			Texture chrImg = AppResourceManager.Load<Texture>(imgPath, m_tagName);
			// When no texture loads, the object stays created and stored but gets no texture, and
			// the second yield for that slot is skipped.
			if (chrImg == null) {
				continue;
			}
			charaObjList[i].GetComponent<CharactorSdScript>().SetTexture(chrImg);
			yield return false;
		}
		// Unlike the normal path, objects here are not moved down before being handed over.
		MonoSingleton<PerformanceFluxManager>.Instance.SetSdChrObject(charaObjList);
		yield return true;
	}

	/// <summary>
	/// ナレーション生成.
	/// </summary>
	private IEnumerator createNarration() {
		// Only the first narration entry is instantiated; when the list is null, no narration
		// object is created or registered.
		List<PerformanceDownloadScriptableData> list = m_data.Asset.Get(PerformanceDownloadType.UIPanel_Main_Narration);
		if (list != null) {
			GameObject obj = AppUIManager.CreateInstance(list[0].resourcePath, App.UI.Main, m_tagName);
			MonoSingleton<PerformanceFluxManager>.Instance.SetNarrationObj(obj);
		}
		yield return true;
	}

	/// <summary>
	/// オブジェクト作成.
	/// </summary>
	private IEnumerator createObjectAsset() {
		// Walks a copy of the dictionary's keys, so only the keys are copied and the lists are
		// read from assetAll.
		Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> assetAll = m_data.Asset.All;
		// Groups created objects by their type's parent, only for types in ResetType; the result
		// goes to the flux manager at the end.
		Dictionary<GameObject, List<GameObject>> itemList = new Dictionary<GameObject, List<GameObject>>();
		List<PerformanceDownloadType> typeList = new List<PerformanceDownloadType>(assetAll.Keys);
		int count = typeList.Count;
		for (int i = 0; i < count; i++) {
			GameObject parent = null;
			// 親の設定.
			PerformanceDownloadType type = typeList[i];
			// Known types map to a parent object and None maps to a null parent; any other type,
			// the flux file types read earlier among them, is skipped by the continue.
			if (type == PerformanceDownloadType.App) {
				parent = Root.gameObject;
			}
			else if (type == PerformanceDownloadType.All_CtrlScale) {
				parent = StageAll.ctrlScaleObj;
			}
			else if (type == PerformanceDownloadType.Link_Obj) {
				parent = StageAll.linkObj;
			}
			else if (type == PerformanceDownloadType.Link_SdChr) {
				parent = StageAll.linkSdChrObj;
			}
			else if (type == PerformanceDownloadType.UIPanel_3D) {
				parent = AppUIManager.GetPanel(App.UI.D3D).gameObject;
			}
			else if (type == PerformanceDownloadType.UIPanel_Main) {
				parent = AppUIManager.GetPanel(App.UI.Main).gameObject;
			}
			else if (type == PerformanceDownloadType.UIPanel_RenderTex) {
				parent = RenderTex.panelRenderTexObj;
			}
			else if (type == PerformanceDownloadType.None) {
				parent = null;
			}
			else {
				// その他は無視.
				continue;
			}

			// 配下の生成
			int len = assetAll[type].Count;
			for (int j = 0; j < len; j++) {
				PerformanceDownloadScriptableData data = assetAll[type][j];
				GameObject obj;
				// An empty parentPath uses the type's parent; otherwise the parent is whatever
				// GameObject.Find returns for that path.
				if (data.parentPath.Length < 1) {
					obj = AppUIManager.CreateInstance(data.resourcePath, parent, m_tagName);
				}
				else {
					obj = AppUIManager.CreateInstance(data.resourcePath, GameObject.Find(data.parentPath), m_tagName);
				}
				// リネームが必要な場合
				if (assetAll[type][j].objectName.Length > 0) {
					obj.name = assetAll[type][j].objectName;
				}
				// 制御対象の場合
				if (isResetType(type)) {
					if (!itemList.ContainsKey(parent)) {
						itemList.Add(parent, new List<GameObject>());
					}
					itemList[parent].Add(obj);
				}
			}
			// One yield per download type, after all of its assets are created.
			yield return false;
		}
		// Reached only after the loop; the dictionary is empty when no reset type is present.
		MonoSingleton<PerformanceFluxManager>.Instance.SetParentObjs(itemList);
	}

	/// <summary>
	/// Linear scan of the inline ResetType array, which holds Link_SdChr and Link_Obj.
	/// </summary>
	private bool isResetType(PerformanceDownloadType type_) {
		if (ResetType == null) {
			return false;
		}

		int cnt = ResetType.Length;
		for (int i = 0; i < cnt; i++) {
			if (ResetType[i] == type_) {
				return true;
			}
		}

		return false;
	}
	#endregion

	#region Create asset
	/// <summary>
	/// フロー初期化AWS.
	/// </summary>
	public class FluxSetAll : FluxSetBase {

		#region Variable
		// 親.
		private GameObject m_parent;
		#endregion

		#region Property
		/// <summary>
		/// The base constructor uses this to pull the FluxSeqAll list from the shared dictionary.
		/// </summary>
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxSeqAll; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetAll(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, GameObject parent_, string tagName_) : base(master_, tagName_) {
			m_parent = parent_;
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Only the first entry is used; the path gets .prefab added when missing, and the instance
		/// goes under m_parent.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			GameObject obj = AppUIManager.CreateInstance(getPrefabPath(list_[0].resourcePath), m_parent, m_tagName);
			// The sequence found on the new object is registered as the single all-sequence.
			MonoSingleton<PerformanceFluxManager>.Instance.SetFluxSeqAll(MonoSingleton<PerformanceFluxManager>.Instance.GetFSequence(obj, null));
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化AWSList.
	/// </summary>
	public class FluxSetList : FluxSetBase {

		#region Variable
		// 親.
		private GameObject m_parent;
			#endregion

		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxSeqList; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetList(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, GameObject parent_, string tagName_) : base(master_, tagName_) {
			m_parent = parent_;
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Every entry is created and its sequence appended to the list, with a false yield after
		/// each one.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				GameObject obj = AppUIManager.CreateInstance(getPrefabPath(list_[i].resourcePath), m_parent, m_tagName);
				MonoSingleton<PerformanceFluxManager>.Instance.AddFluxSeqList(MonoSingleton<PerformanceFluxManager>.Instance.GetFSequence(obj, null));
				yield return false;
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化効果音.
	/// </summary>
	public class FluxSetSound : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxSoundFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetSound(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Each sound load is a nested enumerator drained to completion before the next file
		/// starts; no final true is yielded here, but Setting adds one.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				IEnumerator load = MonoSingleton<PerformanceFluxManager>.Instance.AddSoundData<FluxSoundScriptableObject>(list_[i].resourcePath, new PerformanceFluxCriSound(), 20, m_tagName);
				while (load.MoveNext()) {
					yield return load.Current;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化ボイス.
	/// </summary>
	public class FluxSetVoice : FluxSetBase {

		#region Variable
		// ボイス対象のキャラID.
		private int[] m_charaIds;
		#endregion

		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxVoiceFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetVoice(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, int[] charaIds_, string tagName_) : base(master_, tagName_) {
			m_charaIds = charaIds_;
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Same pattern as sound, with the unit's character IDs passed to each voice load.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				IEnumerator load = MonoSingleton<PerformanceFluxManager>.Instance.AddVoiceData<FluxVoiceScriptableObject>(m_charaIds, list_[i].resourcePath, new PerformanceFluxCriVoice(), 20, m_tagName);
				while (load.MoveNext()) {
					yield return load.Current;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化メッセージINFO.
	/// </summary>
	public class FluxSetMessageInfo : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxMessageInfoFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetMessageInfo(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Entries are registered without yields in between; a single true is yielded after the
		/// whole list.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				MonoSingleton<PerformanceFluxManager>.Instance.AddMessageInfoData<FluxMessageInfoScriptableObject>(list_[i].resourcePath, m_tagName);
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化メッセージDATA.
	/// </summary>
	public class FluxSetMessageData : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxMessageDataFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetMessageData(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Registers every message data file at once, then yields true.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				MonoSingleton<PerformanceFluxManager>.Instance.AddMessageData<FluxMessageDataScriptableObject>(list_[i].resourcePath, m_tagName);
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化EmoアイコンData.
	/// </summary>
	public class FluxSetEmoIcon : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxEmoIconFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetEmoIcon(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Registers every emo icon file at once, then yields true.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				MonoSingleton<PerformanceFluxManager>.Instance.AddEmoIconData<FluxEmoIconScriptableObject>(list_[i].resourcePath, m_tagName);
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化ナレーションData.
	/// </summary>
	public class FluxSetNarration : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxNarrationFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetNarration(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Registers every narration data file at once, then yields true.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				MonoSingleton<PerformanceFluxManager>.Instance.AddNarrationData<FluxNarrationScriptableObject>(list_[i].resourcePath, m_tagName);
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化ShowLabelInfo.
	/// </summary>
	public class FluxSetShowLabelInfo : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxShowLabelInfoFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetShowLabelInfo(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Registers every show-label info file at once, then yields true.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				MonoSingleton<PerformanceFluxManager>.Instance.AddShowLabelInfoData<FluxShowLabelInfoScriptableObject>(list_[i].resourcePath, m_tagName);
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化ShowLabelData.
	/// </summary>
	public class FluxSetShowLabelData : FluxSetBase {
		#region Property
		public override PerformanceDownloadType Type { get { return PerformanceDownloadType.FluxShowLabelDataFile; } }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetShowLabelData(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) : base(master_, tagName_) {
		}
		#endregion

		#region Protected method
		/// <summary>
		/// Registers every show-label data file at once, then yields true.
		/// </summary>
		protected override IEnumerator set(List<PerformanceDownloadScriptableData> list_) {
			int cnt = list_.Count;
			for (int i = 0; i < cnt; i++) {
				MonoSingleton<PerformanceFluxManager>.Instance.AddShowLabelData<FluxShowLabelDataScriptableObject>(list_[i].resourcePath, m_tagName);
			}
			yield return true;
		}
		#endregion
	}

	/// <summary>
	/// フロー初期化ベース.
	/// </summary>
	public abstract class FluxSetBase {
		#region Variable
		// 取得データ.
		protected List<PerformanceDownloadScriptableData> m_data;
		// タグ名.
		protected string m_tagName;
		#endregion

		#region Property
		// タイプ.
		public abstract PerformanceDownloadType Type { get; }
		#endregion

		#region Constructor
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public FluxSetBase(Dictionary<PerformanceDownloadType, List<PerformanceDownloadScriptableData>> master_, string tagName_) {
			// The abstract Type is read inside the base constructor; subclasses return constants,
			// so it works even though their own constructor bodies, such as the m_parent
			// assignment, have not run yet.
			m_tagName = tagName_;
			// A missing key leaves m_data null, which Setting treats as nothing to load.
			master_.TryGetValue(Type, out m_data);
		}
		#endregion

		#region Method
		/// <summary>
		/// 初期化.
		/// </summary>
		public IEnumerator Setting() {
			// Whether or not data was found, Setting ends with one true yield.
			if (m_data != null) {
				IEnumerator load = set(m_data);
				while (load.MoveNext()) {
					yield return load.Current;
				}
			}
			yield return true;
		}
		#endregion

		#region Protected method
		/// <summary>
		/// ファイル設定.
		/// </summary>
		protected abstract IEnumerator set(List<PerformanceDownloadScriptableData> list_);

		/// <summary>
		/// 拡張子を確認してなければ格納.
		/// </summary>
		/// <param name="path"> 読み込んだパス. </param>
		/// <returns> 拡張子を考慮したパスを返す. </returns>
		protected string getPrefabPath(string path) {
			// The test is a substring match anywhere in the path: "a" becomes "a.prefab", while
			// "a.prefab" and "a.prefab.bak" are returned unchanged.
			if (!path.Contains(".prefab")) {
				return path + ".prefab";
			}

			return path;
		}
		#endregion
	}
	#endregion
}
