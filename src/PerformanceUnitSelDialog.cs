// キャスト・あらすじのダイアログに渡すデータ生成必要なのでスクリプトで管理
using System;
using System.Collections.Generic;
using UnityEngine;
using PrideRia;

/// <summary>
/// Base for dialogs that are created lazily: the first In creates the UIDialog, hides it, then runs
/// InitPrev and Init once, while Set runs before every display. Later calls reuse the same dialog
/// object.
/// </summary>
public abstract class PerformanceUnitSelDialogBase
{
	/// <summary>
	/// Stays null until the first In, and Out does nothing while it is null.
	/// </summary>
	protected UIDialog m_dialog;

	protected abstract UIDialog Create(GameObjectDelegate finish_);
	protected abstract void Set(UIDialog dialog);
	protected abstract void Init(UIDialog dialog);

	protected virtual void InitPrev() { }

	private System.Action m_inDel;		// 表示し終わったら
	/// <summary>
	/// Stores the callback that runs after the dialog closes through the callback given to Create;
	/// calling it with no argument clears it. Returns this so calls can be chained.
	/// </summary>
	public PerformanceUnitSelDialogBase FinishDel(System.Action del_ = null)
	{
		m_finishDel = del_;
		return this;
	}
	private System.Action m_finishDel;	// ダイアログ消してから
	/// <summary>
	/// Stores the callback that runs when each In display completes; calling it with no argument
	/// clears it.
	/// </summary>
	public virtual PerformanceUnitSelDialogBase InDel(System.Action del_ = null)
	{
		m_inDel = del_;
		return this;
	}
	

	public void In()
	{
		if (m_dialog == null)
		{
			// ダイアログの作成
			m_dialog = Create((obj) =>
				{
					m_dialog.Out((obj_) =>
					{
						if (m_finishDel != null)
						{
							m_finishDel();
						}
					});
				});
			// The new dialog is hidden here so that InitPrev, Init and Set run before m_dialog.In
			// shows it.
			m_dialog.gameObject.SetActive(false);
			// 前回のデータで初期化
			InitPrev();
			// 作成時のみ
			Init(m_dialog);
		}
		// 表示ごとに
		Set(m_dialog);

		// 表示
		m_dialog.In((obj) =>
		{
			if (m_inDel != null)
			{
				m_inDel();
			}
		});
	}

	/// <summary>
	/// finish_ is not called when no dialog has been created yet.
	/// </summary>
	public void Out(System.Action finish_ = null)
	{
		if (m_dialog != null)
		{
			m_dialog.Out((obj_) =>
				{
					if (finish_ != null)
					{
						finish_();
					}
				});
		}
	}
}

// スクロールビューが必要な時の継承用クラス
public abstract class PerformanceUnitSelDialogBaseScrollView : PerformanceUnitSelDialogBase
{
	/// <summary>
	/// Filled by the subclass Init, and refreshed by the wrapper that InDel builds.
	/// </summary>
	protected UIDialogScrollView m_scrollView;

	private System.Action m_del;

	/// <summary>
	/// Wraps del_ so the scroll view camera refreshes before del_ runs. The wrapper is kept in
	/// m_del so that InitPrev can tell whether one was already installed.
	/// </summary>
	public override PerformanceUnitSelDialogBase InDel(System.Action del_ = null)
	{
		m_del = () =>
		{
			// endでリポジション
			m_scrollView.scrollViewCamera.Refresh(true);
			if (del_ != null)
			{
				del_();
			}
		};

		base.InDel(m_del);
		return this;
	}

	/// <summary>
	/// Runs once, at creation: if InDel was never called, it installs a refresh-only wrapper so the
	/// scroll view still refreshes after each display.
	/// </summary>
	protected override void InitPrev()
	{
		if (m_del == null)
			InDel();
	}
}

/// <summary>
/// メンバー選択ダイアログ
/// </summary>
public class PerformanceUnitSelDialogMember
{
	/// <summary>
	/// Created on the first In and reused after that; each In refreshes the scroll view and then
	/// passes the boost card list for the given event boost id.
	/// </summary>
	private UIDialogSelectActorPerformance m_dialog;
	private UIDialogScrollView m_scrollView;

	/// <summary>
	/// Must be assigned before a card is clicked, because the click lambda calls it directly with
	/// the card id.
	/// </summary>
	public Action<int> ClickEvent;	// インスタンスに追加してください

	public void In(int eventBoostId_)
	{
		if (m_dialog == null)
		{
			create();
		}

		m_scrollView.scrollViewCamera.Refresh(true);

		m_dialog.In(SysMaster.GetBoostCardObjectList(eventBoostId_));
	}

	/// <summary>
	/// Destroys any existing dialog before building a new one; the new dialog starts hidden, and
	/// its scroll view is cached for In.
	/// </summary>
	private void create()
	{
		if (m_dialog != null)
		{
			GameObject.Destroy(m_dialog.gameObject);
			m_dialog = null;
		}

		m_dialog = UIDialogManager.CreateSelectActorPerformance(
			cardId_ =>
			{
				ClickEvent(cardId_);
			}, () => {},
			App.UI.Front, AppScenePerformanceUnitSel.TagName);
		m_scrollView = m_dialog.ui.GetComponent<UIDialogScrollView>();
		m_dialog.gameObject.SetActive(false);
	}
}

/// <summary>
/// キャストダイアログ
/// </summary>
public class PerformanceUnitSelDialogCast : PerformanceUnitSelDialogBaseScrollView
{
	private string m_title;
	private string m_btnName;
	private GameObject m_itemPrefab;
	private List<PerformanceUnitSelManager.CastScrollViewItemData> m_itemDataList;

	/// <summary>
	/// Stores the title, button label, item prefab and rows. Create and Init read these only on the
	/// first In, so calling Set after that does not change a dialog that already exists.
	/// </summary>
	public PerformanceUnitSelDialogCast Set(
		string title_,
		string btnName_,
		GameObject itemPrefab_,
		List<PerformanceUnitSelManager.CastScrollViewItemData> itemDataList_)
	{
		m_title = title_;
		m_btnName = btnName_;
		m_itemPrefab = itemPrefab_;
		m_itemDataList = itemDataList_;
		return this;
	}

	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.Info, m_title, "Prefab/UI/Dialog/DialogContL_Scroll_V", UIDialog.Button.S_Po, m_btnName,
			finish_, App.UI.Front, AppScenePerformanceUnitSel.TagName);
	}

	//　初期化
	protected override void Init(UIDialog dialog_)
	{
		// ビューを取得
		m_scrollView = dialog_.ui.GetComponent<UIDialogScrollView>();

		GameObject scrollViewItem = m_scrollView.linkItem;
		scrollViewItem.SetLayerChildren(LayerMask.NameToLayer("MainScrollView"));
		// データ作成
		if (m_itemDataList == null)
		{
			return;
		}

		// Adds one item under the scroll view's link item for each row; an empty list adds none.
		for (int i = 0, iLen = m_itemDataList.Count; i < iLen; i++)
		{
			GameObject add = NGUITools.AddChild(scrollViewItem, m_itemPrefab);
			DialogCastItemMain dialogCastItemMain = add.GetComponent<DialogCastItemMain>();

			//名前に\rまたは\nが混じっていたとき消します。
			dialogCastItemMain.nameUILabel.text = m_itemDataList[i].title.Replace("\r", string.Empty).Replace("\n", string.Empty);
			dialogCastItemMain.textUILabel.text = m_itemDataList[i].body;
		}

		// ビューをかたす
		m_scrollView.scrollViewCamera.Reposition();
		m_scrollView.scrollViewCamera.Refresh(true);
	}

	//　生成毎
	protected override void Set(UIDialog dialog)
	{
		// Repositions on every display so the list layout is recomputed each time the dialog
		// opens.
		m_scrollView.scrollViewCamera.Reposition();
	}
}

/// <summary>
/// Init expects this component on the cast item prefab and fills nameUILabel with the row title and
/// textUILabel with the row body.
/// </summary>
public class DialogCastItemMain : MonoBehaviour
{
	public UILabel nameUILabel;

	public UILabel textUILabel;
}

/// <summary>
/// あらすじダイアログ
/// </summary>
public class PerformanceUnitSelDialogSynopsis : PerformanceUnitSelDialogBaseScrollView
{
	private string m_title;
	private string m_btnName;
	private GameObject m_itemPrefab;
	private List<PerformanceUnitSelManager.SynopsisScrollViewItemData> m_itemDataList;

	/// <summary>
	/// Follows the same flow as the cast dialog, except that Init writes the titles as given,
	/// without removing line breaks.
	/// </summary>
	public PerformanceUnitSelDialogSynopsis Set(
		string title_, 
		string btnName_,
		GameObject itemPrefab_,
		List<PerformanceUnitSelManager.SynopsisScrollViewItemData> itemDataList_)
	{
		m_title = title_;
		m_btnName = btnName_;
		m_itemPrefab = itemPrefab_;
		m_itemDataList = itemDataList_;
		return this;
	}

	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.Create(UIDialog.Window.Large, UIDialog.Icon.Info, m_title, "Prefab/UI/Dialog/DialogContL_Scroll_V", UIDialog.Button.S_Po, m_btnName,
			finish_, App.UI.Front, AppScenePerformanceUnitSel.TagName);
	}

	//　初期化
	protected override void Init(UIDialog dialog_)
	{
		// ビューを取得
		m_scrollView = dialog_.ui.GetComponent<UIDialogScrollView>();

		GameObject scrollViewItem = m_scrollView.linkItem;
		scrollViewItem.SetLayerChildren(LayerMask.NameToLayer("MainScrollView"));
		// データ作成
		if (m_itemDataList == null)
		{
			return;
		}

		for (int i = 0, iLen = m_itemDataList.Count; i < iLen; i++)
		{
			GameObject add = NGUITools.AddChild(scrollViewItem, m_itemPrefab);
			DialogSynopsisItemMain dialogSynopsisItemMain = add.GetComponent<DialogSynopsisItemMain>();

			// データ入れる
			dialogSynopsisItemMain.titleUILabel.text = m_itemDataList[i].title;
			dialogSynopsisItemMain.textUILabel.text = m_itemDataList[i].body;
		}

		// ビューをかたす
		m_scrollView.scrollViewCamera.Reposition();
		m_scrollView.scrollViewCamera.Refresh(true);
	}

	//　生成毎
	protected override void Set(UIDialog dialog)
	{
		m_scrollView.scrollViewCamera.Reposition();
	}
}

/// <summary>
/// Init expects this component on the synopsis item prefab and fills titleUILabel with the row
/// title and textUILabel with the row body.
/// </summary>
public class DialogSynopsisItemMain : MonoBehaviour
{
	public UILabel titleUILabel;

	public UILabel textUILabel;
}

/// <summary>
/// 固有セリフダイアログ（プレイしてほしい）
/// </summary>
public class PerformanceUnitSelDialogOriCast : PerformanceUnitSelDialogBase
{
	/// <summary>
	/// Builds a small info dialog with a close button; its title and body come from fixed strings,
	/// and Init fills the body once.
	/// </summary>
	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Info, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 3874),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.L_Mi, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			finish_, App.UI.Front, AppScenePerformanceUnitSel.TagName);
	}

	protected override void Init(UIDialog dialog_)
	{
		UIDialogText dialogText = dialog_.ui.GetComponent<UIDialogText>();
		dialogText.label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 7035);
	}

	protected override void Set(UIDialog dialog)
	{
		// ここだけ変更が無い
	}
}

/// <summary>
/// 固有セリフダイアログ（プレイしてほしくい）
/// </summary>
public class PerformanceUnitSelDialogOriCastNot : PerformanceUnitSelDialogBase
{
	/// <summary>
	/// Same as the info dialog above, but with a caution icon and its own fixed strings.
	/// </summary>
	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.Create(UIDialog.Window.Small, UIDialog.Icon.Caution, PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 7036),
			"Prefab/UI/Dialog/DialogContS_Text", UIDialog.Button.L_Mi, SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Close),
			finish_, App.UI.Front, AppScenePerformanceUnitSel.TagName);
	}

	protected override void Init(UIDialog dialog_)
	{
		UIDialogText dialogText = dialog_.ui.GetComponent<UIDialogText>();
		dialogText.label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.ShowUnitSel, 7037);
	}

	protected override void Set(UIDialog dialog)
	{
		// ここだけ変更が無い
	}
}

/// <summary>
/// 報酬表示ダイアログ
/// </summary>
public class PerformanceUnitSelDialogReward : PerformanceUnitSelDialogBase
{
	/// <summary>
	/// Set stores these values, but Create reads them only when the dialog is first created.
	/// </summary>
	private string m_title;
	private int m_itemType;
	private int? m_optionId;
	private int m_itemNum;
	private System.Action m_finishAct;

	public PerformanceUnitSelDialogReward Set(
		string title_,
		int itemType_,
		int? optionId_,
		int itemNum_)
	{

		m_title = title_;
		m_itemType = itemType_;
		m_optionId = optionId_;
		m_itemNum = itemNum_;
		return this;
	}

	/// <summary>
	/// Passed to CreateReward as its finish action; Create does not use the base finish_ callback,
	/// so a FinishDel callback is not used by this dialog.
	/// </summary>
	public PerformanceUnitSelDialogReward FinishAct(System.Action act_)
	{
		m_finishAct = act_;
		return this;
	}

	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.CreateReward(m_title, m_itemType, m_itemNum, m_optionId, m_finishAct, App.UI.Front, AppScenePerformanceUnitSel.TagName);
	}

	//　初期化
	protected override void Init(UIDialog dialog_)
	{

	}

	//　生成毎
	protected override void Set(UIDialog dialog)
	{
		
	}
}

/// <summary>
/// 公演開始確認ダイアログ（No・Yes）
/// </summary>
public class PerformanceUnitSelDialogStart : PerformanceUnitSelDialogBase
{
	private string m_title;
	private string m_text;
	/// <summary>
	/// Built by StartDel and read by Create, so StartDel must be called before the first In.
	/// </summary>
	private GameObjectDelegate m_startDel;   // Yesの処理

	public PerformanceUnitSelDialogStart Set(string title_, string text_)
	{
		m_title = title_;
		m_text = text_;
		return this;
	}

	// Yesを押したときの処理、終わったら閉じます
	public PerformanceUnitSelDialogStart StartDel(Action<Action<System.Action>> del_)
	{
		// Hands del_ a closer action: calling it plays the out animation and then runs the action
		// passed to it, so the caller decides when the dialog closes.
		m_startDel = (obj1) =>
			{
				del_((out_) =>
					{
						m_dialog.Out((obj2) =>
							{
								out_();
							});
					});
			};
		return this;
	}

	protected override UIDialog Create(GameObjectDelegate finish_)
	{
		return UIDialogManager.CreateSimple_NoYes(UIDialog.Icon.Caution, m_title, m_text, finish_, m_startDel, App.UI.Front, AppScenePerformanceUnitSel.TagName);
	}

	//　初期化
	protected override void Init(UIDialog dialog_)
	{

	}

	//　生成毎
	protected override void Set(UIDialog dialog)
	{

	}
}
