/// <summary>
/// Filters the Box dictionary through BoxIdList and shows a large dialog with two button grids:
/// gridFilter1 for the three Term values and gridFilter2 for the seven Kind values, in enum order
/// from Btn01 onward. createDialog labels every button from the Term and Kind strings, makes each
/// click light its own button, and hides the dialog. Each time inDialog opens, it lights the
/// buttons for m_term and m_kind, so SetFilter must have run first. On OK, the first lit button
/// from Btn02 upward decides each value, defaulting to All. The dialog then closes and passes both
/// values to the ChangeEvent callback without altering m_term or m_kind itself. Cancel only closes
/// the dialog.
/// </summary>
public class PresentMainFilterBox : PresentMainFilterBase
{

	#region
	private System.Action<Term.Type,Kind.Type> m_change;
	#endregion

	#region
	public PresentMainFilterBox() : base()
	{
	}
	#endregion

	#region
	public void ChangeEvent(System.Action<Term.Type,Kind.Type> event_)
	{
		m_change = event_;
	}
	#endregion
	#region
	public override void Change(PresentData data_,Term.Type term_,Kind.Type kind_)
	{
		this.Change(data_.Box,data_.BoxIdList,term_,kind_);
	}
	public override void Execute(PresentData data_)
	{
		this.Execute(data_.Box,data_.BoxIdList);
	}
	#endregion
	#region
	protected override void inDialog(System.Action ok_ = null)
	{
		var mediator = m_dialog.ui.GetComponent<UIDialogPresentListFilterBtnItem>();
		Term.Type term = m_term.Current;
		Kind.Type kind = m_kind.Current;
		switch (term)
		{
			case Term.Type.All:	 		mediator.gridFilter1.Btn01On(); break;
			case Term.Type.Limit:	 	mediator.gridFilter1.Btn02On(); break;
			case Term.Type.Infinite:	mediator.gridFilter1.Btn03On(); break;
		}
		switch (kind)
		{
			case Kind.Type.All:			mediator.gridFilter2.Btn01On(); break;
			case Kind.Type.Diamond:		mediator.gridFilter2.Btn02On(); break;
			case Kind.Type.Card:		mediator.gridFilter2.Btn03On(); break;
			case Kind.Type.FriendPoint:	mediator.gridFilter2.Btn04On(); break;
			case Kind.Type.Coin:	 	mediator.gridFilter2.Btn05On(); break;
			case Kind.Type. Item:		mediator.gridFilter2.Btn06On(); break;
			case Kind.Type.Other:		mediator.gridFilter2.Btn07On(); break;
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
		m_dialog = UIDialogManager.Create(UIDialog.Window.Large,
										  UIDialog.Icon.None,
										  PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1599),	//"絞込み"
										  "Prefab/UI/Present/DialogContL_PresentFilter",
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
											  Term.Type term = Term.Type.All;
											  Kind.Type kind = Kind.Type.All;
											  var mediator = m_dialog.ui.GetComponent<UIDialogPresentListFilterBtnItem>();
											  if (mediator.gridFilter1.IsEnableBtn02())
											  {
												  term = Term.Type.Limit;
											  }
											  else if (mediator.gridFilter1.IsEnableBtn03())
											  {
												  term = Term.Type.Infinite;
											  }
											  if (mediator.gridFilter2.IsEnableBtn02())
											  {
												  kind = Kind.Type.Diamond;
											  }
											  else if (mediator.gridFilter2.IsEnableBtn03())
											  {
												  kind = Kind.Type.Card;
											  }
											  else if (mediator.gridFilter2.IsEnableBtn04())
											  {
												  kind = Kind.Type.FriendPoint;
											  }
											  else if (mediator.gridFilter2.IsEnableBtn05())
											  {
												  kind = Kind.Type.Coin;
											  }
											  else if (mediator.gridFilter2.IsEnableBtn06())
											  {
												  kind = Kind.Type.Item;
											  }
											  else if (mediator.gridFilter2.IsEnableBtn07())
											  {
												  kind = Kind.Type.Other;
											  }
											  m_dialog.Out((go2) =>
											  {
												  m_change(term,kind);
											  }
											  );
										  },
										  App.UI.Front,
										  "Present");

		var script = m_dialog.ui.GetComponent<UIDialogPresentListFilterBtnItem>();

		script.filter1Label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1600);//"優先度";
		script.filter2Label.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1507);//"種別";

		script.gridFilter1.EnableAll();
		script.gridFilter2.EnableAll();
		script.gridFilter1.Btn01Text(Term.GetString(Term.Type.All));
		script.gridFilter1.Btn02Text(Term.GetString(Term.Type.Limit));
		script.gridFilter1.Btn03Text(Term.GetString(Term.Type.Infinite));
		script.gridFilter2.Btn01Text(Kind.GetString(Kind.Type.All));
		script.gridFilter2.Btn02Text(Kind.GetString(Kind.Type.Diamond));
		script.gridFilter2.Btn03Text(Kind.GetString(Kind.Type.Card));
		script.gridFilter2.Btn04Text(Kind.GetString(Kind.Type.FriendPoint));
		script.gridFilter2.Btn05Text(Kind.GetString(Kind.Type.Coin));
		script.gridFilter2.Btn06Text(Kind.GetString(Kind.Type.Item));
		script.gridFilter2.Btn07Text(Kind.GetString(Kind.Type.Other));
		script.gridFilter1.Btn01EventListener().onClick += (go) => { script.gridFilter1.Btn01On(); };
		script.gridFilter1.Btn02EventListener().onClick += (go) => { script.gridFilter1.Btn02On(); };
		script.gridFilter1.Btn03EventListener().onClick += (go) => { script.gridFilter1.Btn03On(); };
		script.gridFilter2.Btn01EventListener().onClick += (go) => { script.gridFilter2.Btn01On(); };
		script.gridFilter2.Btn02EventListener().onClick += (go) => { script.gridFilter2.Btn02On(); };
		script.gridFilter2.Btn03EventListener().onClick += (go) => { script.gridFilter2.Btn03On(); };
		script.gridFilter2.Btn04EventListener().onClick += (go) => { script.gridFilter2.Btn04On(); };
		script.gridFilter2.Btn05EventListener().onClick += (go) => { script.gridFilter2.Btn05On(); };
		script.gridFilter2.Btn06EventListener().onClick += (go) => { script.gridFilter2.Btn06On(); };
		script.gridFilter2.Btn07EventListener().onClick += (go) => { script.gridFilter2.Btn07On(); };
		m_dialog.gameObject.SetActive(false);
	}
	#endregion
}
