/*
 * Models the reply to a box list call: Root carries the shared status and error envelope and wraps
 * a Main body holding the box contents, the expired entries and the item save info.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UBox;
using Comm.Core.Api.GenericObjects.Others.BoxItemList;
using Comm.Core.Api.GenericObjects.Others.ItemSaveInfo;

namespace Comm.Core.Api.Box.List.Response
{
	/// <summary>
	/// Both arrays and the save info default to null until assigned, so readers must check each one
	/// before iterating or dereferencing it.
	/// </summary>
	public class Main
	{
		public Main() { }

		public Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] u_box { get; set; }
		public Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] expired_list { get; set; }
		public Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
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
