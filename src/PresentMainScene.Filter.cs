/*
 * Filters the present list by expiry term and item kind, then records the positions of the entries
 * that pass. Term and Kind each hold one current choice and call an optional callback when it is
 * set. Manager keeps the same Term and Kind instances and reads their current values each time it
 * runs. The base class creates all three lazily on the first SetFilter call, so SetFilter must run
 * before Change, TermName or KindName. Subclasses pick which dictionary and id list to filter and
 * supply the dialog.
 */
using System.Collections.Generic;

public class PresentMainFilterBase : PresentMainFilterDialog
{
	#region
	/// <summary>
	/// Turns the current Term and Kind choices into a list of positions within an id list.
	/// </summary>
	public class Manager
	{
		#region
		public Manager(Term term_,Kind kind_)
		{
			IdxList = new List<int>();
			m_term = term_;
			m_kind = kind_;
		}
		#endregion

		#region
		/// <summary>
		/// These are the same instances the owner changes, so a later Set on them affects the next
		/// Execute without rebuilding the Manager.
		/// </summary>
		private Term m_term;
		private Kind m_kind;
		#endregion

		#region
		/// <summary>
		/// Holds positions in idList_, not ids, and is replaced on every Execute; GetIdxList hands
		/// out this live list.
		/// </summary>
		public List<int> IdxList
		{
			get;
			private set;
		}
		#endregion

		#region
		/// <summary>
		/// Example: idList_ = [10, 20, 30], where 10 is a Card with a remainDate, 20 is a
		/// FreeDiamond with none, and 30 is not in dataList_; with Limit and Card, index 0 passes,
		/// index 1 fails the term check and index 2 has no data, so the result is [0, 2].
		/// </summary>
		public List<int> Execute(Dictionary<long,PresentData.ItemData> dataList_,List<long> idList_)
		{
			IdxList.Clear();

			// Both predicates default to accepting everything, which covers Term.Type.All and
			// Kind.Type.All.
			System.Func<PresentData.ItemData,bool> termCheckFunc = checkTermAll;
			System.Func<PresentData.ItemData,bool> kindCheckFunc = checkKindAll;

			// 絞込条件
			if (m_term.IsLimit())
			{// 期限あり
				termCheckFunc = checkTermLimit;
			}
			else if (m_term.IsInFinite())
			{// 期限無し
				termCheckFunc = checkTermInfinite;
			}
			// Current holds a single value, so at most one branch of this chain matches.
			if (m_kind.IsDiamond())
			{// ダイヤ
				kindCheckFunc = checkKindDiamond;
			}
			else if (m_kind.IsCard())
			{// カード
				kindCheckFunc = checkKindCard;
			}
			else if (m_kind.IsFriendPoint())
			{// フレポ
				kindCheckFunc = checkKindFriendPoint;
			}
			else if (m_kind.IsCoin())
			{// コイン
				kindCheckFunc = checkKindCoin;
			}
			else if (m_kind.IsOther())
			{// 投票ポイント
				kindCheckFunc = checkKindOther;
			}
			else if (m_kind.IsItem())
			{// ダイヤ、カード以外
				kindCheckFunc = checkKindItem;
			}

			for (int index= 0,num = idList_.Count;index < num;++index)
			{
				PresentData.ItemData data;
				// An id with no entry in dataList_ skips both checks, and its index is kept.
				if  (dataList_.TryGetValue(idList_[index],out data))
				{
					if (termCheckFunc(data) == false)
					{
						continue;
					}
					if (kindCheckFunc(data) == false)
					{
						continue;
					}
				}
				IdxList.Add(index);
			}
			// Returns a copy, so the caller may change it without touching IdxList.
			return new List<int>(IdxList);
		}
		#endregion

		#region
		private bool checkTermAll(PresentData.ItemData data_)
		{
			return true;
		}
		/// <summary>
		/// An entry counts as limited only when remainDate exists and is not IsNone;
		/// checkTermInfinite accepts exactly the opposite set.
		/// </summary>
		private bool checkTermLimit(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.remainDate != null && data_.remainDate.IsNone() == false)
			{
				ret = true;
			}
			return ret;
		}
		private bool checkTermInfinite(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.remainDate == null || data_.remainDate.IsNone() == true)
			{
				ret = true;
			}
			return ret;
		}
		private bool checkKindAll(PresentData.ItemData data_)
		{
			return true;
		}
		private bool checkKindDiamond(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.itemType == Sys.ItemType.FreeDiamond)
			{
				ret = true;
			}
			return ret;
		}
		private bool checkKindCard(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.itemType == Sys.ItemType.Card ||
				data_.itemType == Sys.ItemType.TrainingCard)
			{
				ret = true;
			}
			return ret;
		}
		private bool checkKindFriendPoint(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.itemType == Sys.ItemType.FriendPoint)
			{
				ret = true;
			}
			return ret;
		}
		private bool checkKindCoin(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.itemType == Sys.ItemType.Coin)
			{
				ret = true;
			}
			return ret;
		}
		private bool checkKindOther(PresentData.ItemData data_)
		{
			bool ret = false;
			if (data_.itemType == Sys.ItemType.VotePoint)
			{
				ret = true;
			}
			return ret;
		}
		/// <summary>
		/// Accepts an entry only when it matches none of the Card, Coin, Diamond, FriendPoint or
		/// VotePoint checks, so Item and the named kinds never overlap.
		/// </summary>
		private bool checkKindItem(PresentData.ItemData data_)
		{
			bool ret = false;
			if (checkKindCard(data_))
			{
			}
			else if (checkKindCoin(data_))
			{
			}
			else if (checkKindDiamond(data_))
			{
			}
			else if (checkKindFriendPoint(data_))
			{
			}
			else if (checkKindOther(data_))
			{
			}
			else
			{// ダイヤ、カード以外
				ret = true;
			}
			return ret;
		}
		#endregion
	}
	#endregion

	#region
	/// <summary>
	/// Holds the expiry filter choice; every setter goes through set, which fires action.
	/// </summary>
	public class Term
	{
		#region
		public enum Type
		{
			All,
			Limit,
			Infinite,
		}
		#endregion
		#region
		public Type Current
		{
			get;
			private set;
		}
		/// <summary>
		/// This field is optional. It is called after each change, even when the new value equals
		/// the old one.
		/// </summary>
		public System.Action<Type> action;
		#endregion
		#region
		public bool IsTypeAll()
		{
			return (Current == Type.All) ? true : false;
		}
		#endregion
		#region
		public void Set(Type type_)
		{
			set(type_);
		}
		public void All()
		{
			set(Type.All);
		}
		public void Limit()
		{
			set(Type.Limit);
		}
		public void InFinite()
		{
			set(Type.Infinite);
		}
		#endregion
		#region
		public bool IsAll()
		{
			return (Current == Type.All) ? true : false;;
		}
		public bool IsLimit()
		{
			return (Current == Type.Limit) ? true : false;;
		}
		public bool IsInFinite()
		{
			return (Current == Type.Infinite) ? true : false;;
		}
		#endregion
		#region
		private void set(Type type_)
		{
			Current = type_;
			if (action != null)
			{
				action(Current);
			}
		}
		public string GetString()
		{
			return getString(Current);
		}
		public static string GetString(Type type_)
		{
			return getString(type_);
		}
		#endregion
		#region
		/// <summary>
		/// Maps the value to localized text; a value outside the enum gives an empty string.
		/// </summary>
		private static string getString(Type type_)
		{
			string str = string.Empty;
			switch (type_)
			{
				case Type.All:
					str = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn,173);
					break;
				case Type.Limit:
					str = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1601);//"期限あり";
					break;
				case Type.Infinite:
					str = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Present,1602);//"期限無し";
					break;
			}
			return str;
		}
		#endregion
	}
	#endregion

	#region
	/// <summary>
	/// Holds the kind filter choice, with the same set-and-notify pattern as Term.
	/// </summary>
	public class Kind
	{
		#region
		public enum Type
		{
			All,
			Diamond,
			Card,
			FriendPoint,
			Coin,
			Item,			// ダイヤ、カード、フレポ、コイン以外
			Other,
		}
		#endregion
		#region
		public Type Current
		{
			get;
			private set;
		}

		public System.Action<Type> action;
		#endregion
		#region
		public bool IsTypeAll()
		{
			return (Current == Type.All) ? true : false;
		}
		#endregion
		#region
		public void Set(Type type_)
		{
			set(type_);
		}
		#endregion
		#region
		public void All()
		{
			set(Type.All);
		}
		public void Diamond()
		{
			set(Type.Diamond);
		}
		public void Card()
		{
			set(Type.Card);
		}
		public void FriendPoint()
		{
			set(Type.FriendPoint);
		}
		public void Coin()
		{
			set(Type.Coin);
		}
		public void Other()
		{
			set(Type.Other);
		}
		public void Item()
		{
			set(Type.Item);
		}
		#endregion
		#region
		public bool IsAll()
		{
			return (Current == Type.All) ? true : false;
		}
		public bool IsDiamond()
		{
			return (Current == Type.Diamond) ? true : false;
		}
		public bool IsCard()
		{
			return (Current == Type.Card) ? true : false;
		}
		public bool IsFriendPoint()
		{
			return (Current == Type.FriendPoint) ? true : false;
		}
		public bool IsCoin()
		{
			return (Current == Type.Coin) ? true : false;
		}
		public bool IsOther()
		{
			return (Current == Type.Other) ? true : false;
		}
		public bool IsItem()
		{
			return (Current == Type.Item) ? true : false;
		}
		#endregion
		#region
		private void set(Type type_)
		{
			Current = type_;
			if (action != null)
			{
				action(Current);
			}
		}
		public string GetString()
		{
			return getString(Current);
		}
		public static string GetString(Type type_)
		{
			return getString(type_);
		}
		#endregion
		#region
		private static string getString(Type type_)
		{
			string str = string.Empty;
			switch (type_)
			{
				case Type.All:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.All);//"すべて";
					break;
				case Type.Diamond:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.Diamond);//"ダイヤ";
					break;
				case Type.Card:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.Card);//"カード";
					break;
				case Type.FriendPoint:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.FriendPt);//"フレポ";
					break;
				case Type.Coin:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.Coin);//"コイン";
					break;
				case Type.Item:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.Item);//"アイテム";
					break;
				case Type.Other:
					str = SysString.GetCommon(FixedStringAppStringCmn.ID.Other);//"その他";
					break;
			}
			return str;
		}
		#endregion
	}
	#endregion
	#region
	/// <summary>
	/// These stay null until setUp runs; IsCreate reports whether it has.
	/// </summary>
	protected Manager m_manager;
	protected Term m_term;
	protected Kind m_kind;
	#endregion

	#region
	public PresentMainFilterBase() : base()
	{
	}
	#endregion

	#region
	public virtual string TermName
	{
		get
		{
			return m_term.GetString();
		}
	}
	public virtual string KindName
	{
		get
		{
			return m_kind.GetString();
		}
	}
	public bool IsCreate
	{
		get
		{
			return (m_manager != null);
		}
	}
	#endregion
	#region
	/// <summary>
	/// The base versions do nothing; subclasses route them to their own dictionary and id list.
	/// </summary>
	public virtual void Change(PresentData data_,Term.Type term_,Kind.Type kind_)
	{
	}
	public virtual void Execute(PresentData data_)
	{
	}
	#endregion
	#region
	/// <summary>
	/// Manager is built from the same Term and Kind objects created here, which links the filter
	/// choice to filtering.
	/// </summary>
	protected virtual void setUp()
	{
		m_term = new Term();
		m_kind = new Kind();
		m_manager = new Manager(m_term,m_kind);
	}
	#endregion
	#region
	/// <summary>
	/// Sets both choices and refilters at once; the copy returned by Manager is discarded, and the
	/// result is read through GetIdxList.
	/// </summary>
	protected void Change(Dictionary<long,PresentData.ItemData> list_,List<long> idList_,Term.Type term_,Kind.Type kind_)
	{
		SetFilter(term_, kind_);
		m_manager.Execute(list_,idList_);
	}
	/// <summary>
	/// Refilters with the current choices, and does nothing before setUp has run.
	/// </summary>
	protected void Execute(Dictionary<long,PresentData.ItemData> list_,List<long> idList_)
	{
		if (m_manager != null)
		{
			m_manager.Execute(list_,idList_);
		}
	}

	/// <summary>
	/// Only the first call builds the objects. Term is set before Kind, so any action callbacks
	/// fire in that order.
	/// </summary>
	public void SetFilter(Term.Type term_ = Term.Type.All,Kind.Type kind_ = Kind.Type.All)
	{
		if (m_manager == null)
		{
			setUp();
		}
		m_term.Set(term_);
		m_kind.Set(kind_);
	}

	/// <summary>
	/// Returns null before setUp, otherwise the Manager's own list, which the next Execute clears.
	/// </summary>
	public List<int> GetIdxList()
	{
		return ((m_manager != null) ? m_manager.IdxList : null);
	}
	#endregion
}
