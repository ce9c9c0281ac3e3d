/*
 * Request body for the storage list call, carrying only a hash string.
 */
using System.Collections.Generic;

namespace Comm.Core.Api.Cardstorage.List.Request
{
	public class Main
	{
		public Main() { }

		public string hash { get; set; }
	}
}
