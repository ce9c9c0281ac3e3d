/*
 * Runs the unit-select screen shared by performances, etudes and outings as an IAppScene. FromNext
 * builds the progress info and copies the user's decks. DownloadResource reads that data to queue
 * the screen's assets, then waits for the guest list. Init loads strings and skill data and
 * creates DigestUnitSelMain, and UpdateStart hands control to its guest selection, so FromNext
 * must come first. Network replies can defer work through AddDelegate, which Update drains once
 * per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// シーン：公演ユニット選択(公演・エチュード・おでかけ共通)。ゲストを選び、ユニットとブーストを決めて開始する
/// </summary>
public class AppSceneDigest : AppScene<AppSceneDigest>, IAppScene
{
	public const string TagName = "Digest";

	public const string SkillStarAssetPath = "ScriptableObject/Skill/SkillStar.asset";
	public const string SkillLinkAssetPath = "ScriptableObject/Skill/SkillLink.asset";
	public const string SkillAdlibAssetPath = "ScriptableObject/Skill/SkillAdlib.asset";
	public const string SkillEventAssetPath = "ScriptableObject/Skill/SkillEvent.asset";

	public const string Key_outing_id = "outing_id";
	public const string Key_spot_id = "spot_id";

	/// <summary>
	/// Init loads these text categories and UnloadResource releases them, so both use this one
	/// list.
	/// </summary>
	private static readonly FixedStringAppCategory.ID[] StringCategory = new FixedStringAppCategory.ID[]
	{
		FixedStringAppCategory.ID.D_Performance,
		FixedStringAppCategory.ID.D_Rival,
		FixedStringAppCategory.ID.D_EventPointName,
		FixedStringAppCategory.ID.D_LeadSkill,
		FixedStringAppCategory.ID.D_AdlibSkill,
		FixedStringAppCategory.ID.D_LinkSkili,
	};

	/// <summary>
	/// 公演の属性(Sys.AttrType と同じ値)
	/// </summary>
	public enum DigestAttrType
	{
		COMEDY = 1,
		ACTION = 2,
		SERIOUS = 3,
	}

	/// <summary>
	/// 公演進行情報
	/// </summary>
	public DigestData.Info data;

	public DigestData.Info DigestDataInfo { get { return data; } }

	public bool EventFlag { get { return DigestUnitSelUtil.EventFlag; } }

	private DigestUnitSelMain m_main;

	// 通信の応答などから次の Update で実行する処理
	private List<Action> m_delegates = new List<Action>();

	protected override void onAwake()
	{
		// Both managers are added on Awake, before Init and ReRequestSupport reach them through
		// MonoSingleton.
		gameObject.AddComponent<DigestUnitSelDataManager>();
		gameObject.AddComponent<DigestUnitSelDialogManager>();
	}

	private void Update()
	{
		if (m_delegates.Count == 0)
		{
			return;
		}
		// Copy, then clear, before running anything. A delegate that calls AddDelegate adds to the
		// emptied list, so that work runs on the next Update, and the list is never changed while
		// foreach walks it, which would throw.
		var delegates = m_delegates.ToArray();
		m_delegates.Clear();
		foreach (var del in delegates)
		{
			del();
		}
	}

	/// <summary>
	/// 次の Update で実行する
	/// </summary>
	public void AddDelegate(Action del)
	{
		m_delegates.Add(del);
	}

	/// <summary>
	/// おでかけの公演ユニット選択へ
	/// </summary>
	public static void Next(int programId, int outingId, int spotId)
	{
		AppSceneManager.Next(AppScreen.ScreenType.Acting_Digest_Top,
			new KeyValuePair<string, object>(ActingUtil.Key_program_id, programId),
			new KeyValuePair<string, object>(Key_outing_id, outingId),
			new KeyValuePair<string, object>(Key_spot_id, spotId));
	}

	/// <summary>
	/// program_id と performance_id・etude_id・outing_id(+spot_id) のどれかで公演進行情報を作る
	/// </summary>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// Every entry path needs program_id: a missing key or a non-int value throws here.
		int programId = (int)args[ActingUtil.Key_program_id];

		data = new DigestData.Info();
		data.BasicInfo.programId = programId;
		data.BasicInfo.programType = SysMaster.GetProgramObject(programId).program_type;
		data.ResultInfo.CurrentCoin = SysUser.Instance.u_status.coin;

		// Etude wins over outing, and outing over performance. For example, {program_id: 5,
		// outing_id: 2} with no spot_id calls SetOutingData(ref data, 5, 2, 0); the last branch
		// needs performance_id.
		if (args.ContainsKey(ActingUtil.Key_etude_id))
		{
			DigestUnitSelUtil.SetEtudeData(ref data, programId, (int)args[ActingUtil.Key_etude_id]);
		}
		else if (args.ContainsKey(Key_outing_id))
		{
			object spotId = args.ContainsKey(Key_spot_id) ? args[Key_spot_id] : null;
			DigestUnitSelUtil.SetOutingData(ref data, programId, (int)args[Key_outing_id], spotId == null ? 0 : (int)spotId);
		}
		else
		{
			DigestUnitSelUtil.SetDigestData(ref data, programId, (int)args[ActingUtil.Key_performance_id]);
		}

		// ユニットは画面内で編集するので写しを持つ。deckHash は変更されたユニットの判定に使う
		var decks = SysUser.Instance.u_deck_performance;
		// Each field is copied into a new object, so edits on this screen leave SysUser's decks as
		// they are. Entries are keyed by deck_no, while the hash uses the array index i.
		for (int i = 0; i < decks.Length; i++)
		{
			var deck = decks[i];
			var info = new DigestData.DeckInfo();
			info.deckInfo = new Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject
			{
				deck_no = deck.deck_no,
				deck_name = deck.deck_name,
				card_no_1 = deck.card_no_1,
				card_no_2 = deck.card_no_2,
				card_no_3 = deck.card_no_3,
				card_no_4 = deck.card_no_4,
				card_no_5 = deck.card_no_5,
			};
			info.deckHash = DigestUnitSelUtil.GetUnitNumString(i);
			data.DeckInfo[deck.deck_no] = info;
		}
	}

	public void FromJump(AppScreen.ScreenType screen)
	{
		App.Assert(false, "FromJumpが未設定");
	}

	public void FromBack(int enumId)
	{
		App.Assert(false, "FromBackが未設定");
	}

	public IEnumerator DownloadResource()
	{
		SysDownload.Download(SysPath.Prefab.UI.DigestUnitSel.Paths, TagName);
		SysDownload.Download("Prefab/UI/CardIcon/CardIcon.prefab", TagName);
		SysDownload.Download(new string[] { SkillStarAssetPath, SkillLinkAssetPath, SkillAdlibAssetPath, SkillEventAssetPath }, TagName);
		SysDownload.DialogMemberChange(TagName);
		SysDownload.DialogLPSPEXP(TagName);
		// An etude loads its rival leader's image, and every other kind loads the card image from
		// data.Digest; both read the data that FromNext filled.
		if (DigestUnitSelUtil.EtudeFlag)
		{
			SysDownload.Download(SysPath.GetEtudeRival20(data.Etude.BasicInfo.rivalLeader), TagName);
		}
		else
		{
			SysDownload.Download(SysPath.GetCard20(data.Digest.BasicInfo.cardId), TagName);
		}
		MonoSingleton<AppBgmManager>.Instance.MusicDownload();

		// ゲスト一覧
		IEnumerator support = ReRequestSupport(null);
		while (support.MoveNext())
		{
			yield return support.Current;
		}
	}

	public void UnloadResource()
	{
		// Releases what was queued and created under TagName, then the text categories loaded in
		// Init.
		AppTagManager.ReleaseTags(TagName);
		SysString.UnloadCategory(StringCategory);
	}

	public IEnumerator Init()
	{
		// Blocks input until UpdateStart's guest selection turns the collider off again.
		AppUICollider.On();

		IEnumerator load = SysString.LoadCategory(StringCategory);
		while (load.MoveNext())
		{
			yield return load.Current;
		}

		// These assets were queued under the same paths and tag in DownloadResource.
		var dataManager = MonoSingleton<DigestUnitSelDataManager>.Instance;
		dataManager.SetSkillStarData(SkillStarAssetPath, TagName);
		dataManager.SetSkillLinkData(SkillLinkAssetPath, TagName);
		dataManager.SetSkillAdlibData(SkillAdlibAssetPath, TagName);
		dataManager.SetSkillEventData(SkillEventAssetPath, TagName);

		MonoSingleton<StaticMenu>.Instance.AddBack(0);
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11);

		m_main = AppUIManager.CreateInstance(SysPath.Prefab.UI.DigestUnitSel.Path_DigestUnitSel, App.UI.Main, TagName).GetComponent<DigestUnitSelMain>();
		// The main UI's awake is awaited before initMenu sets the menu callbacks that use m_main.
		IEnumerator awake = m_main.OnAwake();
		while (awake.MoveNext())
		{
			yield return awake.Current;
		}

		initMenu();
	}

	private void initMenu()
	{
		var staticMenu = MonoSingleton<StaticMenu>.Instance;

		// 戻る
		staticMenu.SetBeginDelegate(() =>
		{
			// Both menu actions block input and play the main UI's out animation before leaving:
			// back finishes the static menu, and the top icon goes to Acting_Main.
			AppUICollider.On();
			m_main.OnOut(() =>
			{
				MonoSingleton<StaticMenu>.Instance.Finish();
			});
		});

		// 右上アイコン
		staticMenu.SetPageTop(() =>
		{
			AppUICollider.On();
			m_main.OnOut(() =>
			{
				AppSceneManager.Next(AppScreen.ScreenType.Acting_Main);
			});
		});
	}

	public void UpdateStart()
	{
		m_main.OnGuestSelect(() =>
		{
			AppUICollider.Off();
		});
	}

	/// <summary>
	/// ゲスト一覧を取り直す。終わると finishDel を呼ぶ
	/// </summary>
	public IEnumerator ReRequestSupport(Action finishDel)
	{
		// Only an OK reply sets isDone, which the loop below checks once per frame, so finishDel
		// runs only after a successful reply.
		bool isDone = false;
		SysRequestPerformance.Support((Comm.Api.enStatusCode statusCode) =>
		{
			switch (statusCode)
			{
			case Comm.Api.enStatusCode.OK:
				var body = Comm.ApiCommManager.Instance.DataStoreReader.PerformanceSupport.body;
				MonoSingleton<DigestUnitSelDataManager>.Instance.SetGuestList(body.friend_list, body.guest_list, DigestUnitSelUtil.EventFlag);
				isDone = true;
				break;
			default:
				DialogNetworkError.OpenTop(statusCode);
				break;
			}
		});
		while (!isDone)
		{
			yield return null;
		}
		if (finishDel != null)
		{
			finishDel();
		}
	}

	/// <summary>
	/// ユニット表示後のサブチュートリアル。
	/// この画面のサブチュートリアル種別は TutorialSubDef に無いため、何も出さない
	/// </summary>
	public static void InSubTutorial()
	{
	}

	/// <summary>
	/// SP回復ダイアログ表示後のサブチュートリアル。InSubTutorial と同じく種別が無いため、何も出さない
	/// </summary>
	public static void InSubTutorialSPDialog()
	{
	}
}
