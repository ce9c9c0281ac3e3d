/// <summary>
/// Filters the History dictionary through HistoryIdList and offers only the kind choice, so
/// TermName is empty. createDialog builds a middle-size dialog with one grid of seven buttons,
/// Btn01 to Btn07 mapping to All, Diamond, Card, FriendPoint, Coin, Item and Other. It enables and
/// labels each button, makes each click light its own button, and hides the dialog. Each time
/// inDialog opens, it lights the button for m_kind, which needs SetFilter to have run. On OK, the
/// first enabled button from Btn02 upward sets the kind, defaulting to All. After the dialog
/// closes, the ChangeEvent callback, if set, receives Term.Type.All and that kind; Cancel only
/// closes.
/// </summary>
public class PresentMainFilterHistory : PresentMainFilterBase
{

	#region
	private System.Action<Term.Type,Kind.Type> m_change;
	#endregion

	#region
	public PresentMainFilterHistory() : base()
	{
	}
	#endregion

	#region
	public override void Change(PresentData data_,Term.Type term_,Kind.Type kind_)
	{
		this.Change(data_.History,data_.HistoryIdList,term_,kind_);
	}
	public override void Execute(PresentData data_)
	{
		this.Execute(data_.History,data_.HistoryIdList);
	}
	#endregion
	#region
	public override string TermName
	{
		get
		{
			return string.Empty;
		}
	}
	#endregion
	#region
	public void ChangeEvent(System.Action<Term.Type,Kind.Type> event_)
	{
		m_change = event_;
	}
	#endregion
	#region
	protected override void inDialog(System.Action ok_ = null)
	{
		var mediator = m_dialog.ui.GetComponent<UIDialogPresentHistoryFilterBtnItem>();
		Kind.Type kind = m_kind.Current;

		switch (kind)
		{
			case Kind.Type.All:			mediator.gridFilter.Btn01On(); break;
			case Kind.Type.Diamond:		mediator.gridFilter.Btn02On(); break;
			case Kind.Type.Card:		mediator.gridFilter.Btn03On(); break;
			case Kind.Type.FriendPoint:	mediator.gridFilter.Btn04On(); break;
			case Kind.Type.Coin:	 	mediator.gridFilter.Btn05On(); break;
			case Kind.Type. Item:		mediator.gridFilter.Btn06On(); break;
			case Kind.Type.Other:		mediator.gridFilter.Btn07On(); break;
		}
		m_dialog.In((obj_) =>
		{
			if (ok_ != null)
			{
				ok_();
			}
		}
		);
	}
	#endregion
	#region
	protected override void createDialog()
	{
		m_dialog = UIDialogManager.Create(UIDialog.Window.Middle,
										  UIDialog.Icon.None,
										  PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1599),	//"絞込み"
										  "Prefab/UI/Present/DialogContM_PresentFilter",
										  UIDialog.Button.L_Ne_Po,
										  SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Cancel),
										  (go) =>	// 左ボタン
										  {
											  m_dialog.Out((go2) =>
											  {
											  }
											  );
										  },
											SysString.GetCommon(FixedStringAppStringCmn.ID.Btn_Ok),
										  (go) =>	// 右ボタン
										  {
											  Kind.Type kind = Kind.Type.All;
											  var mediator = m_dialog.ui.GetComponent<UIDialogPresentHistoryFilterBtnItem>();
											  if (mediator.IsEnableBtn02())
											  {
												  kind = Kind.Type.Diamond;
											  }
											  else if (mediator.IsEnableBtn03())
											  {
												  kind = Kind.Type.Card;
											  }
											  else if (mediator.IsEnableBtn04())
											  {
												  kind = Kind.Type.FriendPoint;
											  }
											  else if (mediator.IsEnableBtn05())
											  {
												  kind = Kind.Type.Coin;
											  }
											  else if (mediator.IsEnableBtn06())
											  {
												  kind = Kind.Type.Item;
											  }
											  else if (mediator.IsEnableBtn07())
											  {
												  kind = Kind.Type.Other;
											  }
											  m_dialog.Out((go2) =>
											  {
												  if (m_change != null)
												  {
													  m_change(Term.Type.All,kind);
												  }
											  }
											  );
										  },
										  App.UI.Front,
										  "Present");

		var script = m_dialog.ui.GetComponent<UIDialogPresentHistoryFilterBtnItem>();

		script.filterLabel.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1507);//"種別";

		script.Btn01Enable(true);
		script.Btn02Enable(true);
		script.Btn03Enable(true);
		script.Btn04Enable(true);
		script.Btn05Enable(true);
		script.Btn06Enable(true);
		script.Btn07Enable(true);
		script.Btn01Text(Kind.GetString(Kind.Type.All));
		script.Btn02Text(Kind.GetString(Kind.Type.Diamond));
		script.Btn03Text(Kind.GetString(Kind.Type.Card));
		script.Btn04Text(Kind.GetString(Kind.Type.FriendPoint));
		script.Btn05Text(Kind.GetString(Kind.Type.Coin));
		script.Btn06Text(Kind.GetString(Kind.Type.Item));
		script.Btn07Text(Kind.GetString(Kind.Type.Other));
		script.Btn01EventListener().onClick += (go) => { script.gridFilter.Btn01On(); };
		script.Btn02EventListener().onClick += (go) => { script.gridFilter.Btn02On(); };
		script.Btn03EventListener().onClick += (go) => { script.gridFilter.Btn03On(); };
		script.Btn04EventListener().onClick += (go) => { script.gridFilter.Btn04On(); };
		script.Btn05EventListener().onClick += (go) => { script.gridFilter.Btn05On(); };
		script.Btn06EventListener().onClick += (go) => { script.gridFilter.Btn06On(); };
		script.Btn07EventListener().onClick += (go) => { script.gridFilter.Btn07On(); };
		m_dialog.gameObject.SetActive(false);
	}
	#endregion
}
