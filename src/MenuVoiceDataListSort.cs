/*
 * Holds one character's sort state for the voice list. It keeps a year filter and a type filter as
 * bit masks, plus an ascending/descending toggle and an owned-only toggle. MenuVoiceDataList reads
 * these when it builds its key list.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.Master.MVoice;
using Comm.Core.Api.GenericObjects.User.UVoice;

public class MenuVoiceDataListSort {

	public static readonly string PathFilter = "Prefab/UI/Menu/DialogContL_VoiceFilter.prefab";

	public class Filter {

		public enum Year {
			All = 0,
			One = 0x01,
			Two = 0x02,
		}

		public enum Type {
			All = 0,
			Season = 0x0001,
			Birthday = 0x0002,
			Other = 0x0004,
		}

		/// <summary>
		/// Bit masks over the Year and Type flags; 0 means no filtering.
		/// </summary>
		public int op_year;
		public int type;

		public Filter() {
			op_year = 0;
			type = 0;
		}

		/// <summary>
		/// The default argument -1 means the stored op_year is tested; every check in this class
		/// follows the same rule.
		/// </summary>
		public bool IsYearAll( int year_ = -1 ) {
			if( year_ == -1 ) {
				year_ = op_year;
			}
			return year_ == (int)Year.All;
		}

		public bool IsYearOne( int year_ = -1 ) {
			if( year_ == -1 ) {
				year_ = op_year;
			}
			return ( year_ & (int)Year.One ) > 0;
		}

		public bool IsYearTwo( int year_ = -1 ) {
			if( year_ == -1 ) {
				year_ = op_year;
			}
			return ( year_ & (int)Year.Two ) > 0;
		}

		public bool IsTypeAll( int type_ = -1 ) {
			if( type_ == -1 ) {
				type_ = type;
			}
			return type_ == (int)Type.All;
		}

		/// <summary>
		/// Example: with type 5 (Season and Other) this returns true, IsTypeOther also returns
		/// true, and IsTypeBirthday returns false.
		/// </summary>
		public bool IsTypeSeason( int type_ = -1 ) {
			if( type_ == -1 ) {
				type_ = type;
			}
			return ( type_ & (int)Type.Season ) > 0;
		}

		public bool IsTypeBirthday( int type_ = -1 ) {
			if( type_ == -1 ) {
				type_ = type;
			}
			return ( type_ & (int)Type.Birthday ) > 0;
		}

		public bool IsTypeOther( int type_ = -1 ) {
			if( type_ == -1 ) {
				type_ = type;
			}
			return ( type_ & (int)Type.Other ) > 0;
		}
	}

	public class Order {

		private bool m_ascend;

		public Order() {
			// Starts ascending; each Change flips it.
			m_ascend = true;
		}

		public bool IsAscend() {
			return m_ascend;
		}

		public void Change() {
			bool f = true;
			m_ascend = m_ascend == f ? false : true;
		}
	}

	public class Have {

		private bool m_only;

		public Have() {
			m_only = false;
		}

		public bool IsOnly() {
			return m_only;
		}

		public void Change() {
			bool f = true;
			m_only = m_only == f ? false : true;
		}
	}

	public Filter filter;
	public Order order;
	public Have have;

	public MenuVoiceDataListSort() {
		filter = new Filter();
		order = new Order();
		have = new Have();
	}
}
