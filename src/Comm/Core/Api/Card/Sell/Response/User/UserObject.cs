/*
 * Holds the storage count as a nullable int, so a missing value stays null instead of reading as
 * 0.
 */
using System;

namespace Comm.Core.Api.Card.Sell.Response.User
{
	public class UserObject
	{
		public UserObject() { }

		public Nullable<int> card_storage_count { get; set; }
	}
}
