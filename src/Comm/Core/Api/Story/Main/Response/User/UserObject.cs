namespace Comm.Core.Api.Story.Main.Response.User
{
	/// <summary>
	/// clear_section_id is null when no section was cleared.
	/// </summary>
	public class UserObject
	{
		public int? clear_section_id { set; get; }
	}
}
