/*
 * Builds and runs the dialog that shows one friend's details in three tabs: profile, mates, and
 * favorite titles. CreateIn hands a coroutine to AppSceneFriend.LoadingRequest; the coroutine
 * waits one frame, binds the dialog to this component, runs Init, passes the component to the
 * caller's callback and then shows the dialog. Init builds four button rows into m_buttons in a
 * fixed order. Setup stores the friend, fills every tab from the same FriendData and leaves
 * visible only the row whose index equals the given ItemType. Each action button stores a
 * follow-up in FinishDel that opens a confirmation for the stored friend, then calls OnFinish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 友だちリスト用のダイアログ
/// </summary>
public class FriendDialogInfo : FriendDialog {
	//---------------------------------------------
	// public
	//---------------------------------------------
	/// <summary>
	/// 生成
	/// </summary>
	public static void CreateIn(System.Action<FriendDialogInfo> del) {
		// The coroutine is not started here; it is handed to AppSceneFriend.LoadingRequest, which
		// runs it.
		AppSceneFriend.LoadingRequest(create(del));
	}
	/// <summary>
	/// 生成
	/// </summary>
	private static IEnumerator create(System.Action<FriendDialogInfo> del) {
		// Wide window, no icon, the L_Mi button layout and no title, with the info content prefab
		// placed in the Front UI layer.
		LoadingRequestDialog.Request request = FriendDialog.CreateDialog(UIDialog.Window.Wide, UIDialog.Icon.None, UIDialog.Button.L_Mi, null, "Prefab/UI/Friend/DialogContW_FriendInfo.prefab", App.UI.Front);
		// Yields one frame before request.Dialog is read.
		yield return null;
		UIDialog dialog = request.Dialog;

		// 依存しているので 先にスクリプトへ設定させる
		FriendDialogInfo ui = dialog.ui.GetComponent<FriendDialogInfo>();
		// Init reaches Dialog.button and, through createButton, Dialog.window, so the dialog must
		// be bound before Init runs.
		ui.SetDialog( dialog );//これより先にInitし禁止
		ui.Init();

		// The callback runs after Init, so the caller can already call Setup on built tabs and
		// buttons. It also runs before In, so the caller's changes are in place when the dialog
		// appears.
		del.Invoke( ui );

		// 先に呼ばないとゴミが表示される
		dialog.In();
	}

	//---------------------------
	// install関係
	//---------------------------
	private UIDialogButton createButton(UIDialog.Button buttonType) {
		// Extra button rows are created under the window's linkButton anchor with the Friend tag,
		// next to the dialog's own button.
		return LoadingRequestDialog.CreateButton(buttonType, Dialog.window.linkButton, TAG_NAME);
	}

	//---------------------------------------------
	// enum
	//---------------------------------------------
	/// <summary>
	/// UIのタイプ
	/// </summary>
	private enum TabType {
		/// <summary>
		/// Each value has a matching case in Tab.SetTab. Setup always opens the dialog on Proflie.
		/// </summary>
		Proflie,
		Guest,
		Favorite,
	}

	//---------------------------------------------
	// serialize field
	//---------------------------------------------
	[SerializeField] private Tab m_tab;

	//---------------------------------------------
	// member val
	//---------------------------------------------
	private const string TAG_NAME = "Friend";
	/// <summary>
	/// This is the friend set by Setup. The confirm lambdas read this field when they run, not when
	/// they are created.
	/// </summary>
	private FriendData m_data;
	/// <summary>
	/// Setup compares a row's position in this list with (int)itemType. Row 0 is close only; row 1
	/// is close plus cancel application; row 2 is close, deny and approve; row 3 is close plus
	/// apply.
	/// </summary>
	private List<UIDialogButton> m_buttons = new List<UIDialogButton>();
	//---------------------------
	// init
	//---------------------------
	public void Init() {
		// タブ初期化
		m_tab.Init();
		// ボタンを作る
		UIDialogButton btn;
		// A single localized Close label is fetched once and reused on every row.
		string closeBtnLabel = UIDialogManagerBase.GetButtonLabel( UIDialog.ButtonLabel.Close );
		// Row 0 reuses the dialog's built-in L_Mi button and only uses its Center position.
		btn = Dialog.button;//L_Mi
		m_buttons.Add(btn);
		btn.SetLabel( CommonDialogButton.Position.Center, closeBtnLabel );
		btn.SetDelegate( CommonDialogButton.Position.Center, OnClose );

		// Row 1 has Close on the left and cancel application on the right.
		btn = createButton( UIDialog.Button.L_Mi_Ne );
		m_buttons.Add(btn);
		btn.SetLabel( CommonDialogButton.Position.Left, closeBtnLabel );
		btn.SetDelegate( CommonDialogButton.Position.Left, OnClose );

		btn.SetLabel( CommonDialogButton.Position.Right, SysString.GetFriend( FixedStringAppStringFriend.ID.CancelApp ) );
		btn.SetDelegate( CommonDialogButton.Position.Right, OnEntryCancel );

		// Row 2 has Close on the left, deny in the center and approve on the right.
		btn = createButton( UIDialog.Button.S_Mi_Ne_Po );
		m_buttons.Add(btn);
		btn.SetLabel( CommonDialogButton.Position.Left, closeBtnLabel );
		btn.SetDelegate( CommonDialogButton.Position.Left, OnClose );

		btn.SetLabel( CommonDialogButton.Position.Center, SysString.GetFriend( FixedStringAppStringFriend.ID.Denial ) );
		btn.SetDelegate( CommonDialogButton.Position.Center, OnFrinedCancel );

		btn.SetLabel( CommonDialogButton.Position.Right,  SysString.GetFriend( FixedStringAppStringFriend.ID.Approval ) );
		btn.SetDelegate( CommonDialogButton.Position.Right, OnFrinedOk );

		// Row 3 has Close on the left and apply on the right.
		btn = createButton( UIDialog.Button.L_Mi_Po );
		m_buttons.Add(btn);
		btn.SetLabel( CommonDialogButton.Position.Left, closeBtnLabel );
		btn.SetDelegate( CommonDialogButton.Position.Left, OnClose );

		btn.SetLabel( CommonDialogButton.Position.Right, SysString.GetFriend( FixedStringAppStringFriend.ID.Application ) );
		btn.SetDelegate( CommonDialogButton.Position.Right, OnEntry );
	}
	//---------------------------------------------
	// delegate
	//---------------------------------------------
	private void OnClose() {
		// Clearing FinishDel means a plain close leaves nothing to open afterwards, even if an
		// earlier button had set a follow-up.
		FinishDel = null;
		OnFinish();
	}
	// 交友申請取消
	private void OnEntryCancel() {
		// The confirmation is not opened here. It is stored in FinishDel and OnFinish is called
		// afterwards. The same pattern, with a different RequestType, is used by the deny, approve
		// and apply handlers below.
		FinishDel = () => {
			AppSceneFriend.OpenDialogConfirm( m_data, AppSceneFriend.RequestType.Cancel );
		};
		OnFinish();
	}
	// フレンド拒否
	private void OnFrinedCancel() {
		FinishDel = () => {
			AppSceneFriend.OpenDialogConfirm( m_data, AppSceneFriend.RequestType.Deny );
		};
		OnFinish();
	}
	// フレンド承認
	private void OnFrinedOk() {
		FinishDel = () => {
			AppSceneFriend.OpenDialogConfirm( m_data, AppSceneFriend.RequestType.Agree );
		};
		OnFinish();
	}

	// 交友申請
	private void OnEntry() {
		FinishDel = () => {
			AppSceneFriend.OpenDialogConfirm( m_data, AppSceneFriend.RequestType.Request );
		};
		OnFinish();
	}

	//---------------------------------------------
	// implements FriendDialogInfo
	//---------------------------------------------
	/// <summary>
	/// セットアップ
	/// </summary>
	public void Setup(FriendData data, AppSceneFriend.ItemType itemType) {
		// Stored for the button handlers, which read it later.
		m_data = data;
		m_tab.Setup( data );
		// The dialog always reopens on the profile tab, whichever tab was open before.
		m_tab.SetTab( TabType.Proflie );

		// One row stays active when itemType is 0 to 3. For example, a value of 2 shows only the
		// deny/approve row. Any other value hides all rows.
		for ( int i = 0, max= m_buttons.Count; i<max;++i ){
			UIDialogButton btn = m_buttons[i];
			if ( i == (int)itemType ){
				btn.gameObject.SetActive( true );
			} else {
				btn.gameObject.SetActive( false );
			}
		}
	}
	//---------------------------------------------
	// class : FriendDialogInfo
	//---------------------------------------------
	/// <summary>
	/// Tab
	/// </summary>
	[System.Serializable]
	private class Tab {
		/// <summary>
		/// The three tabs, each pairing a tab button with its content root.
		/// </summary>
		[SerializeField] public TabProflie proflie;
		[SerializeField] public TabGuest   guest;
		[SerializeField] public TabFavorite favorite;

		//---------------------------------------------
		// implements Tab
		//---------------------------------------------
		public void Init() {
			proflie.Init();
			// Clicking a tab selects it and plays the tab sound. The selected tab's collider is
			// disabled by Select, so it cannot be clicked again.
			UIEventListener.Get( proflie.Tab ).onClick = delegate( GameObject go ) {
				SetTab( TabType.Proflie );
				MonoSingleton< AppBasicCueSheet >.Instance.TabPlay();
			};

			guest.Init();
			UIEventListener.Get( guest.Tab ).onClick = delegate( GameObject go ) {
				SetTab( TabType.Guest );
				MonoSingleton< AppBasicCueSheet >.Instance.TabPlay();
			};

			// Favorite has no Init call; its scroll view is started the first time
			// TabFavorite.Setup runs.
			UIEventListener.Get( favorite.Tab ).onClick = delegate( GameObject go ) {
				SetTab( TabType.Favorite );
				MonoSingleton< AppBasicCueSheet >.Instance.TabPlay();
			};
		}

		public void Setup( FriendData data ) {
			proflie.Setup( data );
			guest.Setup( data );
			favorite.Setup( data );
		}

		/// <summary>
		/// Exactly one tab ends up selected. A type with no case changes nothing.
		/// </summary>
		public void SetTab( TabType type ) {
			switch ( type ) {
			case TabType.Proflie:  proflie.Select( true ); guest.Select( false ); favorite.Select( false ); break;
			case TabType.Guest:    proflie.Select( false ); guest.Select( true ); favorite.Select( false ); break;
			case TabType.Favorite: proflie.Select( false ); guest.Select( false ); favorite.Select( true ); break;
			}
		}
	}

	/// <summary>
	/// TabButton
	/// </summary>
	[System.Serializable]
	private class TabButton {
		[SerializeField] public BoxCollider button;
		[SerializeField] public UISprite    ui;
		//---------------------------------------------
		// member function
		//---------------------------------------------
		public void Select( bool ret ) {
			// The selected tab gets sprite TabBtn_1 and loses its collider. An unselected tab gets
			// TabBtn_0 and becomes clickable.
			if ( ret ) {
				ui.spriteName = "TabBtn_1";
				button.enabled = false;
			} else {
				ui.spriteName = "TabBtn_0";
				button.enabled = true;
			}
		}
	}

	/// <summary>
	/// TabObject
	/// </summary>
	[System.Serializable]
	private class TabObject {
		[SerializeField] protected GameObject m_root;
		[SerializeField] private TabButton    m_tab;
		//---------------------------------------------
		// accessor
		//---------------------------------------------
		public GameObject Tab {
			get {
				// Returns the collider's GameObject, which is where Tab.Init attaches the click
				// listener.
				return (m_tab.button.gameObject);
			}
		}
		//---------------------------------------------
		// implements TabButton
		//---------------------------------------------
		public void Select( bool ret ) {
			m_tab.Select( ret );
			// The tab's content root is shown or hidden to match the button state.
			m_root.SetActive( ret );
		}
	}

	#region プロフィール
	/// <summary>
	/// TabProflie
	/// </summary>
	[System.Serializable]
	private class TabProflie : TabObject {
		[SerializeField] private Card     m_card;
		[SerializeField] private Proflie  m_proflie;
		[SerializeField] private Unit     m_unit;

		//---------------------------------------------
		// implements TabProflie
		//---------------------------------------------
		public void Init() {
			m_unit.Init();
		}

		public void Setup( FriendData data ) {
			FriendData.Favorite favorite = data.favorite;
			// The big card shows the leader card of the friend's favorite set, using that set's
			// bloom and rarity.
			m_card.Setup( favorite.CardLeader.id, favorite.bloom, favorite.rarity, favorite.CardLeader );
			m_proflie.Setup( data );
			m_unit.Setup( favorite.cards );
		}

		//---------------------------------------------
		// class : TabProflie
		//---------------------------------------------
		/// <summary>
		/// カードと、カードと一緒に表示している＋2アイコン
		/// </summary>
		[System.Serializable]
		private class Card {
			[SerializeField] private UISprite     m_plus;
			[SerializeField] private UITexture    m_texture;
			[SerializeField] private BoxCollider m_col;
			//---------------------------------------------
			// implements Card
			//---------------------------------------------
			public void Setup(int cardId, int bloom, int rarity, FriendData.Card leader){
				// The plus icon appears only from bloom 2 upward, with its sprite chosen by
				// rarity. For example, bloom 2 with SR gives Plus02_Rarity03. An unlisted rarity
				// still shows the icon but keeps whatever sprite it had.
				if ( bloom >= 2 ) {
					m_plus.gameObject.SetActive( true );
					switch ( (Sys.Rarity)rarity ) {
					case Sys.Rarity.N:  m_plus.spriteName = "Plus02_Rarity01"; break;
					case Sys.Rarity.R:  m_plus.spriteName = "Plus02_Rarity02"; break;
					case Sys.Rarity.SR: m_plus.spriteName = "Plus02_Rarity03"; break;
					case Sys.Rarity.SSR:m_plus.spriteName = "Plus02_Rarity04"; break;
					default:
						break;
					}
				} else {
					m_plus.gameObject.SetActive( false );
				}
				string path = SysPath.GetCard02( cardId );
				// The texture is loaded under the Friend tag, the same tag used for the other
				// resources of these dialogs.
				m_texture.mainTexture = AppResourceManager.Load< Texture >( path , FriendDialogInfo.TAG_NAME );

				// Assigning OnLongTap replaces any earlier handler, so repeated Setup calls do not
				// stack handlers. A long tap opens the leader's profile.
				LongTapHelper.Get( m_col.gameObject ).OnLongTap = ()=>{
					AppSceneFriend.OpenDialogProfile( leader );
				};
			}
		}

		/// <summary>
		/// Proflie
		/// </summary>
		[System.Serializable]
		private class Proflie {
			[SerializeField] private UILabel   m_labelName;
			[SerializeField] private UILabel   m_labelRank;
			[SerializeField] private UILabel   m_labelTime;
			[SerializeField] private UILabel   m_labelProfile;
			[SerializeField] private UITexture m_textureFavorite;
			[SerializeField] private UITexture m_textureFavorite2;
			//---------------------------------------------
			// implements Proflie
			//---------------------------------------------
			public void Setup( FriendData data ) {
				m_labelName.text = data.name;
				m_labelRank.text = data.rank.ToString();
				m_labelProfile.text = data.profile;
				AppSceneFriend.SetLoginTimeLabel( m_labelTime, data.dateLogin );

				m_textureFavorite.mainTexture = AppResourceManager.Load< Texture >( SysPath.GetTitle( data.titleId ), FriendDialogInfo.TAG_NAME );
				// The second title is optional. Without a value the texture is set to null, which
				// clears a previously shown title.
				m_textureFavorite2.mainTexture = data.titleId2.HasValue ? AppResourceManager.Load< Texture >( SysPath.GetTitle( data.titleId2.Value ), FriendDialogInfo.TAG_NAME ) : null;
			}
		}

		/// <summary>
		/// Unit
		/// </summary>
		[System.Serializable]
		private class Unit {
			[SerializeField] private AppSceneFriend.CardIcon m_icon1;
			[SerializeField] private AppSceneFriend.CardIcon m_icon2;
			[SerializeField] private AppSceneFriend.CardIcon m_icon3;
			[SerializeField] private AppSceneFriend.CardIcon m_icon4;
			[SerializeField] private AppSceneFriend.CardIcon m_icon5;

			/// <summary>
			/// The list is filled by Init, so Init must run before Setup indexes into it.
			/// </summary>
			private List< AppSceneFriend.CardIcon > m_icons = new List< AppSceneFriend.CardIcon >();
			//---------------------------------------------
			// implements Unit
			//---------------------------------------------
			public void Init() {
				m_icon1.Init( false, TAG_NAME );
				m_icon2.Init( false, TAG_NAME );
				m_icon3.Init( false, TAG_NAME );
				m_icon4.Init( false, TAG_NAME );
				m_icon5.Init( false, TAG_NAME );

				m_icons.Add( m_icon1 );
				m_icons.Add( m_icon2 );
				m_icons.Add( m_icon3 );
				m_icons.Add( m_icon4 );
				m_icons.Add( m_icon5 );
			}

			/// <summary>
			/// Setup
			/// </summary>
			/// <param name="datas">カード情報List 1〜</param>
			public void Setup(List< FriendData.Card > datas) {
				// Element 0 is skipped because the leader is shown by Card. datas[i] goes to icon
				// i-1. For example, a Count of 6 fills icons 0 to 4. Icons beyond the list's
				// length keep their previous content.
				for(int i = 1,max = datas.Count;i<max;++i){
					FriendData.Card card = datas[i];
					AppSceneFriend.CardIcon cardIcon = m_icons[ i - 1 ];
					cardIcon.Setup( card, false );
				}
			}
		}
	}
	#endregion

	#region メイト
	[System.Serializable]
	private class TabGuest : TabObject {
		[SerializeField] private Proflie m_comedy;
		[SerializeField] private Proflie m_action;
		[SerializeField] private Proflie m_serious;
		//---------------------------
		// member function
		//---------------------------
		public void Init() {
			m_comedy.Init( false, TAG_NAME );
			m_action.Init( false, TAG_NAME );
			m_serious.Init( false, TAG_NAME );
		}

		public void Setup( FriendData data ) {
			// Each of the three digest cards fills one panel.
			FriendData.Digest digest = data.digest;
			m_comedy.Setup( digest.comedy );
			m_action.Setup( digest.action );
			m_serious.Setup( digest.serious );
		}

		/// <summary>
		/// Proflie
		/// </summary>
		[System.Serializable]
		private class Proflie : AppSceneFriend.CardIcon {
			[SerializeField] private UILabel m_labelName;
			[SerializeField] private UILabel m_labelLv;
			[SerializeField] private UILabel m_labelComedy;
			[SerializeField] private UILabel m_labelAction;
			[SerializeField] private UILabel m_labelSerious;
			[SerializeField] private UILabel m_labelSkillLv;
			[SerializeField] private UILabel m_labelSkillName;
			[SerializeField] private UILabel m_labelSkillInfo;
			//---------------------------------------------
			// implements Proflie
			//---------------------------------------------
			public void Setup( FriendData.Card data ) {
				// The base CardIcon Setup runs first with true; then the text labels are filled.
				Setup( data, true );
				m_labelName.text     = Sys.GetFixedString( m_labelName, data.name, data.charaName );
				m_labelLv.text       = data.lv.ToString();
				m_labelComedy.text   = data.comedy.ToString();
				m_labelAction.text   = data.action.ToString();
				m_labelSerious.text  = data.serious.ToString();
				m_labelSkillLv.text  = data.skillLvStar.ToString();
				m_labelSkillName.text = data.skillName;
				m_labelSkillInfo.text = data.skillNameInfo;
			}
		}
	}
	#endregion

	#region お気に入り
	/// <summary>
	/// TabFavorite
	/// </summary>
	[System.Serializable]
	private class TabFavorite : TabObject {
		[SerializeField] private UIScrollViewCamera m_scrollView;

		/// <summary>
		/// The first Setup starts the scroll view with the item prefab, the item count and
		/// setupItems. Later Setups only refilter to the new count. m_titleData is replaced first,
		/// so setupItems reads the new titles.
		/// </summary>
		private bool m_init;
		private FriendData.Title m_titleData;
		//---------------------------------------------
		// implements TabFavorite
		//---------------------------------------------
		public void Setup( FriendData data ) {
			m_titleData = data.title;
			int count = m_titleData.titles.Count;
			string path = "Prefab/UI/Friend/DialogContW_FriendInfo_Item.prefab";
			string tag = TAG_NAME;
			if ( !m_init ) {
				m_init = true;
				m_scrollView.OnStart( path, count, tag, setupItems, null );
			} else {
				m_scrollView.OnFilter( count, true );
			}
		}

		private void setupItems( int index, GameObject go ) {
			FriendDegreeItem item = go.GetComponent< FriendDegreeItem>();
			// The index comes from the scroll view and points into the current titles list.
			item.Setup( m_titleData.titles[ index ] );
		}
	}
	#endregion
}
