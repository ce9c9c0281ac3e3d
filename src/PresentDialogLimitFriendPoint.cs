/// <summary>
/// Builds a small caution dialog with a title, body text and two buttons, the second labelled from
/// a fixed Present string and wired to m_moveDel from the base class; Set fills the body label from
/// another fixed Present string.
/// </summary>
public class PresentDialogLimitFriendPoint : PresentDialogBaseMove {
	public PresentDialogLimitFriendPoint() {}

	protected override UIDialog Create( GameObjectDelegate finish_ ) {
		return UIDialogManager.Create( 
			UIDialog.Window.Small, 
			UIDialog.Icon.Caution, 
			PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 1418 ), 
			"Prefab/UI/Dialog/DialogContS_Text", 
			UIDialog.Button.S_Mi_Po, 
			PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 ), 
			finish_, 
			PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 1420 ), 
			m_moveDel,
			App.UI.Front, 
			"Present"
			);
	}


	protected override void Set( UIDialog dialog_ ) {
		var comp = dialog_.ui.GetComponent <UIDialogText> ();
		comp.label.text = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 1419 );
	}
}
