/*
 * Reply to starting an etude: the shared Root envelope wraps a Main body with flags, two item
 * event reward blocks, the item save info, updated performance decks and several event point
 * values.
 */
using System;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot;
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;

namespace Comm.Core.Api.Etude.Start.Response
{
	public class Main
	{
		public Main() { }

		public int injustice_flag { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject etude_first_clear { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
		public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] u_deck_performance { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject event_point_achievement { get; set; }
		/// <summary>
		/// An int array that is null when unset.
		/// </summary>
		public int[] over_act_list { get; set; }
		/// <summary>
		/// Carried as a string, not a number, so code doing arithmetic must parse it and handle
		/// null.
		/// </summary>
		public string over_act_coefficient { get; set; }
		/// <summary>
		/// Nullable, so an absent boost value stays null rather than reading as 0.
		/// </summary>
		public Nullable<int> boost_event_point { get; set; }
		public int tipping_flag { get; set; }
		/// <summary>
		/// Like the other arrays here, this is null when unset, so check it before use.
		/// </summary>
		public int[] tipping_chara_icon_list { get; set; }
	}
	public class Root
	{
		public Root() { }

		public int status_code { get; set; }
		public string reason_phrase { get; set; }
		public string execute_date { get; set; }
		public string dialog_message { get; set; }
		public string exception_file { get; set; }
		public int exception_line { get; set; }
		public string error_message { get; set; }
		public Main body { get; set; }
	}
}
