/*
 * Holds the storage count as a non-nullable int, so a missing value reads as 0.
 */
namespace Comm.Core.Api.Cardstorage.Move.Response.User
{
	public class UserObject
	{
		public UserObject() { }

		public int card_storage_count { get; set; }
	}
}
