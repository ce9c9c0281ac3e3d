/*
 * Sample panel whose public methods mostly open one kind of dialog through UIDialogManager. Most
 * of them follow one pattern: the first call creates the dialog and keeps it in a field, and later
 * calls reopen that same instance with In. Several dialogs are hidden with SetActive(false) right
 * after they are created, so the first call only builds them and the second call shows them. Start
 * begins loading the Sample02 fixed-string category and yields each frame until it is loaded.
 */
using System.Collections;

using UnityEngine;

/// <summary>
/// UIダイアログTEST
/// </summary>
public class DialogBoxSample : MonoBehaviour
{
	/// <summary>
	/// UIダイアログ
	/// </summary>
	private UIDialog m_uiDialog;

	/// <summary>
	/// UIダイアログEnum
	/// </summary>
	private UIDialog m_uiDialogEnum;

	/// <summary>
	/// UIダイアログSimple
	/// </summary>
	private UIDialogSimple m_uiDialogSimple;

	/// <summary>
	/// UIダイアログスクロールビュー
	/// </summary>
	private UIDialog m_uiDialogScrollView;

	/// <summary>
	/// スクロールビュー
	/// </summary>
	private UIDialogScrollView scrollView;

	/// <summary>
	/// UIダイアログLP
	/// </summary>
	private UIDialogRecoverLP m_uiDialog_LP;

	/// <summary>
	/// UIダイアログリンクスキル
	/// </summary>
	private UIDialogLinkSkill m_uiDialog_linkSkill;

	/// <summary>
	/// 劇団員情報表示
	/// </summary>
	private UIDialogBelt m_belt;

	/// <summary>
	/// UIダイアログ比較
	/// </summary>
	private UIDialogCompareActor m_uiDialogCompare;

	/// <summary>
	/// UIダイアログ報酬
	/// </summary>
	private UIDialogReward m_uiDialogReward;

	/// <summary>
	/// UIダイアログ劇団員選択
	/// </summary>
	private UIDialogSelectActor m_uiDialogSelectAct;

	/// <summary>
	/// uiDialogSP
	/// </summary>
	private UIDialogRecoverSP m_uiDialogSP;

	/// <summary>
	/// uiDialogGetEXP
	/// </summary>
	private UIDialogGetEXP m_uiDialogGetEXP;

	/// <summary>
	/// birthDay
	/// </summary>
	private UIDialog m_birthDay;

	/// <summary>
	/// uiDialogSelectActArbeit
	/// </summary>
	private UIDialogSelectActorArbeit m_uiDialogSelectActArbeit;

	/// <summary>
	/// m_uiInputOne
	/// </summary>
	private UIDialogUIInput m_uiInputOne;

	// 1行入力の結果を保持する。
	private string str1 = string.Empty;

	// 複数行入力の結果を保持する。
	private string str2 = string.Empty;

	/// <summary>
	/// ラベル
	/// </summary>
	public UILabel label;

	/// <summary>
	/// UIInput
	/// </summary>
	private UIDialogUIInput m_uiInputMulti;

	/// <summary>
	/// uiDialogRankUp
	/// </summary>
	private UIDialogRankUp m_uiDialogRankUp;

	/// <summary>
	/// footer
	/// </summary>
	private CommonFooterManager m_footer;

	/// <summary>
	/// footerOpenFlag
	/// </summary>
	private bool footerState;

	/// <summary>
	/// コモンフッター
	/// </summary>
	private const string PathCommonFooter = "Prefab/UI/Footer/CommonFooter";

	/// <summary>
	/// Start
	/// </summary>
	/// <returns>コルーチン</returns>
	private IEnumerator Start()
	{
		PrideRia.FixedStringManager mgr = PrideRia.FixedStringManager.Instance;

		// ロードリストから除外したので、これは書いとかないといけない。
		mgr.LoadCategoryAsync(FixedStringAppCategory.ID.Sample02);

		// This yields one frame at a time and ends once IsLoaded reports the category;
		// CreateDialog_Enum and CreateSimpleDialog read string 49 of Sample02 and depend on this
		// having finished.
		while (!mgr.IsLoaded(FixedStringAppCategory.ID.Sample02))
		{
			yield return null;
		}
	}

	/// <summary>
	/// UIダイアログ作成
	/// </summary>
	public void CreateDialog()
	{
		// The field stays null until the first call, and the left button's handler closes the
		// dialog through this same field, so the field must stay set while the dialog is open.
		if (m_uiDialog == null)
		{
			m_uiDialog = UIDialogManager.Create(
                UIDialog.Window.Large,
                UIDialog.Icon.Reward,
                "タイトルテキスト",
                "Prefab/UI/CardIcon/CardIcon",
                UIDialog.Button.L_Ne_Po,
                "左のボタン",
                (GameObject go) => { m_uiDialog.Out(); },
                "右のボタン",
                (GameObject go) => { },
                App.UI.Front,
                "サンプルタグ");
		}
		else
		{
			// Later calls reopen the existing instance instead of building a second one.
			m_uiDialog.In((GameObject go) => { }, null);
		}
	}

	/// <summary>
	/// UIダイアログ作成(Enum)
	/// </summary>
	public void CreateDialog_Enum()
	{
		if (m_uiDialogEnum == null)
		{
			// ここから下の行のところで、単体NOでFixedStringAppCategoryを指定して固定文字列を呼び出しています。
			m_uiDialogEnum = UIDialogManager.Create(
				 UIDialog.Window.Middle,
	             UIDialog.Icon.Caution,
	             PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Sample02, 49),
	             "Prefab/UI/CardIcon/CardIcon",
	             UIDialog.Button.L_Ne_Po,
	             UIDialog.ButtonLabel.No,
	             (GameObject go) => { m_uiDialogEnum.Out(); },
	             UIDialog.ButtonLabel.Yes,
			     (GameObject go) => { },
	             App.UI.Front,
	             "サンプルタグ");
		}
		else
		{
			m_uiDialogEnum.In((GameObject obj) => { }, null);
		}
	}

	/// <summary>
	/// UISimpleダイアログ作成
	/// </summary>
	public void CreateSimpleDialog()
	{
		if (m_uiDialogSimple == null)
		{
			// 文字の挿入は下の行に↓
			m_uiDialogSimple = UIDialogManager.CreateSimple_Ok(
	             UIDialog.Icon.None,
	             PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Sample02, 49),
				"[000000]サンプルUIテキスト",
				 (GameObject obj) => { m_uiDialogSimple.Out(); },
	             App.UI.Front,
	             "サンプルタグ");
			// This replaces the body text passed to CreateSimple_Ok straight away, so the dialog
			// shows this string rather than the one given above.
			m_uiDialogSimple.Text = "[000000]テキストを簡単に更新出来る!";
		}
		else
		{
			m_uiDialogSimple.In((GameObject obj) => { }, null);
		}
	}

	/// <summary>
	/// UIダイアログ作成(スクロールビュー)
	/// </summary>
	public void CreateScrollViewDialog()
	{
		if (m_uiDialogScrollView == null)
		{
			m_uiDialogScrollView = UIDialogManager.Create(
	             UIDialog.Window.Wide,
	             UIDialog.Icon.Reward,
	             "ダイアログスクロールビューサンプル",
	             "Prefab/UI/Dialog/DialogContL_Scroll_V",
	             UIDialog.Button.L_Mi,
	             "中央のボタン",
				 (GameObject obj) => { },
	             App.UI.Front,
	             "サンプルタグ");
			// The scroll view component is taken from the dialog's content object and cached; both
			// the reopen branch and CreateDialogBox_useString2 use this cached component.
			scrollView = m_uiDialogScrollView.ui.GetComponent<UIDialogScrollView>();
			// The first call only builds the dialog hidden, and it appears on the next call.
			m_uiDialogScrollView.gameObject.SetActive(false);
		}
		else
		{
			// 0番目の要素から生成し直すためのコード。
			scrollView.scrollViewCamera.Refresh(true);
			m_uiDialogScrollView.In(
                (GameObject obj) =>
                {
                	// The view is refreshed again once the In transition calls back, on top of the
                	// refresh made just before opening.
                	scrollView.scrollViewCamera.Refresh(true);
                },
                null);
		}
	}

	/// <summary>
	/// 動的オブジェクト生成
	/// </summary>
	public void CreateDialogBox_useString2()
	{
		// Nothing happens until CreateScrollViewDialog has built the dialog, because scrollView is
		// only set there.
		if (m_uiDialogScrollView == null)
		{
			return;
		}

		// Each call appends ten more items under linkItem, and nothing here removes earlier ones,
		// so two calls give twenty.
		for (int i = 0; i < 10; ++i)
		{
			AppUIManager.CreateInstance(
				  "Prefab/UI/DigestUnitSel/DialogContL_LinkSkill_Item",
					scrollView.linkItem,
					string.Empty);
		}

		// Reposition()で要素数を反映
		scrollView.scrollViewCamera.Reposition();
	}

	// CreateLP
	// LP回復のダイアログを作成
	// 引数なし
	public void CreateLP()
	{
		if (m_uiDialog_LP == null)
		{
			// This uses the same create-hidden-then-show pattern: the first call builds the LP
			// dialog inactive, and later calls open it with In.
			m_uiDialog_LP = UIDialogManager.CreateRecoverLP(
				             () => { },
				             App.UI.Front,
				             "タグ:LP回復");

			m_uiDialog_LP.gameObject.SetActive(false);
		}
		else
		{
			m_uiDialog_LP.In(null);
		}
	}

	// CreateLinkSkill
	// リンクスキルのダイアログを作成
	// 引数なし
	public void CreateLinkSkill()
	{
		if (m_uiDialog_linkSkill == null)
		{
			m_uiDialog_linkSkill = UIDialogManager.CreateLinkSkill(
				           () => { },
					       App.UI.Front,
				           "タグ:リンクスキル");
		}
		else
		{
		}
	}

	/// <summary>
	/// 劇団員情報リッション表示Belt
	/// </summary>
	public void CreateBelt()
	{
		if (m_belt == null)
		{
			m_belt = UIDialogManager.CreateBelt(
					     App.UI.Front,
			             "タグ:Belt");
		}
		else
		{
			m_belt.In("", null);
		}
	}

	// CreateCompare
	// 劇団員比較のダイアログを作成
	// 引数なし
	public void CreateCompare()
	{
		if (m_uiDialogCompare == null)
		{
			// Both callbacks are empty, so choosing a card or closing does nothing here beyond
			// what the dialog does itself.
			m_uiDialogCompare = UIDialogManager.CreateCompareActor(
                (long selectCardId) => { },
	            () => { },
                App.UI.Front,
	            "タグ:劇団員選択");

			m_uiDialogCompare.gameObject.SetActive(false);
		}
		else
		{
			m_uiDialogCompare.In(null);
		}
	}

	// CreateReward
	// 報酬のダイアログを作成
	// 引数なし
	public void CreateReward()
	{
	}

	// CreateSelectAct
	// 劇団員選択のダイアログを作成
	// 引数なし
	public void CreateSelectAct()
	{
		if (m_uiDialogSelectAct == null)
		{
			m_uiDialogSelectAct = UIDialogManager.CreateSelectActor(
                (long selectCardId) => { },
	            () => { },
                App.UI.Front,
	            "タグ:劇団員選択");

			m_uiDialogSelectAct.gameObject.SetActive(false);
		}
		else
		{
		}
	}

	// CreateSP
	// SP回復のダイアログを作成
	// 引数なし
	public void CreateSP()
	{
		if (m_uiDialogSP == null)
		{
			m_uiDialogSP = UIDialogManager.CreateRecoverSP(
		            () => { },
		            App.UI.Front,
		            "タグ:SP回復");

			m_uiDialogSP.gameObject.SetActive(false);
		}
		else
		{
			m_uiDialogSP.In(null);
		}
	}

	// CreateEXP
	// EXP獲得のダイアログを作成
	// 引数なし
	public void CreateEXP()
	{
		if (m_uiDialogGetEXP == null)
		{
			m_uiDialogGetEXP = UIDialogManager.CreateGetEXP(
		            () => { },
		            App.UI.Front,
		            "タグ:EXP獲得");

			m_uiDialogGetEXP.gameObject.SetActive(false);
		}
		else
		{
			m_uiDialogGetEXP.In(null);
		}
	}

	// CreateSort
	// 誕生日入力のダイアログを作成
	// 引数なし
	public void CreateSort()
	{
		if (m_birthDay == null)
		{
			// This dialog is created on the Overlay layer with an empty tag, while the other
			// dialogs here use Front or Fore.
			m_birthDay = UIDialogManager.CreateBirthDay(
				(TutorialBirthdayMain.Birthday birthday) => { },
				App.UI.Overlay,
				string.Empty
			);
		}

		// This line runs on every call, so the birthday dialog also opens on the call that creates
		// it.
		m_birthDay.In(null);
	}

	/// <summary>
	/// CreateSelectActArbeit
	/// </summary>
	public void CreateSelectActArbeit()
	{
		if (m_uiDialogSelectActArbeit == null)
		{
			m_uiDialogSelectActArbeit = UIDialogManager.CreateSelectActorArbeit(
				(long selectCardId) => { },
				() => { },
				App.UI.Front,
				"タグ:劇団員選択");

			m_uiDialogSelectActArbeit.gameObject.SetActive(false);
		}
		else
		{
		}
	}

	/// <summary>
	/// UIInput 1Line
	/// </summary>
	public void CreateUIInputOneLine()
	{
		if (m_uiInputOne == null)
		{
			// The callback stores the latest entered text in str1, and reopening passes that value
			// back to In.
			m_uiInputOne = UIDialogManager.CreateInput_5words_Anything(
				(string str) =>
			{
				// 入力された文字列を保持する。
				str1 = str;
			},
				App.UI.Fore,
				"UIInput");

			m_uiInputOne.gameObject.SetActive(false);
		}
		else
		{
			m_uiInputOne.In(str1, null);
		}
	}

	/// <summary>
	/// UIInput Multi.Line
	/// </summary>
	public void CreateUIInputMultiLine()
	{
		if (m_uiInputMulti == null)
		{
			// This works like the one-line input but stores its text in str2.
			m_uiInputMulti = UIDialogManager.CreateInput_60words_Anything(
				(string str) =>
			{
				// 入力された文字列を保持する。
				str2 = str;
			},
				App.UI.Fore,
				"UIInput");

			m_uiInputMulti.gameObject.SetActive(false);
		}
		else
		{
			m_uiInputMulti.In(str2, null);
		}
	}

	/// <summary>
	/// UIDialogRankUp
	/// </summary>
	public void CreateUIDialogRankUp()
	{
	}

	/// <summary>
	/// コモンフッター
	/// </summary>
	public void InFooter()
	{
		// Successive calls cycle through create plus Init, then In, then Out, then In again.
		// footerState starts false and the creating call leaves it unchanged, so the second call
		// is the first one to run In.
		if (m_footer == null)
		{
			// The footer is instantiated under the footer layer with an empty tag string.
			GameObject go = AppUIManager.CreateInstance(
					PathCommonFooter,
					App.UI.Footer,
					string.Empty);
			m_footer = go.GetComponent<CommonFooterManager>();
			m_footer.Init();
		}
		else if (footerState == false)
		{
			m_footer.In();
			footerState = true;
		}
		else
		{
			m_footer.Out();
			footerState = false;
		}
	}
}
