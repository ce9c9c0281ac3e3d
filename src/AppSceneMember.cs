/*
 * Runs the member-management scene. It turns an incoming screen request into a start jump,
 * downloads and later releases its assets under the Member tag, and shows one of several
 * sub-screens. FromNext records the start jump and any base card. DownloadResource queues and
 * requests prefabs, card images and item images. Init then loads strings, starts tutorials, adds
 * the manager components and calls JumpScene. The first JumpScene only stores the chosen screen's
 * Init in m_onStartDel, and UpdateStart runs it later; later jumps create or reactivate cached
 * prefabs and call Init at once. Storage card downloads are polled through m_proc in Update until
 * loading ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneMember : AppScene<AppSceneMember>, IAppScene
{
	/// <summary>
	/// Only value is Top; FromBack casts its int argument to this enum and does nothing for Top.
	/// </summary>
	public enum ScreenType
	{
		Top
	}

	public const string TagNameMember = "Member";
	private const string StartSceneKey = "startScene";
	private const string ListTypeKey = "listType";
	/// <summary>
	/// Key under which a card number travels in the transition arguments; FromNext unboxes the
	/// value with a long cast, which throws for any other boxed type.
	/// </summary>
	private const string BaseCardNumKey = "baseCardNum";
	private const string PathMemberTop = "Prefab/UI/Member/Member.prefab";
	private const string PathMemberUnit = "Prefab/UI/Member/Member_Unit.prefab";
	private const string PathMemberUnitItem = "Prefab/UI/Member/Member_Unit_Item.prefab";
	private const string PathMemberUnitItem2 = "Prefab/UI/Member/Member_Unit_Item2.prefab";
	private const string PathMemberLevelUp = "Prefab/UI/Member/Member_LevelUp.prefab";
	private const string PathMemberParamUp = "Prefab/UI/Member/Member_ParamUp.prefab";
	private const string PathMemberEvolution = "Prefab/UI/Member/Member_Evolution.prefab";
	private const string PathMemberList = "Prefab/UI/Member/Member_List.prefab";
	private const string PathMemberList2 = "Prefab/UI/Member/Member_List2.prefab";
	private const string PathMemberSale = "Prefab/UI/Member/Member_Sale.prefab";
	private const string PathMemberStorage = "Prefab/UI/Member/Member_Storage.prefab";
	private const string PathMemberTapArea = "Prefab/UI/Member/Member_TapArea.prefab";
	private const string PathConfirmPartner = "Prefab/UI/Member/DialogContW_ConfirmPartner.prefab";
	private const string PathConfirmSale = "Prefab/UI/Member/DialogContW_ConfirmSale.prefab";
	private const string PathConfirmMove = "Prefab/UI/Member/DialogContW_ConfirmMove.prefab";
	private const string PathRecommendDigest = "Prefab/UI/Member/DialogContL_RecommendDigest.prefab";
	private const string PathRecommendLesson = "Prefab/UI/Member/DialogContM_RecommendLesson.prefab";
	private const string PathRecommendLessonL = "Prefab/UI/Member/DialogContL_RecommendLesson.prefab";
	private const string PathInputUnit = "Prefab/UI/Member/DialogContS_InputUnit.prefab";
	private const string PathLinkSkill = "Prefab/UI/DigestUnitSel/DialogContL_LinkSkill_Item.prefab";
	private const string PathRecommendLevelUp = "Prefab/UI/Member/DialogContL_RecommendLevelUp.prefab";
	private const string PathLevelUpItem = "Prefab/UI/Member/Member_LevelUp_Item.prefab";
	public const string PathLinkSkillAsset = "ScriptableObject/Skill/SkillLink.asset";
	public const string PathLinkEventAsset = "ScriptableObject/Skill/SkillEvent.asset";
	private const string PathShader = "Shader/SpriteDecal.shader";
	private const string PathNoneItem = "Img/Item01/Item01_000.png";
	private const string PathNoneCard01 = "Img/Card01/Card01_000_000.png";
	private const string PathNoneCard05 = "Img/Card05/Card05_000_000.png";
	/// <summary>
	/// Sub-screen choices handled by JumpScene. None is the default value (0), so a
	/// StartSceneJumpType never set by FromNext stays None and JumpScene then creates nothing. The
	/// int overload relies on this order, e.g. 1 is Top and 3 is LevelUp.
	/// </summary>
	public enum Jump
	{
		None,
		Top,
		Unit,
		LevelUp,
		ParamUp,
		Evolution,
		List,
		TabList,
		Sale,
		Storage
	}
	public enum UnitTabCategory
	{
		Lesson,
		Performance,
		Favorite,
		None
	}

	/// <summary>
	/// Set in the public listType field by FromNext when practice or evolution is requested without
	/// a base card.
	/// </summary>
	public enum ListType
	{
		LevelUp,
		Evolution
	}

	public enum TabListType
	{
		Member,
		Storage
	}

	public ListType listType;
	/// <summary>
	/// Init of the first screen shown. The first JumpScene captures it instead of calling it, and
	/// UpdateStart runs it. Because it stays set afterwards, every later jump to a newly created
	/// screen calls Init directly.
	/// </summary>
	private System.Action m_onStartDel;
	/// <summary>
	/// Created by each storage download; Update drives it every frame, and it stays null until
	/// StorageCardDownLoad runs.
	/// </summary>
	private Procedure m_proc;

	/// <summary>
	/// Callback from StorageCardDownLoad; procDel runs it once no download is in progress, then
	/// clears it so it fires only once.
	/// </summary>
	private System.Action m_downloadFinishDel;

	public AppSceneMember.Jump CurrentJumpType { get; private set; }
	/// <summary>
	/// Screen to open on start; set by FromNext, read by Init, and reset to Top at the end of every
	/// JumpScene.
	/// </summary>
	private AppSceneMember.Jump StartSceneJumpType { get; set; }
	public AppSceneMember.TabListType CurrentTabListType { get; set; }
	/// <summary>
	/// Base card looked up from BaseCardNumKey in FromNext; the first-start path of a LevelUp,
	/// Evolution or List jump hands it to MemberManager.SaveCardNum and clears it.
	/// </summary>
	public Comm.Core.Api.GenericObjects.User.UCard.UCardObject GetBaseUcardObj { get; set; }
	public AppSceneMember.UnitTabCategory JumpUnitCategory { get; set; }

	/// <summary>
	/// Each sub-screen prefab is instantiated at most once and kept in these fields; a later jump
	/// to the same screen reactivates it and calls its Init again instead of creating another.
	/// </summary>
	private GameObject m_memberTop { get; set; }
	private GameObject m_memberEvolution { get; set; }
	private GameObject m_memberLevlelUp { get; set; }
	private GameObject m_memberList { get; set; }
	private GameObject m_memberTabList { get; set; }
	private GameObject m_memberParamUp { get; set; }
	private GameObject m_memberSale { get; set; }
	private GameObject m_memberUnit { get; set; }
	private GameObject m_memberStorage { get; set; }

	/// <summary>
	/// Read from SysUser.Instance on every access rather than cached.
	/// </summary>
	private Comm.Core.Api.GenericObjects.User.UserObject UserData { get { return SysUser.Instance; } }

	// チュートリアル
	public TutorialSubManager m_tutorialSubMemberTop = null;
	public TutorialSubManager m_tutorialSubPractice = null;
	public TutorialSubManager m_tutorialSubTraining = null;
	public TutorialSubManager m_tutorialSubEvolution = null;

	/// <summary>
	/// String categories loaded one by one in Init and unloaded together in UnloadResource.
	/// </summary>
	FixedStringAppCategory.ID[] stringIdList = new [] { FixedStringAppCategory.ID.Member };

	/// <summary>
	/// Activity開始時の初期化(Awake処理)
	/// </summary>
	protected override void onAwake()
	{
	}

	/// <summary>
	/// 外部からの遷移時の画面開始情報を渡す処理
	/// </summary>
	/// <param name="from">Screen Type.</param>
	/// <param name="args">parameter1 = "Start Parameter" / parameter2 = "Start unit category"</param>
	public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
	{
		// Maps the requested screen to a start jump; a screen type with no case here leaves
		// StartSceneJumpType unchanged.
		switch (screen)
		{
			case AppScreen.ScreenType.Member_Top:
				this.StartSceneJumpType = Jump.Top;
				break;

			case AppScreen.ScreenType.Member_Unit_Lesson:
				this.StartSceneJumpType = Jump.Unit;
				this.JumpUnitCategory = UnitTabCategory.Lesson;
				break;

			case AppScreen.ScreenType.Member_Unit_Digest:
				this.StartSceneJumpType = Jump.Unit;
				this.JumpUnitCategory = UnitTabCategory.Performance;
				break;

			case AppScreen.ScreenType.Member_Unit_Fan:
				this.StartSceneJumpType = Jump.Unit;
				this.JumpUnitCategory = UnitTabCategory.Favorite;
				break;

			case AppScreen.ScreenType.Member_Practice:
				// With a card number, practice opens the LevelUp partner screen for that card;
				// without one it opens the list in LevelUp mode so a base card can be picked
				// first.
				if (args != null && args.ContainsKey(BaseCardNumKey))
				{
					this.StartSceneJumpType = Jump.LevelUp;
					GetBaseUcardObj = SysUser.GetCardObject((long)args[BaseCardNumKey]);
				}
				else
				{
					this.StartSceneJumpType = Jump.List;
					this.listType = ListType.LevelUp;
				}
				break;

			case AppScreen.ScreenType.Member_Evolution:
				// Same split as practice: a card number opens Evolution directly, otherwise the
				// list opens in Evolution mode.
				if (args != null && args.ContainsKey(BaseCardNumKey))
				{
					this.StartSceneJumpType = Jump.Evolution;
					GetBaseUcardObj = SysUser.GetCardObject((long)args[BaseCardNumKey]);
				}
				else
				{
					this.StartSceneJumpType = Jump.List;
					this.listType = ListType.Evolution;
				}
				break;

			case AppScreen.ScreenType.Member_Training:
				// Training always opens ParamUp; the base card is optional and is only looked up
				// when the key is present.
				this.StartSceneJumpType = Jump.ParamUp;
				if (args != null && args.ContainsKey(BaseCardNumKey))
				{
					GetBaseUcardObj = SysUser.GetCardObject((long)args[BaseCardNumKey]);
				}
				break;

			case AppScreen.ScreenType.Member_Leave:
				this.StartSceneJumpType = Jump.Sale;
				break;

			case AppScreen.ScreenType.Member_MemberList:
				this.StartSceneJumpType = Jump.List;
				break;

			case AppScreen.ScreenType.Member_Storage:
				this.StartSceneJumpType = Jump.Storage;
				break;

			default:
				break;
		}
	}

	/// <summary>
	/// 次シーンからの遷移時の画面処理
	/// </summary>
	/// <param name="from">Screen Type.</param>
	public void FromJump(AppScreen.ScreenType screen)
	{

	}

	/// <summary>
	///	シーンから戻ってきた時の処理
	/// </summary>
	/// <param name="from">Screen Type.</param>
	public void FromBack(int enumId)
	{
		// The int is an underlying value of ScreenType; only Top (0) exists, and nothing is done
		// for it.
		ScreenType callbackScreenType = (ScreenType)enumId;
		switch (callbackScreenType)
		{
			case ScreenType.Top:
				break;
		}
	}

	/// <summary>
	/// リソースのダウンロード待ちを行うコルーチン
	/// 必ず呼ばれます。
	/// </summary>
	public IEnumerator DownloadResource()
	{
		// 画面用Prefabのダウンロード
		m_downloadPath.Add(PathMemberTop);
		m_downloadPath.Add(PathMemberUnit);
		m_downloadPath.Add(PathMemberUnitItem);
		m_downloadPath.Add(PathMemberUnitItem2);
		m_downloadPath.Add(PathMemberLevelUp);
		m_downloadPath.Add(PathMemberParamUp);
		m_downloadPath.Add(PathMemberEvolution);
		m_downloadPath.Add(PathMemberList);
		m_downloadPath.Add(PathMemberSale);
		m_downloadPath.Add(PathMemberTapArea);
		m_downloadPath.Add(PathLevelUpItem);
		m_downloadPath.Add(PathMemberList2);
		m_downloadPath.Add(PathMemberStorage);
		m_downloadPath.Add(PathConfirmPartner);
		m_downloadPath.Add(PathConfirmSale);
		m_downloadPath.Add(PathConfirmMove);
		m_downloadPath.Add(PathRecommendDigest);
		m_downloadPath.Add(PathRecommendLesson);
		m_downloadPath.Add(PathRecommendLessonL);
		m_downloadPath.Add(PathInputUnit);
		m_downloadPath.Add(PathRecommendLevelUp);
		SysDownload.DialogMemberChange(TagNameMember);
		SysDownload.UserMaterialCards(TagNameMember);

		// カードの全身画像のダウンロード
		card05DownLoad();
		// Both helpers append to m_downloadPath, so they must run before the download call below
		// sends the list.
		itemDownLoad();

		// スキルダウンロード
		m_downloadPath.Add(PathLinkSkill);
		m_downloadPath.Add(PathLinkSkillAsset);
		m_downloadPath.Add(PathLinkEventAsset);

		m_downloadPath.Add(PathShader);

		SysDownload.CreateInput(TagNameMember);
		
		// チュートリアル
		m_downloadPath.Add("ScriptableObject/Tutorial/TutorialSubInfo.asset");

		// A tutorial manager is created only when IsSub is true here. Init checks IsSub again and
		// calls Init on that manager, so both answers must match or Init reaches a null field.
		if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Member_Top))
		{
			this.m_tutorialSubMemberTop = new TutorialSubManager(TutorialSubDef.ScreenType.Member_Top, TagNameMember);
			this.m_tutorialSubMemberTop.DownloadResource();
		}
		if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Practice))
		{
			this.m_tutorialSubPractice = new TutorialSubManager(TutorialSubDef.ScreenType.Practice, TagNameMember);
			this.m_tutorialSubPractice.DownloadResource();
		}
		if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Training))
		{
			this.m_tutorialSubTraining = new TutorialSubManager(TutorialSubDef.ScreenType.Training, TagNameMember);
			this.m_tutorialSubTraining.DownloadResource();
		}
		if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Evolution))
		{
			this.m_tutorialSubEvolution = new TutorialSubManager(TutorialSubDef.ScreenType.Evolution, TagNameMember);
			this.m_tutorialSubEvolution.DownloadResource();
		}

		// Every path gathered above is requested in one pass; the coroutine then yields once and
		// does not wait for the downloads to finish.
		download(m_downloadPath);

		yield return null;
	}

	/// <summary>
	/// Requests each path under the Member tag, then calls finishDel_ at once, so the callback runs
	/// after the requests are issued, not after they complete. An empty list only triggers the
	/// callback.
	/// </summary>
	private void download(List<string> paths, System.Action finishDel_ = null)
	{
		for (int i = 0, max = paths.Count; i < max; i++)
		{
			AppResourceManager.Download(paths[i], TagNameMember);
		}

		if (finishDel_ != null)
		{
			finishDel_();
		}
	}

	/// <summary>
	/// リソースのアンロードを行います。
	/// 必ず呼ばれます。
	/// </summary>
	public void UnloadResource()
	{
		// タグで指定したアンロード（必ず呼んでください）
		AppTagManager.ReleaseTags(TagNameMember);
		// Unloads the categories Init loaded from stringIdList; the tag release above covers what
		// this class requested with TagNameMember.
		SysString.UnloadCategory(stringIdList);
	}

	/// <summary>
	/// Per-frame check installed by storageCardDownLoad. While AppResourceManager.IsDownload is
	/// true it does nothing. Once it is false, it fires the stored callback once, clears it, and
	/// clears m_proc.Func.
	/// </summary>
	private void procDel()
	{
		if (!AppResourceManager.IsDownload)
		{
			if (this.m_downloadFinishDel != null)
			{
				this.m_downloadFinishDel();
				this.m_downloadFinishDel = null;
			}
			m_proc.Func = null;
		}
	}

	/// <summary>
	/// Drives m_proc each frame; nothing happens until a storage download has created it.
	/// </summary>
	void Update()
	{
		if (m_proc != null)
		{
			m_proc.Update();
		}
	}

	/// <summary>
	/// 画面初回表示時の開始通知イベント
	/// </summary>
	/// <returns>The start.</returns>
	public IEnumerator Init()
	{
		// Everything inside runs within a local Member tag scope that ends when the using block
		// exits.
		using (AppTagManager.CreateLocal(TagNameMember))
		{
			int _stringCount = stringIdList.Length;

			// Categories load one at a time: each load is started, and the coroutine yields frame
			// by frame until that category reports loaded.
			for (int count = 0; count < _stringCount; count++)
			{
				PrideRia.FixedStringManager.Instance.LoadCategoryAsync(stringIdList[count]);
				while (!PrideRia.FixedStringManager.Instance.IsLoaded(stringIdList[count]))
				{
					yield return null;
				}
			}

			AppUICollider.On();

			// チュートリアル
			if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Member_Top))
			{
				m_tutorialSubMemberTop.Init();
			}
			if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Practice))
			{
				m_tutorialSubPractice.Init();
			}
			if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Training))
			{
				m_tutorialSubTraining.Init();
			}
			if (SysRequestTutorial.IsSub(TutorialSubDef.ScreenType.Evolution))
			{
				m_tutorialSubEvolution.Init();
			}
			// マネージャークラス生成
			this.gameObject.AddComponent<MemberManager>();
			// The managers are added before JumpScene because the LevelUp, Evolution and List
			// cases call MemberManager.SaveCardNum through its singleton.
			this.gameObject.AddComponent<MemberDialogManager>();
			this.gameObject.AddComponent<MemberAPIManager>();
			this.gameObject.AddComponent<MemberCardDataManager>();
			this.gameObject.AddComponent<CardIconManager>();

			// 最初の遷移先へ飛ばす
			JumpScene(StartSceneJumpType);
		}

		yield return null;
	}

	/// <summary>
	/// ダウンロード対象リリース
	/// </summary>
	private List<string> m_downloadPath = new List<string>();
	/// <summary>
	/// スクリーン遷移(MonoBehaviourから呼ぶPublic関数)
	/// </summary>
	/// <param name="jumpScreenNum_">Jump screen number.</param>
	public void JumpScene(int jumpScreenNum_)
	{
		// Casts the int to Jump, e.g. 3 becomes LevelUp; a value with no case falls to default and
		// nothing is shown.
		JumpScene((Jump)jumpScreenNum_);
	}
	/// <summary>
	/// スクリーン遷移(MonoBehaviourから呼ぶPublic関数)
	/// </summary>
	/// <param name="jumpScreen_">Jump screen.</param>
	public void JumpScene(Jump jumpScreen_)
	{
		// 部員管理スクリーン遷移後は
		// フッターのあかちゃんバッジの表示状態確認を行う
		if (jumpScreen_ != Jump.Top)
		{
			// Every jump other than Top refreshes the member footer badge.
			MonoSingleton<StaticMenu>.Instance.FooterBadgeSetup(CommonFooterManager.ButtonType.Member, false, 1);
		}

		switch (jumpScreen_)
		{
			// 部員管理
			case Jump.Top:
				this.CurrentJumpType = Jump.Top;

				// Start trace: Init calls JumpScene(Top) while m_onStartDel is null, so the prefab
				// is created and MemberTop.Init is only stored for UpdateStart. A later jump to a
				// screen not yet created calls its Init immediately.
				if (m_memberTop == null)
				{
					// Prefab生成
					m_memberTop = AppUIManager.CreateInstance(PathMemberTop, App.UI.Main, TagNameMember);

					// 初期化処理を行うデリゲート設定
					if (m_onStartDel == null)
					{
						m_onStartDel = m_memberTop.GetComponent<MemberTop>().Init;
					}
					// 初期化処理を実行
					else
					{
						m_memberTop.GetComponent<MemberTop>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberTop.SetActive(true);
					m_memberTop.GetComponent<MemberTop>().Init();
				}
				break;

			// 特訓する：単体選択画面
			case Jump.Unit:
				this.CurrentJumpType = Jump.Unit;

				if (m_memberUnit == null)
				{
					// Prefab生成
					m_memberUnit = AppUIManager.CreateInstance(PathMemberUnit, App.UI.Main, TagNameMember);

					// 初期化処理を行うデリゲート設定
					if (m_onStartDel == null)
					{
						m_onStartDel = m_memberUnit.GetComponent<MemberUnitMain>().Init;
					}
					// 初期化処理を実行
					else
					{
						m_memberUnit.GetComponent<MemberUnitMain>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberUnit.SetActive(true);
					m_memberUnit.GetComponent<MemberUnitMain>().Init();
				}
				break;

			// 特訓する：パートナー指定画面(レベルアップ)
			case Jump.LevelUp:
				this.CurrentJumpType = Jump.LevelUp;

				if (m_memberLevlelUp == null)
				{
					m_memberLevlelUp = AppUIManager.CreateInstance(PathMemberLevelUp, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						// Only on the first-start path does the base card from FromNext reach
						// MemberManager; it is cleared afterwards so a later jump does not reuse
						// it.
						MonoSingleton<MemberManager>.Instance.SaveCardNum(GetBaseUcardObj);
						GetBaseUcardObj = null;
						m_onStartDel = m_memberLevlelUp.GetComponent<MemberLevelUp>().Init;
					}
					else
					{
						m_memberLevlelUp.GetComponent<MemberLevelUp>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberLevlelUp.SetActive(true);
					m_memberLevlelUp.GetComponent<MemberLevelUp>().Init();
				}
				break;

			// 特訓する：パートナー指定画面(基礎力アップ)
			case Jump.ParamUp:
				this.CurrentJumpType = Jump.ParamUp;

				if (m_memberParamUp == null)
				{
					m_memberParamUp = AppUIManager.CreateInstance(PathMemberParamUp, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						m_onStartDel = m_memberParamUp.GetComponent<MemberParamUp>().Init;
					}
					else
					{
						m_memberParamUp.GetComponent<MemberParamUp>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberParamUp.SetActive(true);
					m_memberParamUp.GetComponent<MemberParamUp>().Init();
				}
				break;

			// 特訓する：パートナー指定画面(進化)
			case Jump.Evolution:
				this.CurrentJumpType = Jump.Evolution;

				if (m_memberEvolution == null)
				{
					m_memberEvolution = AppUIManager.CreateInstance(PathMemberEvolution, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						// Same hand-over as LevelUp: the base card is saved only when this is the
						// start screen.
						MonoSingleton<MemberManager>.Instance.SaveCardNum(GetBaseUcardObj);
						GetBaseUcardObj = null;
						m_onStartDel = m_memberEvolution.GetComponent<MemberEvolution>().Init;
					}
					else
					{
						m_memberEvolution.GetComponent<MemberEvolution>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberEvolution.SetActive(true);
					m_memberEvolution.GetComponent<MemberEvolution>().Init();
				}
				break;

			// パートナー指定画面(素材指定用パートナー選択用リスト)
			case Jump.List:
				CurrentJumpType = Jump.List;

				if (m_memberList == null)
				{
					m_memberList = AppUIManager.CreateInstance(PathMemberList, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						// The list also saves the base card on first start; it is null when
						// FromNext received no card number.
						MonoSingleton<MemberManager>.Instance.SaveCardNum(GetBaseUcardObj);
						GetBaseUcardObj = null;
						m_onStartDel = m_memberList.GetComponent<MemberList>().Init;
					}
					else
					{
						m_memberList.GetComponent<MemberList>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberList.SetActive(true);
					m_memberList.GetComponent<MemberList>().Init();
				}
				break;

			case Jump.TabList:
				CurrentJumpType = Jump.TabList;

				if (m_memberTabList == null)
				{
					m_memberTabList = AppUIManager.CreateInstance(PathMemberList2, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						m_onStartDel = m_memberTabList.GetComponent<MemberTabList>().Init;
					}
					else
					{
						m_memberTabList.GetComponent<MemberTabList>().Init();
					}
				}
				else
				{
					m_memberTabList.SetActive(true);
					m_memberTabList.GetComponent<MemberTabList>().Init();
				}
				break;

			// 売却画面
			case Jump.Sale:
				CurrentJumpType = Jump.Sale;

				if (m_memberSale == null)
				{
					m_memberSale = AppUIManager.CreateInstance(PathMemberSale, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						m_onStartDel = m_memberSale.GetComponent<MemberSale>().Init;
					}
					else
					{
						m_memberSale.GetComponent<MemberSale>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberSale.SetActive(true);
					m_memberSale.GetComponent<MemberSale>().Init();
				}
				break;

			// 倉庫画面
			case Jump.Storage:
				CurrentJumpType = Jump.Storage;

				if (m_memberStorage == null)
				{
					m_memberStorage = AppUIManager.CreateInstance(PathMemberStorage, App.UI.Main, TagNameMember);

					if (m_onStartDel == null)
					{
						m_onStartDel = m_memberStorage.GetComponent<MemberStorage>().Init;
					}
					else
					{
						m_memberStorage.GetComponent<MemberStorage>().Init();
					}
				}
				else
				{
					// 再表示
					m_memberStorage.SetActive(true);
					m_memberStorage.GetComponent<MemberStorage>().Init();
				}
				break;

			default:
				break;
		}
		// Reset after every jump, so a later Init whose FromNext matched no case opens Top rather
		// than the previous screen.
		StartSceneJumpType = Jump.Top;
	}

	/// <summary>
	/// スクリーン起動
	/// </summary>
	public void UpdateStart()
	{
		MonoSingleton<AppBgmManager>.Instance.PlayStart(AppBgmManager.BgmType.Cue11, false);

		// 各スクリーンの初期化処理を実行
		// 初期化処理が無い場合は何もしない
		if (m_onStartDel != null)
		{
			// Runs the Init captured by the first JumpScene. It is null if that jump matched no
			// case, e.g. StartSceneJumpType is still None because FromNext got an unlisted screen;
			// then only the assert runs.
			m_onStartDel();
		}
		else
		{
			App.Assert("m_onStartDelがnullです");
		}
	}

	private void itemDownLoad()
	{
		for (int i = 0, max = SysMaster.Instance.m_item.Length; i < max; i++)
		{
			var item = SysMaster.Instance.m_item[i];
			// Only master items whose item_category equals 2 get their icon queued; the
			// placeholder item image is added after the loop.
			if (item.item_category == 2)
			{
				var localPath = SysPath.GetItem(item.item_id);
				m_downloadPath.Add(localPath);
			}
		}
		m_downloadPath.Add(PathNoneItem);
	}

	private void card05DownLoad()
	{

		// Queues one full-body Card05 path per owned card, plus a placeholder afterwards; a
		// card_id owned more than once adds its path more than once.
		for (int i = 0, max = UserData.u_card.Length; i < max; i++)
		{
			var localPath = SysPath.GetCard05(UserData.u_card[i].card_id);
			m_downloadPath.Add(localPath);
		}
		m_downloadPath.Add(PathNoneCard05);
	}

	public void StorageCardDownLoad(List<Comm.Core.Api.GenericObjects.User.UCard.UCardObject> uCardObjList_, System.Action finishDel_)
	{
		// Runs the download as a coroutine on this component; finishDel_ fires later from procDel,
		// not when this method returns.
		StartCoroutine(storageCardDownLoad(uCardObjList_, finishDel_));
	}

	private IEnumerator storageCardDownLoad(List<Comm.Core.Api.GenericObjects.User.UCard.UCardObject> uCardObjList_, System.Action finishDel_)
	{
		// A new Procedure replaces any earlier one, so from here on Update drives only this
		// download.
		m_proc = new Procedure();

		int uCardObjListCount = uCardObjList_.Count;
		for (int index = 0; index < uCardObjListCount; index++)
		{
			var uCardObj = uCardObjList_[index];
			var reqest = AppResourceManager.Download(SysPath.GetCard05(uCardObj.card_id), TagNameMember);
			// A request returned non-null without an error is not waited on; otherwise the
			// coroutine yields it, and a null request just waits one frame.
			if (reqest != null && reqest.IsError == false)
			{
				continue;
			}
			// ダウンロードと待つ
			yield return reqest;
		}
		SysDownload.UserStorageCards(uCardObjList_, TagNameMember);
		// Set only after all requests are issued; from then on, Update runs procDel, which fires
		// the callback once IsDownload turns false.
		m_downloadFinishDel = finishDel_;
		m_proc.FuncUpdate = this.procDel;
	}


	/// <summary>
	/// ユニットトップ遷移
	/// </summary>
	public static void JumpTop()
	{
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_Top);
	}

	/// <summary>
	/// ユニット：Lesson遷移
	/// </summary>
	public static void JumpUnitLessonScreen()
	{
		jumpScreenCommon(AppScreen.ScreenType.Member_Unit_Lesson);
	}

	/// <summary>
	/// ユニット：Performance遷移
	/// </summary>
	public static void JumpUnitPerformanceScreen()
	{
		jumpScreenCommon(AppScreen.ScreenType.Member_Unit_Digest);
	}

	/// <summary>
	/// ユニット：Favorite遷移
	/// </summary>
	public static void JumpUnitFavoriteScreen()
	{
		jumpScreenCommon(AppScreen.ScreenType.Member_Unit_Fan);
	}

	/// <summary>
	/// レベルアップ：ベースカード選択画面へ遷移
	/// </summary>
	public static void JumpLevelUpBaseScreen()
	{
		// With no card number, Member_Practice is handled in FromNext as the list in LevelUp mode.
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_Practice);
	}

	/// <summary>
	/// レベルアップ：パートナーカード選択画面へ遷移
	/// </summary>
	public static void JumpLevelUpPartnerScreen(long cardNum_)
	{
		// The card number is boxed as long under BaseCardNumKey, the key and type FromNext
		// unboxes.
		jumpScreenCommon(
			screenType_: AppScreen.ScreenType.Member_Practice,
			args_ : new KeyValuePair<string, object>(BaseCardNumKey, (object)cardNum_)
		);
	}

	/// <summary>
	/// 基礎力アップ：パートナーカード選択画面へ遷移
	/// </summary>
	public static void JumpParamUpScreen(long cardNum_)
	{
		jumpScreenCommon(
			screenType_: AppScreen.ScreenType.Member_Training,
			args_ : new KeyValuePair<string, object>(BaseCardNumKey, (object)cardNum_)
		);
	}

	/// <summary>
	/// ベースカードを選択せず引き継ぎ用
	/// </summary>
	public static void JumpParamUpScreen()
	{
		// Member_Training without a card still maps to ParamUp in FromNext, and GetBaseUcardObj is
		// left as it was.
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_Training);
	}

	/// <summary>
	/// 進化：ベースカード選択画面
	/// </summary>
	public static void JumpEvolutionBaseScreen()
	{
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_Evolution);
	}

	/// <summary>
	/// 進化：パートナーカード選択画面
	/// </summary>
	public static void JumpEvolutionPartnerScreen(long cardNum_)
	{
		jumpScreenCommon(
			screenType_: AppScreen.ScreenType.Member_Evolution,
			args_ : new KeyValuePair<string, object>(BaseCardNumKey, (object)cardNum_)
		);
	}

	/// <summary>
	/// 部員一覧
	/// </summary>
	public static void JumpListScreen()
	{
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_MemberList);
	}

	/// <summary>
	/// 売却
	/// </summary>
	public static void JumpSaleScreen()
	{
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_Leave);
	}

	/// <summary>
	/// 倉庫
	/// </summary>
	public static void JumpStorageScreen()
	{
		jumpScreenCommon(screenType_: AppScreen.ScreenType.Member_Storage);
	}

	/// <summary>
	/// 遷移共通部分
	/// </summary>
	/// <param name="screenType_">Screen type.</param>
	private static void jumpScreenCommon(AppScreen.ScreenType screenType_, params KeyValuePair<string, object>[] args_ )
	{
		// args_ is an empty array, never null, when a caller passes no pair.
		AppSceneManager.Next(screenType_, args_);
	}
}
