/// <summary>
/// InDialog builds the dialog through createDialog only while m_dialog is null, then calls inDialog
/// on every open; both hooks are empty here.
/// </summary>
public class PresentMainFilterDialog
{

	#region
	protected UIDialog m_dialog;
	#endregion

	#region
	public PresentMainFilterDialog()
	{}
	#endregion

	#region
	public void InDialog(System.Action ok_ = null)
	{
		if (m_dialog == null)
		{
			createDialog();
		}
		inDialog(ok_);
	}
	#endregion
	#region
	protected virtual void inDialog(System.Action ok_ = null)
	{
	}
	#endregion
	#region
	protected virtual void createDialog()
	{
	}
	#endregion
}
