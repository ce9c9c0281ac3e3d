/*
 * Drives a recycling scroll list of card icons as a singleton component. OnStart stores the card
 * list, callbacks and marker lists, builds one VirtualData per card from master and user data,
 * applies the marker flags, works out the filter summary, and then either creates the template
 * icon and starts the camera's asynchronous fill or just refilters. As rows scroll into view,
 * insideCallBack binds a pooled icon to its card's VirtualData; as they leave, outsideCallBack
 * unbinds it and shows the placeholder texture. The public Set methods change flags in
 * VirtualData, and also change the icon when one is bound, so the state survives rebinding. OnEnd
 * drops the callbacks and releases the load tag.
 */
using System;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UCardIntimacy;
using UnityEngine;

public class CardIconManager : MonoSingleton<CardIconManager>
{
	private const string TagLoadRequest = "TagLoadRequest";

	private const int NoBadge = -1;

	private const int OnlyBadge = 0;

	private Action startFinishedCallBack;

	private Action<UCardObject> onClick;

	private Action<UCardObject> onClickGreyedOut;

	private Action<UCardObject> onLongTap;

	public Action<UCardObject> OnChangeCardLockData;

	/// <summary>
	/// One cached entry per card from the last non-empty OnStart list. getVirtualData searches it
	/// by card_no.
	/// </summary>
	private VirtualData[] m_vData;

	/// <summary>
	/// Sort type and filter are read by setInfoSort and setInfoIcon whenever an icon is bound. A
	/// change therefore shows only on icons bound after it.
	/// </summary>
	private SortFilterCommon.SortType m_currentSortType;

	private SortFilterCommon.FilterData m_currentFilterData;

	/// <summary>
	/// Number of distinct teams in the chara filter, capped at 2 by setInfoFilter. Only the test
	/// "at most one" is ever made on it.
	/// </summary>
	private int m_teamCount;

	private UIScrollViewCamera m_currentCamera;

	private Transform m_currentLinkItem;

	private string m_tagName;

	private bool m_isBoostParam;

	private List<Sys.AttrType> m_attrList = new List<Sys.AttrType>();

	/// <summary>
	/// Cards in display order. The camera's row index is an index into this list.
	/// </summary>
	private List<UCardObject> m_u_card = new List<UCardObject>();

	/// <summary>
	/// One entry per scroll camera ever passed to OnStart, holding the item size measured the first
	/// time that camera was seen.
	/// </summary>
	private List<CameraSet> m_cameraSet = new List<CameraSet>();

	private List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> m_eventBoostCardObjectList;

	private List<UCardObject> m_greyedOutList;

	private List<UCardObject> m_lessonRibbonList;

	private List<UCardObject> m_pushRibbonList;

	private List<UCardObject> m_leadRibbonList;

	private List<UCardObject> m_setRibbonList;

	private List<UCardObject> m_selectFrameList;

	private List<UCardObject> m_badgeCountList;

	private List<UCardObject> m_sameRibbonList;

	private List<UCardObject> m_subleadRibbonList;

	private List<UCardObject> m_supportRibbonList;

	protected override void onAwake()
	{
		reloadDataAndDestroyTempData();
	}

	/// <summary>
	/// The order of these steps matters. m_currentLinkItem must be set before addCamera measures
	/// its first child. The boost list and flag must be set before reloadDataAndDestroyTempData
	/// reads them. setupTempData needs the freshly built m_vData. The sort and filter state must be
	/// ready before hangItemList binds any icon.
	/// </summary>
	public void OnStart(Transform linkItem, List<UCardObject> u_card, SortFilterCommon.SortType sortType, SortFilterCommon.FilterData filterData, UIScrollViewCamera camera, Action<UCardObject> click, Action<UCardObject> longTap, string tagName, Action afterCreate, List<UCardObject> greyedOutList = null, List<UCardObject> lessonRibbonList = null, List<UCardObject> pushRibbonList = null, List<UCardObject> leadRibbonList = null, List<UCardObject> setRibbonList = null, List<UCardObject> selectFrameList = null, List<UCardObject> badgeCountList = null, List<UCardObject> sameRibbonList = null, List<UCardObject> subleadRibbonList = null, List<UCardObject> supportRibbonList = null, List<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> eventBoostCardObjectList = null, bool isBoostParam = false, bool refreshPos = false, Action<UCardObject> clickGreyedOut = null)
	{
		startFinishedCallBack = afterCreate;
		// With no card list, nothing is set up, but afterCreate still runs once so the caller is
		// not left waiting.
		if (u_card == null)
		{
			if (startFinishedCallBack != null)
			{
				startFinishedCallBack();
			}
			// Clearing the callback here keeps it from firing a second time on a later call.
			startFinishedCallBack = null;
			return;
		}
		m_currentLinkItem = linkItem;
		m_u_card = u_card;
		m_currentCamera = camera;
		onClick = click;
		onClickGreyedOut = clickGreyedOut;
		onLongTap = longTap;
		m_greyedOutList = greyedOutList;
		m_lessonRibbonList = lessonRibbonList;
		m_pushRibbonList = pushRibbonList;
		m_leadRibbonList = leadRibbonList;
		m_setRibbonList = setRibbonList;
		m_selectFrameList = selectFrameList;
		m_badgeCountList = badgeCountList;
		m_sameRibbonList = sameRibbonList;
		m_subleadRibbonList = subleadRibbonList;
		m_supportRibbonList = supportRibbonList;
		m_tagName = tagName;
		addCamera(camera);
		m_eventBoostCardObjectList = eventBoostCardObjectList;
		m_isBoostParam = isBoostParam;
		reloadDataAndDestroyTempData(u_card);
		setupTempData();
		m_currentSortType = sortType;
		m_currentFilterData = filterData;
		setInfoFilter();
		hangItemList(refreshPos);
	}

	/// <summary>
	/// Does not rebuild m_vData. Every card in cardNumberList must already have come from the list
	/// given to OnStart, or the lookup in insideCallBack fails. It needs a camera set by an earlier
	/// OnStart.
	/// </summary>
	public void OnSort(List<UCardObject> cardNumberList, SortFilterCommon.SortType sortType, SortFilterCommon.FilterData filterData, bool refreshPos = true)
	{
		m_currentSortType = sortType;
		m_currentFilterData = filterData;
		setInfoFilter();
		m_u_card = cardNumberList;
		m_currentCamera.OnFilter(cardNumberList.Count, refreshPos);
	}

	public void OnEnd()
	{
		// The callbacks are read when a tap happens, not when the handler is attached. Nulling
		// them here makes taps on icons that are still bound do nothing.
		MonoSingleton<CardIconManager>.Instance.startFinishedCallBack = null;
		MonoSingleton<CardIconManager>.Instance.onClick = null;
		MonoSingleton<CardIconManager>.Instance.onClickGreyedOut = null;
		MonoSingleton<CardIconManager>.Instance.onLongTap = null;
		AppTagManager.ReleaseTags("TagLoadRequest");
	}

	/// <summary>
	/// True as soon as any registered camera's object is active in the hierarchy.
	/// </summary>
	public bool IsList()
	{
		bool result = false;
		int i = 0;
		for (int count = m_cameraSet.Count; i < count; i++)
		{
			UIScrollViewCamera camera = m_cameraSet[i].camera;
			if (camera.gameObject.activeInHierarchy)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public void SetGreyedOut(List<UCardObject> cardNumberList, bool enable)
	{
		setGreyedOut(cardNumberList, enable);
	}

	public void SetLessonRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setLessonRibbon(cardNumberList, enable);
	}

	public void SetPushRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setPushRibbon(cardNumberList, enable);
	}

	public void SetLeadRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setLeadRibbon(cardNumberList, enable);
	}

	public void SetSetRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setSetRibbon(cardNumberList, enable);
	}

	public void SetSelectFrame(List<UCardObject> cardNumberList, bool enable)
	{
		setSelectFrame(cardNumberList, enable);
	}

	/// <summary>
	/// With no badgeCount, each card gets its 1-based position in the list as its badge number.
	/// </summary>
	public void SetBadgeCount(List<UCardObject> cardNumberList, int? badgeCount = null)
	{
		setBadgeCount(cardNumberList, badgeCount);
	}

	public void SetSameRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setSameRibbon(cardNumberList, enable);
	}

	public void SetSubleadRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setSubleadRibbon(cardNumberList, enable);
	}

	public void SetSupportRibbon(List<UCardObject> cardNumberList, bool enable)
	{
		setSupportRibbon(cardNumberList, enable);
	}

	/// <summary>
	/// enable is stored as the card's favorite_flag; only the value 1 shows the lock icon.
	/// </summary>
	public void SetLock(UCardObject cardNumber, int enable)
	{
		setLock(cardNumber, enable);
	}

	public VirtualData GetVirtualData(UCardObject cardNumber)
	{
		return getVirtualData(cardNumber);
	}

	/// <summary>
	/// A first child with no children means the template has not been filled yet, so the icon
	/// prefab is created under it and the camera's asynchronous fill starts; afterCoroutine runs
	/// when that fill ends. In every other case, including a link item with no children, the
	/// existing rows are refiltered and afterCreate fires at once.
	/// </summary>
	private void hangItemList(bool refreshPos = false)
	{
		if (m_currentLinkItem.childCount != 0 && m_currentLinkItem.GetChild(0).childCount == 0)
		{
			GameObject gameObject = m_currentLinkItem.GetChild(0).gameObject;
			hangCardIcon(gameObject);
			int count = m_u_card.Count;
			m_currentCamera.OnStartAsync(gameObject, count, m_tagName, insideCallBack, outsideCallBack, afterCoroutine, getCameraSet(m_currentCamera).itemSize);
		}
		else
		{
			m_currentCamera.OnFilter(m_u_card.Count, refreshPos);
			afterCoroutine();
		}
	}

	/// <summary>
	/// The UICardIcon is the first child of the pooled row, where hangCardIcon placed it.
	/// </summary>
	private void insideCallBack(int index, GameObject prefab)
	{
		UICardIcon component = prefab.transform.GetChild(0).GetComponent<UICardIcon>();
		VirtualData virtualData = GetVirtualData(m_u_card[index]);
		initCardIcon(component, virtualData);
	}

	/// <summary>
	/// Clearing the back-reference stops later Set calls from changing an icon that may be reused
	/// for another card. Any texture load still pending is aborted before the placeholder is shown.
	/// </summary>
	private void outsideCallBack(int index, GameObject prefab)
	{
		UICardIcon component = prefab.transform.GetChild(0).GetComponent<UICardIcon>();
		component.VirtualData.tempData.uiCardIcon = null;
		if (component.Request != null && !component.Request.IsDone)
		{
			component.Request.Abort();
		}
		Texture texture = AppResourceManager.Load<Texture>("Img/Card01/Card01_000_000.png", "TagLoadRequest");
		component.SetTexture(texture);
	}

	/// <summary>
	/// Builds the one icon inside the template row and puts it on the scroll view's layer. It loads
	/// the placeholder texture at once so the template never shows empty.
	/// </summary>
	private void hangCardIcon(GameObject item)
	{
		GameObject gameObject = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", item, m_tagName);
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.gameObject.SetLayerChildren(AppUIManager.GetLayer(App.UI.MainScrollView), true);
		gameObject.gameObject.SetActive(true);
		UICardIcon component = gameObject.GetComponent<UICardIcon>();
		Texture texture = AppResourceManager.Load<Texture>("Img/Card01/Card01_000_000.png", "TagLoadRequest");
		component.SetTexture(texture);
	}

	/// <summary>
	/// Fires afterCreate at most once, then clears it.
	/// </summary>
	private void afterCoroutine()
	{
		if (startFinishedCallBack != null)
		{
			startFinishedCallBack();
		}
		startFinishedCallBack = null;
	}

	/// <summary>
	/// A camera is registered only once. itemSize copies the template's local scale x and y, so a
	/// camera keeps the size it had on its first OnStart.
	/// </summary>
	private void addCamera(UIScrollViewCamera camera)
	{
		CameraSet cameraSet = getCameraSet(camera);
		if (cameraSet == null)
		{
			cameraSet = new CameraSet();
			cameraSet.camera = camera;
			cameraSet.recycle = true;
			cameraSet.itemSize = new Vector2(m_currentLinkItem.GetChild(0).localScale.x, m_currentLinkItem.GetChild(0).localScale.y);
			m_cameraSet.Add(cameraSet);
		}
	}

	private CameraSet getCameraSet(UIScrollViewCamera camera)
	{
		int i = 0;
		for (int count = m_cameraSet.Count; i < count; i++)
		{
			CameraSet cameraSet = m_cameraSet[i];
			if (cameraSet.camera == camera)
			{
				return cameraSet;
			}
		}
		return null;
	}

	/// <summary>
	/// A null or empty list returns at once and leaves the previous m_vData in place. Otherwise the
	/// array is rebuilt, which discards every display flag and icon binding set before.
	/// </summary>
	private void reloadDataAndDestroyTempData(List<UCardObject> u_cards = null)
	{
		if (u_cards == null || u_cards.Count == 0)
		{
			return;
		}
		int count = u_cards.Count;
		m_vData = new VirtualData[count];
		for (int i = 0; i < count; i++)
		{
			UCardObject uCardObject = u_cards[i];
			MCardObject cardObject = SysMaster.GetCardObject(uCardObject.card_id);
			UCardIntimacyObject uCardIntimacyObject = SysUser.GetUCardIntimacyObject(cardObject.bloom_group_id);
			SysMaster.CardParamator cardParamator = null;
			Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject boostCardObject = SysMaster.GetBoostCardObject(m_eventBoostCardObjectList, uCardObject.card_id);
			// The boost coefficient is used only when the card has a boost entry and boost
			// parameters were asked for. Otherwise the plain stats are used.
			if (boostCardObject != null && m_isBoostParam)
			{
				// Invariant culture makes a text such as "1.5" parse as 1.5 whatever the device's
				// locale is.
				double value = double.Parse(boostCardObject.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture);
				cardParamator = SysMaster.GetCardParamator(uCardObject.card_id, uCardObject.card_level, uCardObject.specialtraining, value);
			}
			else
			{
				cardParamator = SysMaster.GetCardParamator(uCardObject.card_id, uCardObject.card_level, uCardObject.specialtraining);
			}
			m_vData[i] = new VirtualData();
			m_vData[i].u_card = uCardObject;
			// A card with no intimacy record counts as intimacy 0.
			m_vData[i].card_intimacy = ((uCardIntimacyObject != null) ? uCardIntimacyObject.intimacy : 0);
			m_vData[i].card_intimacy_max = SysMaster.GetIntimacyMax_01(uCardObject.card_id);
			m_vData[i].bloom_count = cardObject.bloom;
			m_vData[i].skill_adlib_level = SysUser.GetAdlibSkillLevel(uCardObject.specialtraining);
			m_vData[i].comedy = cardParamator.comedy;
			m_vData[i].action = cardParamator.action;
			m_vData[i].serious = cardParamator.serious;
			m_vData[i].tempData.greyedOut = false;
			m_vData[i].tempData.lessonRibbon = false;
			m_vData[i].tempData.pushRibbon = false;
			m_vData[i].tempData.leadRibbon = false;
			m_vData[i].tempData.setRibbon = false;
			m_vData[i].tempData.selectFrame = false;
			m_vData[i].tempData.badgeCount = -1;
			m_vData[i].tempData.uiCardIcon = null;
			m_vData[i].maxLevel = SysMaster.GetCardMaxLevel(uCardObject.card_id);
			m_vData[i].is_new = 0;
			// With no boost entry the season type is 0, which setInfoIcon treats as "no season
			// badge".
			m_vData[i].seasonType = (UICardIcon.SeasonBadge)((boostCardObject != null) ? boostCardObject.boost_type : 0);
			m_vData[i].path = SysPath.GetCardIcon(uCardObject.card_id);
			m_vData[i].m_card = cardObject;
			m_vData[i].m_chara = SysMaster.GetCharaObject(cardObject.chara_id);
		}
	}

	/// <summary>
	/// A linear search that matches on card_no, not on object identity. When no entry matches, it
	/// raises an assert and returns null.
	/// </summary>
	private VirtualData getVirtualData(UCardObject cardNumber)
	{
		int i = 0;
		for (int num = m_vData.Length; i < num; i++)
		{
			VirtualData virtualData = m_vData[i];
			if (virtualData.u_card.card_no == cardNumber.card_no)
			{
				return virtualData;
			}
		}
		App.Assert("存在しないカード番号が渡されました。 : " + cardNumber.card_no);
		return null;
	}

	/// <summary>
	/// Turns the lists given to OnStart into flags in the new VirtualData. No icon is bound yet, so
	/// only the data changes, and setInfoTemp draws it later.
	/// </summary>
	private void setupTempData()
	{
		setTempData(m_greyedOutList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.greyedOut = true;
		});
		setTempData(m_lessonRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.lessonRibbon = true;
		});
		setTempData(m_pushRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.pushRibbon = true;
		});
		setTempData(m_leadRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.leadRibbon = true;
		});
		setTempData(m_setRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.setRibbon = true;
		});
		setTempData(m_selectFrameList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.selectFrame = true;
		});
		setTempData(m_sameRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.sameRibbon = true;
		});
		setTempData(m_subleadRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.subleadRibbon = true;
		});
		setTempData(m_supportRibbonList, true, delegate(VirtualData.TempData tempData)
		{
			tempData.supportRibbon = true;
		});
		setBadgeCount(m_badgeCountList);
	}

	/// <summary>
	/// Null lists are skipped. So are null entries and entries whose card_no is not positive. The
	/// action gets the card's shared TempData, so changes made there persist across icon binds.
	/// </summary>
	private void setTempData(List<UCardObject> u_cards, bool enable, Action<VirtualData.TempData> action)
	{
		if (u_cards == null)
		{
			return;
		}
		int i = 0;
		for (int count = u_cards.Count; i < count; i++)
		{
			UCardObject uCardObject = u_cards[i];
			if (uCardObject != null && uCardObject.card_no > 0)
			{
				VirtualData virtualData = GetVirtualData(uCardObject);
				if (action != null)
				{
					action(virtualData.tempData);
				}
			}
		}
	}

	/// <summary>
	/// Each of these setters updates the flag first, then the bound icon if there is one. An
	/// unbound card picks up the flag the next time setInfoTemp runs.
	/// </summary>
	private void setGreyedOut(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.greyedOut = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.EnableFilter(enable);
			}
		});
	}

	private void setLessonRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.lessonRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Lesson);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	private void setPushRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.pushRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Push);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	private void setLeadRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.leadRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Lead);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	private void setSetRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.setRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Set);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	private void setSelectFrame(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.selectFrame = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.EnableFrame(enable);
			}
		});
	}

	private void setSameRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.sameRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Same);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	private void setSubleadRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.subleadRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Sublead);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	private void setSupportRibbon(List<UCardObject> u_cards, bool enable)
	{
		setTempData(u_cards, enable, delegate(VirtualData.TempData tempData)
		{
			tempData.supportRibbon = enable;
			if (tempData.uiCardIcon != null)
			{
				tempData.uiCardIcon.SetRibbon(UICardIcon.Ribbon.Support);
				tempData.uiCardIcon.EnableRibbon(enable);
			}
		});
	}

	/// <summary>
	/// Unlike setTempData, this does not skip entries whose card_no is not positive. On a bound
	/// icon, only -1 hides the badge. Example: with no badgeCount, the third card in the list gets
	/// badge 3.
	/// </summary>
	private void setBadgeCount(List<UCardObject> u_cards, int? badgeCount = null)
	{
		if (u_cards == null)
		{
			return;
		}
		int i = 0;
		for (int count = u_cards.Count; i < count; i++)
		{
			UCardObject uCardObject = u_cards[i];
			if (uCardObject != null)
			{
				VirtualData virtualData = GetVirtualData(uCardObject);
				int num = i + 1;
				if (badgeCount.HasValue)
				{
					num = badgeCount.Value;
				}
				virtualData.tempData.badgeCount = num;
				bool flag = virtualData.tempData.uiCardIcon != null;
				if (flag)
				{
					bool enable = num != -1;
					virtualData.tempData.uiCardIcon.EnableCountBadge(enable);
					virtualData.tempData.uiCardIcon.SetCountBadge(num);
				}
			}
		}
	}

	/// <summary>
	/// The change goes into the UCardObject held by VirtualData. Listeners on OnChangeCardLockData
	/// receive the card object that was passed in.
	/// </summary>
	private void setLock(UCardObject u_card, int enable)
	{
		VirtualData virtualData = GetVirtualData(u_card);
		virtualData.u_card.favorite_flag = enable;
		if (virtualData.tempData.uiCardIcon != null)
		{
			virtualData.tempData.uiCardIcon.EnableLock(enable == 1);
		}
		if (OnChangeCardLockData != null)
		{
			OnChangeCardLockData(u_card);
		}
	}

	/// <summary>
	/// DisableAll runs first because the pooled icon may still show parts from the card it had
	/// before. The back-reference is set before the other steps so later Set calls reach this icon.
	/// </summary>
	private void initCardIcon(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		uiCardIcon.DisableAll();
		virtualData.tempData.uiCardIcon = uiCardIcon;
		uiCardIcon.VirtualData = virtualData;
		setInfoTemp(uiCardIcon, virtualData);
		setInfoIcon(uiCardIcon, virtualData);
		setInfoSort(uiCardIcon, virtualData);
		setTapDelegate(uiCardIcon, virtualData);
		loadAsyncTexture(uiCardIcon, virtualData);
	}

	/// <summary>
	/// The ribbon flags are checked in a fixed order: set, lead, push, lesson, same, sublead,
	/// support. Each one that is true calls SetRibbon after those before it. Example: with set and
	/// lead both true, Lead is set last. The ribbon is turned off only when no flag is true.
	/// </summary>
	private void setInfoTemp(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		uiCardIcon.EnableFilter(virtualData.tempData.greyedOut);
		bool flag = false;
		if (virtualData.tempData.setRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Set);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (virtualData.tempData.leadRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Lead);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (virtualData.tempData.pushRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Push);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (virtualData.tempData.lessonRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Lesson);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (virtualData.tempData.sameRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Same);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (virtualData.tempData.subleadRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Sublead);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (virtualData.tempData.supportRibbon)
		{
			uiCardIcon.SetRibbon(UICardIcon.Ribbon.Support);
			uiCardIcon.EnableRibbon(true);
			flag = true;
		}
		if (!flag)
		{
			uiCardIcon.EnableRibbon(false);
		}
		uiCardIcon.EnableFrame(virtualData.tempData.selectFrame);
		int num = virtualData.tempData.badgeCount;
		// Here a badge count of 0 or less hides the badge.
		if (num <= 0)
		{
			uiCardIcon.EnableCountBadge(false);
		}
		else
		{
			uiCardIcon.SetCountBadge(num);
			uiCardIcon.EnableCountBadge(true);
		}
	}

	private void setInfoIcon(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		MCardObject m_card = virtualData.m_card;
		// The attribute mark is hidden only when a filter is active and it leaves exactly one
		// attribute, which every shown card would then share.
		if (m_currentFilterData != null && m_attrList.Count == 1)
		{
			uiCardIcon.EnableGroup(false);
		}
		else
		{
			uiCardIcon.EnableGroup(true);
			uiCardIcon.SetGroup((Sys.AttrType)m_card.attr_type);
		}
		uiCardIcon.EnableRarity(true);
		uiCardIcon.SetRarity((Sys.Rarity)m_card.rarity, m_card.bloom);
		// With a filter active, the team mark is hidden when the chara filter covers at most one
		// team. That includes 0, when the chara filter list is empty.
		if (m_currentFilterData != null && m_teamCount <= 1)
		{
			uiCardIcon.EnableClass(false);
		}
		else
		{
			Sys.TeamType team_type = (Sys.TeamType)virtualData.m_chara.team_type;
			uiCardIcon.EnableClass(true);
			uiCardIcon.SetClass(team_type);
		}
		if (virtualData.seasonType != 0)
		{
			uiCardIcon.SetSeasonBadge(virtualData.seasonType);
			uiCardIcon.EnableSeasonBadge(true);
		}
		else
		{
			uiCardIcon.EnableSeasonBadge(false);
		}
		uiCardIcon.EnableNew(virtualData.is_new == 1);
		uiCardIcon.EnableLock(virtualData.u_card.favorite_flag == 1);
	}

	/// <summary>
	/// Only the value that matches the current sort is shown. None, Rarity, CardLevel, GetDate and
	/// any sort type not listed show the level, with the max mark when the level equals the card's
	/// max level.
	/// </summary>
	private void setInfoSort(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		Action action = delegate
		{
			uiCardIcon.EnableLevel(true);
			uiCardIcon.SetLevel(virtualData.u_card.card_level);
			uiCardIcon.EnableLevelMax(virtualData.maxLevel == virtualData.u_card.card_level);
		};
		switch (m_currentSortType)
		{
		case SortFilterCommon.SortType.None:
			action();
			break;
		case SortFilterCommon.SortType.Rarity:
			action();
			break;
		case SortFilterCommon.SortType.CardLevel:
			action();
			break;
		case SortFilterCommon.SortType.GetDate:
			action();
			break;
		case SortFilterCommon.SortType.CardIntimacy:
			uiCardIcon.EnableCloseness(true);
			uiCardIcon.SetCloseness(virtualData.card_intimacy, virtualData.card_intimacy_max);
			break;
		case SortFilterCommon.SortType.BloomCount:
			uiCardIcon.EnableEvolution(true);
			uiCardIcon.SetEvolution(virtualData.bloom_count, virtualData.m_card.bloom_group_id);
			break;
		case SortFilterCommon.SortType.SpecialTrainingLevel:
			uiCardIcon.EnableTraining(true);
			uiCardIcon.SetTraining(virtualData.u_card.specialtraining);
			break;
		case SortFilterCommon.SortType.Total:
			uiCardIcon.EnableParamTotal(true);
			// Example: comedy 100, action 200 and serious 300 show as 600.
			uiCardIcon.SetParamTotal(virtualData.comedy + virtualData.action + virtualData.serious);
			break;
		case SortFilterCommon.SortType.Comedy:
			uiCardIcon.EnableParamCo(true);
			uiCardIcon.SetParamCo(virtualData.comedy);
			break;
		case SortFilterCommon.SortType.Action:
			uiCardIcon.EnableParamAc(true);
			uiCardIcon.SetParamAc(virtualData.action);
			break;
		case SortFilterCommon.SortType.Serious:
			uiCardIcon.EnableParamSr(true);
			uiCardIcon.SetParamSr(virtualData.serious);
			break;
		default:
			action();
			break;
		}
	}

	/// <summary>
	/// Works out the two values setInfoIcon uses: the number of distinct teams among the filtered
	/// charas, and the attributes the filter allows. With no filter, m_teamCount is 0 and
	/// m_attrList keeps its earlier contents, which setInfoIcon then does not read.
	/// </summary>
	private void setInfoFilter()
	{
		bool flag = false;
		bool flag2 = false;
		bool flag3 = false;
		bool flag4 = false;
		bool flag5 = false;
		m_teamCount = 0;
		if (m_currentFilterData == null)
		{
			return;
		}
		int i = 0;
		for (int count = m_currentFilterData.filterTypeCharaList.Count; i < count; i++)
		{
			int id = m_currentFilterData.filterTypeCharaList[i];
			MCharaObject charaObject = SysMaster.GetCharaObject(id);
			switch ((Sys.TeamType)charaObject.team_type)
			{
			case Sys.TeamType.Spring:
				if (!flag)
				{
					flag = true;
					m_teamCount++;
				}
				break;
			case Sys.TeamType.Summer:
				if (!flag2)
				{
					flag2 = true;
					m_teamCount++;
				}
				break;
			case Sys.TeamType.Autumn:
				if (!flag3)
				{
					flag3 = true;
					m_teamCount++;
				}
				break;
			case Sys.TeamType.Winter:
				if (!flag4)
				{
					flag4 = true;
					m_teamCount++;
				}
				break;
			case Sys.TeamType.Others:
				if (!flag5)
				{
					flag5 = true;
					m_teamCount++;
				}
				break;
			}
			// Only "at most one team" is ever tested, so counting stops at 2. Example: Spring,
			// Spring, Summer ends the loop with 2.
			if (m_teamCount >= 2)
			{
				break;
			}
		}
		m_attrList.Clear();
		bool flag6 = m_currentFilterData.filterTypeAttrList.Contains(SortFilterCommon.FilterTypeAttr.Co);
		bool flag7 = m_currentFilterData.filterTypeAttrList.Contains(SortFilterCommon.FilterTypeAttr.Ac);
		bool flag8 = m_currentFilterData.filterTypeAttrList.Contains(SortFilterCommon.FilterTypeAttr.Sr);
		// All adds every attribute, so a filter with All never hides the attribute mark.
		bool flag9 = m_currentFilterData.filterTypeAttrList.Contains(SortFilterCommon.FilterTypeAttr.All);
		if (flag6 || flag9)
		{
			m_attrList.Add(Sys.AttrType.Comedy);
		}
		if (flag7 || flag9)
		{
			m_attrList.Add(Sys.AttrType.Action);
		}
		if (flag8 || flag9)
		{
			m_attrList.Add(Sys.AttrType.Serious);
		}
	}

	/// <summary>
	/// The handlers are assigned, not added, so binding an icon again replaces the handlers of its
	/// previous card. Taps are ignored until the icon's texture request is done. Greyed-out cards
	/// go to onClickGreyedOut, and play no click sound.
	/// </summary>
	private void setTapDelegate(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		UIEventListener.Get(uiCardIcon.gameObject).onClick = delegate
		{
			if (!virtualData.tempData.greyedOut && onClick != null && uiCardIcon.Request.IsDone)
			{
				MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
				onClick(virtualData.u_card);
			}
			else if (virtualData.tempData.greyedOut && onClickGreyedOut != null && uiCardIcon.Request.IsDone)
			{
				onClickGreyedOut(virtualData.u_card);
			}
		};
		LongTapHelper.Get(uiCardIcon.gameObject).OnLongTap = delegate
		{
			if (onLongTap != null && uiCardIcon.Request.IsDone)
			{
				onLongTap(virtualData.u_card);
			}
		};
	}

	/// <summary>
	/// A card_id of 0 loads the placeholder texture in place of the card's own path.
	/// </summary>
	private void loadAsyncTexture(UICardIcon uiCardIcon, VirtualData virtualData)
	{
		string path = (virtualData.u_card.card_id != 0) ? virtualData.path : "Img/Card01/Card01_000_000.png";
		uiCardIcon.SetTexture(path, true, "TagLoadRequest");
	}

	/// <summary>
	/// Per-camera settings kept in m_cameraSet.
	/// </summary>
	public class CameraSet
	{
		public UIScrollViewCamera camera;

		public bool recycle;

		public Vector2 itemSize;
	}

	/// <summary>
	/// Cached per-card data: the user card, values derived from master data, and the display flags
	/// that outlive any one icon binding.
	/// </summary>
	public class VirtualData
	{
		/// <summary>
		/// Display flags for one card. uiCardIcon is non-null only while a pooled icon is bound to
		/// the card. A badgeCount of -1 means no badge.
		/// </summary>
		public class TempData
		{
			public bool greyedOut;

			public bool lessonRibbon;

			public bool pushRibbon;

			public bool leadRibbon;

			public bool setRibbon;

			public bool sameRibbon;

			public bool subleadRibbon;

			public bool supportRibbon;

			public bool selectFrame;

			public UICardIcon uiCardIcon;

			public int badgeCount = -1;
		}

		public TempData tempData = new TempData();

		public UCardObject u_card;

		public int card_intimacy;

		public int card_intimacy_max;

		public int comedy;

		public int action;

		public int serious;

		public int bloom_count;

		public int skill_adlib_level;

		public int is_new;

		public UICardIcon.SeasonBadge seasonType;

		public int maxLevel;

		public string path;

		public MCardObject m_card;

		public MCharaObject m_chara;
	}
}
