namespace Comm.Core.Api.Title.Equipment.Request
{
	/// <summary>
	/// Titles to wear; title_id2 may be null.
	/// </summary>
	public class Main
	{
		public int title_id { set; get; }
		public int? title_id2 { set; get; }
	}
}
