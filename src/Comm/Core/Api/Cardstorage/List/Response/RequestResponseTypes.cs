/*
 * Reply to the storage list call: the shared Root envelope wraps a Main body with a hash string
 * and the stored cards as an array of generic user card objects.
 */
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.User.UCard;

namespace Comm.Core.Api.Cardstorage.List.Response
{
	public class Main
	{
		public Main() { }

		public string hash { get; set; }
		public Comm.Core.Api.GenericObjects.User.UCard.UCardObject[] u_card_storage { get; set; }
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
