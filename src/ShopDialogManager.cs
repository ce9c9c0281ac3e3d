/*
 * Singleton that opens the shop's dialogs and keeps each dialog after it is first created, so
 * later calls only refresh its contents and play In. The card-case extension runs as a chain.
 * InExtendConfirm shows the setup dialog, and its OK button calls requestShopCardmax, which either
 * opens InLackJewel or sends the Cardmax request. On success, response refreshes the static menu,
 * closes the confirm dialog and opens InExtendResult, whose close button ends by invoking
 * SetLimit. InExtendResult reads labels from m_extendConfirm, so InExtendConfirm must have created
 * that component first.
 */
using System;
using UnityEngine;

public class ShopDialogManager : MonoSingleton<ShopDialogManager>
{
	/// <summary>
	/// Diamond count needed for an extension; requestShopCardmax checks against the same value, 5.
	/// </summary>
	public const int DiamondConsumption = 5;

	private const string PathWebView = "Prefab/UI/Dialog/DialogContW_WebView";

	/// <summary>
	/// Optional callback run after the extension result dialog finishes closing; it is skipped when
	/// null.
	/// </summary>
	public Action SetLimit;

	private UIDialogBuy m_uiDialogBuyJewel;

	private UIDialogConfirmJewel m_uiDialogConfirmJewel;

	private UIDialog m_uiDialogExtendConfirm;

	private UIDialog m_uiDialogExtendResult;

	private UIDialog m_uiDialogBopJewel;

	private UIDialogSimple m_uiDialogSimple;

	private UIDialogSimple m_uiDialogLackJewel;

	private UIDialogRecoverLP m_uiDialogLP;

	private UIDialogRecoverSP m_uiDialogSP;

	private ShopExtendConfirm m_extendConfirm;

	private ShopExtendResult m_extendResult;

	public void InBuyJewel()
	{
		if (this.m_uiDialogBuyJewel == null)
		{
			this.m_uiDialogBuyJewel = UIDialogManager.CreateBuy(delegate
			{
			}, App.UI.Front, "Shop");
		}
		this.m_uiDialogBuyJewel.In(null, null);
	}

	public void InConfirmJewel()
	{
		if (this.m_uiDialogConfirmJewel == null)
		{
			this.m_uiDialogConfirmJewel = UIDialogManager.CreateConfirmJewel(App.UI.Front, "Shop", null);
		}
		// Refresh runs on every opening, so the contents are rebuilt each time and not only when
		// the dialog is created.
		this.m_uiDialogConfirmJewel.Refresh();
		this.m_uiDialogConfirmJewel.In(null, null);
	}

	public void InRecoverLP()
	{
		if (this.m_uiDialogLP == null)
		{
			this.m_uiDialogLP = UIDialogManager.CreateRecoverLP(delegate
			{
			}, App.UI.Front, "Shop");
		}
		this.m_uiDialogLP.In(null, null);
	}

	public void InRecoverSP()
	{
		if (this.m_uiDialogSP == null)
		{
			this.m_uiDialogSP = UIDialogManager.CreateRecoverSP(delegate
			{
			}, App.UI.Front, "Shop");
		}
		this.m_uiDialogSP.In(null, null);
	}

	public void InExtendConfirm()
	{
		if (this.m_uiDialogExtendConfirm == null)
		{
			this.m_uiDialogExtendConfirm = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Info, SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Title10), StringUtil.GetPathWithoutExtension("Prefab/UI/Shop/DialogContM_ExtendCaseSetup.prefab"), UIDialog.Button.S_Ne_Po, UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Cancel), delegate(GameObject obj)
			{
				this.m_uiDialogExtendConfirm.Out(null, null);
			}, UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Ok), delegate(GameObject obj)
			{
				this.requestShopCardmax();
			}, App.UI.Front, "Shop");
			// Init runs only when the dialog is created, and ResetAll runs on every opening so
			// each opening starts from the reset state.
			this.m_extendConfirm = this.m_uiDialogExtendConfirm.ui.GetComponent<ShopExtendConfirm>();
			this.m_extendConfirm.Init();
		}
		this.m_extendConfirm.ResetAll();
		this.m_uiDialogExtendConfirm.In(null, null);
	}

	public void InExtendResult()
	{
		if (this.m_uiDialogExtendResult == null)
		{
			this.m_uiDialogExtendResult = UIDialogManager.Create(UIDialog.Window.Middle, UIDialog.Icon.Info, SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Title11), StringUtil.GetPathWithoutExtension("Prefab/UI/Shop/DialogContM_ExtendCase.prefab"), UIDialog.Button.S_Mi, UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Close), delegate(GameObject obj)
			{
				// SetLimit runs from Out's completion callback, after the result dialog has
				// closed.
				this.m_uiDialogExtendResult.Out(delegate(GameObject go)
				{
					if (this.SetLimit != null)
					{
						this.SetLimit();
					}
				}, null);
			}, App.UI.Fore, "Shop");
			this.m_extendResult = this.m_uiDialogExtendResult.ui.GetComponent<ShopExtendResult>();
		}
		// Copies the extension and diamond labels from the confirm dialog's component.
		this.m_extendResult.Init(this.m_extendConfirm.ExtendLabel, this.m_extendConfirm.DiamondLabel);
		this.m_uiDialogExtendResult.In(null, null);
	}

	public void InExtendMax()
	{
		// Reuses the shared simple dialog with the extension-limit texts and no finish callback.
		this.InSimpleMi(SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Title12), SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Text14), null);
	}

	public void InLackJewel()
	{
		if (this.m_uiDialogLackJewel == null)
		{
			this.m_uiDialogLackJewel = UIDialogManager.CreateSimple_Ne_Po(UIDialog.Icon.Caution, SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Title05), SysString.GetDialog(FixedStringAppStringDialog.ID.Di_Dialog_Recov_Text08), SysString.No, delegate(GameObject obj)
			{
				this.m_uiDialogLackJewel.Out(null, null);
			}, SysString.Yes, delegate(GameObject obj)
			{
				// The buy dialog opens only after this dialog's Out completes, so the two are not
				// shown at once.
				this.m_uiDialogLackJewel.Out(delegate(GameObject go)
				{
					this.InBuyJewel();
				}, null);
			}, App.UI.Fore, "Shop");
		}
		this.m_uiDialogLackJewel.In(null, null);
	}

	public void InBopJewel()
	{
		ShopBopJewel shopBopJewel = null;
		if (this.m_uiDialogBopJewel == null)
		{
			this.m_uiDialogBopJewel = UIDialogManager.Create(UIDialog.Window.Wide, UIDialog.Icon.Info, SysString.GetShop(FixedStringAppStringShop.ID.Sp_Dialog_Title13), StringUtil.GetPathWithoutExtension("Prefab/UI/Shop/DialogContL_JewelBop_Scroll.prefab"), UIDialog.Button.S_Mi, UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Close), delegate(GameObject obj)
			{
				this.m_uiDialogBopJewel.Out(null, null);
			}, App.UI.Front, "Shop");
			shopBopJewel = this.m_uiDialogBopJewel.ui.GetComponent<ShopBopJewel>();
			shopBopJewel.Init();
		}
		// The component is fetched again on every call, so Reset runs whether or not the dialog
		// was just created, while Init runs only on creation.
		shopBopJewel = this.m_uiDialogBopJewel.ui.GetComponent<ShopBopJewel>();
		shopBopJewel.Reset();
		this.m_uiDialogBopJewel.In(null, null);
	}

	/// <summary>
	/// One simple dialog instance is shared. Each call overwrites its title, text and FinishOut, so
	/// a second call before it closes replaces the first message and callback.
	/// </summary>
	public void InSimpleMi(string titleText, string uiText, Action finishDel)
	{
		if (this.m_uiDialogSimple == null)
		{
			this.m_uiDialogSimple = UIDialogManager.CreateSimple_Mi(UIDialog.Icon.Caution, string.Empty, string.Empty, UIDialogManagerBase.GetButtonLabel(UIDialog.ButtonLabel.Close), delegate(GameObject obj)
			{
				this.m_uiDialogSimple.Out(null, null);
			}, App.UI.Fore, "Shop");
		}
		this.m_uiDialogSimple.title.label.text = titleText;
		this.m_uiDialogSimple.Text = uiText;
		this.m_uiDialogSimple.FinishOut = finishDel;
		this.m_uiDialogSimple.In(null, null);
	}

	private void requestShopCardmax()
	{
		// With fewer than 5 diamonds no request is sent; for example, 4 diamonds opens InLackJewel
		// while 5 sends the request.
		if (SysUser.DiamondCount < 5)
		{
			this.InLackJewel();
		}
		else
		{
			// Sends the count chosen in the confirm dialog. A non-OK status opens the network
			// error dialog and returns before response, so the confirm dialog stays open.
			SysRequestShop.Cardmax(this.m_extendConfirm.ExtendCount, delegate(Comm.Api.enStatusCode statusCode)
			{
				if (statusCode != Comm.Api.enStatusCode.OK)
				{
					DialogNetworkError.OpenTop(statusCode);
					return;
				}
				this.response();
			});
		}
	}

	private void response()
	{
		// The static menu is refreshed before the confirm dialog closes, and the result dialog
		// opens from Out's completion callback.
		MonoSingleton<StaticMenu>.Instance.Refresh();
		GameObjectDelegate action = delegate(GameObject go)
		{
			this.InExtendResult();
		};
		this.m_uiDialogExtendConfirm.Out(action, null);
	}
}
