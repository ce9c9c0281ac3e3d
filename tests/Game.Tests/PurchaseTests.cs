using System;
using System.IO;
using System.Reflection;
using Comm.Core.Api.GenericObjects.Master.MProduct;
using PrideRia;
using UnityEngine;
using Xunit;

// A jewel purchase as the shop starts it: InAppPurchaseManager has the server check the product, asks the store, and
// the store (never paid) answers cancelled.
public class PurchaseTests
{
	const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

	[Fact]
	public void AnUnpaidPurchaseShowsTheErrorAndGrantsNothing()
	{
		EngineLoop.Reset();
		using var server = new TestServer(Path.GetTempPath());
		try
		{
			// What AppBoot and AppSceneManager add for a purchase; the overlays get a bare SmartPointerObject for their
			// prefab, the panels are bare UIPanels, and the small dialog window prefab holds only what a dialog reaches.
			var window = new GameObject("DialogBase_S");
			EngineLoop.RegisterAsset("Prefab/UI/Dialog/DialogBase_S.prefab", window);
			var parts = window.AddComponent<UIDialogWindow>();
			parts.anime = window.AddComponent<Animator>();
			parts.backCollider = window.AddComponent<BoxCollider>();
			parts.linkUI = NGUITools.AddChild(window);
			parts.linkButton = NGUITools.AddChild(window);

			var app = new GameObject("App");
			app.AddComponent<AppSaveDataManager>();
			app.AddComponent<FixedStringManager>();
			app.AddComponent<AppUser>();
			foreach (MonoBehaviour overlay in new MonoBehaviour[] { app.AddComponent<AppScreenCollider>(), app.AddComponent<AppConnecting>(), app.AddComponent<AppUICollider>() })
			{
				overlay.GetType().GetField("m_ui", Private).SetValue(overlay, new GameObject("ui").AddComponent<SmartPointerObject>());
			}
			var panels = new UIPanel[Enum.GetValues(typeof(App.UI)).Length];
			for (int i = 0; i < panels.Length; i++)
			{
				panels[i] = new GameObject(((App.UI)i).ToString()).AddComponent<UIPanel>();
			}
			typeof(AppPanelManager).GetField("m_panels", Private).SetValue(app.AddComponent<AppPanelManager>(), panels);
			app.AddComponent<Comm.ApiCommManager>();
			var purchase = app.AddComponent<InAppPurchaseManager>();
			EngineLoop.RunFrame();

			// The product table as InfoBasic leaves it; SysRequestInfo.Low then starts the store.
			SysMaster.Instance.m_product = new[] { new MProductObject { product_id = 101, platform_product_id = "jewel_100" } };
			purchase.InitializePurchasing();

			// As UIDialogBuyItemMain's buy button calls it, with the tag the buy dialog has set.
			UIDialogBuyManager.TagName = "Shop";
			purchase.DiaPurchase(101, UIDialogBuyManager.TagName);
			Assert.True(AppUICollider.IsOn);
			ApiEndToEndTests.RunFrames(() => !AppUICollider.IsOn);

			// The store's answer took the cancel branch: its error dialog is up and the input block is released.
			Assert.Equal("UserCancelled", typeof(InAppPurchaseManager).GetField("failurePattern", Private).GetValue(purchase));
			Assert.True(panels[(int)App.UI.Overlay].transform.Find("UIDialogSimple").gameObject.activeSelf);
			Assert.False(AppUICollider.IsOn);
			// No purchase is held for the server to verify, so nothing is granted.
			Assert.Null(purchase.product);
			Assert.Null(purchase.firstArgument);
		}
		finally
		{
			EngineLoop.Reset();
		}
	}
}
