/*
 * Holds a ticket label and a flag. SetTicketLabel writes the user's current bookmark item count
 * into the label as text.
 */
using UnityEngine;
using Comm;
using Comm.Api;

public class StoryCtrlSortBtnEvent03 : StoryBtnBase
{

	[SerializeField]
	public Label ticket;

	private bool m_sortBtnEvent03Flag;

	public bool SortBtnEvent03Flag {
		get {
			return m_sortBtnEvent03Flag;
		}
		set {
			m_sortBtnEvent03Flag = value;
		}
	}

	public void SetTicketLabel ()
	{
		ticket.SetLabel (SysUser.GetBookmarkItemCount ().ToString ());
	}
}
