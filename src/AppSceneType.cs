/*
 * Defines the scene types, two fixed tables of them, and the mapping from a type to the component
 * that implements it. AppSceneManager.nextScene calls AddCompomentScene for each transition: it
 * names the GameObject after the type, adds the matching component and returns it as IAppScene.
 * IsEventScene tests a type against the EventScene table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// シーン定義
/// </summary>
public static class AppSceneType
{
	/// <summary>
	/// Members after None take implicit sequential values from 0, so inserting a member in the
	/// middle renumbers every later member. The member name, through ToString, becomes the scene
	/// GameObject's name.
	/// </summary>
	public enum SceneType
	{
		None = 0,
		Debug,                      // デバッグ
		DownloadShortTop,           // ダウンロードショート＞ＴＯＰ
		DownloadShortWait,          // ダウンロードショート＞ＷＡＩＴ
		DownloadLong,               // ダウンロードロング
		Title,						

		DownloadMovie,              // ダウンロードムービー
		Movie,						

		Story,						
		StoryMain,					//ストーリー詳細メイン
		StoryMainLoad,				//ストーリー詳細メインLOAD
		StaffRoll,                  // スタッフロール

		Performance,
		PerformanceUnitSel,

		Digest,						//特訓
		DigestMain,

		Friend,						//フレンド
		Scout,						//スカウト
		ScoutMain,			
		ScoutResult,			

		Mypage,                         //マイページ
		Present,                        //プレゼント
		
		Lesson,							//レッスン
		LessonUnitSel,			
		Arbeit,							//アルバイト
		ArbeitUnitSel,			
		Acting,							//ライブレッスン

		Member,							//メンバー
		Shop,							//ショップ
		LoginBonus,						//ログインボーナス
		Menu,							//(ゲーム内メニュー)
		MenuIllustAlbum,				//(ゲーム内メニュー)イラストアルバム
		MenuAlbum,						//(ゲーム内メニュー)アルバム
		MenuProfile,					//(ゲーム内メニュー)プロフィール
		MenuItemList,					//(ゲーム内メニュー)アイテムリスト
		MenuTitleList,					//(ゲーム内メニュー)称号リスト
		MenuJukebox,					//(ゲーム内メニュー)ジュークボックス
		MemberConnectCard,				//備考(コネクトカード変更なし）
		MemberStaging,					//部員一覧
		MenuHandover,					//(ゲーム内メニュー)引き継ぎ

		ChallengeRookie,				//エントリーシート
		Challenge,						//挑戦予定

		EventPage,						//イベントページ
		EventPageCamp,					//キャンペーン
		EventRanking,					//イベントランキング
		EventGacha,						//イベントガチャ
		EtudeMain,						//エチュードメイン
		MenuExchange,					//(ゲーム内メニュー)交換所
		EventVoteChrSelect,				//イベント投票キャラ選択
		EventVoteChrMain,				//イベント投票キャラ選択
		MenuVoice,						//(ゲーム内メニュー)でんわ（デモ要望で急遽実装）
		OutingMap,						//お出かけイベントマップ選択
		OutingMain,						//お出かけイベントメイン
	}

	/// <summary>
	/// イベントシーン検索リスト.
	/// </summary>
	public static readonly SceneType[] EventScene = new SceneType[]
	{
		SceneType.EventPage,
		SceneType.EventRanking,
		SceneType.EventGacha,
		SceneType.EventVoteChrMain,
		SceneType.EventVoteChrSelect
	};

	/// <summary>
	///	同じ階層の遷移シーン一覧
	/// (遷移しても遷移履歴を無限に増やさないため)
	/// </summary>
	public static readonly List<List<SceneType>> SameHierarchySceneList = new List<List<SceneType>>()
	{
		//レッスン和、練習、アクティングで同じ階層である
		new List<SceneType>()
        {
            // Each inner list forms one group, and there are two groups here. The fields are
            // readonly, but the lists inside them can still be modified by callers.
            SceneType.LessonUnitSel,
            SceneType.Digest,
            SceneType.PerformanceUnitSel
        },
		//交換所とでんわは階層がおなじ
		new List<SceneType>()
		{
			SceneType.MenuExchange,
			SceneType.MenuVoice
		}
	};

	/// <summary>
	/// AddCompomentScene
	/// </summary>
	public static IAppScene AddCompomentScene(GameObject go, SceneType type)
	{
		IAppScene	scene	= null;
		// The name is set before the switch, so even a type with no component still gets a named
		// object.
		go.name				= type.ToString();

		// Each case adds exactly one component and returns it as IAppScene. Class names do not
		// always match the members: MenuItemList adds AppSceneItemList, MenuHandover adds
		// AppSceneHandover, and MenuExchange adds AppSceneExchange.
		switch (type)
		{
		case SceneType.DownloadShortTop:				scene = go.AddComponent<AppSceneDownloadShortTop>();		break;
		case SceneType.DownloadShortWait:				scene = go.AddComponent<AppSceneDownloadShortWait>();		break;
		case SceneType.DownloadLong:					scene = go.AddComponent<AppSceneDownloadLong>();			break;
		case SceneType.Title:							scene = go.AddComponent<AppSceneTitle>();					break;
		case SceneType.DownloadMovie:					scene = go.AddComponent<AppSceneDownloadMovie>();			break;
		case SceneType.Movie:							scene = go.AddComponent<AppSceneMovie>();					break;
		case SceneType.Story:							scene = go.AddComponent<AppSceneStory>();					break;
		case SceneType.StoryMain:						scene = go.AddComponent<AppSceneStoryMain>();			break;
		case SceneType.StoryMainLoad:					scene = go.AddComponent<AppSceneStoryMainLoad>();			break;
		case SceneType.StaffRoll:						scene = go.AddComponent<AppSceneStaffRoll>();				break;
		case SceneType.Performance:						scene = go.AddComponent<AppScenePerformance>();			break;
		case SceneType.PerformanceUnitSel:				scene = go.AddComponent<AppScenePerformanceUnitSel>();	break;
		case SceneType.Digest:							scene = go.AddComponent<AppSceneDigest>();					break;
		case SceneType.DigestMain:						scene = go.AddComponent<AppSceneDigestMain>();				break;
		case SceneType.Friend:							scene = go.AddComponent<AppSceneFriend>();					break;
		case SceneType.Scout:							scene = go.AddComponent<AppSceneScout>();					break;
		case SceneType.ScoutMain:						scene = go.AddComponent<AppSceneScoutMain>();				break;
		case SceneType.Mypage:							scene = go.AddComponent<AppSceneMypage>();					break;
		case SceneType.Present:							scene = go.AddComponent<AppScenePresent>();				break;
		case SceneType.Lesson:							scene = go.AddComponent<AppSceneLesson>();					break;
		case SceneType.LessonUnitSel:					scene = go.AddComponent<AppSceneLessonUnitSel>();			break;
		case SceneType.Arbeit:							scene = go.AddComponent<AppSceneArbeit>();					break;
		case SceneType.ArbeitUnitSel:					scene = go.AddComponent<AppSceneArbeitUnitSel>();			break;
		case SceneType.Acting:							scene = go.AddComponent<AppSceneActing>();					break;
		case SceneType.Member:							scene = go.AddComponent<AppSceneMember>();					break;
		case SceneType.Shop:							scene = go.AddComponent<AppSceneShop>();					break;
		case SceneType.LoginBonus:						scene = go.AddComponent<AppSceneLoginBonus>();				break;
		case SceneType.Menu:							scene = go.AddComponent<AppSceneMenu>();					break;
		case SceneType.MenuIllustAlbum:					scene = go.AddComponent<AppSceneMenuIllustAlbum>();		break;
		case SceneType.MenuAlbum:						scene = go.AddComponent<AppSceneMenuAlbum>();				break;
		case SceneType.MenuProfile:						scene = go.AddComponent<AppSceneMenuProfile>();			break;
		case SceneType.MenuItemList:					scene = go.AddComponent<AppSceneItemList>();				break;
		case SceneType.MenuTitleList:					scene = go.AddComponent<AppSceneMenuTitleList>();			break;
		case SceneType.MenuJukebox:						scene = go.AddComponent<AppSceneMenuJukebox>();			break;
		case SceneType.MemberConnectCard:				scene = go.AddComponent<AppSceneMemberConnectCard>();		break;
		case SceneType.MemberStaging:					scene = go.AddComponent<AppSceneMemberStaging>();			break;
		case SceneType.MenuHandover:					scene = go.AddComponent<AppSceneHandover>();				break;
		case SceneType.ChallengeRookie:					scene = go.AddComponent<AppSceneChallengeRookie>();		break;
		case SceneType.Challenge:						scene = go.AddComponent<AppSceneChallenge>();				break;
		case SceneType.EventPage:						scene = go.AddComponent<AppSceneEventPage>();				break;
		case SceneType.EventPageCamp:					scene = go.AddComponent<AppSceneEventPageCamp>();			break;
		case SceneType.EventRanking:					scene = go.AddComponent<AppSceneEventRanking>();			break;
		case SceneType.EventGacha:						scene = go.AddComponent<AppSceneEventGacha>();				break;
		case SceneType.EtudeMain:						scene = go.AddComponent<AppSceneEtudeMain>();				break;
		case SceneType.MenuExchange:					scene = go.AddComponent<AppSceneExchange>();				break;
		case SceneType.EventVoteChrSelect:				scene = go.AddComponent<AppSceneEventVoteChrSelect>();		break;
		case SceneType.EventVoteChrMain:				scene = go.AddComponent<AppSceneEventVoteChrMain>();		break;
		case SceneType.MenuVoice:						scene = go.AddComponent<AppSceneMenuVoice>();				break;
		case SceneType.OutingMap:						scene = go.AddComponent<AppSceneOutingMap>();				break;
		case SceneType.OutingMain:						scene = go.AddComponent<AppSceneOutingMain>();				break;

		// Values with no case, for example None and Debug, reach this branch. It logs the type
		// with the current screen's name and returns null, leaving the object without a scene
		// component.
		default:
			{
				var screen		= AppSceneManager.CurrentScreen;
				// Enum.GetName returns null for a value that ScreenType does not define, and
				// string concatenation then writes nothing in its place.
				string name		= Enum.GetName(typeof(AppScreen.ScreenType), screen);
				App.LogFatal("AddCompomentScene Type: " + type + " / AppSceneManager.CurrentScreen = " + name);
			}
			break;
		}

		return scene;
	}

	/// <summary>
	/// カレントのシーンがイベントシーンか.
	/// </summary>
	public static bool IsEventScene(SceneType sceneType)
	{
		// Scans the five EventScene entries in turn. EventPageCamp is not in the table, so it
		// returns false, as does any other type not listed.
		var length = EventScene.Length;
		for (int i = 0; i < length; i++)
		{
			var eventType = EventScene[i];
			if(eventType == sceneType)
			{
				return true;
			}
		}
		return false;
	}
}
