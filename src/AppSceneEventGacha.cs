/*
 * Runs the event capsule gacha scene, which is organised as red, blue and yellow boxes. FromNext
 * stores the event id. DownloadResource and Init both read that id, so FromNext must run before
 * them. DownloadResource queues the sound, the prefabs and the reward icons for box types A to F.
 * Init loads the Event strings and the cue sheet, then sorts the master and user sheet data for
 * each colour into the shared dictionaries and id lists. It then reads the loop count and
 * completion flags and builds the capsule and main UI. PlayGachaFlag and PresentBoxLimitedFlag
 * decide whether a draw may start, and UnloadResource frees everything registered under TagName.
 */
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Others;
using Comm.Core.Api.GenericObjects.User.UEventKameponSheet;
using Comm.Core.Api.GenericObjects.Master.MEventKameponSheet;

public class AppSceneEventGacha : AppScene<AppSceneEventGacha>, IAppScene
{
	// ※AssetBundleManagerに連動
	public const string TagName = "EventGacha";

	/// <summary>
	/// Item type codes that getItemPath matches against the reward's type field.
	/// </summary>
	private const int m_diamond = 1;
	private const int m_coin = 2;
	private const int m_friendPt = 3;
	private const int m_card = 20;
	private const int m_music = 21;      // 未
	private const int m_eventStory = 22; // 未
	private const int m_title = 23;
	private const int m_consumptionItem = 100;
	private const int m_trainingItem = 101;
	private const int m_otherItem = 102;

	public const string GACHA_MAIN_PATH = "Prefab/UI/Event/Event_Gacha.prefab";
	public const string GACHA_ITEM_PATH = "Prefab/UI/Event/Event_Gacha_Item.prefab";
	public const string GACHA_RESULT_DIALOG_PATH = "Prefab/UI/Event/DialogContW_GachaResult.prefab";
	public const string GACHA_CAPSULE_PATH = "Prefab/3D/Gacha/Gacha_Capsule.prefab";
	public const string GACHA_CAPSULE_SET_PATH = "Prefab/3D/Gacha/Gacha_CapsuleSet.prefab";
	public const string GACHA_CAPSULE_FILTER_PATH = "Prefab/3D/Gacha/Gacha_Filter.prefab";

	public GameObject main { get; private set; }
	public EventGachaCapsuleSingle capsuleSingle { get; private set; }
	public EventGachaCapsuleMulti capsuleMulti { get; private set; }
	public GameObject capsuleFilter { get; private set; }
	/// <summary>
	/// PresentBoxLimitedFlag reports a draw as blocked when the present box count plus the items it
	/// would add exceeds this value.
	/// </summary>
	public const int PRESENTBOX_LIMIT				= 500;

	/// <summary>
	/// Set by FromNext; every master and user query in this scene is keyed by this id.
	/// </summary>
	public int eventId;

	/// <summary>
	/// Filled in Init from SysUser.BoxCompleteCheck for BoxA, BoxB and BoxC.
	/// </summary>
	public bool kameponBoxAComplete = false;
	public bool kameponBoxBComplete = false;
	public bool kameponBoxCComplete = false;
	public bool boxAllCompleteFlag = false;

	// ガチャ中に確率アップしてる可能性があるので、リスト化
	public List<int> masterboxRedKameponIdList 		= new List<int>();
	public List<int> masterboxBlueKameponIdList 	= new List<int>();	
	public List<int> masterboxYellowKameponIdList 	= new List<int>();

	/// <summary>
	/// Keyed by kamepon_id and filled only through Dictionary.Add in kameponSheetSort, so the same
	/// id appearing twice in one colour throws ArgumentException during Init.
	/// </summary>
	public Dictionary<int, MEventKameponSheetObject> masterboxRedKameponSheetDic = new Dictionary<int, MEventKameponSheetObject>();
	public Dictionary<int, MEventKameponSheetObject> masterboxBlueKameponSheetDic = new Dictionary<int, MEventKameponSheetObject>();
	public Dictionary<int, MEventKameponSheetObject> masterboxYellowKameponSheetDic = new Dictionary<int, MEventKameponSheetObject>();

	/// <summary>
	/// Hold every user sheet entry of the colour, whether completed or not.
	/// </summary>
	public Dictionary<int, UEventKameponSheetObject> userboxRedKameponSheetDic = new Dictionary<int, UEventKameponSheetObject>();
	public Dictionary<int, UEventKameponSheetObject> userboxBlueKameponSheetDic = new Dictionary<int, UEventKameponSheetObject>();
	public Dictionary<int, UEventKameponSheetObject> userboxYellowKameponSheetDic = new Dictionary<int, UEventKameponSheetObject>();

	/// <summary>
	/// Latest scout response from the shared data store; the capsule animations read
	/// body.kamepon.item_event_info from it by capsule index.
	/// </summary>
	public Comm.Core.Api.Scout.Kamepon.Response.Root ScoutKamepon { get { return Comm.ApiCommManager.Instance.DataStoreReader.ScoutKamepon; } }

	// ガチャ周回数
	public int loopCount = 1;

	/// <summary>
	/// Multiple is also passed as an int to EventGachaCapsuleSingle.StartCapsuleAnimation.
	/// </summary>
	public enum PlayType
	{
		Singular = 1,
		Multiple = 2,
	};

	protected override void onAwake() 
	{
		gameObject.AddComponent<EventGachaDialogManager>();
    }

	/// <summary>
	/// Copies the keys and values into parallel lists and reads only "event_id". The value must be
	/// a boxed int or the cast throws InvalidCastException; when the key is absent, eventId keeps
	/// its old value.
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		if (args != null) 
		{
			var keyList = new List<string>(args.Keys);
			var valueList = new List<object>(args.Values);
			var count = keyList.Count;

			for (int i = 0; i < count; ++i)
			{
				const string key_eventId = "event_id";


				switch (keyList[i])
				{
					case key_eventId:			eventId = (int)valueList[i];					break;					
				}
			}
		}
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
	}

	public void FromBack(int enumId)
	{
	}

	public IEnumerator DownloadResource()
	{
		{
			var list = SysSound.GetKameponSe();
			download(list.cueSheetAcbDownloadPath);

			download(list.cueSheetAwbDownloadPath);
		}
		// シーン経由せずに呼ばれてもOKにするには、コルーチン呼び出し元に yield return null; を入れる　Download() -> yield return null
		download(GACHA_MAIN_PATH);			
		download(GACHA_ITEM_PATH);			

		download(GACHA_RESULT_DIALOG_PATH);

		download(GACHA_CAPSULE_PATH);
		download(GACHA_CAPSULE_SET_PATH);
		download(GACHA_CAPSULE_FILTER_PATH);
		{

			// Each box type is looked up with its own colour, so reward icons for all six box
			// types are queued whether or not the user has reached them.
			var masterBoxA = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Red, Sys.KameponType.BoxA);
			var masterBoxB = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Blue, Sys.KameponType.BoxB);
			var masterBoxC = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Yellow, Sys.KameponType.BoxC);
			var masterBoxD = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Red, Sys.KameponType.BoxD);
			var masterBoxE = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Blue, Sys.KameponType.BoxE);
			var masterBoxF = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Yellow, Sys.KameponType.BoxF);

			downloadBoxItem(masterBoxA);
			downloadBoxItem(masterBoxB);
			downloadBoxItem(masterBoxC);
			downloadBoxItem(masterBoxD);
			downloadBoxItem(masterBoxE);
			downloadBoxItem(masterBoxF);
		}
		yield return null;
	}

	// BOX内のガチャで出るかめぽは出たことなくても無条件で取ります
	private void downloadBoxItem(List<MEventKameponSheetObject> objList_)
	{
		for (int i = 0, count = objList_.Count; i < count; ++i)
		{
			// Only the first reward entry of each sheet is downloaded; a sheet with an empty
			// item_event_info array throws here.
			var item = objList_[i].reward.item_event_info[0];
			download(getItemPath(item.type, item.option_id));
		}
	}

	/// <summary>
	/// Types 1 to 3 map to fixed item ids, item types 100 to 102 use option_id, cards use the card
	/// icon, and titles use the title path. Any of these that reads optionId_.Value throws on a
	/// null id; music and event story assert; any other type returns an empty string.
	/// </summary>
	private string getItemPath(int itemType_, int? optionId_)
	{
		// ItemはOptionIDを使用(OptionID2はレアリティなど)
		var result = string.Empty;
		switch (itemType_)
		{
			case 1: // ダイヤ
				result = SysPath.GetItem(1);
				break;
			case 2: // コイン
				result = SysPath.GetItem(2);
				break;
			case 3: // フレ友ポイント
				result = SysPath.GetItem(3);
				break;
			case m_consumptionItem: // 消費アイテム
			case m_trainingItem:    // 育成アイテム
			case m_otherItem:       // その他アイテム
				result = SysPath.GetItem(optionId_.Value);
				break;
			case m_card: // カード
				result = SysPath.GetCardIcon(optionId_.Value);
				break;
			case m_title: // タイトル
				result = SysPath.GetTitle(optionId_.Value);
				break;
			case m_music:      // 楽曲
			case m_eventStory: // イベントストーリー
				App.AssertFatal("未設定");
				break;
		}
		return result;
	}

	private void download(string path)
	{
		// Registering under TagName lets AppTagManager.ReleaseTags in UnloadResource free every
		// bundle queued here.
		AppResourceManager.Download(path, TagName, null);
	}

	// バンドルのアンロード
	public void UnloadResource()
	{
		// Undoes Init's setup: removes the cue sheet added there, releases all TagName assets, and
		// unloads the Event string category.
		var info = SysSound.GetKameponSe();
		MonoSingleton<AppCueSheetManager>.Instance.removeCueSheet(info.cueSheetName);

		AppTagManager.ReleaseTags(TagName);
		SysString.UnloadCategory(FixedStringAppCategory.ID.Event);
	}

	public IEnumerator Init()
	{
		AppUICollider.On();

		MonoSingleton<StaticMenu>.Instance.AddBack();
		PrideRia.FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Event);

		// Polls once per frame until the asynchronous Event string load finishes, so later UI
		// creation can rely on those strings.
		while (PrideRia.FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Event) == false)
		{
			yield return null;
		}

		{
			var info = SysSound.GetKameponSe();
			MonoSingleton<AppCueSheetManager>.Instance.
				addCueSheetList(info.cueSheetName, false, info.cueSheetPath);
		}

		// 各BOXごとの情報を取得
		var masterBoxRed = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Red, Sys.KameponType.None);
		// Init queries by colour with KameponType.None, whereas DownloadResource queries per box
		// type.
		var masterBoxBlue = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Blue, Sys.KameponType.None);
		var masterBoxYellow = SysMaster.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Yellow, Sys.KameponType.None);
		yield return null;

		// BOX内かめぽ数
		var userBoxRed = SysUser.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Red);
		var userBoxBlue = SysUser.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Blue);
		var userBoxYellow = SysUser.GetEventKameponSheetObjectList(eventId, Sys.KameponBox.Yellow);
		yield return null;

		//最初にすべての情報をソート　
		kameponSheetSort(masterBoxRed, userBoxRed, Sys.KameponBox.Red);
		// kameponSheetSort only appends to the fields and never clears them, so running Init twice
		// on one instance would re-add the same ids and throw.
		kameponSheetSort(masterBoxBlue, userBoxBlue, Sys.KameponBox.Blue);
		kameponSheetSort(masterBoxYellow, userBoxYellow, Sys.KameponBox.Yellow);
		yield return null;

		//ガチャ引いた回数 （他にいい方法がなかったので・・・）
		var kameponObjList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, Sys.KameponBox.Red);
		// The loop count comes from the first entry of the first non-empty list, checked red, then
		// blue, then yellow; if all three are empty, loopCount keeps its current value, which
		// starts at 1.
		if (kameponObjList == null || kameponObjList.Count <= 0)
		{
			kameponObjList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, Sys.KameponBox.Blue);
		}

		if (kameponObjList == null || kameponObjList.Count <= 0)
		{
			kameponObjList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, Sys.KameponBox.Yellow);
		}

		// 変なとこからloop_count取ってますが、どこがいいですかね（他の場所に持たせると結構なリファクタリングが必要だったので）
		if (kameponObjList != null && kameponObjList.Count > 0)
		{
			loopCount = kameponObjList[0].loop_count;
		}

		kameponBoxAComplete = SysUser.BoxCompleteCheck(eventId, Sys.KameponType.BoxA);
		kameponBoxBComplete = SysUser.BoxCompleteCheck(eventId, Sys.KameponType.BoxB);
		kameponBoxCComplete = SysUser.BoxCompleteCheck(eventId, Sys.KameponType.BoxC);

		// The capsule prefabs go under the footer with their tap colliders off and the filter
		// hidden; they exist before main is created, so they are already assigned when
		// EventGachaMain.OnAwake runs.
		capsuleSingle = AppUIManager.CreateInstance(GACHA_CAPSULE_PATH, App.UI.Footer, TagName).GetComponent<EventGachaCapsuleSingle>();
		capsuleMulti = AppUIManager.CreateInstance(GACHA_CAPSULE_SET_PATH, App.UI.Footer, TagName).GetComponent<EventGachaCapsuleMulti>();
		capsuleFilter = AppUIManager.CreateInstance(GACHA_CAPSULE_FILTER_PATH, App.UI.Footer, TagName);

		capsuleSingle.capsuleColider.enabled = false;
		capsuleMulti.capsuleSetColider.enabled = false;
		capsuleFilter.gameObject.SetActive(false);

		main = AppUIManager.CreateInstance(GACHA_MAIN_PATH, App.UI.Main, TagName);
		main.GetComponent<EventGachaMain>().OnAwake();
		yield return null;
	}

	// シートソート処理 BOXA　BOXB　BOXCそれぞれのソート
	private void kameponSheetSort(List<MEventKameponSheetObject> masterBox_, List<UEventKameponSheetObject> userBox_, Sys.KameponBox selectBox_)
	{
		// Splits one colour's master sheets into entries the user has not maxed out and entries
		// whose user count has reached max_count. It adds the unfinished ones to the dictionary
		// and id list first and the completed ones after. Example: master ids 5, 7, 9, where the
		// user holds 3 of id 7 with max_count 3, gives the order 5, 9, 7.
		var masterSortBoxKameponSheetList = new List<MEventKameponSheetObject>();
		var userSortBoxKameponSheetList = new List<MEventKameponSheetObject>();

		var count = masterBox_.Count;	// 最大数
		var userCount = 0;
		if (userBox_ != null)
		{
			userCount = userBox_.Count;	// 取得かめぽ数
		}
		for (int i = 0; i < count; i++)
		{
			var kameponBoxFrag = false;

			for (int j = 0; j < userCount; j++)
			{
				//最大数とかめぽを比較、現在の手持ちかめポン＞BOX内最大値　＝ BOXコンプリート済み判定　UserBOXのリストに追加
				if (userBox_ != null && masterBox_[i].kamepon_id == userBox_[j].kamepon_id && masterBox_[i].max_count <= userBox_[j].count)
				{
					userSortBoxKameponSheetList.Add(masterBox_[i]);
					kameponBoxFrag = true;
				}
			}

			//BOXコンプリート済みの物以外のList判定　masterBoxのリストに追加
			if (kameponBoxFrag == false)
			{
				masterSortBoxKameponSheetList.Add(masterBox_[i]);
			}
		}

		//コンプリート済みのユーザーかめぽをマスターかめぽのidで追加
		var masterCount = masterSortBoxKameponSheetList.Count;
		for (int i = 0; i < masterCount; i++)
		{
			switch (selectBox_)
			{
				case Sys.KameponBox.Red:
					masterboxRedKameponSheetDic.Add(masterSortBoxKameponSheetList[i].kamepon_id,
						masterSortBoxKameponSheetList[i]);
					masterboxRedKameponIdList.Add(masterSortBoxKameponSheetList[i].kamepon_id);
					break;
				case Sys.KameponBox.Blue:
					masterboxBlueKameponSheetDic.Add(masterSortBoxKameponSheetList[i].kamepon_id,
						masterSortBoxKameponSheetList[i]);
					masterboxBlueKameponIdList.Add(masterSortBoxKameponSheetList[i].kamepon_id);
					break;
				case Sys.KameponBox.Yellow:
					masterboxYellowKameponSheetDic.Add(masterSortBoxKameponSheetList[i].kamepon_id,
						masterSortBoxKameponSheetList[i]);
					masterboxYellowKameponIdList.Add(masterSortBoxKameponSheetList[i].kamepon_id);
					break;
			}
		}

		// 本来のロジックだと一番下に移動する
		for (int i = 0, max = userSortBoxKameponSheetList.Count; i < max; ++i)
		{
			// Completed entries are appended after all unfinished ones, which is why they end up
			// at the bottom of the id list.
			var user = userSortBoxKameponSheetList[i];

			switch (selectBox_)
			{
				case Sys.KameponBox.Red:
					// ID（IDが被るのでList → 辞書に修正　dic.addでエラー、Dic.Updateで落ちる時あり）
					masterboxRedKameponSheetDic.Add(user.kamepon_id, user);
					// ガチャリストにidを追加
					masterboxRedKameponIdList.Add(user.kamepon_id);
					break;
				case Sys.KameponBox.Blue:
					masterboxBlueKameponSheetDic.Add(user.kamepon_id, user);
					masterboxBlueKameponIdList.Add(user.kamepon_id);
					break;
				case Sys.KameponBox.Yellow:
					masterboxYellowKameponSheetDic.Add(user.kamepon_id, user);
					masterboxYellowKameponIdList.Add(user.kamepon_id);
					break;
			}
		}



		//この情報だけすべての状況を保持っとけばいいか
		for (int i = 0; i < userCount; i++)
		{
			// Every user entry is stored regardless of completion, keyed by kamepon_id, so
			// duplicate user ids also throw here.
			switch (selectBox_)
			{
				case Sys.KameponBox.Red:
					userboxRedKameponSheetDic.Add(userBox_[i].kamepon_id, userBox_[i]);
					break;
				case Sys.KameponBox.Blue:
					userboxBlueKameponSheetDic.Add(userBox_[i].kamepon_id, userBox_[i]);
					break;
				case Sys.KameponBox.Yellow:
					userboxYellowKameponSheetDic.Add(userBox_[i].kamepon_id, userBox_[i]);
					break;
			}
		}
	}


	/// <summary>
	/// Needs Init to have finished, because main is only assigned at its end.
	/// </summary>
	public void UpdateStart()
	{
		var mainComponent = main.GetComponent<EventGachaMain>();
		mainComponent.StartAnimation();

	}

	/// <summary>
	/// No points at all returns false before any division. Otherwise single play needs enough
	/// points for one single cost and at least one remaining draw, and multiple play needs one
	/// multiple cost and at least two remaining draws.
	/// </summary>
	public bool PlayGachaFlag(Sys.KameponBox kameponBox_,PlayType playType_)
	{
		var playGachaCount = SysUser.GetPlayGachaCount(AppScene<AppSceneEventGacha>.Instance.eventId,kameponBox_);
		var oneKameponMasterEventKameponSheet = SysMaster.GetEventKameponObject(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);
		var oneKameponUserEventKameponSheetList = SysUser.GetEventKameponObjectList(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);
		var remainingEventPoint = SysUser.GetRemainingEventPoint(AppScene<AppSceneEventGacha>.Instance.eventId);
		var flag = false;
		var singleConsumePoint = SysUser.GetEventKameponConsumePoint(oneKameponMasterEventKameponSheet,oneKameponUserEventKameponSheetList,AppScene<AppSceneEventGacha>.Instance.eventId,kameponBox_,true);
		var multipleConsumePoint = SysUser.GetEventKameponConsumePoint(oneKameponMasterEventKameponSheet,oneKameponUserEventKameponSheetList,AppScene<AppSceneEventGacha>.Instance.eventId,kameponBox_,false);
		
		//mainボタンがガチャがすべて引けてない状態だときらないようにするためのもの
		if(remainingEventPoint == 0)
		{
			return false;
		}
		switch (playType_)
		{
			case PlayType.Singular:
				// Integer division: 250 points with a single cost of 100 gives 2 playable draws,
				// which passes when playGachaCount is at least 1.
				var singlePlayableCount = remainingEventPoint / singleConsumePoint;
				flag = singlePlayableCount >= 1 && playGachaCount >= 1 ? true : false;
				break;
			case PlayType.Multiple:
				var multiplePlayableCount = remainingEventPoint / multipleConsumePoint;
				flag = multiplePlayableCount >= 1 && playGachaCount >= 2 ? true : false;
				break;
		}
		return flag;
	}

	/// <summary>
	/// プレゼントボックスが上限を超過するかチェック。
	/// </summary>
	/// <returns>true超える。false超えない</returns>
	public bool PresentBoxLimitedFlag(PlayType playType_, Sys.KameponBox kameponBox_)
	{
		// A single draw adds 1 to box_count; at 500 that gives 501 and returns true.
		switch (playType_)
		{
			case PlayType.Singular:
			{
				var count	= 1;
				if (SysUser.Instance.u_mypage_announce.box_count + count > PRESENTBOX_LIMIT)
				{
					return true;
				}
			}
			break;
			
			case PlayType.Multiple:
			{
				var oneKameponMasterEventKameponSheet = SysMaster.GetEventKameponObject(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);
				var remainingEventPoint = SysUser.GetRemainingEventPoint(AppScene<AppSceneEventGacha>.Instance.eventId);
				// Estimated multi-draw size is the points divided by consume_once, capped by the
				// remaining draws and by 10, and raised to at least 2. For example, 700 points at
				// 100 each gives 7, four remaining draws lower it to 4, and 495 plus 4 is 499,
				// which stays within the limit.
				var remainingCount = remainingEventPoint / oneKameponMasterEventKameponSheet.consume_once;
				var playCount			= SysUser.GetPlayGachaCount(AppScene<AppSceneEventGacha>.Instance.eventId, kameponBox_);
				if (remainingCount > playCount)
				{
					remainingCount = playCount;
				}
				if (remainingCount > 10)
				{
					remainingCount = 10;
				}
				if (remainingCount < 2)
				{
					remainingCount = 2;
				}

				if (SysUser.Instance.u_mypage_announce.box_count + remainingCount > PRESENTBOX_LIMIT)
				{
					return true;
				}
			}
			break;
		}
		return false;
	}
}
