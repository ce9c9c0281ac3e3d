/*
 * A dialog that shows a web view: In runs InitTab, then after the base open finishes loads the URL
 * stored by Additional and sizes the view to viewPanel's UIPanel via AppWebViewManager. The center
 * button's collider is off during both open and close transitions and back on when each finishes,
 * and destroying the dialog resets the web view manager.
 */
using UnityEngine;

/// <summary>
/// ウェブViewのダイアログ
/// </summary>
public class UIDialogWebView : UIDialog
{
	public GameObject viewPanel = null;
	private string _url = "";
	private System.Action m_initTab = null;
	private int m_activeTabNum = 0;

	public UIDialogWebView()
	{
	}

	public bool hasTab
	{
		get;
		set;
	}

	public System.Action InitTab
	{
		set
		{
			m_initTab = value;
		}
		get
		{
			return m_initTab;
		}
	}

	public int activeTabNum
	{
		set
		{
			m_activeTabNum = value;
		}
		get
		{
			if (this.hasTab)
			{
				return m_activeTabNum;
			}
			// Without tabs the index always reads 0, whatever was stored.
			return 0;
		}
	}

	public void Additional( string url_ )
	{
		_url = url_;
	}

	public string GetUrlParameter( UIDialog.ParameterType type, string url, int id )
	{
		// Types other than Scout and EventVote return an empty string; e.g. "base", Scout, 5 gives
		// "base?scout_id=5".
		string url_TEMP = "";
		switch ( type )
		{
			case UIDialog.ParameterType.Scout:
				url_TEMP = url + "?scout_id=" + id;
				break;
			case UIDialog.ParameterType.EventVote:
				url_TEMP = url + "?event_id=" + id;
				break;
		}
		return url_TEMP;
	}

	override public void In( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
	{
        if ( InitTab != null ) {
            InitTab();
        }
		this.button.EnableColliderOnly( CommonDialogButton.Position.Center, false );
        GameObjectDelegate del = ( GameObject go ) => {
            this.button.EnableColliderOnly( CommonDialogButton.Position.Center, true );
            // _url is read only when the open finishes, so a URL passed to Additional after that
            // point is not loaded here.
            AppWebViewManager.UrlLoad( _url );
            // viewPanel is read from the UIDialogWebView component on ui, not from this instance's
            // field.
            GameObject view = this.ui.GetComponent<UIDialogWebView>().viewPanel;
            if ( view != null ) {
                UIPanel panel = view.GetComponent<UIPanel>();
                if ( panel != null ) {
                    AppWebViewManager.WebviewReSize( panel );
                }
            }
            if ( finishDel != null ) {
                finishDel( go );
            }
        };
        base.In( del, updateDel );
	}

	override public void Out( GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null )
	{
		this.button.EnableColliderOnly( CommonDialogButton.Position.Center, false );
        GameObjectDelegate del = ( GameObject go ) => {
            this.button.EnableColliderOnly( CommonDialogButton.Position.Center, true );
            if ( finishDel != null ) {
                finishDel( go );
            }
        };
		base.Out( del, updateDel );
	}

    void OnDestroy() {
        // 消されたら、WebViewの開放処理
        this.InitTab = null;
        if ( AppWebViewManager.Instance != null ) {
            AppWebViewManager.Reset();
        }
    }
}
