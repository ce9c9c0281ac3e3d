/*
 * Manages the slots of the pre-performance deck. Each serialized icon shows the card in one slot,
 * and UserDeck writes every change into the first theater deck stored on SysUser, creating an
 * empty deck if the user has none. Create must be called first: it builds the deck, gives each
 * icon a click handler that records its slot in SelectIdx before calling the caller's handler, and
 * fills icons and ribbons from the stored deck. Change updates the icon, the deck and the ribbon
 * of one slot, then recomputes the all-original-cast marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PerformanceUnitSelMainSelect
{
	[SerializeField]
	private PerformanceUnitSelMainSelectIcon[]					m_icons;
	[SerializeField]
	private OriginalCast											m_oriCast;

	private UserDeck											m_deck;

	/// <summary>
	/// Card id for an empty slot; IsEnableStart treats any negative id as empty.
	/// </summary>
	public const int NoNumber									= -1;
	private string												m_tagName;
	private int													m_selectIdx;

	public int SelectIdx
	{
		get { return m_selectIdx; }
	}

	public void Create(Action clickEvent_, string tagName_)
	{
		m_deck													= new UserDeck();
		m_tagName												= tagName_;
		createIcons(clickEvent_);
	}

	public void Change(int idx_, int cardId_)
	{
		// Indexes at or past the number of icons are ignored.
		if (m_icons.Length <= idx_)
		{
			return;
		}

		PerformanceUnitSelMainSelectIcon icon					= m_icons[idx_];
		icon.Change(cardId_);
		m_deck.Change(idx_, cardId_);
		m_oriCast.Ribbon(idx_, cardId_);
		// The all-original marker is recomputed from every icon, not only the changed one.
		m_oriCast.Set(isAllOriCast());
	}

	public bool IsEnableStart()
	{
		int len													= m_icons.Length;
		for (int i = 0; i < len; i++)
		{
			// Any slot still holding NoNumber blocks the start.
			if (m_icons[i].CardId < 0)
			{
				return false;
			}
		}

		return true;
	}

	public List<int> GetCardIds()
	{
		// Returns a fresh list in slot order, with six entries when a deck exists and none
		// otherwise.
		return new List<int>(m_deck.GetDeckToList());
	}

	public int GetIdx(int cardId_)
	{
		return m_deck.SearchIdx(cardId_);
	}





	private void createIcons(Action clickEvent_)
	{
		int len													= m_icons.Length;
		for (int i = 0; i < len; i++)
		{
			// Copied on each pass so that each click handler records its own slot index.
			int idx												= i;

			PerformanceUnitSelMainSelectIcon icon				= m_icons[i];
			// Empty or missing slots come back as NoNumber, so the icon starts out empty.
			int cardId											= m_deck.GetCardId(i);
			icon.Create(MonoSingleton<PerformanceUnitSelManager>.Instance.CardIconPrefab, m_tagName, () =>
			{
				m_selectIdx										= idx;
				clickEvent_();
			});
			icon.Change(cardId);
			m_oriCast.Ribbon(idx, cardId);
		}

		m_oriCast.Set(isAllOriCast());
	}

	private bool isAllOriCast()
	{
		int num													= m_icons.Length;
		int[] cardIdList										= new int[num];
		for (int i = 0; i < num; i++)
		{
			PerformanceUnitSelMainSelectIcon icon				= m_icons[i];
			cardIdList[i]										= icon.CardId;
		}

		// Passes the current card ids of all icons, in slot order, to the manager to decide
		// whether they all count as formal.
		return MonoSingleton<PerformanceUnitSelManager>.Instance.IsAllFormal(cardIdList);
	}

	# region OriginalCast
	/// <summary>
	/// OriginalCast
	/// </summary>
	[Serializable]
	public class OriginalCast
	{
		[SerializeField]
		private UISprite[]											ribbonList;
		[SerializeField]
		private GameObject											all;
		[SerializeField]
		private UILabel												label;

		public void Set(bool on_)
		{
			all.SetActive(on_);
		}

		public void Ribbon(int idx_, int cardId_)
		{
			// Slots without a ribbon sprite are ignored; otherwise the ribbon shows only when the
			// manager reports the card as formal for that slot index.
			if (ribbonList.Length <= idx_)
			{
				return;
			}

			bool on													= MonoSingleton<PerformanceUnitSelManager>.Instance.IsFormal(idx_, cardId_);
			ribbonList[idx_].gameObject.SetActive(on);
		}
	}
	#endregion

	/// <summary>
	/// Works directly on the first element of SysUser.Instance.u_deck_theater, so slot changes made
	/// here are seen by anything else reading that deck.
	/// </summary>
	private class UserDeck
	{
		public UserDeck()
		{
			create();
		}

		public Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject GetDeck()
		{
			if (SysUser.Instance.u_deck_theater == null)
			{
				return null;
			}
			if (SysUser.Instance.u_deck_theater.Length < 1)
			{
				return null;
			}
			return SysUser.Instance.u_deck_theater[0];
		}

		public List<int> GetDeckToList()
		{
			var deckObj												= GetDeck();
			List<int> resultList									= new List<int>();

			if (deckObj != null)
			{
				resultList.Add(deckObj.card_id_1.Value);
				resultList.Add(deckObj.card_id_2.Value);
				resultList.Add(deckObj.card_id_3.Value);
				resultList.Add(deckObj.card_id_4.Value);
				resultList.Add(deckObj.card_id_5.Value);
				resultList.Add(deckObj.card_id_6.Value);
			}

			return resultList;
		}

		public int GetCardId(int idx_)
		{
			var deckObj												= GetDeck();
			// Slots 0 to 5 map to card_id_1 to card_id_6; any other index leaves the result at
			// NoNumber.
			int cardNumber											= PerformanceUnitSelMainSelect.NoNumber;
			if (deckObj != null)
			{
				if (idx_ == 0)
				{
					cardNumber										= getCard(deckObj.card_id_1);
					// A stored id below 1 is cleared to null on the user deck and the slot reads
					// as NoNumber, so a stored 0 becomes null and returns -1.
					if (cardNumber < 1)
					{
						deckObj.card_id_1							= null;
					}
				}
				else if (idx_ == 1)
				{
					cardNumber										= getCard(deckObj.card_id_2);
					if (cardNumber < 1)
					{
						deckObj.card_id_2							= null;
					}
				}
				else if (idx_ == 2)
				{
					cardNumber										= getCard(deckObj.card_id_3);
					if (cardNumber < 1)
					{
						deckObj.card_id_3							= null;
					}
				}
				else if (idx_ == 3)
				{
					cardNumber										= getCard(deckObj.card_id_4);
					if (cardNumber < 1)
					{
						deckObj.card_id_4							= null;
					}
				}
				else if (idx_ == 4)
				{
					cardNumber										= getCard(deckObj.card_id_5);
					if (cardNumber < 1)
					{
						deckObj.card_id_5							= null;
					}
				}
				else if (idx_ == 5)
				{
					cardNumber										= getCard(deckObj.card_id_6);
					if (cardNumber < 1)
					{
						deckObj.card_id_6							= null;
					}
				}
			}

			return (cardNumber < 1) ? PerformanceUnitSelMainSelect.NoNumber : cardNumber;
		}

		private int getCard(int? cardId_, int default_ = PerformanceUnitSelMainSelect.NoNumber)
		{
			if (cardId_.HasValue)
			{
				return cardId_.Value;
			}
			return default_;
		}

		public void Change(int idx_, int cardId_)
		{
			var deckObj												= GetDeck();
			// Indexes outside 0 to 5 change nothing.
			if (idx_ == 0)
			{
				deckObj.card_id_1									= cardId_;
			}
			else if (idx_ == 1)
			{
				deckObj.card_id_2									= cardId_;
			}
			else if (idx_ == 2)
			{
				deckObj.card_id_3									= cardId_;
			}
			else if (idx_ == 3)
			{
				deckObj.card_id_4									= cardId_;
			}
			else if (idx_ == 4)
			{
				deckObj.card_id_5									= cardId_;
			}
			else if (idx_ == 5)
			{
				deckObj.card_id_6									= cardId_;
			}
		}

		public int SearchIdx(int cardId_)
		{
			var deckObj												= GetDeck();
			// Checks the slots in order and returns the first match, so a card stored twice
			// reports the lower index; no match gives NoNumber.
			if (deckObj.card_id_1 == cardId_)
			{
				return 0;
			}
			if (deckObj.card_id_2 == cardId_)
			{
				return 1;
			}
			if (deckObj.card_id_3 == cardId_)
			{
				return 2;
			}
			if (deckObj.card_id_4 == cardId_)
			{
				return 3;
			}
			if (deckObj.card_id_5 == cardId_)
			{
				return 4;
			}
			if (deckObj.card_id_6 == cardId_)
			{
				return 5;
			}
			return PerformanceUnitSelMainSelect.NoNumber;
		}

		private void create()
		{
			var deckObj												= GetDeck();
			if (deckObj == null)
			{
				// The new default deck is stored on the user, so GetDeck returns it afterwards.
				deckObj												= new Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject();
				deckObj.deck_no										= 1;
				deckObj.deck_name									= string.Empty;
				deckObj.card_id_1									= null;
				deckObj.card_id_2									= null;
				deckObj.card_id_3									= null;
				deckObj.card_id_4									= null;
				deckObj.card_id_5									= null;
				deckObj.card_id_6									= null;
				SysUser.Instance.u_deck_theater						= new Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] { deckObj };
			}
		}
	}
}
