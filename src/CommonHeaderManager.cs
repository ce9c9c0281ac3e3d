/*
 * Controls the top status bar. SetType chooses which currency and tension widgets and which
 * background are visible for an AppScreen.HeaderType. In, Out, On and Off play animator states
 * that activate the object before showing it and deactivate it after hiding it. ChangeScene
 * compares the next screen's header with CurrentHeaderType to show or hide the bar, then refreshes
 * the jewel, coin, ticket and tension controllers. OnUpdate refreshes only LP and SP. Init must
 * run first because it creates m_anime.
 */
using System;
using UnityEngine;

public class CommonHeaderManager : MonoBehaviour
{
	public enum TicketType
	{
		Normal,
		Spring,
		Summer,
		Autumn,
		Winter,
	}
	
	[SerializeField]
	private Animator m_animeMain;
	[SerializeField]
	private LpController m_lpCont;
	[SerializeField]
	private SpController m_spCont;
	[SerializeField]
	private OthersController m_jewelCont;
	[SerializeField]
	private OthersController m_coinCont;
	[SerializeField]
	private OthersController m_ticketCont;
	[SerializeField]
	private TensionController m_tensionCont;
	[SerializeField]
	private GameObject m_baseLpSpJe;
	[SerializeField]
	private GameObject m_baseLpSpTi;
	[SerializeField]
	private GameObject m_baseLpSpCo;
	[SerializeField]
	private GameObject m_baseLpSpJeTe;
	[SerializeField]
	private GameObject m_baseLpSpTiTe;
	
	private AnimatorHelper m_anime;
	
	public AppScreen.HeaderType CurrentHeaderType { get; set; }
	
	public void Init()
	{
		this.CurrentHeaderType = AppScreen.HeaderType.None;
		this.m_anime = AnimatorHelper.Get(this.m_animeMain);
		this.Off(null, null);
	}
	
	public void SetType(AppScreen.HeaderType type)
	{
		this.CurrentHeaderType = type;
		// Every background is turned off first, so types without a case below, such as None, leave
		// no background visible.
		this.m_baseLpSpJe.SetActive(false);
		this.m_baseLpSpTi.SetActive(false);
		this.m_baseLpSpCo.SetActive(false);
		this.m_baseLpSpJeTe.SetActive(false);
		this.m_baseLpSpTiTe.SetActive(false);
		Action<bool, bool, bool, bool> action = delegate(bool ticket, bool coin, bool jewel, bool tension)
		{
			this.m_ticketCont.gameObject.SetActive(ticket);
			this.m_coinCont.gameObject.SetActive(coin);
			this.m_jewelCont.gameObject.SetActive(jewel);
			this.m_tensionCont.gameObject.SetActive(tension);
		};
		// Ticket shows only for Ticket_Tension, coin only for Coin, jewel for Jewel and
		// Jewel_Tension, and tension for both tension types.
		action(type == AppScreen.HeaderType.Ticket_Tension, type == AppScreen.HeaderType.Coin, type == AppScreen.HeaderType.Jewel || type == AppScreen.HeaderType.Jewel_Tension, type == AppScreen.HeaderType.Ticket_Tension || type == AppScreen.HeaderType.Jewel_Tension);
		switch (type)
		{
		case AppScreen.HeaderType.Jewel:
			this.m_baseLpSpJe.SetActive(true);
			break;
		case AppScreen.HeaderType.Ticket_Tension:
			this.m_baseLpSpTiTe.SetActive(true);
			break;
		case AppScreen.HeaderType.Coin:
			this.m_baseLpSpCo.SetActive(true);
			break;
		case AppScreen.HeaderType.Jewel_Tension:
			this.m_baseLpSpJeTe.SetActive(true);
			break;
		}
	}
	
	public void ChangeScene()
	{
		this.changeHeader();
		this.OnUpdateOthers();
	}
	
	public void OnUpdate()
	{
		this.m_lpCont.OnUpdate();
		this.m_spCont.OnUpdate();
	}
	
	public void OnUpdateOthers()
	{
		this.m_jewelCont.OnUpdate();
		this.m_coinCont.OnUpdate();
		this.m_ticketCont.OnUpdate();
		this.m_tensionCont.OnUpdate();
	}
	
	public void ChangeTicket(CommonHeaderManager.TicketType type)
	{
		this.m_ticketCont.ChangeTicket(type);
	}
	
	public void In(AppScreen.HeaderType headerType, GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		this.SetType(headerType);
		// SetType has already stored the new type. None and Footer set the widgets without
		// animating or activating the bar.
		if (this.CurrentHeaderType != AppScreen.HeaderType.None && this.CurrentHeaderType != AppScreen.HeaderType.Footer)
		{
			this.playAnime("In", new Action(this.activeTrue), null, finishDel, updateDel);
		}
	}
	
	public void Out(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		// CurrentHeaderType keeps the old type until the Out animation finishes, so a changeHeader
		// call in the meantime still compares against the old type.
		GameObjectDelegate finish = delegate(GameObject go)
		{
			this.SetType(AppScreen.HeaderType.None);
			if (finishDel != null)
			{
				finishDel(go);
			}
		};
		if (this.CurrentHeaderType != AppScreen.HeaderType.None && this.CurrentHeaderType != AppScreen.HeaderType.Footer)
		{
			this.playAnime("Out", null, new Action(this.activeFalse), finish, updateDel);
		}
		else
		{
			this.SetType(AppScreen.HeaderType.None);
		}
	}

	public void On(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		this.playAnime("On", new Action(this.activeTrue), null, finishDel, updateDel);
	}

	public void Off(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
	{
		this.playAnime("Off", null, new Action(this.activeFalse), finishDel, updateDel);
	}
	
	private void playAnime(string animeState, Action beforeAnime, Action afterAnime, GameObjectDelegate finish = null, GameObjectDelegate update = null)
	{
		if (beforeAnime != null)
		{
			beforeAnime();
		}
		GameObjectDelegate finish2 = delegate(GameObject go)
		{
			if (afterAnime != null)
			{
				afterAnime();
			}
			if (finish != null)
			{
				finish(go);
			}
		};
		this.m_anime.Stop();
		this.m_anime.Play(animeState, finish2, update);
	}
	
	private void changeHeader()
	{
		AppScreen.ScreenType nextScreen = AppSceneManager.NextScreen;
		AppScreen.HeaderType header = AppScreen.GetHeader(nextScreen);
		// Returning on a matching type keeps an already shown header from replaying In.
		if (this.CurrentHeaderType == header)
		{
			return;
		}
		// Footer and Mypage screens hide the header the same way None does.
		if (header == AppScreen.HeaderType.None || header == AppScreen.HeaderType.Footer || header == AppScreen.HeaderType.Mypage)
		{
			this.Out(null, null);
		}
		else
		{
			this.In(header, null, null);
		}
	}
	
	private void activeTrue()
	{
		base.gameObject.SetActive(true);
	}
	
	private void activeFalse()
	{
		base.gameObject.SetActive(false);
	}
}
