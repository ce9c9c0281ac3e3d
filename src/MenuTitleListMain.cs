/*
 * Screen controller for the title list. It wires the set, filter, tab and list widgets, owns the
 * dialog manager and runs the opening sequence. onAwake initialises the widgets, Create builds the
 * dialogs and button handlers and must run before Dialog is read, and onStart's first list change
 * ends in start. AppUICollider is switched on while the list changes or the screen leaves, and off
 * once the transition finishes.
 */
using System;
using UnityEngine;

public class MenuTitleListMain : MonoBehaviour
{
	[SerializeField, Header("UI")]
	private UI m_ui;

	// ダイアログ管理クラス.
	private MenuTitleListDialogManager m_dialogManager;
	public MenuTitleListDialogManager Dialog { get { return m_dialogManager; } }

	public void onAwake()
	{
		m_ui.Init(this, "TitleList");
	}

	public void onStart()
	{
		m_ui.ChangeList(start);
	}

	public void In(System.Action finish_)
	{
		m_ui.In(finish_);
	}

	public void Out(System.Action finish_)
	{
		AppUICollider.On();
		m_ui.Out(finish_);
	}

	public void UpdateSet()
	{
		m_ui.set.Change();
	}

	public void UpdateGet()
	{
		m_ui.SetPopTab();
	}

	private void start()
	{
		// 通知ついてないかチェック.
		UpdateGet();
		UpdateSet();
		In(() => {
			//表示した序だしタップの無効を解除.
			AppUICollider.Off();
			
			// チュートリアルへ.
			AppScene<AppSceneMenuTitleList>.Instance.TutorialSub.In(() => {

				// Runs last, after the tutorial, with an empty close callback.
				MenuTitleAnnounceManager.Instance.Announce(() => {

				}, "TitleList");
			});
		});
	}

	/// <summary>
	/// Tab buttons use the defaults; the filter passes reposition true and download false.
	/// </summary>
	private void change(bool reposition = false, bool download = true)
	{
		AppUICollider.On();
		m_ui.ChangeList(()=> {
			AppUICollider.Off();
		},reposition, download);
	}

	public void Create()
	{
		createDialogs();
		createBtnEvents();
	}

	public void createDialogs()
	{
		m_dialogManager = new MenuTitleListDialogManager();

		// 【その他プレゼントへ】遷移ダイアログ.
		m_dialogManager.RewardItem.MoveDel((GameObject obj) => {
			// 誘導ダイアログを閉じてから....
			Dialog.Confirm.Out();
			// プレゼントへ遷移.
			Out(() => {
				AppSceneManager.Next(AppScreen.ScreenType.Mypage_Pressent_List);
			});
		});

		// 【ジュークボックスへ】遷移ダイアログ.
		m_dialogManager.RewardMusic.MoveDel((GameObject obj) => {
			// 誘導ダイアログを閉じてから....
			Dialog.Confirm.Out();
			// ジュークボックスへ遷移.
			Out(() => {
				AppSceneManager.Next(AppScreen.ScreenType.Menu_Jukebox);
			});
		});
	}

	public void createBtnEvents()
	{
		createFilterEvent();
		createTabEvent();
	}

	// フィルター.
	private void createFilterEvent()
	{
		m_ui.filter.Change((bool on_) => {
			change(true,false);
		});
	}

	// タブ.
	private void createTabEvent()
	{
		m_ui.tab.ClickMain(() => {
			change();
		});

		m_ui.tab.ClickEvent(() => {
			change();
		});
	}

	/// <summary>UI.</summary>
	[Serializable]
	public class UI
	{
		public MenuTitleListMainSet set;
		public MenuTitleListMainFilter filter;
		public MenuTitleListMainTab tab;
		public MenuTitleListMainList list;

		public void In(System.Action finish_ = null)
		{
			set.In();
			filter.In();
			tab.In();
			list.In(finish_);
		}

		public void Out(System.Action finish_ = null)
		{
			set.Out();
			filter.Out();
			tab.Out();
			list.Out(finish_);
		}

		public void Init(MenuTitleListMain main_,string tagName_)
		{
			tab.Init();
			filter.Init();

			list.Init(main_, "TitleList");
		}

		public void ChangeList(System.Action result_,bool reposition = false,bool download = true)
		{
			// The list always follows the current tab type and filter setting.
			list.Change(tab.Type,filter.Effect, result_ ,reposition, download);
		}
		
		public void SetPopTab()
		{
			// Each tab badge shows the list's reward count for that type.
			tab.SetPop(Sys.TitleType.Main, list.RewardCount(Sys.TitleType.Main));
			tab.SetPop(Sys.TitleType.Event, list.RewardCount(Sys.TitleType.Event));
		}
	}
}
