/*
 * Implements the confirm dialog for one title entry. Callers chain Set, EventGet, EventMain and
 * EventSub to store the data and click actions, then call In. The Set override fills the title,
 * reward, how-to text and texture, then chooses the buttons. The get button shows for an open
 * title not yet owned; the main and sub buttons show for an owned title, enabled by what is
 * already equipped. BtnChange lets a caller refresh the buttons with new data while the dialog
 * stays open.
 */
using System;
using UnityEngine;

public class MenuTitleListDialogConfirm : MenuTitleListDialogBase
{
    #region メンバ変数
    MenuTitleListData m_data;
    Action m_clickGet;
    Action m_clickMain;
    Action m_clickSub;
    #endregion

    #region オーバーライド
    /// <summary>
    /// The dialog is built under App.UI.Front with the scene's tag, so AppSceneMenuTitleList's
    /// unload releases it.
    /// </summary>
    override protected UIDialog Create( GameObjectDelegate finish_ )
    {
        //変わったのは「canvasの場所」ViewHelper.MainUIじゃ動かず、ViewHelper.FrontUIでは動いた。
        return UIDialogManager.Create(
            UIDialog.Window.Middle,
            UIDialog.Icon.None,
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.TitleList, 1744 ),
            "Prefab/UI/Menu/DialogContM_ConfirmTitle",
            UIDialog.Button.S_Mi,
            PrideRia.FixedStringManager.Instance.GetString( FixedStringAppCategory.ID.Cmn, 921 ),
            finish_,
            App.UI.Front,
            AppSceneMenuTitleList.TagName
        );
    }

    override protected void Set( UIDialog dialog_ )
    {
        var mainObj = dialog_.ui.GetComponent<MenuTitleListConfirmMain>();

        mainObj.SetTitle( m_data.titleName );
        mainObj.SetReward( m_data.rewardBody );
        mainObj.SetHowto( m_data.explain );
        mainObj.SetTexture( m_data.texture );

        this.btnChange();
    }
    #endregion


    /// <summary>
    /// A title that is not open hides all three buttons. Example: owned, not equipped as main, but
    /// equipped as sub gives main enabled and sub disabled. Equipped as main enables sub only when
    /// the user has a second title.
    /// </summary>
    private void btnChange()
    {
        var mainObj = m_dialog.ui.GetComponent<MenuTitleListConfirmMain>();
        if ( !m_data.state.open )
        {
            mainObj.BtnGet.btn.SetActive( false );
            mainObj.BtnMain.btn.SetActive( false );
            mainObj.BtnSub.btn.SetActive( false );
            return;
        }

        if ( m_data.state.get )
        {
            mainObj.BtnGet.btn.SetActive( false );

            mainObj.BtnMain.btn.SetActive( true );
            mainObj.BtnSub.btn.SetActive( true );

            // AddEventClick replaces each button's handler, so only the latest Set's actions run.
            mainObj.BtnMain.AddEventClick( this.m_clickMain );
            mainObj.BtnSub.AddEventClick( this.m_clickSub );

            //装着
            if ( !this.m_data.state.main )
            {
                mainObj.BtnMain.Enable();

                if ( !this.m_data.state.sub )
                {
                    mainObj.BtnSub.Enable();
                }
                else
                {
                    mainObj.BtnSub.Disable();
                }
            }
            else
            {
                mainObj.BtnMain.Disable();

                if ( SysUser.Instance.title_id2.HasValue )
                {
                    mainObj.BtnSub.Enable();
                }
                else
                {
                    mainObj.BtnSub.Disable();
                }
            }
        }
        else
        {
            mainObj.BtnGet.btn.SetActive( true );

            mainObj.BtnMain.btn.SetActive( false );
            mainObj.BtnSub.btn.SetActive( false );

            mainObj.BtnGet.AddEventClick( this.m_clickGet );
        }
    }

    /// <summary>
    /// Reads m_dialog directly, so it must be called only after In has created the dialog.
    /// </summary>
    public void BtnChange( MenuTitleListData data_ )
    {
        m_data = data_;
        btnChange();
    }


    #region メソッド(Set)
    /// <summary>
    /// Only stores the data; the dialog shows it on the next In.
    /// </summary>
    public MenuTitleListDialogConfirm Set( MenuTitleListData data_ )
    {
        this.m_data = data_;

        return this;
    }

    public MenuTitleListDialogConfirm EventMain( Action action_ )
    {
        this.m_clickMain = action_;

        return this;
    }

    public MenuTitleListDialogConfirm EventSub( Action action_ )
    {
        this.m_clickSub = action_;

        return this;
    }

    public MenuTitleListDialogConfirm EventGet( Action action_ )
    {
        this.m_clickGet = action_;

        return this;
    }
    #endregion
}
