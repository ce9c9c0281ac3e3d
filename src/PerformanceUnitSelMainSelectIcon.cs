/*
 * Shows one deck slot on screen. Create puts the card icon prefab under the link object and
 * attaches the click handler, and Change must follow it to show a card. Each Change updates the
 * texture and season badge. Once a card id of at least 1 is shown, Change also attaches a long-tap
 * handler that opens the card detail for whatever card the slot holds at that moment.
 */
using System;
using UnityEngine;

[Serializable]
public class PerformanceUnitSelMainSelectIcon
{
	[SerializeField]
	private GameObject												m_link;

	private GameObject												m_btn;
	private UICardIcon												m_icon;

	public int CardId												{ get { return m_cardId; } }
	private int														m_cardId;

	private string													m_tagName;

	public PerformanceUnitSelMainSelectIcon()
	{
	}

	public void Create(GameObject prefab_, string tagName_, Action clickEvent_)
	{
		m_tagName													= tagName_;
		m_btn														= NGUITools.AddChild(m_link, prefab_);
		m_icon														= m_btn.GetComponent<UICardIcon>();
		// Stays 0 until Change sets the real id; the select component calls Change right after
		// Create.
		m_cardId													= 0;

		click(clickEvent_);
	}

	public void Change(int cardId_)
	{
		m_cardId													= cardId_;
		m_icon.SetTexture(cardId_, true, m_tagName);
		setBadge();
		longTap();
	}

	private void setBadge()
	{
		// イベントブーストに応じてシーズンバッジON/OFF切替え
		m_icon.EnableSeasonBadge(MonoSingleton<PerformanceUnitSelManager>.Instance.IsEventBoost(m_cardId));
		// シーズンバッジがある場合はその内容に変更する
		m_icon.SetSeasonBadge(MonoSingleton<PerformanceUnitSelManager>.Instance.GetSeasonBadge(m_cardId));
	}

	private void click(Action event_)
	{
		AppClickSoundEventClick.Get(m_btn).onClick					+= go =>
		{
			if (event_ != null)
			{
				event_();
			}
		};
	}

	private void longTap()
	{
		if (m_cardId < 1)
		{
			return;
		}
		LongTapHelper longHelper									= LongTapHelper.Get(m_btn);
		// Only one long-tap handler is attached per button; later Change calls reuse it, and it
		// reads m_cardId at tap time.
		if (longHelper.OnLongTap != null)
		{
			return;
		}

		longHelper.OnLongTap										+= () =>
		{
			if (m_cardId < 1)
			{
				return;
			}
			StaticDialog.CardDetail_InAlbumCard(
				m_cardId,
				seasonBadge: MonoSingleton<PerformanceUnitSelManager>.Instance.GetSeasonBadge(m_cardId));
		};
	}
}
