namespace Comm.Core.Api.Transfer.Check.Request
{
	/// <summary>
	/// Public id and transfer code of the account to take over.
	/// </summary>
	public class Main
	{
		public uint public_id { set; get; }
		public string transfer_code { set; get; }
	}
}
