/*
 * Provides the sort dialog for friend lists and the static sort used on them. The chosen sort type
 * and direction are kept through AppGlobalManager under two keys, and Sort reads both to order a
 * list in place with chained tie-breaking keys. CreateIn (a coroutine wrapped in a LoadingRequest)
 * and CreateInSync build the same dialog and add this component at runtime; init wires five type
 * buttons. Setup selects the stored type and hides the friend-term button outside the friend list.
 * Clicks update the static m_currentTypeId, OK writes it to the key, and cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 友だちリスト用のソートダイアログ
/// </summary>
public class FriendDialogSort : FriendDialog {
	/// <summary>
	/// These are the keys under which the sort type and the direction are stored.
	/// </summary>
	private const string SortTypeKey = "FriendDialogSort_SortType";
	private const string ScendingTypeKey = "FriendDialogSort_ScendingType";

	//---------------------------------------------
	// enum
	//---------------------------------------------
	public enum ScendingType {
		Descending,
		Ascending,
	}
	public enum SortType {
		LastLogin,
		Rank,
		Rarity,
		Lv,
		FriendTerm, // フレンド期間
	}

	//---------------------------------------------
	// member val
	//---------------------------------------------
	private UIDialogSortBtn6Item                   m_ui;
	private List< UIDialogSortBtn6Item.Button > m_buttons = new List< UIDialogSortBtn6Item.Button >();
	/// <summary>
	/// Static, so it is shared by every instance. It is only stored when OK is pressed.
	/// </summary>
	private static int m_currentTypeId;
	//---------------------------------------------
	// static function
	//---------------------------------------------

	/// <summary>
	/// ソートfunc
	/// </summary>
	/// <param name="datas"></param>
	public static void Sort( ref List<FriendData> datas ) {
		SortType type = GetSortType();
		// Each comparator compares y to x, so with dir 1 larger values come first. For example,
		// ranks 10 and 20: x=10, y=20 gives 1, so 20 sorts before 10. A dir of -1 flips every key.
		int dir = ( GetScendingType() == ScendingType.Descending ) ? 1 : -1;	//降順:1 / 昇順:-1
		switch ( type ) {
		case SortType.LastLogin:// 最終ログイン
			// Keys are login date, then rank, rarity and leader level, each used only when all
			// earlier keys tie, all in the same direction. List.Sort is not stable, so items equal
			// on every key may come out in any order.
			datas.Sort( ( FriendData x, FriendData y ) => {
				if ( y.dateLogin.CompareTo( x.dateLogin ) == 0 ) {
					if ( y.rank.CompareTo( x.rank ) == 0 ) {
						if ( y.favorite.rarity.CompareTo( x.favorite.rarity ) == 0 ) {
							if ( y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) == 0 ) {
								return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
							} else {
								return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
							}
						} else {
							return y.favorite.rarity.CompareTo( x.favorite.rarity ) * dir;
						}
					} else {
						return y.rank.CompareTo( x.rank ) * dir;
					}
				} else {
					return y.dateLogin.CompareTo( x.dateLogin ) * dir;
				}
			} );
			break;
		case SortType.Rank:// ランク
			// Keys are rank, then login date, rarity and leader level.
			datas.Sort( ( FriendData x, FriendData y ) => {
				if ( y.rank.CompareTo( x.rank ) == 0 ) {
					if ( y.dateLogin.CompareTo( x.dateLogin ) == 0 ) {
						if ( y.favorite.rarity.CompareTo( x.favorite.rarity ) == 0 ) {
							if ( y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) == 0 ) {
								return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
							} else {
								return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
							}
						} else {
							return y.favorite.rarity.CompareTo( x.favorite.rarity ) * dir;
						}
					} else {
						return y.dateLogin.CompareTo( x.dateLogin ) * dir;
					}
				} else {
					return y.rank.CompareTo( x.rank ) * dir;
				}
			} );
			break;
		case SortType.Rarity:// レアリティ
			// Keys are rarity, then login date, rank and leader level.
			datas.Sort( ( FriendData x, FriendData y ) => {
				if ( y.favorite.rarity.CompareTo( x.favorite.rarity ) == 0 ) {
					if ( y.dateLogin.CompareTo( x.dateLogin ) == 0 ) {
						if ( y.rank.CompareTo( x.rank ) == 0 ) {
							if ( y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) == 0 ) {
								return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
							} else {
								return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
							}
						} else {
							return y.rank.CompareTo( x.rank ) * dir;
						}
					} else {
						return y.dateLogin.CompareTo( x.dateLogin ) * dir;
					}
				} else {
					return y.favorite.rarity.CompareTo( x.favorite.rarity ) * dir;
				}
			} );
			break;
		case SortType.Lv:// レベル
			// Keys are leader level, then login date, rank and rarity.
			datas.Sort( ( FriendData x, FriendData y ) => {
				if ( y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) == 0 ) {
					if ( y.dateLogin.CompareTo( x.dateLogin ) == 0 ) {
						if ( y.rank.CompareTo( x.rank ) == 0 ) {
							if ( y.favorite.rarity.CompareTo( x.favorite.rarity ) == 0 ) {
								return y.favorite.rarity.CompareTo( x.favorite.rarity ) * dir;
							} else {
								return y.favorite.rarity.CompareTo( x.favorite.rarity ) * dir;
							}
						} else {
							return y.rank.CompareTo( x.rank ) * dir;
						}
					} else {
						return y.dateLogin.CompareTo( x.dateLogin ) * dir;
					}
				} else {
					return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
				}
			} );
			break;
		case SortType.FriendTerm:// 友だち期間
			// Keys are friend date, then login date, rank, rarity and leader level.
			datas.Sort( ( FriendData x, FriendData y ) => {
				if ( y.dateFriend.CompareTo(x.dateFriend) == 0) {
					if ( y.dateLogin.CompareTo( x.dateLogin ) == 0 ) {
						if ( y.rank.CompareTo( x.rank ) == 0 ) {
							if ( y.favorite.rarity.CompareTo( x.favorite.rarity ) == 0 ) {
								if ( y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) == 0 ) {
									return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
								} else {
									return y.favorite.CardLeader.lv.CompareTo( x.favorite.CardLeader.lv ) * dir;
								}
							} else {
								return y.favorite.rarity.CompareTo( x.favorite.rarity ) * dir;
							}
						} else {
							return y.rank.CompareTo( x.rank ) * dir;
						}
					} else {
						return y.dateLogin.CompareTo( x.dateLogin ) * dir;
					}
				} else {
					return y.dateFriend.CompareTo(x.dateFriend) * dir;
				}
			} );
			break;
		}
	}

	/// <summary>
	/// ソートダイアログを生成する
	/// </summary>
	/// <param name="del">生成したソートダイアログを引き渡す</param>
	public static LoadingRequest CreateIn( System.Action< FriendDialogSort > del , System.Action finishDel = null ) {
		// The coroutine is wrapped in a LoadingRequest and returned to the caller.
		return new LoadingRequest( create( del, finishDel ) );
	}

	/// <summary>
	/// Builds the dialog without yielding and reads request.Dialog at once. Unlike create, it also
	/// sets the grid's hideInactive to false.
	/// </summary>
	public static void CreateInSync( System.Action< FriendDialogSort > del , System.Action finishDel = null ) {
		LoadingRequestDialog.Request request = FriendDialog.CreateDialog( UIDialog.Window.Middle, UIDialog.Icon.None, UIDialog.Button.L_Ne_Po, SysString.GetFriend( FixedStringAppStringFriend.ID.Fr_Dialog_Sort_Title01 ), "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab" , App.UI.Front );
		UIDialog dialog = request.Dialog;
		UIDialogSortBtn6Item ui = dialog.ui.GetComponent< UIDialogSortBtn6Item >();
		ui.grid.grid.hideInactive = false;
		// The component is added at runtime, so the prefab does not need to carry it.
		FriendDialogSort returnUi = dialog.ui.AddComponent<FriendDialogSort>();
		returnUi.init( ui );
		returnUi.SetDialogOkCancel( dialog, finishDel );
		del.Invoke( returnUi );
		dialog.In();
	}

	/// <summary>
	/// 生成
	/// </summary>
	private static System.Collections.IEnumerator create(System.Action< FriendDialogSort > del, System.Action finishDel) {
		LoadingRequestDialog.Request request = FriendDialog.CreateDialog( UIDialog.Window.Middle, UIDialog.Icon.None, UIDialog.Button.L_Ne_Po, SysString.GetFriend( FixedStringAppStringFriend.ID.Fr_Dialog_Sort_Title01 ), "Prefab/UI/Dialog/DialogContM_FilterBtn6.prefab" , App.UI.Front );
		yield return null;
		UIDialog dialog = request.Dialog;
		UIDialogSortBtn6Item ui = dialog.ui.GetComponent< UIDialogSortBtn6Item >();
		FriendDialogSort returnUi = dialog.ui.AddComponent<FriendDialogSort>();
		returnUi.init( ui );
		returnUi.SetDialogOkCancel( dialog, finishDel );
		del.Invoke( returnUi );
		dialog.In();
	}

	protected override bool onCancel(){
		// Cancel returns true without writing the key, so clicks made in this dialog do not reach
		// the stored sort type that GetSortType reads.
		return true;
	}
	protected override bool onOk(){
		//フィルター情報を記録する
		AppGlobalManager.SetInt( SortTypeKey, m_currentTypeId );
		return true;
	}

	private void init( UIDialogSortBtn6Item ui ) {
		m_ui = ui;
		m_ui.Label.text = SysString.GetCommon( FixedStringAppStringCmn.ID.DispPriority );
		// Button index i stands for SortType value i: btn_01 is LastLogin and btn_05 is
		// FriendTerm.
		m_buttons.Add( m_ui.grid.btn_01 );
		m_buttons.Add( m_ui.grid.btn_02 );
		m_buttons.Add( m_ui.grid.btn_03 );
		m_buttons.Add( m_ui.grid.btn_04 );
		m_buttons.Add( m_ui.grid.btn_05 );

		m_ui.EnableFilterBtn6( false );

		for( int i=0, max=m_buttons.Count; i<max; ++i ) {
			UIDialogSortBtn6Item.Button button = m_buttons[ i ];
			// Declared inside the loop, so each click handler keeps its own type value.
			var enumCnv = (SortType)Enum.ToObject( typeof( SortType ), i );
			button.GetEL().onClick += delegate( GameObject go ) {
				setType( enumCnv );
			};
			button.Set( getSortName( enumCnv ) );
		}
	}
	public static void SetSortType( AppSceneFriend.ItemType itemType ) {
		// Falls back to LastLogin when nothing has been stored yet.
		int sortType = AppGlobalManager.GetInt( SortTypeKey, (int)SortType.LastLogin );
		// FriendTerm is kept only for the friend list; any other list falls back to LastLogin
		// and saves that.
		if ( itemType != AppSceneFriend.ItemType.Friend ) {
			if ( SortType.FriendTerm == (SortType)(Enum.ToObject(typeof(SortType), sortType)) ) {
				sortType = (int)SortType.LastLogin;
			}
		}
		AppGlobalManager.SetInt( SortTypeKey, sortType );
	}
	//---------------------------------------------
	// accessror
	//---------------------------------------------
	public static FriendDialogSort.SortType GetSortType() {
		int sortType = AppGlobalManager.GetInt( SortTypeKey, (int)SortType.LastLogin );
		// Enum.ToObject does not check range, so a stored integer outside SortType passes through.
		// Sort then matches no case and leaves the list unchanged.
		var enumCnv = (SortType)Enum.ToObject( typeof( SortType ), sortType );
		return enumCnv;
	}
	public static void SetScendingType( ScendingType type ) {
		AppGlobalManager.SetInt( ScendingTypeKey, (int)type );
	}
	public static ScendingType GetScendingType() {
		// Falls back to Descending when nothing has been stored yet.
		int sortType = AppGlobalManager.GetInt( ScendingTypeKey, (int)ScendingType.Descending );
		var enumCnv = (ScendingType)Enum.ToObject( typeof( ScendingType ), sortType );
		return enumCnv;
	}
	/// <summary>
	/// ソート名
	/// </summary>
	/// <returns></returns>
	public static string SortName {
		get {
			return getSortName( GetSortType() );
		}
	}

	/// <summary>
	/// タイプ名
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	private static string getSortName( SortType type ) {
		switch ( type ) {
		case SortType.LastLogin: return SysString.GetCommon( FixedStringAppStringCmn.ID.LastLogin );
		case SortType.Rank:      return SysString.GetCommon( FixedStringAppStringCmn.ID.Rank );
		case SortType.Rarity:    return SysString.GetCommon( FixedStringAppStringCmn.ID.Rarity );
		case SortType.Lv:        return SysString.GetCommon( FixedStringAppStringCmn.ID.Level );
		case SortType.FriendTerm:return SysString.GetFriend( FixedStringAppStringFriend.ID.Friend_Term );
		// A type with no name case yields null.
		default:                 return null;
		}
	}
	//---------------------------------------------
	// implements FriendDialogSort
	//----------- ----------------------------------
	public void Setup( AppSceneFriend.ItemType itemType ) {
		int sortType = AppGlobalManager.GetInt( SortTypeKey, (int)SortType.LastLogin );
		SortType sortTypeCnv = (FriendDialogSort.SortType)Enum.ToObject( typeof( FriendDialogSort.SortType ), sortType );
		// Index 4 is the FriendTerm button. It is shown only for the friend list, and the grid is
		// repositioned after each visibility change.
		UIDialogSortBtn6Item.Button button = m_buttons[ 4 ];
		if ( itemType == AppSceneFriend.ItemType.Friend ) {
			button.Enable( true );
			m_ui.grid.grid.Reposition();
		} else {
			button.Enable( false );
			m_ui.grid.grid.Reposition();
			// The FriendTerm fallback only affects the highlighted button; nothing is written to
			// the key here.
			if (sortTypeCnv == FriendDialogSort.SortType.FriendTerm) {
				sortTypeCnv = FriendDialogSort.SortType.LastLogin;
			}
		}

		setType( sortTypeCnv );
	}
	private void setType( SortType type ) {
		int t = (int)type;
		// This only updates the static selection; onOk persists it.
		m_currentTypeId = t;
		for ( int i = 0, max = m_buttons.Count; i < max; ++i ) {
			// Only the button whose index equals the type is lit.
			m_buttons[ i ].SpriteOn( i == t );
		}
	}
}
