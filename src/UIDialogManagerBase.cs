/*
 * Builds the game's dialog windows as Unity GameObjects through static factory methods. The
 * generic create<Type> method does the shared assembly. It instantiates a root object in the
 * requested UI layer and adds the concrete dialog component to it. It then instantiates a sized
 * window prefab, an optional title bar, an optional content prefab and a button row, and wires up
 * to three button handlers. Each createX method fixes the window size, icon, title, content prefab
 * and button layout, and passes close handlers that call the dialog's Out with a continuation that
 * invokes the caller's callbacks. It then calls the dialog's own setup (Additional, Init or Setup)
 * on the returned component. A few factories (belt, rank-up, text input, petit result) skip
 * create, instantiate one complete prefab and set its layer and AppTag directly, while small
 * helpers map the window, button, icon and label enums to prefab paths or strings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

/// <summary>
/// Every member is static, so the factories are called on the type and share no per-instance state;
/// the protected ones are reachable only from derived classes, while GetButtonPath, GetBeltIconName
/// and GetButtonLabel are public.
/// </summary>
public class UIDialogManagerBase : MonoBehaviour
{
	#region 定数
	/// <summary>
	/// Folder prefix that getWindowPath, GetButtonPath and getUITextPath join with a bare prefab
	/// name through Path.Combine; because it already ends in '/', Path.Combine adds no extra
	/// separator.
	/// </summary>
	private const string UI_DIALOG_PREFAB_PATH = "Prefab/UI/Dialog/";

	/// <summary>
	/// Sprite names written onto the three tab buttons in createWebView: the selected tab gets the
	/// ON sprite and the other two get the OFF sprite, so exactly one tab looks highlighted after
	/// each switch.
	/// </summary>
	private const string SPRITE_NAME_TAB_BTN_OFF = "TabBtn_0";
	private const string SPRITE_NAME_TAB_BTN_ON = "TabBtn_1";
	#endregion


	/// <summary>
	/// 基本プレハブの生成とセットアップ
	/// ウィンドウの生成とタイトル、ボタンのセットアップをAuに含んでいる
	/// </summary>
	/// <typeparam name="Type"></typeparam>
	/// <param name="size_window"></param>
	/// <param name="type_icon"></param>
	/// <param name="text_title"></param>
	/// <param name="type_button"></param>
	/// <param name="text_L"></param>
	/// <param name="callback_L"></param>
	/// <param name="text_C"></param>
	/// <param name="callback_C"></param>
	/// <param name="text_R"></param>
	/// <param name="callBack_R"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static Type create<Type>(
		UIDialog.Window size_window,
		UIDialog.Icon type_icon,
		string text_title,
		string path_UI,
		UIDialog.Button type_button,
		string text_L,
		GameObjectDelegate callback_L,
		string text_C,
		GameObjectDelegate callback_C,
		string text_R,
		GameObjectDelegate callBack_R,
		App.UI ui,
		string tagName
	) where Type : UIDialog
	{
		// The root is created in the panel for the given App.UI layer and carries tagName, which
		// every child created below also receives. Naming it after the concrete type (for example
		// UIDialogBuy) makes each dialog kind recognisable in the hierarchy.
		GameObject self = AppUIManager.CreateInstance(ui, tagName);
		self.name = typeof(Type).ToString();
		// The dialog component is added at run time rather than coming from a prefab, so its
		// window, title, ui and button fields are empty until the steps below fill them in.
		// Callers must not touch those fields before create returns.
		Type component = self.AddComponent<Type>();

		// ウィンドウの生成
		GameObject go_window = AppUIManager.CreateInstance(getWindowPath(size_window), self, tagName);
		// UIDialogWindow exposes the three anchors, linkTitle, linkUI and linkButton, that the
		// title, content and button prefabs are parented to below, so this assignment must happen
		// first.
		component.window = go_window.GetComponent<UIDialogWindow>();

		// タイトルの生成と値の設定
		if (text_title != null)
		{
			string titlePath = "Prefab/UI/Dialog/DialogTitle_Icon.prefab";
			// The icon variant of the title prefab is the default. Icon.None switches to the plain
			// DialogTitle prefab; for example, createRecoverLP uses None and gets the plain bar,
			// while createBuy uses Info and gets the icon bar.
			if (type_icon == UIDialog.Icon.None)
			{
				titlePath = "Prefab/UI/Dialog/DialogTitle.prefab";
			}
			GameObject go_title = AppUIManager.CreateInstance(titlePath, component.window.linkTitle, tagName);
			component.title = go_title.GetComponent<UIDialogTitle>();
			// Text is set before the icon. The icon type is still passed through when it is None,
			// so UIDialogTitle receives a value in every case.
			component.SetTitleText(text_title);
			component.SetTitleIcon(type_icon);
		}

		// UIの生成
		if (path_UI != null)
		{
			GameObject go_ui = AppUIManager.CreateInstance(path_UI, component.window.linkUI, tagName);
			component.ui = go_ui;
		}

		// ボタンの生成
		GameObject go_button = AppUIManager.CreateInstance(GetButtonPath(type_button), component.window.linkButton, tagName);
		component.button = go_button.GetComponent<UIDialogButton>();

		// A slot is wired only when both its label and its callback are non-null, so passing null
		// for either leaves that position untouched. Most factories fill only the center slot; the
		// S_Ne_Po dialogs fill left and right; createStopLesson fills all three.
		bool isLeftLabel  = (text_L != null && callback_L != null);
		bool isCenterLabel = (text_C != null && callback_C != null);
		bool isRightLabel = (text_R != null && callBack_R != null);

		// Captured by the three handlers below. Each handler passes the button row's GameObject to
		// the caller's callback, not the dialog root.
		UIDialogButton cb = component.button;

		if (isLeftLabel)
		{
			cb.SetLabel(CommonDialogButton.Position.Left, text_L);
			// SetDelegate takes a parameterless delegate, so the caller's GameObjectDelegate is
			// wrapped and given cb.gameObject when the button fires.
			cb.SetDelegate(CommonDialogButton.Position.Left, (delegate { callback_L( cb.gameObject); }));
		}
		if (isCenterLabel)
		{
			cb.SetLabel(CommonDialogButton.Position.Center, text_C);
			cb.SetDelegate(CommonDialogButton.Position.Center, (delegate { callback_C(cb.gameObject); }));
		}
		if (isRightLabel)
		{
			cb.SetLabel(CommonDialogButton.Position.Right, text_R);
			cb.SetDelegate(CommonDialogButton.Position.Right, (delegate { callBack_R(cb.gameObject); }));
		}

		// The component is returned before any type-specific setup. Every factory assigns this
		// result to a local that its button closures captured beforehand, and that local is set
		// before a click can occur.
		return component;
	}
	
	#region スタミナ回復

	/// <summary>
	/// 回復アイテム購入ダイアログ
	/// </summary>
	/// <param name="backScene"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogBuy createBuy(System.Action finishDel, App.UI ui, string tagName)
	{
		// The local starts as null so the close lambda below can capture it. The lambda only runs
		// on a button press, by which time the assignment from create has completed; the same
		// pattern repeats in every factory here.
		UIDialogBuy dialog = null;
		dialog = create<UIDialogBuy>(
			UIDialog.Window.Large,
			UIDialog.Icon.Info,
			SysString.GetCommon(FixedStringAppStringCmn.ID.BuyDiamond),
			"Prefab/UI/Dialog/DialogContL_BuyJewel_Scroll",
			UIDialog.Button.S_Mi,
			null,
			null,
			GetButtonLabel(UIDialog.ButtonLabel.Close),
			(GameObject go) =>
			{
				// The close button does not call finishDel directly. It hands Out a continuation
				// that checks finishDel for null and calls it, so a null finishDel is allowed.
				dialog.Out((GameObject go2) =>
					{
						if (finishDel != null)
						{
							finishDel();
						}
					});
			},
			null,
			null,
			ui,
			tagName);
		
		// Runs after create has set the window, title, content and button fields, which this
		// purchase dialog's own setup can then use; it takes no callback, because closing is
		// already wired above.
		dialog.Additional();

		return dialog;
	}

	/// <summary>
	/// ラブポ回復ダイアログ
	/// </summary>
	/// <param name="backScene"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogRecoverLP createRecoverLP(
		System.Action finishDel,
		App.UI ui,
		string tagName
		)
	{
		UIDialogRecoverLP dialog = null;
		dialog = create<UIDialogRecoverLP>(
			UIDialog.Window.Large,
			UIDialog.Icon.None,
			string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title01), SysString.GetCommon(FixedStringAppStringCmn.ID.Lp)),//"ラブポ回復",
			"Prefab/UI/Dialog/DialogContL_Scroll_V",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject obj) {
				// Same close pattern as the other factories: Out runs first, and finishDel is
				// invoked from its continuation only when it is non-null.
				dialog.Out(delegate(GameObject go){
					if(finishDel != null){
						finishDel();
					}
				});
			},
			null,
			null,
			ui,
			tagName);

		// finishDel is given both to the close handler above and to Additional, so the content can
		// also reach the caller's completion callback; tagName lets Additional tag whatever it
		// creates.
		dialog.Additional(finishDel,tagName);

		return dialog;
	}

	/// <summary>
	/// スタミナ回復ダイアログ
	/// </summary>
	/// <param name="backScene"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogRecoverSP createRecoverSP(
		System.Action finishDel,
		App.UI ui,
		string tagName
		)
	{
		UIDialogRecoverSP dialog = null;
		// Uses its own content prefab for SP recovery, but otherwise mirrors createRecoverLP
		// except that setup goes through Init rather than Additional.
		dialog = create<UIDialogRecoverSP>(
			UIDialog.Window.Large,
			UIDialog.Icon.None,
			string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title01), SysString.GetCommon(FixedStringAppStringCmn.ID.Sp)),//"スタミナ回復",
			"Prefab/UI/Dialog/DialogContL_Scroll_RecoverSp",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject obj) {
				dialog.Out(delegate(GameObject go){
					if(finishDel != null){
						finishDel();
					}
				});
			},
			null,
			null,
			ui,
			tagName);

		// Called after create, like the other setup calls, so the window and content exist when
		// Init runs.
		dialog.Init(finishDel,tagName);

		return dialog;
	}

	/// <summary>
	/// 経験値
	/// </summary>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogGetEXP createGetEXP(
		System.Action finishDel,
		App.UI ui,
		string tagName
		)
	{
		UIDialogGetEXP dialog = null;
		// Reuses the same vertical scroll content prefab as createRecoverLP and createLinkSkill;
		// what differs is the component type and its Additional setup.
		dialog = create<UIDialogGetEXP>(
			UIDialog.Window.Large,
			UIDialog.Icon.None,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Exp_Title01),//"経験値",
			"Prefab/UI/Dialog/DialogContL_Scroll_V",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject obj) {
				// The close handler here calls Out with two null arguments and does not invoke
				// finishDel itself; finishDel reaches this dialog only through Additional below.
				dialog.Out(null, null);
			},
			null,
			null,
			ui,
			tagName);

		// Passes finishDel and tagName to the dialog's own setup, the only place this factory
		// hands finishDel on.
		dialog.Additional(finishDel, tagName);


		return dialog;
	}
	
	

	/// <summary>
	/// スタミナ 回復結果
	/// </summary>
	/// <param name="backScene"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogLPResult createResultLpSp(
		System.Action finishDel,
		App.UI ui,
		string tagName
		)
	{
		UIDialogLPResult dialog = null;
		// An empty title still produces a title bar, because create only skips the title when it
		// is null. No setup call follows, so the caller configures the result content after this
		// returns.
		dialog = create<UIDialogLPResult>(
			UIDialog.Window.Middle,
			UIDialog.Icon.Info,
			string.Empty,
			"Prefab/UI/Dialog/DialogContM_LpResult",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject obj) {
				// Closing runs Out and then finishDel if it was given.
				dialog.Out(delegate(GameObject go){
					if(finishDel != null){
						finishDel();
					}
				});
			},
			null,
			null,
			ui,
			tagName);

		return dialog;
	}

	/// <summary>
	/// 経験値 回復結果
	/// </summary>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogEXPResult createResultEXP(
		System.Action finishDel,
		App.UI ui,
		string tagName
		)
	{
		UIDialogEXPResult dialog = null;
		// Result dialog with a middle window and a single center close button; as in
		// createResultLpSp, no setup call follows.
		dialog = create<UIDialogEXPResult>(
			UIDialog.Window.Middle,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Exp_Title02),//"経験値 回復結果",
			"Prefab/UI/Dialog/DialogContM_RankResult",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject obj) {
				dialog.Out(delegate(GameObject go){
					// The event page is refreshed before the caller's finishDel runs, so code in
					// finishDel sees the refreshed page state.
					AppSceneEventPage.Refresh();
					if(finishDel != null){
						finishDel();
					}
				});
			},
			null,
			null,
			ui,
			tagName);

		return dialog;
	}
	#endregion

	#region アクター選択

	/// <summary>
	/// アクター選択ダイアログ
	/// </summary>
	/// <param name="selectFinishDel"></param>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogSelectActor createSelectActor(System.Action<long> selectFinishDel, System.Action finishDel, App.UI ui, string tagName)
	{
		UIDialogSelectActor dialog = null;
		// Wide window, info icon and scrolling icon list content, with a single close button that
		// only runs finishDel.
		dialog = create<UIDialogSelectActor>(
			UIDialog.Window.Wide,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Cont_Title01),
			"Prefab/UI/Dialog/DialogContW_Scroll_Icon",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			null,
			null,
			ui,
			tagName);

		// The generic argument names the main component type that Additional works with.
		// selectFinishDel reaches the content only through this call, since the close button never
		// invokes it.
		dialog.Additional<UIDialogSelectActorMain>(selectFinishDel, finishDel, tagName);

		return dialog;
	}

	/// <summary>
	/// アクター比較ダイアログ
	/// </summary>
	/// <param name="selectFinishDel"></param>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogCompareActor createCompareActor(System.Action<long> selectFinishDel, System.Action finishDel, App.UI ui, string tagName)
	{
		UIDialogCompareActor dialog = null;
		// Two-button S_Ne_Po layout: the left Cancel slot only closes, while the right OK slot
		// reports the chosen card and then closes.
		dialog = create<UIDialogCompareActor>(
			UIDialog.Window.Wide,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Cont_Title01),
			"Prefab/UI/Dialog/DialogContW_Scroll_Icon_Info",
			UIDialog.Button.S_Ne_Po,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
			(GameObject go) => {
				// Inside the continuation the order is fixed: selectFinishDel gets the card number
				// first, then finishDel runs. Cancel skips the selection callback entirely.
				dialog.Out((GameObject animGo) => {
						if (selectFinishDel != null)
						{
							// Targer_u_card is read when the continuation runs, not when the
							// button is pressed, so the value is whatever the dialog holds at that
							// moment.
							selectFinishDel(dialog.Targer_u_card.card_no);
						}
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			ui,
			tagName);

		// The same selection callbacks are also passed into the content setup along with the main
		// component type.
		dialog.Additional<UIDialogCompareActorMain>(selectFinishDel, finishDel, tagName);

		return dialog;
	}

	/// <summary>
	/// アクター選択ダイアログ（アルバイト）
	/// </summary>
	/// <param name="selectFinishDel"></param>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogSelectActorArbeit createSelectActorArbeit(System.Action<long> selectFinishDel, System.Action finishDel, App.UI ui, string tagName)
	{
		UIDialogSelectActorArbeit dialog = null;
		// Same window, content prefab and button wiring as createSelectActor; only the returned
		// component type differs.
		dialog = create<UIDialogSelectActorArbeit>(
			UIDialog.Window.Wide,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Cont_Title01),
			"Prefab/UI/Dialog/DialogContW_Scroll_Icon",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			null,
			null,
			ui,
			tagName);

		dialog.Additional<UIDialogSelectActorMain>(selectFinishDel, finishDel, tagName);

		return dialog;
	}

	/// <summary>
	/// アクター選択ダイアログ（公演）
	/// </summary>
	/// <param name="selectFinishDel"></param>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogSelectActorPerformance createSelectActorPerformance(System.Action<int> selectFinishDel, System.Action finishDel, App.UI ui, string tagName)
	{
		UIDialogSelectActorPerformance dialog = null;
		// Unlike the other actor selectors, the selection callback here takes an int rather than a
		// long, and it is forwarded unchanged to Additional.
		dialog = create<UIDialogSelectActorPerformance>(
			UIDialog.Window.Wide,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Cont_Title01),
			"Prefab/UI/Dialog/DialogContW_Scroll_Icon",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			null,
			null,
			ui,
			tagName);

		dialog.Additional<UIDialogSelectActorMain>(selectFinishDel, finishDel, tagName);

		return dialog;
	}
	#endregion
	
	#region カードソート
	/// <summary>
	/// カードソートダイアログ 選択式で表示する
	/// </summary>
	/// <param name="runAwake"></param>
	/// <param name="type"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogCardSort createCardSort(System.Action finishDel, System.Action<SortFilterCommon.SortType, SortFilterCommon.FilterData> sortFilterDel, App.UI ui, string tagName)
	{
		UIDialogCardSort dialog = null;
		// Card sort dialog: Cancel closes and runs finishDel, while OK first reports the chosen
		// sort and filter and then runs finishDel.
		dialog = create<UIDialogCardSort>(
			UIDialog.Window.Wide,
			UIDialog.Icon.None,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Sort_Title001),//"ふるまい並べ替え",
			"Prefab/UI/Dialog/DialogContW_CommonSortFilter.prefab",
			UIDialog.Button.S_Ne_Po,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (finishDel != null)
						{
							finishDel();
						}
				});

			},
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (sortFilterDel != null)
						{
							// The sort type and filter data are read from the dialog inside the
							// Out continuation, so they reflect the dialog's state at that point.
							sortFilterDel(dialog.GetSortType(), dialog.GetFilterData());
						}
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			ui,
			tagName);

		// Additional takes no arguments here; the callbacks are already bound into the buttons
		// above.
		dialog.Additional();

		return dialog;
	}

	/// <summary>
	/// ソートダイアログ　ラストリストのみで使っている
	/// </summary>
	/// <param name="isSelect"></param>
	protected static UIDialogSort createSort(System.Action finishDel, System.Action<SortFilterCommon.SortType, SortFilterCommon.FilterType> sortFilterDel, App.UI ui, string tagName)
	{
		UIDialogSort dialog = null;
		// Uses a fixed content prefab with sort and filter buttons; compared with createCardSort,
		// the OK handler reads fields directly instead of calling getters.
		dialog = create<UIDialogSort>(
			UIDialog.Window.Wide,
			UIDialog.Icon.None,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Sort_Title001),//"ふるまい並べ替え",
			"Prefab/UI/Dialog/DialogContW_SortBtn10_FilterBtn10",
			UIDialog.Button.S_Ne_Po,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (finishDel != null)
						{
							finishDel();
						}
				});

			},
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
			(GameObject go) =>
			{
				dialog.Out((GameObject animGo) => {
						if (sortFilterDel != null)
						{
							// currentSortType and currentFilterType are read from the dialog's
							// fields when the continuation runs, then passed to sortFilterDel
							// before finishDel.
							sortFilterDel(dialog.currentSortType, dialog.currentFilterType);
						}
						if (finishDel != null)
						{
							finishDel();
						}
				});
			},
			ui,
			tagName);

		dialog.Additional();

		return dialog;
	}
	
	#endregion

	
	#region ふるまい詳細
	
	
	/// <summary>
	/// ふるまい詳細ダイアログ
	/// カードを選択するとプルダウンで詳細情報を表示させる
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <param name="outFinishDel"></param>
	/// <returns></returns>
	protected static UIDialogCardDetail createCardDetail(System.Action finishDel, App.UI ui, string tagName)
	{
		UIDialogCardDetail dialog = null;
		// Wide info dialog with card info content and one close button; Additional configures the
		// content after create returns.
		dialog = create<UIDialogCardDetail>(
			UIDialog.Window.Wide,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Info_Title001),//"情報",
			"Prefab/UI/Dialog/DialogContW_CardInfo" ,
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject go) {
				dialog.Out(delegate(GameObject animGo) {
						if ( finishDel != null ) {
							finishDel();
						}
					});
			},
			null,
			null,
			ui,
			tagName);

		dialog.Additional();

		return dialog;
	}
	#endregion

	#region リワード


	/// <summary>
	/// 確認ダイアログ基本プレハブの生成とセットアップ
	/// </summary>
	/// <param name="size_window"></param>
	/// <param name="type_icon"></param>
	/// <param name="text_title"></param>
	/// <param name="path_UI"></param>
	/// <param name="type_button"></param>
	/// <param name="text_L"></param>
	/// <param name="callback_L"></param>
	/// <param name="text_C"></param>
	/// <param name="callback_C"></param>
	/// <param name="text_R"></param>
	/// <param name="callBack_R"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogReward createReward(
		string titleText,
		int item_type,
		int num,
		int? option_id,
		System.Action finishDel,				
		App.UI ui,
		string tagName
		)
	{
		UIDialogReward dialogReward = null;
		// Small window with the reward icon and a single S_Po button whose center slot is labelled
		// with the common OK string; the caller supplies the title text.
		dialogReward = create<UIDialogReward>(
			UIDialog.Window.Small,
			UIDialog.Icon.Reward,
			titleText,
			"Prefab/UI/Dialog/DialogContS_Reward",
			UIDialog.Button.S_Po,
			null,
			null,
			SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Ok ),
			(GameObject go) => {
				dialogReward.Out(delegate(GameObject outGo){
					if ( finishDel != null ) {
						finishDel();
					}
					});
			},
			null,
			null,
			ui, 
			tagName);


		// The item type, count and optional id are forwarded unchanged. option_id may be null, and
		// how a missing id is shown is decided inside Additional.
		dialogReward.Additional(item_type,num,option_id);

		return dialogReward;
	}
	#endregion
	


	#region リンクスキル

	/// <summary>
	/// リンクスキルダイアログ
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <param name="outFinishDel"></param>
	/// <returns></returns>
	protected static UIDialogLinkSkill createLinkSkill(System.Action finishDel, App.UI ui, string tagName)
	{
		UIDialogLinkSkill dialogLinkSkill = null;
		// Large window with the vertical scroll content and a close button, following the same
		// close pattern as the other single-button dialogs.
		dialogLinkSkill = create<UIDialogLinkSkill>(
			UIDialog.Window.Large,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_LinkSkill_Title01),//"リンクスキル",
			"Prefab/UI/Dialog/DialogContL_Scroll_V" ,
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			delegate(GameObject go) {dialogLinkSkill.Out(delegate(GameObject animGo) {
						if ( finishDel != null ) {
							finishDel();
						}
					});
			},
			null,
			null,
			ui,
			tagName);

		dialogLinkSkill.Additional();

		return dialogLinkSkill;
	}

	#endregion

	
	#region ダイアログベルト


	/// <summary>
	/// ベルト付きプレハブ作成
	/// 画像の添付はベルト付きプレハブで行う
	/// </summary>
	/// <returns></returns>
	protected static UIDialogBelt createBelt(App.UI ui, string tagName)
	{
		// Does not use create: the belt prefab already carries its UIDialogBelt component, so it
		// is parented directly to the panel of the given UI layer and fetched with GetComponent.
		GameObject self = AppUIManager.CreateInstance( "Prefab/UI/Dialog/Belt", AppUIManager.GetPanel(ui).gameObject , tagName);
		self.name = typeof(UIDialogBelt).ToString();
		UIDialogBelt component = self.GetComponent<UIDialogBelt>();
		// Init runs before the layer is changed and before the AppTag is written.
		component.Init();
		// Moves the instance and its children onto the layer that belongs to the requested UI.
		CommonExtensions.SetLayerChildren(self, AppUIManager.GetLayer(ui), false);
		// The AppTag on the root receives tagName.
		self.GetComponent<AppTag>().Tag = tagName;
		return component;
	}

	#endregion

	/// <summary>
	/// レベルアプププレゼン
	/// </summary>
	/// <param name="printMax"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogRankUp createRankUp(string tagName)
	{
		// Always built in the Footer panel and Footer layer, whatever screen calls it; the caller
		// supplies only the tag.
		GameObject self = AppUIManager.CreateInstance("Prefab/UI/RankUp/RankUp", AppUIManager.GetPanel(App.UI.Footer).gameObject, tagName);
		self.name = typeof(UIDialogRankUp).ToString();
		UIDialogRankUp component = self.GetComponent<UIDialogRankUp>();
		CommonExtensions.SetLayerChildren(self, AppUIManager.GetLayer(App.UI.Footer), false);
		self.GetComponent<AppTag>().Tag = tagName;
		// Init runs last, after the layer and the AppTag have been set.
		component.Init(tagName);
		return component;
	}

	/// <summary>
	/// プレイヤー情報作成
	/// </summary>
	/// <param name="backScene"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogSupport createSupport(
		System.Action animeFinishDel,
		App.UI ui,
		string tagName
		)
	{
		UIDialogSupport dialogSupport = null;
		// The title and the close label come straight from FixedStringManager. The label uses Cmn
		// id 921, the same id GetButtonLabel uses for ButtonLabel.Close.
		dialogSupport = create<UIDialogSupport>(
			UIDialog.Window.Wide,
			UIDialog.Icon.None,
			FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Menu, 1517 ),//プレイヤー情報
			"Prefab/UI/Menu/DialogContW_Support",
			UIDialog.Button.S_Mi,
			null,
			null,
			FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921),
			delegate(GameObject go) { dialogSupport.Out(delegate(GameObject outGo){if(animeFinishDel != null){animeFinishDel();}});},
			null,
			null,
			ui,
			tagName);

		// Content setup receives only the tag; the close callback is already bound to the button.
		dialogSupport.Additional(tagName);

		return dialogSupport;
	}

	/// <summary>
	/// お問い合わせ
	/// </summary>
	/// <param name="backScene"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogInquiry createInquiry(
		System.Action animeFinishDel,
		App.UI ui,
		string tagName
	)
	{
		UIDialogInquiry createInquiry = null;
		// The local holding the dialog shares the method's name. The close lambda captures it, so
		// it must be assigned from create before any click.
		createInquiry = create<UIDialogInquiry>(
			UIDialog.Window.Large,
			UIDialog.Icon.None,
			FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Support, 2031 ),//お問い合わせ
			"Prefab/UI/Menu/DialogContL_Contact",
			UIDialog.Button.S_Mi,
			null,
			null,
			FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 ),//閉じる
			delegate(GameObject go) { createInquiry.Out(delegate(GameObject outGo){if(animeFinishDel != null){animeFinishDel();}});},
			null,
			null,
			ui,
			tagName);

		createInquiry.Additional(tagName);

		return createInquiry;
	}

	/// <summary>
	/// WebView生成(パラメータあり)
	/// </summary>
	/// <param name="animeFinishDel"></param>
	/// <param name="webViewType"></param>
	/// <param name="tagName"></param>
	/// <param name="url"></param>
	/// <returns></returns>
	protected static UIDialogWebView createWebViewParameter(
		System.Action animeFinishDel,
		UIDialog.ParameterType type,
		string url,
		int id,
		string tagName)
	{

		var windowType = UIDialog.Window.Large;
		// The web view is initialised before the dialog is created, and the close handler below
		// hides it before Out runs.
		AppWebViewManager.WebViewInit();

		// ウィンドウタイプをワイドに
		windowType = UIDialog.Window.Wide;

		UIDialogWebView createWebView = null;
		// The dialog always goes to the App.UI.WebView layer, with an empty but present title bar
		// and a single close button.
		createWebView = create<UIDialogWebView>(
			windowType,
			UIDialog.Icon.Info,
			string.Empty,
			"Prefab/UI/Dialog/DialogContW_WebView",
			UIDialog.Button.S_Mi,
			null,
			null,
			FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 ),
			delegate(GameObject go) { 
				// The web view is hidden before the dialog's Out, so the page is no longer shown
				// while the dialog closes.
				AppWebViewManager.WebViewHide(); 
				createWebView.Out(delegate(GameObject outGo){
					if(animeFinishDel != null){
						animeFinishDel();
					}
				});},
			null,
			null,
			App.UI.WebView,
			tagName);
		
		// The final address is built by the dialog from the parameter type, the base url and the
		// id, and that result is handed to Additional.
		string urlParameter =createWebView.GetUrlParameter(type, url, id);
		createWebView.Additional(urlParameter);

		return createWebView;
	}	

	/// <summary>
	/// WebView生成(パラメータなし))
	/// </summary>
	/// <param name="animeFinishDel"></param>
	/// <param name="webViewType"></param>
	/// <param name="tagName"></param>
	/// <param name="url"></param>
	/// <returns></returns>
	protected static UIDialogWebView createWebView(
		System.Action animeFinishDel,
		int webViewType,
		string tagName,
		string url = "")
	{
		// Defaults are an empty title, a Large window and no tabs. A webViewType that matches no
		// case keeps these defaults and the url the caller passed in.
		string titleStr = string.Empty;
		UIDialog.Window window = UIDialog.Window.Large;
		bool hasTab= false;

		AppWebViewManager.WebViewInit();
		// webViewType is an int compared against URLType values cast to int. Each case sets the
		// page address from AppWebViewManager.Instance, plus a title, a window size and sometimes
		// the tab flag.
		switch( webViewType ) {

			//メンテナンス
			case (int)AppWebViewManager.URLType.Maintenance:
				url = AppWebViewManager.Instance.mainteURL;
				titleStr = "※メンテナンスタイトル";
				window = UIDialog.Window.Wide;
				break;
			//新着情報一覧（お知らせ）
			case (int)AppWebViewManager.URLType.News:
				// The three News cases share one title and all turn tabs on; they differ only in
				// the starting URL and, further down, the highlighted tab.
				url = AppWebViewManager.Instance.newsAllURL;
				titleStr = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Mypage, 2176 );//お知らせ
				window = UIDialog.Window.Wide;
				hasTab = true;
				break;
			
			//新着情報一覧（お知らせ）
			case (int)AppWebViewManager.URLType.News_Event:
				url = AppWebViewManager.Instance.newsEventURL;
				titleStr = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Mypage, 2176 );//お知らせ
				window = UIDialog.Window.Wide;
				hasTab = true;
				break;

			//新着情報一覧（お知らせ）
			case (int)AppWebViewManager.URLType.News_Trouble:
				url = AppWebViewManager.Instance.newsTroubleURL;
				titleStr = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Mypage, 2176 );//お知らせ
				window = UIDialog.Window.Wide;
				hasTab = true;
				break;

			//特定商取引法に基づく表示ページ
			case (int)AppWebViewManager.URLType.Contact:
				url = AppWebViewManager.Instance.specifiedURL;
				titleStr = SysString.GetDialog(2636);//"特定商取引法に基づく表記";
				window = UIDialog.Window.Wide;
				break;
			//精算取引法
			case (int)AppWebViewManager.URLType.Settlement:
				url = AppWebViewManager.Instance.settlementURL;
				titleStr = SysString.GetDialog(2635);//"資金決済法に基づく表記";
				window = UIDialog.Window.Wide;
				break;
			case (int)AppWebViewManager.URLType.BeforeInquiry:
				url = AppWebViewManager.Instance.beforeInquiryURL;
				titleStr = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Support, 2028 );//よくある問い合わせ
				window = UIDialog.Window.Wide;
				break;

			//規約
			case (int)AppWebViewManager.URLType.Terms:
				url = AppWebViewManager.Instance.termsURL;
				// A null title makes create skip the title bar entirely for the tabbed Terms,
				// PrivacyPolicy and Right pages, whose tab row supplies the labels instead.
				titleStr = null;
				window = UIDialog.Window.Wide;
				hasTab = true;
				break;

			//プライバシーポリシー
			case (int)AppWebViewManager.URLType.PrivacyPolicy:
				url = AppWebViewManager.Instance.privacypolicyURL;
				titleStr = null;
				window = UIDialog.Window.Wide;
				hasTab = true;
				break;

			//著作権
			case (int)AppWebViewManager.URLType.Right:
				url = AppWebViewManager.Instance.rightURL;
				titleStr = null;
				window = UIDialog.Window.Wide;
				hasTab = true;
				break;

			//ヘルプ
			case (int)AppWebViewManager.URLType.Help:
				url = AppWebViewManager.Instance.helpURL;
				titleStr = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Menu, 1519 );//ヘルプ
				window = UIDialog.Window.Wide;
				break;

			//利用規約
			case (int)AppWebViewManager.URLType.TermsOfService:
				// Loads the same termsURL as the Terms case but with a title bar and without tabs.
				url = AppWebViewManager.Instance.termsURL;
				titleStr = SysString.GetCommon(FixedStringAppStringCmn.ID.TermsOfService);//"利用規約"
				window = UIDialog.Window.Wide;
				break;

			//つぐ引き Twitter開示画面
			case (int)AppWebViewManager.URLType.TransferTwitter:
				url = AppWebViewManager.Instance.transferTwitterURL;
				titleStr = SysString.GetTitle(FixedStringAppStringTitle.ID.Ti_Btn_Twitter);//"Twitter"
				window = UIDialog.Window.Wide;
				break;

			//つぐバックアップ Twitter開示画面
			case (int)AppWebViewManager.URLType.BackupTwitter:
				url = AppWebViewManager.Instance.backupTwitterURL;
				titleStr = SysString.GetHandover(FixedStringAppStringHandover.ID.Ho_Dialog_Title02);//"Twitter"
				// The only case that keeps a Large window, which later selects the Large web view
				// content prefab.
				window = UIDialog.Window.Large;
				break;

			// レッスンスケジュール
			case (int)AppWebViewManager.URLType.DailyLesson:
				url = AppWebViewManager.Instance.dailyLessonURL;
				titleStr = SysString.GetActing(FixedStringAppStringActing.ID.Ac_LessonSchedule);//"レッスンスケジュール"
				window = UIDialog.Window.Wide;
				break;

			// 声援結果ページ
			case (int)AppWebViewManager.URLType.CheerResult:
				url = AppWebViewManager.Instance.cheerResultURL;
				titleStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title13);//"選抜誰推し戦 リザルト"
				window = UIDialog.Window.Wide;
				break;

			// 声援説明ページ
			case (int)AppWebViewManager.URLType.CheerDescription:
				url = AppWebViewManager.Instance.cheerPointDescriptionURL;
				titleStr = SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Vo_Btn02);//"声援について"
																		// 改行文字を削除
				titleStr = titleStr.Replace("\r",string.Empty).Replace("\n",string.Empty);
				window = UIDialog.Window.Wide;
				break;
			// メンバー詳細
			case (int)AppWebViewManager.URLType.MemberHelp:
				url = AppWebViewManager.Instance.memberTopHelpURL;
				titleStr = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Dialog_Title24);//"「プロフィール」システム概要"
				window = UIDialog.Window.Wide;
				break;

			//新着情報一覧（サービスからのお知らせ）
			case (int)AppWebViewManager.URLType.NewsService:
				// This case sets no url, so the value the caller passed, an empty string by
				// default, goes to Additional.
				titleStr = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Mypage, 2176 );//お知らせ
				window = UIDialog.Window.Wide;
				break;
		}

		// ウィンドウタイプ変更
		string prefabName  = string.Empty;
		// Picks the content prefab from the final window size: Large gives the L web view prefab,
		// while Wide and every other value give the W prefab.
		switch (window) {
			case UIDialog.Window.Large:
				prefabName = "Prefab/UI/Dialog/DialogContL_WebView";
				break;
			case UIDialog.Window.Wide:
				prefabName = "Prefab/UI/Dialog/DialogContW_WebView";
				break;
			default:
				prefabName = "Prefab/UI/Dialog/DialogContW_WebView";
				break;
		}
		
		UIDialogWebView webviewDialog = null;
		UIDialogWebView returnDialog;
		// Both locals hold the same instance. webviewDialog is the one captured by the close
		// handler and the tab delegates; returnDialog is only used for the Additional call.
		webviewDialog = returnDialog = create<UIDialogWebView>(
			window,
			UIDialog.Icon.Info,
			titleStr,
			prefabName,
			UIDialog.Button.S_Mi,
			null,
			null,
			FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 ),//閉じる
			delegate(GameObject go) {
				// The web view is hidden first, then Out runs with the caller's continuation.
				AppWebViewManager.WebViewHide();
				webviewDialog.Out(delegate(GameObject outGo){
					if(animeFinishDel != null){
						animeFinishDel();
					}
				});
			},
			null,
			null,
			App.UI.WebView,
			tagName);


		// The page address is handed over before the tab row is built, so the first page comes
		// from the switch above, not from a tab click.
		returnDialog.Additional(url);

		// 利用規約・ガイドライン用タブ設定
		if (hasTab) {
			//TABの設定
			webviewDialog.hasTab = true;

			//ダイアログのタブプレハブを生成
			GameObject tabTos =AppUIManager.CreateInstance("Prefab/UI/Dialog/DialogContW_Tab_Tos", webviewDialog.window.linkUI, tagName);

			// Chooses the starting tab. For example, News and Terms highlight tab 1, News_Event
			// and PrivacyPolicy tab 2, News_Trouble and Right tab 3. If UIDialogTabTos is missing,
			// activeTabNum is not set here.
			switch ( webViewType )
			{
				//新着情報一覧のタブをお知らせ―(全部)に設定
				case (int)AppWebViewManager.URLType.News:
				case (int)AppWebViewManager.URLType.Terms:
					UIDialogTabTos uidialogTagTos_01 = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos_01 != null ) {
						uidialogTagTos_01.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						uidialogTagTos_01.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos_01.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						webviewDialog.activeTabNum = 1;
					}
					break;
				//新着情報一覧のタブを運営からのお知らせ―(イベント)に設定
				case (int)AppWebViewManager.URLType.News_Event:
				case (int)AppWebViewManager.URLType.PrivacyPolicy:
					UIDialogTabTos uidialogTagTos_02 = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos_02 != null ) {
						uidialogTagTos_02.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos_02.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						uidialogTagTos_02.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						webviewDialog.activeTabNum = 2;
					}
					break;
				//新着情報一覧のタブを運営からのお知らせ―(お詫びと補填）に設定
				case (int)AppWebViewManager.URLType.News_Trouble:
				case (int)AppWebViewManager.URLType.Right:
					UIDialogTabTos uidialogTagTos_03 = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos_03 != null ) {
						uidialogTagTos_03.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos_03.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos_03.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						webviewDialog.activeTabNum = 3;
					}
					break;
				default:
					break;
			}

			// Sets the three tab captions by group: the news types get the news captions and the
			// terms-related types get the terms, privacy and rights captions.
			switch ( webViewType )
			{
				//新着情報一覧（お知らせ）

				case (int)AppWebViewManager.URLType.News:

				case (int)AppWebViewManager.URLType.News_Event:

				case (int)AppWebViewManager.URLType.News_Trouble:
					UIDialogTabTos uidialogTagTos = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos != null ) {
						uidialogTagTos.btn01Label.text = SysString.GetCommon(910);//全部
						uidialogTagTos.btn02Label.text = SysString.GetCommon(911);//運営からのお知らせ
						uidialogTagTos.btn03Label.text = SysString.GetCommon(912);//お詫びと補填																

					}
					break;
				// 規約
				case (int)AppWebViewManager.URLType.Terms:
				case (int)AppWebViewManager.URLType.PrivacyPolicy:
				case (int)AppWebViewManager.URLType.Right:
					UIDialogTabTos uidialogTagTos_02 = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos_02 != null ) {
						uidialogTagTos_02.btn01Label.text = SysString.GetCommon(913);//規約
						uidialogTagTos_02.btn02Label.text = SysString.GetCommon(914);//プライバシーポリシー
						uidialogTagTos_02.btn03Label.text = SysString.GetCommon(915);//著作権																

					}
					break;

				default:
					break;
			}


			// InitTab restores the tab 1 highlight and activeTabNum without loading any URL; when
			// it is called is left to UIDialogWebView.
			webviewDialog.InitTab = delegate()
			{
				if( webviewDialog.activeTabNum != 1 ) {
					UIDialogTabTos uidialogTagTos = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos != null ) {
						uidialogTagTos.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						uidialogTagTos.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						webviewDialog.activeTabNum = 1;
					}
				}
			};

			// A click on tab 1 does nothing when tab 1 is already active. Otherwise it updates the
			// sprites and activeTabNum, then loads the tab's page; for example, webViewType
			// News_Event loads newsAllURL.
			UIEventListener.Get( tabTos.GetComponent<UIDialogTabTos>().btn01 ).onClick = delegate( GameObject go ) {
				if( webviewDialog.activeTabNum != 1 ) {
					
					UIDialogTabTos uidialogTagTos = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos != null ) {
						uidialogTagTos.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						uidialogTagTos.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						webviewDialog.activeTabNum = 1;
					}


					// webViewType is captured from the method argument, so the tab group stays
					// fixed for the dialog's lifetime; switching tabs never moves between the news
					// and terms groups.
					switch ( webViewType )
					{
						//新着情報一覧（お知らせ）

						case (int)AppWebViewManager.URLType.News:
						case (int)AppWebViewManager.URLType.News_Event:
						case (int)AppWebViewManager.URLType.News_Trouble:
							AppWebViewManager.UrlLoad( AppWebViewManager.Instance.newsAllURL);
							break;

						// 規約
						case (int)AppWebViewManager.URLType.Terms:
						case (int)AppWebViewManager.URLType.PrivacyPolicy:
						case (int)AppWebViewManager.URLType.Right:
							AppWebViewManager.UrlLoad( AppWebViewManager.Instance.termsURL);
							break;

						default:
							break;
					}
				}
			};

			// Tab 2 maps to newsEventURL for the news group and privacypolicyURL for the terms
			// group, and reloads only when tab 2 is not already active.
			UIEventListener.Get( tabTos.GetComponent<UIDialogTabTos>().btn02 ).onClick = delegate( GameObject go ) {
				if( webviewDialog.activeTabNum != 2 ) {
					UIDialogTabTos uidialogTagTos = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos != null ) {
						uidialogTagTos.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						uidialogTagTos.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						webviewDialog.activeTabNum = 2;
					}


					switch ( webViewType )
					{
						//新着情報一覧（お知らせ）

						case (int)AppWebViewManager.URLType.News:
						case (int)AppWebViewManager.URLType.News_Event:
						case (int)AppWebViewManager.URLType.News_Trouble:
							AppWebViewManager.UrlLoad( AppWebViewManager.Instance.newsEventURL);
							break;

						// 規約
						case (int)AppWebViewManager.URLType.Terms:
						case (int)AppWebViewManager.URLType.PrivacyPolicy:
						case (int)AppWebViewManager.URLType.Right:
							AppWebViewManager.UrlLoad( AppWebViewManager.Instance.privacypolicyURL);
							break;

						default:
							break;
					}
				}
			};

			// Tab 3 maps to newsTroubleURL for the news group and rightURL for the terms group,
			// following the same guard and highlight steps as tabs 1 and 2.
			UIEventListener.Get( tabTos.GetComponent<UIDialogTabTos>().btn03 ).onClick = delegate( GameObject go ) {
				if( webviewDialog.activeTabNum != 3 ) {
					UIDialogTabTos uidialogTagTos = tabTos.GetComponent<UIDialogTabTos>();
					if( uidialogTagTos != null ) {
						uidialogTagTos.btn01Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos.btn02Sprite.spriteName = SPRITE_NAME_TAB_BTN_OFF;
						uidialogTagTos.btn03Sprite.spriteName = SPRITE_NAME_TAB_BTN_ON;
						webviewDialog.activeTabNum = 3;
					}


					switch ( webViewType )
					{
						//新着情報一覧（お知らせ）

						case (int)AppWebViewManager.URLType.News:
						case (int)AppWebViewManager.URLType.News_Event:
						case (int)AppWebViewManager.URLType.News_Trouble:
							AppWebViewManager.UrlLoad( AppWebViewManager.Instance.newsTroubleURL);
							break;

						// 規約
						case (int)AppWebViewManager.URLType.Terms:
						case (int)AppWebViewManager.URLType.PrivacyPolicy:
						case (int)AppWebViewManager.URLType.Right:
							AppWebViewManager.UrlLoad( AppWebViewManager.Instance.rightURL);
							break;

						default:
							break;
					}
				}
			};
		}



		// Returns the same instance that returnDialog refers to.
		return webviewDialog;
	}

	


	#region サーバー選択


	/// <summary>
	/// 確認ダイアログ(ジュエル増減用）
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <param name="outFinishDel"></param>
	/// <returns></returns>
	protected static UIDialogConfirmJewel createConfirmJewel(App.UI ui, string tagName, System.Action outFinishDel = null)
	{
		UIDialogConfirmJewel uiDialog = null;
		// Middle window with a single close button; no setup call follows, so the caller fills the
		// confirmation content.
		uiDialog = create<UIDialogConfirmJewel>(
			UIDialog.Window.Middle,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_ShopTitle01),//"確認",
			StringUtil.GetPathWithoutExtension("Prefab/UI/Dialog/DialogContM_ConfirmJewel.prefab"),
			UIDialog.Button.S_Mi,
			null,
			null,
			GetButtonLabel(UIDialog.ButtonLabel.Close),
			(GameObject go) => {
				uiDialog.Out((GameObject animGo) => {
						if (outFinishDel != null)
						{
							outFinishDel();
						}
				});
			},
			null,
			null,
			ui,
			tagName);

		return uiDialog;
	}



	/// <summary>
	/// レッスン中断ダイアログ
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <param name="outFinishDel"></param>
	/// <returns></returns>
	protected  static UIDialogStopLesson createStopLesson(GameObjectDelegate destructLesson, GameObjectDelegate resumeLesson, string tagName)
	{
		UIDialogStopLesson stopLessonDialog = null;
		// Always uses the Front layer with a caution icon and three buttons. Cancel just closes,
		// while the left and right buttons first send a request and only close once that request's
		// callback runs.
		stopLessonDialog = create<UIDialogStopLesson>(
				UIDialog.Window.Middle,
				UIDialog.Icon.Caution,
				SysString.GetActing(FixedStringAppStringActing.ID.Ac_Dialog_Title02),//"スケジュールを中断しますか？",
				"Prefab/UI/Dialog/DialogContM_Text.prefab",
				UIDialog.Button.S_Mi_Ne_Po,
				SysString.GetActing(FixedStringAppStringActing.ID.Btn_NewStart),
				(GameObject go) =>{
					// Out runs only inside RequestDestruction's callback, and the caller's
					// destructLesson is passed directly as Out's argument.
					ActingUtil.RequestDestruction(()=>{
						stopLessonDialog.Out(destructLesson);
					});
				},
				SysString.Cancel,
				(GameObject go) =>{
					stopLessonDialog.Out(null);
				},
				SysString.GetActing(FixedStringAppStringActing.ID.Btn_Resum),
				(GameObject go) =>{
					// Resume mirrors the left button: RequestResume runs first, and resumeLesson
					// goes to Out from its callback.
					ActingUtil.RequestResume(()=>{
						stopLessonDialog.Out(resumeLesson);
					});
				},
				App.UI.Front,
				tagName
				);
		return stopLessonDialog;
	}

	/// <summary>
	/// レッスンパートナー選択
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <param name="outFinishDel"></param>
	/// <returns></returns>
	protected static UIDialogLessonPartner createLessonPartner(App.UI ui, string tagName, System.Action outFinishDel = null)
	{
		UIDialogLessonPartner lessonPartnerDialog = null;
		// The content prefab lives outside the dialog folder; the single button is labelled
		// Cancel, and closing calls outFinishDel if it was given.
		lessonPartnerDialog = create<UIDialogLessonPartner>(
			UIDialog.Window.Large,
			UIDialog.Icon.Info,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Ls_Title01),//"レッスンパートナー選択",
			"Prefab/UI/OutingSpotSel/DialogContL_LessonPartner.prefab",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),//Cancel
			(GameObject go) => 
			{
				lessonPartnerDialog.Out(delegate(GameObject outGo) {
						if ( outFinishDel != null ) {
							outFinishDel();
						}
					});
			},
			null,
			null,
			ui,
			tagName);

		return lessonPartnerDialog;
	}
	#endregion
	
	#region 文字入力


	/// <summary>
	/// 入力プレハブを生成
	/// </summary>
	/// <param name="runAwake"></param>
	/// <param name="type"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogUIInput createInputOneLine(
		int wordCount,
		UIDialogUIInput.Type type,
		System.Action<string> finishDel,
		App.UI ui,
		string tagName)
	{
		// Like createBelt, the input plate prefab carries its own component. This one-line variant
		// differs from createInputMultiLine only in the prefab path.
		GameObject self = AppUIManager.CreateInstance("Prefab/UI/Dialog/InputPlate_10", AppUIManager.GetPanel(ui).gameObject, tagName);
		self.name = typeof(UIDialogUIInput).ToString();
		UIDialogUIInput component = self.GetComponent<UIDialogUIInput>();
		CommonExtensions.SetLayerChildren(self, AppUIManager.GetLayer(ui), false);
		self.GetComponent<AppTag>().Tag = tagName;
		// The word limit, input type, result callback and tag are handed to the plate after its
		// layer and tag are set.
		component.Additional(
			wordCount,
			type,
			finishDel,
			tagName);
		return component;
	}

	/// <summary>
	/// 入力プレハブを生成
	/// </summary>
	/// <param name="runAwake"></param>
	/// <param name="type"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogUIInput createInputMultiLine(
		int wordCount,
		UIDialogUIInput.Type type,
		System.Action<string> finishDel,
		App.UI ui,
		string tagName)
	{
		// Multi-line variant: same steps as createInputOneLine with a different input plate
		// prefab.
		GameObject self = AppUIManager.CreateInstance("Prefab/UI/Dialog/InputPlate_60", AppUIManager.GetPanel(ui).gameObject, tagName);
		self.name = typeof(UIDialogUIInput).ToString();
		UIDialogUIInput component = self.GetComponent<UIDialogUIInput>();
		CommonExtensions.SetLayerChildren(self, AppUIManager.GetLayer(ui), false);
		self.GetComponent<AppTag>().Tag = tagName;
		component.Additional(
			wordCount,
			type,
			finishDel,
			tagName);
		return component;
	}
	#endregion

	#region 誕生日系
	
	/// <summary>
	/// Uses the base UIDialog type, with the birthday logic living in a TutorialBirthdayMain
	/// component on the content prefab.
	/// </summary>
	protected static UIDialog createBirthDay(
		System.Action<TutorialBirthdayMain.Birthday> finishDel,
		App.UI ui,
		string tagName,
		System.Action  cancel = null
	)
	{
		UIDialog dialog = null;
		// The OK handler captures birthdayMain while it is still null. It is assigned after create
		// returns, before any click, and OK then passes its GetBirthDay value to finishDel.
		TutorialBirthdayMain birthdayMain = null;
		dialog = create<UIDialog>(
			UIDialog.Window.Large,
			UIDialog.Icon.Edit,
			SysString.GetDialog(FixedStringAppStringDialog.ID.Tu_Dialog_Title03),//"誕生日を入力してください",
			"Prefab/UI/Dialog/DialogContL_InputBirthday",
			UIDialog.Button.S_Ne_Po,
			SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Cancel ),
			(GameObject go) =>{
				dialog.Out(delegate(GameObject anime) {
						if ( cancel != null ) {
							cancel();
						}
					});
			},
			null,
			null,
			SysString.GetCommon( FixedStringAppStringCmn.ID.Btn_Ok ),
			(GameObject go) => {
				dialog.Out(delegate(GameObject anime) {
						if ( finishDel != null ) {
							finishDel(birthdayMain.GetBirthDay);
						}
					});
			},
			ui,
			tagName
			);
		
		// Depends on the content prefab path being non-null, so that dialog.ui exists and holds a
		// TutorialBirthdayMain.
		birthdayMain = dialog.ui.GetComponent<TutorialBirthdayMain>();
		// Setup receives the button row, so the birthday content can reach the dialog's buttons.
		birthdayMain.Setup(dialog.button, tagName);
		// The right slot, which is OK in this S_Ne_Po layout, starts disabled once setup has run.
		dialog.button.EnableRight( false );
		
		return dialog;
	}
	
	#endregion
	
	#region アイテム情報
	protected static UIDialogContM_ItemInfo createDialogContM_ItemInfo(
		System.Action outFinishDel,
		App.UI ui,
		string tagName
	)
	{
		UIDialogContM_ItemInfo dialog = null;
		// Middle info dialog with an empty but present title bar and one close button; the caller
		// fills in the item details.
		dialog = create<UIDialogContM_ItemInfo>(
			UIDialog.Window.Middle,
			UIDialog.Icon.Info,
			string.Empty,
			"Prefab/UI/Dialog/DialogContM_ItemInfo",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
						if (outFinishDel != null)
						{
							outFinishDel();
						}
				});
			},
			null,
			null,
			ui,
			tagName);
		return dialog;
	}
	#endregion
	
	/// <summary>
	/// フィルターWindow
	/// </summary>
	/// <param name="size"></param>
	/// <param name="titleString"></param>
	/// <param name="state"></param>
	/// <param name="finishDel"></param>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogFilterScroll createFilterScroll(
		UIDialog.Window size,
		string titleString,
		UIDialogFilterScroll.State state,
		System.Action<List<Enum>> finishDel,
		App.UI ui,
		string tagName)
	{
		// Large selects the L filter prefab, and every other size, such as Middle or Wide, selects
		// the W prefab.
		var prefabPath = size == UIDialog.Window.Large ? "Prefab/UI/Dialog/DialogContL_Filter_Scroll.prefab" : "Prefab/UI/Dialog/DialogContW_Filter_Scroll.prefab";
		var buttonType = size == UIDialog.Window.Large ? UIDialog.Button.S_Ne_Po : UIDialog.Button.S_Ne_Po;

		UIDialogFilterScroll dialog = null;
		dialog = create<UIDialogFilterScroll>(
			size,
			UIDialog.Icon.None,
			titleString,
			prefabPath,
			buttonType,
			SysString.Cancel,
			(GameObject go) => {
				// Cancel closes with no continuation, so finishDel is never called on cancel.
				dialog.Out(null);
			},
			null,
			null,
			SysString.OK,
			(GameObject go) => {
				dialog.Out((GameObject animGo) => {
					if (finishDel != null)
					{
						// On OK, the selection is read from the dialog through GetEnumList inside
						// the continuation and passed to finishDel.
						finishDel(dialog.GetEnumList());
					}
				});
			},
			ui,
			tagName);

		// Init receives the same size that chose the prefab, along with the state, so both stay
		// consistent.
		dialog.Init(size, state, tagName);

		return dialog;
	}


	#region 声援報酬受け取り系

	///声援を得る際のダイアログ
	protected static UIDialogSimple createGetEventPt(
		long getNum,
		long? bonusPoint,
		long beforNum,
		long afterNum,
		System.Action outFinishDel,
		App.UI ui,
		string tagName
	)
	{
		string title = SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_EventTitle01);//声援獲得
		string description = null;
		// Chooses the text template. With no bonus (null) or a zero bonus it uses the three-value
		// form: getNum 10, beforNum 90, afterNum 100 fill {0}, {1}, {2}. A bonus of 5 switches to
		// the four-value template, with the bonus inserted second.
		if (!bonusPoint.HasValue || bonusPoint == 0)
		{
			description = string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_EventText01), getNum, beforNum, afterNum);//"声援：+{0}\n（{1} → {2}）"
		}
		else
		{
			description =
				//"声援：{0}\nボーナス：{1}\n（{2} →\r\f{3}）"
				string.Format(SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_EventText02), getNum, bonusPoint.Value, beforNum, afterNum)
			;
		}
		UIDialogSimple uiDialog = null;
		// Does not use create; the simple OK dialog comes from UIDialogManager.CreateSimple_Ok,
		// and its close handler runs Out and then outFinishDel.
		uiDialog = UIDialogManager.CreateSimple_Ok(
			UIDialog.Icon.None,
			title,
			description,
			(GameObject go) => {
				uiDialog.Out((GameObject outGo) =>
				{
					if (outFinishDel != null)
					{
						outFinishDel();
					}
				});
			},
			ui,
			tagName);

		return uiDialog;
	}

	///声援報酬の受け取り
	protected static UIDialogEventPtReward createGetRewardEventPt(
		string title,
		System.Action outFinishDel,
		App.UI ui,
		string tagName
	)
	{
		UIDialogEventPtReward uiDialog = null;
		// Small reward window with a single S_Po button; the caller supplies the title and fills
		// the next-reward content after this returns.
		uiDialog = create<UIDialogEventPtReward>(
			UIDialog.Window.Small,
			UIDialog.Icon.Reward,
			title,
			"Prefab/UI/Event/DialogContS_NextReward.prefab",
			UIDialog.Button.S_Po,
			null,
			null,
			SysString.OK,//"OK"
			(GameObject go) => {
				uiDialog.Out((GameObject outGo) => {
						if (outFinishDel != null)
						{
							outFinishDel();
						}
				});
			},
			null,
			null,
			ui,
			tagName);

		return uiDialog;
	}

	protected static UIDialogRewardList createGetRewardList(
		int eventID,
		System.Action outFinishDel,
		App.UI ui,
		string tagName
	)
	{
		string prefabPath = "Prefab/UI/Event/DialogContL_Reward_Scroll";

		UIDialogRewardList uiDialog = null;
		// Large reward list with a close button; Init receives the event id so the list can be
		// filled for that event.
		uiDialog = create<UIDialogRewardList>(
			UIDialog.Window.Large,
			UIDialog.Icon.Reward,
			SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_Dialog_Title02),//"受取可能な報酬一覧"
			prefabPath,
			UIDialog.Button.S_Mi,
			null,
			null,
			GetButtonLabel(UIDialog.ButtonLabel.Close),
			(GameObject go) => {
				uiDialog.Out((GameObject animGo) =>
				{
					if (outFinishDel != null)
					{
						outFinishDel();
					}
				});
			},
			null,
			null,
			ui,
			tagName);

		// Called after create, so the content prefab exists when Init runs.
		uiDialog.Init(eventID, tagName);

		return uiDialog;
	}

	#endregion

	#region 簡易結果表示
	/// <summary>
	/// シンプルに結果を表示するためのやつ
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogResult_Petit createDialogResult_Petit(App.UI ui, string tagName)
	{
		string path = "Prefab/UI/Dialog/Result_Petit.prefab";
		GameObject panelObj	= AppUIManager.GetPanel(ui).gameObject;
		// Like createBelt, the prefab already contains its component; it is parented to the panel
		// of the requested UI layer.
		GameObject self		= AppUIManager.CreateInstance(path, panelObj, tagName);
		self.name			= typeof(UIDialogResult_Petit).ToString();
		
		// Unlike the other direct-prefab factories, which pass false, this call passes true as the
		// last argument.
		CommonExtensions.SetLayerChildren(self, AppUIManager.GetLayer(ui), true);
		self.GetComponent<AppTag>().Tag	= tagName;
		UIDialogResult_Petit component      = self.GetComponent<UIDialogResult_Petit>();
		// Setup receives the UI layer and tag after the root has been named, layered and tagged.
		component.Setup(ui, tagName);

		return component;
	}
	#endregion

	
	#region 探索報酬詳細
	/// <summary>
	/// 探索報酬詳細
	/// </summary>
	/// <param name="ui"></param>
	/// <param name="tagName"></param>
	/// <returns></returns>
	protected static UIDialogRewardStatus createDialogRewardStatus(App.UI ui, string tagName)
	{
		UIDialogRewardStatus uiDialog = null;
		// Large info dialog whose close button calls Out with no continuation, so there is no
		// completion callback.
		uiDialog = create<UIDialogRewardStatus>(
			UIDialog.Window.Large,
			UIDialog.Icon.Info,
			SysString.GetEvent(FixedStringAppStringEvent.ID.Ev_RewardStatus),//"報酬詳細",
			"Prefab/UI/Dialog/DialogContL_RewardStatus.prefab",
			UIDialog.Button.S_Mi,
			null,
			null,
			SysString.Close,
			(GameObject go) => {
				uiDialog.Out(null);
			},
			null,
			null,
			ui,
			tagName);

		return uiDialog;
	}
	#endregion

	#region ウインドウタイプ取得
	/// <summary>
	/// ウインドウタイプ取得
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	protected static string getWindowPath(UIDialog.Window type)
	{
		// Maps each window size to its base prefab; for example, Middle gives
		// "Prefab/UI/Dialog/DialogBase_M". A value with no case leaves the name empty, and
		// Path.Combine then returns just the folder prefix.
		string path = string.Empty;
		switch ( type ) {
			case UIDialog.Window.Large:
				path = "DialogBase_L";
				break;
			case UIDialog.Window.Middle:
				path = "DialogBase_M";
				break;
			case UIDialog.Window.Small:
				path = "DialogBase_S";
				break;
			case UIDialog.Window.Wide:
				path = "DialogBase_W";
				break;
			case UIDialog.Window.Error:
				path = "DialogBase_S_Error";
				break;
		}

		return Path.Combine(UI_DIALOG_PREFAB_PATH, path);
	}

	/// <summary>
	/// ボタンタイプ取得
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public static string GetButtonPath(UIDialog.Button type)
	{
		// Maps each button layout to its prefab name under the dialog folder; for example, S_Ne_Po
		// gives "Prefab/UI/Dialog/DialogBtnS_Ne_Po". A layout with no case returns the bare folder
		// prefix.
		string path = string.Empty;
		switch ( type ) {
			case UIDialog.Button.L_Mi:
				path = "DialogBtnL_Mi";
				break;
			case UIDialog.Button.L_Mi_Mi:
				path = "DialogBtnL_Mi_Mi";
				break;
			case UIDialog.Button.L_Mi_Po:
				path = "DialogBtnL_Mi_Po";
				break;
			case UIDialog.Button.L_Mi_Ne:
				path = "DialogBtnL_Mi_Ne";
				break;
			case UIDialog.Button.L_Ne_Po:
				path = "DialogBtnL_Ne_Po";
				break;
			case UIDialog.Button.L_Po:
				path = "DialogBtnL_Po";
				break;
			case UIDialog.Button.S_Mi:
				path = "DialogBtnS_Mi";
				break;
			case UIDialog.Button.S_Mi_Mi:
				path = "DialogBtnS_Mi_Mi";
				break;
			case UIDialog.Button.S_Mi_Mi_Mi:
				path = "DialogBtnS_Mi_Mi_Mi";
				break;
			case UIDialog.Button.S_Mi_Mi_Po:
				path = "DialogBtnS_Mi_Mi_Po";
				break;
			case UIDialog.Button.S_Mi_Ne:
				path = "DialogBtnS_Mi_Ne";
				break;
			case UIDialog.Button.S_Mi_Ne_Po:
				path = "DialogBtnS_Mi_Ne_Po";
				break;
			case UIDialog.Button.S_Mi_Po:
				path = "DialogBtnS_Mi_Po";
				break;
			case UIDialog.Button.S_Mi_Po_Po:
				path = "DialogBtnS_Mi_Po_Po";
				break;
			case UIDialog.Button.S_Ne_Po:
				path = "DialogBtnS_Ne_Po";
				break;
			case UIDialog.Button.S_Po:
				path = "DialogBtnS_Po";
				break;
		}

		return Path.Combine(UI_DIALOG_PREFAB_PATH, path);
	}

	/// <summary>
	/// タイトルバーウインドウのパス取得
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	protected static string getUITextPath(UIDialog.Window type)
	{
		// Maps a window size to its text content prefab. Error shares the Small text prefab, and
		// Wide borrows the Large one.
		string path = string.Empty;
		switch ( type ) {
		case UIDialog.Window.Large:
				path = "DialogContL_Text";
				break;
			case UIDialog.Window.Middle:
				path = "DialogContM_Text";
				break;
			case UIDialog.Window.Small:
				path = "DialogContS_Text";
				break;
			case UIDialog.Window.Wide:
				path = "DialogContL_Text";
				// Wide still returns the Large text path after App.Assert reports, through its
				// message, that no Wide text prefab exists.
				global::App.Assert(false, "DialogContW_Textは存在しません。");
				break;
			case UIDialog.Window.Error:
				path = "DialogContS_Text";
				break;
		}

		return Path.Combine(UI_DIALOG_PREFAB_PATH, path);
	}

	/// <summary>
	/// ベルトアイコンファイル名の取得
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public static string GetBeltIconName(UIDialog.Icon type)
	{
		// Returns the sprite name for a belt icon. Icon.None, or any value with no case, returns
		// an empty string.
		string iconName = string.Empty;
		switch ( type ) {
			case UIDialog.Icon.Caution:
				iconName = "Icon_Caution";
				break;
			case UIDialog.Icon.Edit:
				iconName = "Icon_Edit";
				break;
			case UIDialog.Icon.Info:
				iconName = "Icon_Info";
				break;
			case UIDialog.Icon.Reward:
				iconName = "Icon_Reward";
				break;
		}
		return iconName;
	}

	/// <summary>
	/// ボタンラベル取得
	/// </summary>
	/// <param name="label"></param>
	/// <returns></returns>
	public static string GetButtonLabel(UIDialog.ButtonLabel label)
	{
		// Looks up the label text from the common string category on every call, so changes made
		// by FixedStringManager are picked up. A label with no case returns an empty string.
		string buttonLabel = string.Empty;
		switch ( label ) {
			case UIDialog.ButtonLabel.Ok:
				buttonLabel = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 919 );//完了
				break;
			case UIDialog.ButtonLabel.Cancel:
				buttonLabel = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 920 );//'キャンセル'
				break;
			case UIDialog.ButtonLabel.Yes:
				buttonLabel = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 917 );//'はい'
				break;
			case UIDialog.ButtonLabel.No:
				buttonLabel = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 918 );//'いいえ'
				break;
			case UIDialog.ButtonLabel.Close:
				buttonLabel = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 );//'閉じる'
				break;
			case UIDialog.ButtonLabel.Use:
				buttonLabel = FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 922 );//'つかう'
				break;
		}
		return buttonLabel;
	}
	#endregion
}
