/*
 * Two-tab history dialog for shop support data: the Get tab lists get_list entries and the Use tab
 * lists consume_list entries. Init is called once to wire the tab clicks and give each tab's
 * scroll view its row prefab and row callback. Reset runs on every opening: it rereads
 * ShopSupport.body into m_body, selects the Get tab and resizes both lists. The scroll views call
 * setupGetItem and setupUseItem by index into m_body, so Reset must set m_body before any rows are
 * drawn.
 */
using System;
using Comm;
using Comm.Core.Api.Shop.Support.Response;
using ConsumeList = Comm.Core.Api.Shop.Support.Response.ConsumeList;
using GetList = Comm.Core.Api.Shop.Support.Response.GetList;
using UnityEngine;

public class ShopBopJewel : MonoBehaviour
{
	public void Init()
	{
		// Clicking a tab turns its own content and sprite on and the other tab's off, so only one
		// tab shows at a time.
		AppClickSoundEventClick.Get(this.tabGet.colTab.gameObject).onClick += delegate(GameObject go)
		{
			this.onTab(this.tabGet, true);
			this.onTab(this.tabUse, false);
		};
		AppClickSoundEventClick.Get(this.tabUse.colTab.gameObject).onClick += delegate(GameObject go)
		{
			this.onTab(this.tabGet, false);
			this.onTab(this.tabUse, true);
		};
		// Each scroll view gets its own row prefab and a callback that fills one row from m_body
		// by index.
		this.tabGet.uiScrollViewCamera.OnStart(ShopBopJewel.PathBopJewelItem01, 0, "Shop", new Action<int, GameObject>(this.setupGetItem), null);
		this.tabUse.uiScrollViewCamera.OnStart(ShopBopJewel.PathBopJewelItem02, 0, "Shop", new Action<int, GameObject>(this.setupUseItem), null);
		this.m_blankText = SysString.GetShop(FixedStringAppStringShop.ID.Sp_BlankText02);
		this.tabGet.blankText.text = this.m_blankText;
		this.tabUse.blankText.text = this.m_blankText;
	}

	public void Reset()
	{
		this.m_body = ApiCommManager.Instance.DataStoreReader.ShopSupport.body;
		this.resetTab();
		this.reloadItem();
	}

	private void reloadItem()
	{
		// A null or empty list sets the row count to zero and shows the shared blank text instead.
		// For example, three get_list entries give three rows with the blank text hidden.
		if (this.m_body.get_list != null && this.m_body.get_list.Length > 0)
		{
			this.tabGet.uiScrollViewCamera.OnFilter(this.m_body.get_list.Length, true);
			this.tabGet.blankText.gameObject.SetActive(false);
		}
		else
		{
			this.tabGet.uiScrollViewCamera.OnFilter(0, true);
			this.tabGet.blankText.gameObject.SetActive(true);
		}
		if (this.m_body.consume_list != null && this.m_body.consume_list.Length > 0)
		{
			this.tabUse.uiScrollViewCamera.OnFilter(this.m_body.consume_list.Length, true);
			this.tabUse.blankText.gameObject.SetActive(false);
		}
		else
		{
			this.tabUse.uiScrollViewCamera.OnFilter(0, true);
			this.tabUse.blankText.gameObject.SetActive(true);
		}
	}

	private void resetTab()
	{
		this.onTab(this.tabGet, true);
		this.onTab(this.tabUse, false);
	}

	private void onTab(ShopBopJewel.Tab tab, bool isOn)
	{
		tab.parent.SetActive(isOn);
		// The selected tab uses "TabBtn_1" and the unselected one "TabBtn_0", the same values as
		// OnSpriteName and OffSpriteName.
		tab.spriteTab.spriteName = ((!isOn) ? "TabBtn_0" : "TabBtn_1");
	}

	private void setupGetItem(int index, GameObject prefab)
	{
		ShopBopJewelItem01 component = prefab.GetComponent<ShopBopJewelItem01>();
		// index is used directly into get_list, whose length set the row count in reloadItem.
		GetList.GetListObject getListObject = this.m_body.get_list[index];
		component.SetParam(getListObject.in_date, getListObject.price, getListObject.num);
	}

	private void setupUseItem(int index, GameObject prefab)
	{
		ShopBopJewelItem02 component = prefab.GetComponent<ShopBopJewelItem02>();
		ConsumeList.ConsumeListObject consumeListObject = this.m_body.consume_list[index];
		component.SetParam(consumeListObject.in_date, consumeListObject.consume_message_id, consumeListObject.option_name_id, consumeListObject.num);
	}

	private const string PathBopJewelItem01 = "Prefab/UI/Shop/DialogContL_JewelBop_Item01";

	private const string PathBopJewelItem02 = "Prefab/UI/Shop/DialogContL_JewelBop_Item02";

	private const string OnSpriteName = "TabBtn_1";

	private const string OffSpriteName = "TabBtn_0";

	public ShopBopJewel.Tab tabGet;

	public ShopBopJewel.Tab tabUse;

	private string m_blankText;

	/// <summary>
	/// Snapshot of the support response, replaced on each Reset.
	/// </summary>
	private Comm.Core.Api.Shop.Support.Response.Main m_body;

	[Serializable]
	public class Tab
	{
		public GameObject parent;

		public BoxCollider colTab;

		public UISprite spriteTab;

		public UIScrollViewCamera uiScrollViewCamera;

		public GameObject linkItem;

		public UILabel blankText;
	}
}
