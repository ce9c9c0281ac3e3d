/*
 * Singleton that sends member deck and card requests and turns each status code into either a
 * callback or an error dialog. The four setters queue deck numbers without duplicates, and
 * DeckLesson, DeckPerformance and DeckFavorite send them. Each queue is cleared only when its
 * request returns OK. In every request method, any status other than OK opens the shared network
 * error dialog and returns without calling the success callback. CardSell and CardStorageList keep
 * the card data hash from their responses in Hash, and CardStorageList also sends the hash it
 * holds.
 */
using System.Collections.Generic;
using static Sys;
using UnityEngine;
using Comm.Api;
using Comm.Core.Api.GenericObjects.User;

/// <summary>
///  メンバーデッキAPIマネージャー
/// </summary>
public class MemberAPIManager : MonoSingleton<MemberAPIManager>
{
	/// <summary>
	/// Written only through the Hash setter, which ignores null, so a null hash in a response keeps
	/// the previous value.
	/// </summary>
	string m_hash;  //カードデータハッシュ

	// 練習デッキリスト番号群
	private List<int> m_lessonDeckNoList = new List<int>();
	/// <summary>
	/// Setter only: a deck number is added just once, so setting 3, 5, 3 queues [3, 5]; DeckLesson
	/// reads and clears the list.
	/// </summary>
	public int LessonDeckNoSet { set { if(m_lessonDeckNoList.IndexOf(value) == -1) {m_lessonDeckNoList.Add(value);}}}

	// 本番デッキリスト番号群
	private List<int> m_performanceDeckNoList = new List<int>();
	/// <summary>
	/// Same duplicate check as LessonDeckNoSet; DeckPerformance sends and clears this list.
	/// </summary>
	public int PerformanseDeckNoSet { set { if(m_performanceDeckNoList.IndexOf(value) == -1) { m_performanceDeckNoList.Add(value); } }}

	// 試合デッキリスト番号群
	private List<int> m_battleDeckNoList = new List<int>();
	public int BattleDeckNoSet { set { if(m_battleDeckNoList.IndexOf(value) == -1) { m_battleDeckNoList.Add(value); } }}

	// お気に入り(本番)デッキリスト番号群
	private List<int> m_favoriteDeckNoList = new List<int>();
	/// <summary>
	/// Same duplicate check; DeckFavorite sends and clears this list.
	/// </summary>
	public int FavoriteDeckNoSet { set { if(m_favoriteDeckNoList.IndexOf(value) == -1) { m_favoriteDeckNoList.Add(value); } } }

	/// <summary>
	/// 練習デッキセット
	/// </summary>
	/// <param name="finishDel">成功時に呼ばれるコールバック</param>
	public void DeckLesson( System.Action finishDel = null )
	{
		// 配布リストにデッキが存在しない場合は終了
		if (m_lessonDeckNoList.Count == 0)
		{
			// With nothing queued, no request is made and finishDel runs synchronously, so callers
			// get the callback either way.
			if( finishDel != null )
			{ finishDel(); }
			return;
		}

		// 練習デッキセット
		SysRequestUnit.DeckLesson(
			m_lessonDeckNoList,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// On failure the queue is kept and finishDel is not called, so the same deck
				// numbers go out again on the next DeckLesson call.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				// デッキセット成功
				m_lessonDeckNoList.Clear();

				// 成功時のコールバック
				if( finishDel != null )
				{ finishDel(); }
			} );
	}

	/// <summary>
	/// 本番デッキセット
	/// </summary>
	/// <param name="finishDel">成功時に呼ばれるコールバック</param>
	public void DeckPerformance( System.Action finishDel = null )
	{
		// 配布リストにデッキが存在しない場合は終了
		if( m_performanceDeckNoList.Count == 0 )
		{
			// Same empty-queue shortcut as DeckLesson: callback now, no request.
			if( finishDel != null )
			{ finishDel(); }
			return;
		}

		// 本番デッキセット
		SysRequestUnit.DeckPerformance(
			m_performanceDeckNoList,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// A failed request leaves m_performanceDeckNoList intact for a retry.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				// デッキセット成功
				m_performanceDeckNoList.Clear();

				// 成功時のコールバック
				if( finishDel != null )
				{ finishDel(); }

			} );
	}

	/// <summary>
	/// お気に入り(本番)デッキセット
	/// </summary>
	/// <param name="finishDel">成功時に呼ばれるコールバック</param>
	public void DeckFavorite(System.Action finishDel = null )
	{
		// 配布リストにデッキが存在しない場合は終了
		if( m_favoriteDeckNoList.Count == 0 )
		{
			// Same empty-queue shortcut: the callback runs and no request is sent.
			if( finishDel != null )
			{ finishDel(); }
			return;
		}

		// お気に入りデッキセット
		SysRequestUnit.DeckFavorite(
			m_favoriteDeckNoList,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// On failure the lobby icon key is not written and the queue is kept.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				// ロビーアイコンのデッキ更新フラグを立てる
				AppSaveDataManager.SetInt("KEYUPDATELOBIICON", 0);
				AppSaveDataManager.Save();

				// デッキセット成功
				m_favoriteDeckNoList.Clear();

				// 成功時のコールバック
				if( finishDel != null )
				{ finishDel(); }
			} );
	}

	/// <summary>
	/// デッキ名変更
	/// </summary>
	/// <param name="unitType">ユニット種別</param>
	/// <param name="deckNo">デッキ番号</param>
	/// <param name="deckName">デッキ名</param>
	/// <param name="finishDel">修正成功時のデリゲート</param>
	/// <param name="errorDel">修正失敗時のデリゲート</param>
	public void DeckNameChange( Sys.UnitType unitType,int deckNo, string deckName, System.Action finishDel = null, System.Action<string> errorDel = null )
	{
		// 種別タグ設定
		int type = 0;

		// Maps the unit type to the request's type value: Lesson 1, Performance 2, Favorite 4; any
		// other type leaves 0, and that 0 is still sent.
		switch( unitType )
		{
			case UnitType.Lesson		:	type = 1;	break;  //練習
			case UnitType.Performance	:	type = 2;	break;  //本番
			case UnitType.Favorite		:	type = 4;	break;  //お気に入り
		}

		// デッキ名変更
		SysRequestMember.DeckNameChange(
			type,
			deckNo,
			deckName,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// OK runs finishDel; ContainedNgword leads back to the name editor; every other
				// status opens the shared error dialog, and neither error path calls finishDel.
				switch( statusCode )
				{
					case Comm.Api.enStatusCode.OK :
					{
						// 成功時のデリゲート設定
						if( finishDel != null )
						{ finishDel(); }
					}
					break;
                    // The name dialog is closed, then the input error dialog opens, and when that
                    // is dismissed the edit dialog reopens with the stored name, not the rejected
                    // one, passing errorDel along; errorDel is not called here.
                    case Comm.Api.enStatusCode.ContainedNgword:
                    {
						// NGワード入力エラー
						MonoSingleton<MemberDialogManager>.Instance.m_unitNameDialog.Out(
							( GameObject obj ) =>
							{
								MonoSingleton<MemberDialogManager>.Instance.InputErrorDialogOpen(
									() => 
									{
										// デッキ名設定
										string deck_name = string.Empty;
										// A unit type outside the three cases leaves deck_name
										// empty when the edit dialog reopens.
										switch( unitType )
										{
											// deckNo is 1-based: deck 1 reads index 0 of the
											// user's deck array.
											case UnitType.Lesson		: deck_name = SysUser.Instance.u_deck_lesson[deckNo - 1].deck_name; break;
											case UnitType.Performance	: deck_name = SysUser.Instance.u_deck_performance[deckNo - 1].deck_name; break;
											case UnitType.Favorite		: deck_name = SysUser.Instance.u_deck_favorite[deckNo - 1].deck_name; break;
										}

										// デッキ名編集再表示
										MonoSingleton<MemberDialogManager>.Instance.UnitEditNameDialogOpen( deckNo, deck_name, errorDel );
									}
								);
							}
						);
					}
                    break;
                    default:
                    {
						// 共通エラー表示
						DialogNetworkError.OpenTop( statusCode );
                    }
                    break;
				}

			} );

	}

	/// <summary>
	/// カード強化
	/// </summary>
	/// <param name="baseCardNum">強化先カードNo</param>
	/// <param name="materialCardNum">強化元カードNo</param>
	/// <param name="successfulDel">成功時コールバック</param>
	public void CardBloom( long baseCardNum, long materialCardNum, System.Action successfulDel )
	{
		// カード強化
		SysRequestMember.CardBloom(
			baseCardNum,
			materialCardNum,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// On error successfulDel is skipped; a null successfulDel is also allowed.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				if( successfulDel != null )
				{
					// 成功時コールバック
					successfulDel();
				}
			} );
	}

	/// <summary>
	/// 自己訓練
	/// </summary>
	/// <param name="baseCardNum">強化先カードNo</param>
	/// <param name="materialCardList">素材カードNoリスト</param>
	/// <param name="successfulDel">成功時コールバック</param>
	public void CardSelfTraining( long baseCardNum, List<long> materialCardList, System.Action successfulDel )
	{
		// Material counts come from MemberManager's levelUpSelectData, not from the
		// materialCardList parameter, which is passed through unchanged.
		List<Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject> materialCardMaterialList = new List<Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject>();

		List<MemberCardDataManager.MaterialCardData> materialCardDataList = MonoSingleton<MemberManager>.Instance.levelUpSelectData.MaterialCardDataList;

		var selectCnt = materialCardDataList.Count;
		for (int i = 0; i < selectCnt; i++)
		{
			MemberCardDataManager.MaterialCardData materialCardData = materialCardDataList[i];
			// Unselected materials are left out: SelectNum values 2, 0, 1 produce two entries with
			// num 2 and num 1.
			if (materialCardData.SelectNum == 0)
			{
				continue;
			}
			
			Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject selftraining = new Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject();
			selftraining.card_id = materialCardData.CardId;
			selftraining.num = materialCardData.SelectNum;
			materialCardMaterialList.Add ( selftraining );
		}
		
		// カード強化
		SysRequestMember.CardSelfTraining(
			baseCardNum
			, materialCardList
			, materialCardMaterialList
			, ( Comm.Api.enStatusCode statusCode ) =>
			{
				// Same status handling as CardBloom: non-OK shows the dialog and stops.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				if( successfulDel != null )
				{
					// 成功時コールバック
					successfulDel();
				}
			} );
	}

	/// <summary>
	/// カード売却
	/// </summary>
	/// <param name="sellCardList_">手持ちのカード売却リスト</param>
	/// <param name="sellCardStorageList_">倉庫のカード売却リスト</param>
	/// <param name="successfulDel_">成功時コールバック</param>
	/// <param name="failureDel_">失敗時コールバック</param>
	public void CardSell( List<long> sellCardList_, List<long> sellCardStorageList_, System.Action successfulDel_, System.Action failureDel_ = null )
	{
		// カード売却
		SysRequestMember.CardSell(
			sellCardList_,
			sellCardStorageList_,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				// カードデータハッシュ取得
				Hash = Comm.ApiCommManager.Instance.DataStoreReader.CardSell.body.hash;

				if( successfulDel_ != null )
				{
					successfulDel_(); // 成功時コールバックの実行
				}

			} );
	}

	/// <summary>
	/// 特殊訓練
	/// </summary>
	/// <param name="baseCardNum">強化対象カードNo</param>
	/// <param name="successfulDel">成功時コールバック</param>
	public void CardSpecialTraining( long baseCardNum, System.Action successfulDel )
	{
		// カード特殊訓練
		SysRequestMember.CardSpecialTraining(
			baseCardNum,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				if( successfulDel != null )
				{
					// 成功時コールバック
					successfulDel();
				}

			} );
	}

	/// <summary>
	/// カードデータハッシュ
	/// </summary>
	public string Hash
	{
		// Returns null until a response has set a hash.
		get { return m_hash; }
		set
		{
			// A null assignment is ignored, so the stored hash only changes to a non-null value.
			if( value == null )
			{
				return;
			}
			m_hash = value;
		}
	}

	/// <summary>
	/// 倉庫カードリスト情報取得＋倉庫カード画像取得
	/// </summary>
	/// <param name="successfulDel_"></param>
	public void CardStorageList( System.Action successfulDel_ )
	{
		// 倉庫カードリスト情報取得 API
		SysRequestMember.CardStorageList(
			Hash,
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// On failure neither Hash nor the storage card data changes.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				// カードデータハッシュ取得
				Hash = Comm.ApiCommManager.Instance.DataStoreReader.CardstorageList.body.hash;

				// ユーザー倉庫カードオブジェクト配列
				Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] u_card_storage = Comm.ApiCommManager.Instance.DataStoreReader.CardstorageList.body.u_card_storage;

				// If the response has storage cards, the success callback waits until their card
				// data is rebuilt and their images have downloaded; with a null array it runs at
				// once, without rebuilding or downloading.
				if( u_card_storage != null ) // 倉庫カードが存在した場合
				{
					// 倉庫カード情報生成
					MonoSingleton<MemberCardDataManager>.Instance.CreateCardDataSotrage();

					// 倉庫カード画像ダウンロード
					AppScene<AppSceneMember>.Instance.StorageCardDownLoad( MyMemberCardDataExtensions.GetUCardObjList(MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList),
					() =>
					{
						if( successfulDel_ != null )
						{
							successfulDel_(); // 成功時コールバックの実行
						}
					});
				}
				else // 倉庫カードが存在しない場合
				{
					if( successfulDel_ != null )
					{
						successfulDel_(); // 成功時コールバックの実行
					}
				} 
			} );
	}

	/// <summary>
	/// PutAway is 1 and TakeOut is 2; the move methods below pass SysRequestMember.MoveType, not
	/// this enum.
	/// </summary>
	public enum MoveType
	{
		PutAway = 1,	// 収める
		TakeOut,		// 取り出す
	}

	/// <summary>
	/// カード倉庫移動(収納)
	/// </summary>
	/// <param name="cardNumList_"></param>
	/// <param name="successfulDel_"></param>
	public void CardStorageMovePutAway( List<long> cardNumList_, System.Action successfulDel_ )
	{
		// カード倉庫移動API
		SysRequestMember.CardStorageMove(
			SysRequestMember.MoveType.PutAway,	// 移動種別
			cardNumList_,						// カード番号リスト
			( Comm.Api.enStatusCode statusCode ) =>
			{
				// A failed move shows the shared error and never calls successfulDel_.
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				if( successfulDel_ != null )
				{
					successfulDel_(); // 成功時コールバックの実行
				}

			} );
	}

	/// <summary>
	/// カード倉庫移動(取り出し)
	/// </summary>
	/// <param name="cardNumList_"></param>
	/// <param name="successfulDel_"></param>
	public void CardStorageMoveTakeOut( List<long> cardNumList_, System.Action successfulDel_ )
	{
		// Same request as CardStorageMovePutAway, sent with the TakeOut move type.
		SysRequestMember.CardStorageMove(
			SysRequestMember.MoveType.TakeOut,	// 移動種別
			cardNumList_,						// カード番号リスト
			( Comm.Api.enStatusCode statusCode ) =>
			{
				if( statusCode != Comm.Api.enStatusCode.OK )
				{
					// 共通エラー表示
					DialogNetworkError.OpenTop( statusCode );
					return;
				}

				if( successfulDel_ != null )
				{
					successfulDel_(); // 成功時コールバックの実行
				}

			} );
	}
}
