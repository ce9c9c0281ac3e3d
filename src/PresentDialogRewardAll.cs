/// <summary>
/// Middle-sized reward dialog with one button. Set( body_ ) stores text and returns the dialog for
/// chaining, and the overriding Set fills the body label with a fixed Present heading, a newline
/// and then that text. The stored text stays until it is set again.
/// </summary>
public class PresentDialogRewardAll : PresentDialogBase {
	private string m_body;

	public PresentDialogRewardAll() {}

	protected override UIDialog Create( GameObjectDelegate finish_ ) {
		return UIDialogManager.Create( 
			UIDialog.Window.Middle, 
			UIDialog.Icon.Reward, 
			PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 1410 ), 
			"Prefab/UI/Dialog/DialogContM_Text", 
			UIDialog.Button.S_Mi, 
			PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 ), 
			finish_, 
			App.UI.Front, 
			"Present"
			);
	}


	protected override void Set( UIDialog dialog_ ) {
		var comp = dialog_.ui.GetComponent <UIDialogText> ();

		string head = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Present, 1412 );
		comp.label.text = head + "\n" + m_body;
	}

	public PresentDialogRewardAll Set( string body_ ) {
		m_body = body_;
		return this;
	}
}
