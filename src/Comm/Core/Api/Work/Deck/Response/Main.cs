namespace Comm.Core.Api.Work.Deck.Response
{
	/// <summary>
	/// Returns the saved work deck.
	/// </summary>
	public class Main
	{
		public Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[] u_deck_workspot { set; get; }
	}
}
