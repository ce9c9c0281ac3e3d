/*
 * Owns the album sort dialog and opens card profile dialogs for the album screen. Start builds the
 * sort dialog once, labels three of its six buttons for TeamType, Rarity and AttrType, restores
 * the saved sort and hides the dialog. m_albumSortType holds the pending choice that button clicks
 * change, and m_currentSortType the committed one. OK commits the pending choice, saves it and
 * calls the delegate given to AlbumSortOpen, while Cancel puts the pending choice back to the
 * committed one.
 */
using System;

using UnityEngine;

public class MenuAlbumDialogManager : MonoSingleton<MenuAlbumDialogManager>{

    #region field
    public UIDialog m_albumSortDialog;
    #endregion

    #region property
    string TagName { get { return "Album"; } }
    #endregion

    #region field
    SortFilterCommon.SortType m_albumSortType;
	SortFilterCommon.SortType m_currentSortType;
    Action< SortFilterCommon.SortType > m_albumSortDel;
    #endregion

    #region StandardMethod
    void Start()
	{
		dialogInit ();
    }

    void Update()
	{
	}
    #endregion 

	#region string
	/// <summary>
	/// These initialisers run when the component is constructed, so the Cmn and Album strings are
	/// read before Start.
	/// </summary>
	string m_okStr = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 919);
	string m_cancelStr = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 920);
    string m_albumSortDialogTitle = PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Album, 1815 );
    string m_albumSortDialogPath = "Prefab/UI/Dialog/DialogContM_FilterBtn6";
	#endregion

    #region dialogInit
    void dialogInit()
	{
        albumSortInit ();
	}

    void albumSortInit(){
        if( m_albumSortDialog == null ){
			m_albumSortDialog = UIDialogManager.Create( UIDialog.Window.Middle, UIDialog.Icon.None, 
				m_albumSortDialogTitle, m_albumSortDialogPath, UIDialog.Button.S_Ne_Po,
				m_cancelStr, buttonCancel, m_okStr, buttonOk,  
				App.UI.Front,  TagName) ;

			dialogUIInit ();
			// Kept inactive until AlbumSortOpen calls In.
			m_albumSortDialog.gameObject.SetActive (false);
        }
    }

    void dialogUIInit(){
		UIDialogSortBtn6Item script  = m_albumSortDialog.ui.GetComponent<UIDialogSortBtn6Item> ();
		string labelText = PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 923);
		script.Label.text = labelText;

		string sort1 = PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 1814);
		string sort2 = PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 1580);
		string sort3 = PrideRia.FixedStringManager.Instance.GetString (FixedStringAppCategory.ID.Cmn, 171);

        script.SetFilterBtn1Text( sort1 );
        script.SetFilterBtn2Text( sort2 );
        script.SetFilterBtn3Text( sort3 );
        // Only buttons 1 to 3 are used.
        script.EnableFilterBtn4( false );
        script.EnableFilterBtn5( false );
        script.EnableFilterBtn6( false );

		// Restores the sort saved under MenuAlbum_SortIndex, with AttrType as the default, and
		// highlights its button.
		sortConvert (AppGlobalManager.GetInt ("MenuAlbum_SortIndex", (int)SortFilterCommon.SortType.AttrType));
		switch (m_currentSortType) {
		case SortFilterCommon.SortType.TeamType:
			buttonSpriteChange (true, false, false);
			break;
		case SortFilterCommon.SortType.Rarity:
			buttonSpriteChange (false, true, false);
			break;
		case SortFilterCommon.SortType.AttrType:
			buttonSpriteChange (false, false, true);
			break;
		}

		var btn1 = script.GetFilterBtn1EListener ();
		var btn2 = script.GetFilterBtn2EListener ();
		var btn3 = script.GetFilterBtn3EListener ();

		// Each button only highlights itself and sets the pending sort; nothing is applied until
		// OK.
		btn1.onClick += go =>
        {
            script.SetFilterBtn1SpriteOn( true );
            script.SetFilterBtn2SpriteOn( false );
            script.SetFilterBtn3SpriteOn( false );

			m_albumSortType = SortFilterCommon.SortType.TeamType;
        };

		btn2.onClick += go =>
        {
            script.SetFilterBtn1SpriteOn( false );
            script.SetFilterBtn2SpriteOn( true );
            script.SetFilterBtn3SpriteOn( false );
			m_albumSortType = SortFilterCommon.SortType.Rarity;
		};

		btn3.onClick += go =>
        {
            script.SetFilterBtn1SpriteOn( false );
            script.SetFilterBtn2SpriteOn( false );
            script.SetFilterBtn3SpriteOn( true );
			m_albumSortType = SortFilterCommon.SortType.AttrType;
		};
    }
    #endregion

    #region buttonCallback
    void buttonOk( GameObject go )
    {
        // Once the close completes, the pending sort becomes current, is saved under
        // MenuAlbum_SortIndex and is passed to the waiting delegate.
        m_albumSortDialog.Out( (obj2)=>{
			m_currentSortType = m_albumSortType;
			AppGlobalManager.SetInt( "MenuAlbum_SortIndex", (int)m_currentSortType );
            albumSortCallBack(m_currentSortType );
        } );
    }

	void buttonCancel(GameObject go)
        {
            // Restores the highlight and the pending choice to the committed sort, so a reopened
            // dialog shows what is in force.
            m_albumSortDialog.Out( (obj2)=>{
                switch (m_currentSortType) {
					case SortFilterCommon.SortType.TeamType:
					buttonSpriteChange(true, false, false);
					break;
					case SortFilterCommon.SortType.Rarity:
					buttonSpriteChange(false, true, false);
					break;
					case SortFilterCommon.SortType.AttrType:
					buttonSpriteChange(false, false, true);
					break;

				}           
				m_albumSortType = m_currentSortType;
            } );
    }
    #endregion

    #region CallBackRegion
    public void AlbumSortOpen( Action< SortFilterCommon.SortType > del ){
        // Stores the delegate for the next OK; Cancel never calls it.
        m_albumSortDel = del;
        m_albumSortDialog.In();
    }

    void albumSortCallBack( SortFilterCommon.SortType selectType ){
        if( m_albumSortDel != null ){
            m_albumSortDel( selectType );
            // Cleared after one call, so a later OK with no new AlbumSortOpen notifies no
            // delegate.
            m_albumSortDel = null;
        }
    }

	void sortConvert(int sortIndex)
	{
		// A saved index that matches none of the three sorts leaves both fields unchanged.
		switch (sortIndex) {
		case (int)SortFilterCommon.SortType.AttrType:
			m_currentSortType = m_albumSortType = SortFilterCommon.SortType.AttrType;
			break;
		case (int)SortFilterCommon.SortType.TeamType:
			m_currentSortType = m_albumSortType = SortFilterCommon.SortType.TeamType;
			break;
		case (int)SortFilterCommon.SortType.Rarity:
			m_currentSortType = m_albumSortType = SortFilterCommon.SortType.Rarity;
			break;
		}
	}

	void buttonSpriteChange(bool btn01, bool btn02,bool btn03)
	{
		UIDialogSortBtn6Item dialogUI  = m_albumSortDialog.ui.GetComponent<UIDialogSortBtn6Item> ();

        dialogUI.SetFilterBtn1SpriteOn( btn01 );
        dialogUI.SetFilterBtn2SpriteOn( btn02 );
        dialogUI.SetFilterBtn3SpriteOn( btn03 );
	}

	public void ProfileDialogOpen(int cardId)
    {
        // Opens the card detail for cardId; its close callback does nothing further.
        StaticDialog.CardDetail_InAlbumCard(cardId, (obj) => profileDialogCallback() );
    }

    private void profileDialogCallback() 
    {
    }
    #endregion
}
