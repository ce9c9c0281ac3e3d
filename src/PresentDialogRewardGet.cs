/// <summary>
/// Small reward dialog with one button whose body label shows exactly the text stored by Set( body_
/// ), which returns the dialog for chaining; the text stays until it is replaced.
/// </summary>
public class PresentDialogRewardGet : PresentDialogBase {
	private string m_body;

	public PresentDialogRewardGet() {}

	protected override UIDialog Create( GameObjectDelegate finish_ ) {
		return UIDialogManager.Create( 
			UIDialog.Window.Small, 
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
		comp.label.text = m_body;
	}

	public PresentDialogRewardGet Set( string body_ ) {
		m_body = body_;
		return this;
	}
}
